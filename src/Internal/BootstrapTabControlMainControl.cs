using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// Renders a tab control: a div with the control's classes holding a Bootstrap nav of tabs, one
	/// list item per visible tab. The page control's main control adds the pages after it.
	/// </summary>
	[ToolboxItem(false)]
	public class BootstrapTabControlMainControl : ASPxInternalWebControl {
		public BootstrapTabControlMainControl(ASPxTabControlBase tabControl) {
			TabControl = tabControl;
		}
		protected ASPxTabControlBase TabControl { get; private set; }
		protected BootstrapTabControlCssClasses CssClasses { get { return ((IBootstrapTabControlCssClassesOwner)TabControl).CssClasses; } }
		protected WebControl TabsControl { get; private set; }
		protected override bool HasRootTag() {
			return true;
		}
		protected override HtmlTextWriterTag TagKey {
			get { return HtmlTextWriterTag.Div; }
		}
		protected override void ClearControlFields() {
			base.ClearControlFields();
			TabsControl = null;
		}
		/// <summary>
		/// Hidden tabs produce no markup.
		/// </summary>
		protected override void CreateControlHierarchy() {
			TabsControl = RenderUtils.CreateWebControl(HtmlTextWriterTag.Ul);
			Controls.Add(TabsControl);
			for(int i = 0; i < TabControl.TabItems.GetVisibleItemCount(); i++)
				TabsControl.Controls.Add(new BootstrapTabItemControl(TabControl.TabItems.GetVisibleItem(i)));
		}
		/// <summary>
		/// Copies the control's attributes to the root, adds its CSS classes, marks the list as
		/// Bootstrap nav tabs and applies client visibility.
		/// </summary>
		protected override void PrepareControlHierarchy() {
			RenderUtils.AssignAttributes(TabControl, this);
			RenderUtils.AppendDefaultDXClassName(this, CssClasses.GetControlCssClassForRender());
			RenderUtils.SetVisibility(this, TabControl.IsClientVisible(), true);
			BootstrapRenderUtils.SetRenderElement(TabsControl, BootstrapRenderElement.Nav, BootstrapRenderElement.NavTabs);
		}
	}
}
