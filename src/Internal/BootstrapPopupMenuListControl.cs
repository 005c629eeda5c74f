/*
 * Renders a menu list as a Bootstrap dropdown menu, and reports its items as dropdown items only
 * in modes above Bootstrap3.
 */
using System.Web.UI;
using DevExpress.Web;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap.Internal {
	public class BootstrapPopupMenuListControl : BootstrapMenuListControl {
		public BootstrapPopupMenuListControl(MenuItem parentItem)
			: base(parentItem) {
		}
		protected override void PrepareControlHierarchy() {
			base.PrepareControlHierarchy();
			BootstrapRenderUtils.SetRenderElement(this,
				BootstrapRenderElement.DropDownMenu);
		}
		protected override bool IsDropDownMenuItem {
			get {
				return BootstrapRenderUtils.BootstrapMode > BootstrapMode.Bootstrap3;
			}
		}
	}
}
