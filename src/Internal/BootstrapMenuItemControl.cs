/*
 * Renders one menu item as a Bootstrap list item, pulling its text, icon, URL, state and templates
 * from the owning menu, and nests a list for its submenu. CreateControlHierarchy adds the caret
 * icon and the child list only when the item has no item template. PrepareControlHierarchy then
 * adds the checkable, active, top-level or submenu classes, the dropdown-toggle markup and ARIA
 * attributes. A checkable item in a submenu always gets an image control so the check icon has an
 * element to render on.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web;
using DevExpress.Web.Bootstrap;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap.Internal {
	public class BootstrapMenuItemControl : BootstrapListItemControl {
		public BootstrapMenuItemControl(MenuItem item, bool isDropDownMenuItem) {
			Item = item;
			DropDownMenuItem = isDropDownMenuItem;
		}
		protected MenuItem Item { get; private set; }
		protected MenuItem ParentItem { get { return Item.Parent; } }
		protected ASPxMenuBase Menu { get { return Item.Menu; } }
		protected bool DropDownMenuItem { get; private set; }
		protected BootstrapMenuCssClassesBase CssClasses {
			// Null when the menu doesn't implement IBootstrapMenuCssClassesOwner;
			// PrepareControlHierarchy dereferences it, so the menu must implement that interface.
			get { return (Menu is IBootstrapMenuCssClassesOwner) ? ((IBootstrapMenuCssClassesOwner)Menu).CssClasses : null; }
		}
		protected override bool IsDropDownMenuItem { get { return DropDownMenuItem; } }
		protected override ITemplate Template { get { return Menu.GetItemTemplate(Item); } }
		protected override string TemplateContainerID { get { return Menu.GetItemTemplateContainerID(Item); } }
		protected override ITemplate TextTemplate { get { return Menu.GetItemTextTemplate(Item); } }
		protected override string TextTemplateContainerID { get { return Menu.GetItemTextTemplateContainerID(Item); } }
		protected override string Text { get { return Menu.HtmlEncode(Menu.GetItemText(Item)); } }
		protected override string IconCssClass { get { return Item.Image.SpritePropertiesInternal.CssClass; } }
		protected override string TextCssClass {
			get {
				// Only BootstrapMenuItem and BootstrapToolbarItemBase carry a text CSS class and a
				// badge; other item types return null for both.
				return (Item is BootstrapMenuItem) ? ((BootstrapMenuItem)Item).TextCssClass
					: (Item is BootstrapToolbarItemBase) ? ((BootstrapToolbarItemBase)Item).TextCssClass : null;
			}
		}
		protected override string ToolTip { get { return Menu.GetItemLinkToolTip(Item); } }
		protected override bool Enabled { get { return Menu.GetItemEnabled(Item); } }
		protected override bool Selected { get { return Menu.IsCurrentItem(Item); } }
		protected override string Url { get { return Menu.GetItemNavigateUrl(Item); } }
		protected override string Target { get { return Menu.GetItemTarget(Item); } }
		protected override bool IsAccessible { get { return Menu.IsAccessibilityCompliantRender(); } }
		protected override BootstrapBadgeProperties Badge {
			get {
				return (Item is BootstrapMenuItem) ? ((BootstrapMenuItem)Item).Badge
					: (Item is BootstrapToolbarItemBase) ? ((BootstrapToolbarItemBase)Item).Badge : null;
			}
		}
		protected WebControl PopOutControl { get; private set; }
		/// <summary>
		/// Clears the pop-out reference along with the base fields, so a rebuilt hierarchy doesn't
		/// keep the old icon.
		/// </summary>
		protected override void ClearControlFields() {
			base.ClearControlFields();
			PopOutControl = null;
		}
		protected override void CreateControlHierarchy() {
			base.CreateControlHierarchy();
			// An item template replaces the inner markup, so no caret or submenu is added for
			// templated items.
			if(Template == null) {
				// A separate caret element is created only in Bootstrap3 mode; other modes get no
				// caret control here.
				if(Menu.HasPopOutImage(Item) && BootstrapRenderUtils.BootstrapMode == BootstrapMode.Bootstrap3) {
					PopOutControl = BootstrapRenderUtils.CreateIconControl();
					LinkControl.Controls.Add(PopOutControl);
					RenderUtils.AppendDefaultDXClassName(PopOutControl, "popout");
				}
				// A submenu template takes priority, so when one exists the child items are not
				// rendered as a list.
				if(Menu.GetMenuTemplate(Item) != null) {
					Controls.Add(new BootstrapSubMenuTemplateListControl(Item));
				} else if(Item.HasVisibleChildren) {
					Controls.Add(new BootstrapSubMenuListControl(Item));
				}
			}
		}
		protected override void PrepareControlHierarchy() {
			base.PrepareControlHierarchy();
			// The checkable mark applies only in submenus, so a checkable item whose parent is the
			// main menu is not marked.
			if(Menu.CanItemCheck(Item) && !Menu.IsMainMenu(ParentItem)) {
				RenderUtils.AppendDefaultDXClassName(this, "checkable");
			}
			if(Menu.IsCurrentItemParent(Item)) {
				BootstrapRenderUtils.SetRenderState(StateOwner,
					BootstrapRenderState.Active);
			}
			if(LinkControl != null) {
				// Any item with a pop-out image becomes a dropdown toggle, but the caret is
				// prepared only if CreateControlHierarchy made one, which happens in Bootstrap3
				// mode for items without a template.
				if(Menu.HasPopOutImage(Item)) {
					BootstrapRenderUtils.SetRenderElement(LinkControl,
						BootstrapRenderElement.DropDownToggle);
					if(PopOutControl != null) {
						BootstrapRenderUtils.PrepareIconControl(PopOutControl, "caret",
							Menu.IsAccessibilityCompliantRender(), false);
					}
				}
				if(Menu.IsAccessibilityCompliantRender()) {
					// Popup ARIA attributes go on links whose item has a submenu template or
					// visible children, with aria-expanded starting as false.
					if(Menu.GetMenuTemplate(Item) != null || Item.HasVisibleChildren) {
						RenderUtils.SetStringAttribute(LinkControl, "role", "button");
						RenderUtils.SetStringAttribute(LinkControl, "aria-haspopup", "true");
						RenderUtils.SetStringAttribute(LinkControl, "aria-expanded", "false");
						RenderUtils.SetStringAttribute(LinkControl, "aria-label",
							AccessibilityUtils.MenuShowSubMenuText);
					}
				}
			}
			// The check icon is used only when no icon CSS class is set, so an explicit icon takes
			// its place.
			if(ImageControl != null && string.IsNullOrEmpty(IconCssClass)) {
				if(Menu.CanItemCheck(Item) && !Menu.IsMainMenu(ParentItem)) {
					RenderUtils.AppendDefaultDXClassName(ImageControl,
						CssClasses.GetIconCssClassForRender("IconSubMenuItemChecked"));
				}
			}
			// Example: an item whose parent is the main menu gets CssClasses.MainItem, and an item
			// one level deeper gets SubMenuItem; the item's own style class is appended after
			// either one.
			RenderUtils.AppendDefaultDXClassName(this,
				Menu.IsMainMenu(ParentItem) ? CssClasses.MainItem : CssClasses.SubMenuItem);
			RenderUtils.AppendDefaultDXClassName(this, Item.ItemStyle.CssClass);
		}
		protected override TemplateContainerBase CreateTemplateContainer() {
			return new MenuItemTemplateContainer(Item);
		}
		protected override bool HasTextControl() {
			// Text renders when it is present or when there is no image, so an item with neither
			// text nor icon still gets a text element.
			return !string.IsNullOrEmpty(Text) || !HasImageControl();
		}
		protected override bool HasImageControl() {
			return !string.IsNullOrEmpty(IconCssClass)
				|| (Menu.CanItemCheck(Item) && !Menu.IsMainMenu(ParentItem));
		}
	}
}
