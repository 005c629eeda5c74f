/*
 * Server controls that build Bootstrap menu markup. The main control renders a nav root wrapping a
 * list control, and the popup variant wraps a popup list control. List controls add one item
 * control per visible child and put separators between items. Each control reaches the menu,
 * orientation and CSS classes through the parent item it was built for. CreateControlHierarchy
 * adds the children first, and PrepareControlHierarchy later applies attributes and classes to
 * them.
 */
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

using DevExpress.Web;
using DevExpress.Web.Internal;
using BootstrapRenderUtils = DevExpress.Web.Bootstrap.Internal.BootstrapRenderUtils;

namespace DevExpress.Web.Bootstrap.Internal {
	[ToolboxItem(false)]
	public class BootstrapMenuControlBase : ASPxInternalWebControl {
		protected ASPxMenuBase Menu {
			// The menu is reached through the parent item, so that item must already be attached
			// to a menu.
			get { return ParentItem.Menu; }
		}
		protected MenuItem ParentItem { get; private set; }
		protected Orientation Orientation {
			get { return Menu.GetOrientation(ParentItem); }
		}
		protected BootstrapMenuCssClassesBase CssClasses {
			// Yields null when the menu does not implement the owner interface; subclasses call
			// members on it without a check, so they expect such a menu.
			get { return Menu is IBootstrapMenuCssClassesOwner ? ((IBootstrapMenuCssClassesOwner)Menu).CssClasses : null; }
		}
		public BootstrapMenuControlBase(MenuItem parentItem) {
			ParentItem = parentItem;
		}
	}
	public class BootstrapMenuMainControl : BootstrapMenuControlBase {
		public BootstrapMenuMainControl(MenuItem parentItem) : base(parentItem) { }
		protected override bool HasRootTag() {
			return true;
		}
		protected override string TagName {
			// With TagKey set to Unknown, the custom tag name "nav" is used for the root element.
			get { return "nav"; }
		}
		protected override HtmlTextWriterTag TagKey {
			get { return HtmlTextWriterTag.Unknown; }
		}
		protected override void CreateControlHierarchy() {
			Controls.Add(new BootstrapMainMenuListControl(ParentItem));
		}
		protected override void PrepareControlHierarchy() {
			base.PrepareControlHierarchy();
			RenderUtils.AssignAttributes(Menu, this);
			RenderUtils.AppendDefaultDXClassName(this, "dxbs-menu");
			// The clearfix is added only for a horizontal menu that is not in auto-width mode.
			if(Orientation != Orientation.Vertical && !Menu.IsAutoWidthMode(ParentItem))
				BootstrapRenderUtils.SetRenderElement(this, BootstrapRenderElement.Clearfix);
			RenderUtils.AppendDefaultDXClassName(this, CssClasses.GetControlCssClassForRender());
			RenderUtils.SetVisibility(this, Menu.IsClientVisible(), true);
		}
	}
	public class BootstrapPopupMenuMainControl : BootstrapMenuControlBase {
		public BootstrapPopupMenuMainControl(MenuItem parentItem) : base(parentItem) { }
		protected BootstrapPopupMenuListControl ListControl { get; private set; }
		protected override void ClearControlFields() {
			ListControl = null;
		}
		protected override void CreateControlHierarchy() {
			ListControl = new BootstrapPopupMenuListControl(ParentItem);
			Controls.Add(ListControl);
		}
		protected override void PrepareControlHierarchy() {
			// Attributes, classes and visibility go on the inner list control, not on this
			// wrapper; the cast to BootstrapMenuCssClasses throws for any other class-set type.
			RenderUtils.AssignAttributes(Menu, ListControl);
			RenderUtils.AppendDefaultDXClassName(ListControl, "dxbs-popup-menu");
			RenderUtils.AppendDefaultDXClassName(ListControl, CssClasses.GetControlCssClassForRender());
			RenderUtils.AppendDefaultDXClassName(ListControl, ((BootstrapMenuCssClasses)CssClasses).Menu);
			RenderUtils.SetVisibility(ListControl, Menu.IsClientVisible(), true);
		}
	}
	public class BootstrapMenuListControl : BootstrapMenuControlBase {
		public BootstrapMenuListControl(MenuItem parentItem) : base(parentItem) { }
		protected override bool HasRootTag() {
			return true;
		}
		protected override HtmlTextWriterTag TagKey {
			get { return HtmlTextWriterTag.Ul; }
		}
		protected override void CreateControlHierarchy() {
			// Separators are considered only from the second visible item on, so none leads the
			// list; three visible items with separators render item, separator, item, separator,
			// item.
			for(int i = 0; i < ParentItem.Items.GetVisibleItemCount(); i++) {
				MenuItem menuItem = ParentItem.Items.GetVisibleItem(i);
				if(i > 0 && Menu.ShowItemSeparator(ParentItem, menuItem))
					Controls.Add(new BootstrapMenuSeparatorControl(ParentItem, menuItem));
				Controls.Add(new BootstrapMenuItemControl(menuItem, IsDropDownMenuItem));
			}
		}
		protected virtual bool IsDropDownMenuItem {
			// Only in a Bootstrap mode above Bootstrap3 are non-root items rendered as dropdown items.
			get { return BootstrapRenderUtils.BootstrapMode > BootstrapMode.Bootstrap3 && !ParentItem.IsRootItem; }
		}
	}
	public class BootstrapMainMenuListControl : BootstrapMenuListControl {
		public BootstrapMainMenuListControl(MenuItem parentItem) : base(parentItem) { }
		protected new BootstrapMenu Menu {
			// Hard cast: this list control works only inside a BootstrapMenu and throws for other
			// menu types.
			get { return (BootstrapMenu)base.Menu; }
		}
		protected override void PrepareControlHierarchy() {
			base.PrepareControlHierarchy();
			RenderUtils.AppendDefaultDXClassName(this, ((BootstrapMenuCssClasses)CssClasses).Menu);
			// Navbar mode selects the navbar-nav style; otherwise pills are used.
			if(Menu.SettingsBootstrap.NavbarMode)
				BootstrapRenderUtils.SetRenderElement(this, BootstrapRenderElement.Nav, BootstrapRenderElement.NavBarNav);
			else
				BootstrapRenderUtils.SetRenderElement(this, BootstrapRenderElement.Nav, BootstrapRenderElement.NavPills);
			// Vertical orientation takes precedence, so auto-width mode has no effect on a
			// vertical menu.
			if(Orientation == Orientation.Vertical)
				BootstrapRenderUtils.SetRenderElement(this, BootstrapRenderElement.NavStacked);
			else if(Menu.IsAutoWidthMode(ParentItem))
				BootstrapRenderUtils.SetRenderElement(this, BootstrapRenderElement.NavJustified);
		}
	}
}
