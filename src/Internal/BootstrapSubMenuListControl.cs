/*
 * Dropdown list for an item's child items; after the base dropdown setup, it adds the SubMenu
 * class from the menu's CSS class settings.
 */
using System.Web.UI;
using DevExpress.Web;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap.Internal {
	public class BootstrapSubMenuListControl : BootstrapPopupMenuListControl {
		public BootstrapSubMenuListControl(MenuItem parentItem)
			: base(parentItem) {
		}
		protected override void PrepareControlHierarchy() {
			base.PrepareControlHierarchy();
			RenderUtils.AppendDefaultDXClassName(this, CssClasses.SubMenu);
		}
	}
}
