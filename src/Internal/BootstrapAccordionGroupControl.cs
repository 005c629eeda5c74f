/*
 * Renders one accordion group as a Bootstrap panel. When the accordion shows group headers, it
 * adds two header controls, created with true and then false, and then always adds the group's
 * content control.
 */
using System.Web.UI;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap.Internal {
	public class BootstrapAccordionGroupControl : BootstrapAccordionGroupControlBase {
		public BootstrapAccordionGroupControl(BootstrapAccordionGroup group)
			: base(group) {
		}
		protected override void CreateControlHierarchy() {
			if(Accordion.ShowGroupHeaders) {
				Controls.Add(new BootstrapAccordionGroupHeaderControl(Group, true));
				Controls.Add(new BootstrapAccordionGroupHeaderControl(Group, false));
			}
			Controls.Add(new BootstrapAccordionGroupContentControl(Group));
		}
		protected override void PrepareControlHierarchy() {
			BootstrapRenderUtils.SetRenderElement(this, BootstrapRenderElement.Panel,
				BootstrapRenderOption.Default, false);
		}
	}
}
