/*
 * Renders the accordion's outer nav element with one group control per visible group, in visible
 * order. It then copies the accordion's attributes and control CSS class, marks the element as a
 * panel group and applies client visibility. TagKey is Unknown, so the custom TagName "nav" is
 * used.
 */
using DevExpress.Web.Internal;
using System.Web.UI;

namespace DevExpress.Web.Bootstrap.Internal {
	public class BootstrapAccordionMainControl : BootstrapAccordionControlBase {
		public BootstrapAccordionMainControl(BootstrapAccordion accordion)
			: base(accordion) {
		}
		protected override bool HasRootTag() {
			return true;
		}
		protected override string TagName {
			get { return "nav"; }
		}
		protected override HtmlTextWriterTag TagKey {
			get { return HtmlTextWriterTag.Unknown; }
		}
		protected override void CreateControlHierarchy() {
			for(int i = 0; i < Accordion.Groups.GetVisibleItemCount(); i++) {
				Controls.Add(new BootstrapAccordionGroupControl(Accordion.Groups.GetVisibleItem(i)));
			}
		}
		protected override void PrepareControlHierarchy() {
			RenderUtils.AssignAttributes(Accordion, this);
			RenderUtils.AppendDefaultDXClassName(this, Accordion.CssClasses.GetControlCssClassForRender());
			BootstrapRenderUtils.SetRenderElement(this, BootstrapRenderElement.PanelGroup);
			RenderUtils.SetVisibility(this, Accordion.IsClientVisible(), true);
		}
	}
}
