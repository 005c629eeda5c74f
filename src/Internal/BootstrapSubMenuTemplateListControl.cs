/*
 * Dropdown for an item's submenu template. It renders a div instead of a list and instantiates the
 * menu's template into a container built for the parent item.
 */
using System.Web.UI;
using DevExpress.Web;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap.Internal {
	public class BootstrapSubMenuTemplateListControl : BootstrapPopupMenuListControl {
		public BootstrapSubMenuTemplateListControl(MenuItem parentItem)
			: base(parentItem) {
		}
		protected override HtmlTextWriterTag TagKey {
			get { return HtmlTextWriterTag.Div; }
		}
		protected override void CreateControlHierarchy() {
			var templateContainer = new MenuItemTemplateContainer(ParentItem);
			Menu.GetMenuTemplate(ParentItem).InstantiateIn(templateContainer);
			Controls.Add(templateContainer);
		}
	}
}
