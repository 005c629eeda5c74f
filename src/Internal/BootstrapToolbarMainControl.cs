using System.Collections.Generic;
using System.Web.UI;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// Renders the toolbar as a Bootstrap button toolbar: its visible top-level items as buttons in
	/// button groups, a new group beginning at each item that begins a group.
	/// </summary>
	public class BootstrapToolbarMainControl : BootstrapToolbarControlBase {
		public BootstrapToolbarMainControl(BootstrapToolbarRootItem rootItem)
			: base(rootItem) {
		}
		protected BootstrapToolbarRootItem RootItem { get { return (BootstrapToolbarRootItem)ParentItem; } }
		protected override bool HasRootTag() {
			return true;
		}
		protected override HtmlTextWriterTag TagKey {
			get { return HtmlTextWriterTag.Div; }
		}
		protected override void CreateControlHierarchy() {
			List<BootstrapToolbarItem> groupItems = new List<BootstrapToolbarItem>();
			for(int i = 0; i < RootItem.Items.GetVisibleItemCount(); i++) {
				BootstrapToolbarItem item = RootItem.Items.GetVisibleItem(i);
				if(item == null)
					continue;
				// The first item shown always starts the first group, whatever its BeginGroup.
				if(groupItems.Count > 0 && Toolbar.ShowItemSeparator(ParentItem, item)) {
					Controls.Add(new BootstrapToolbarButtonGroup(RootItem, groupItems));
					groupItems = new List<BootstrapToolbarItem>();
				}
				groupItems.Add(item);
			}
			if(groupItems.Count > 0)
				Controls.Add(new BootstrapToolbarButtonGroup(RootItem, groupItems));
		}
		protected override void PrepareControlHierarchy() {
			RenderUtils.AssignAttributes(Toolbar, this);
			RenderUtils.AppendDefaultDXClassName(this, BootstrapToolbarCssClasses.ToolbarSystemCssClass);
			BootstrapRenderUtils.SetRenderElement(this, BootstrapRenderElement.ButtonToolbar);
			RenderUtils.AppendDefaultDXClassName(this, CssClasses.GetControlCssClassForRender());
			if(Toolbar.IsAccessibilityCompliantRender()) {
				RenderUtils.SetStringAttribute(this, "role", "toolbar");
				RenderUtils.SetStringAttribute(this, "aria-label", Toolbar.GetAccessibilityDescriptionText());
			}
			RenderUtils.SetVisibility(this, Toolbar.IsClientVisible(), true);
		}
	}
}
