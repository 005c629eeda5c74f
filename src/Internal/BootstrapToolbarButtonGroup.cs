/*
 * Builds the controls that render toolbar items as Bootstrap button groups. For each item, a
 * button group creates either a drop-down group, when the item has visible children or a menu
 * template, or a single item control. The single control is a hyperlink when the item has a
 * navigate URL and a button otherwise. A drop-down group renders the item, adds a separate pop-out
 * button in drop-down mode, and adds the sub-menu list outside design mode. Item controls read
 * text, templates, URLs, state and badge from the owning BootstrapToolbar, and apply Bootstrap
 * element roles and classes while preparing.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap.Internal {
	public class BootstrapToolbarButtonGroup : BootstrapToolbarControlBase {
		public BootstrapToolbarButtonGroup(BootstrapToolbarItemBase parentItem, IEnumerable<BootstrapToolbarItem> items)
			: base(parentItem) {
			// Items are kept as given and enumerated each time the hierarchy is created.
			Items = items;
		}
		public BootstrapToolbarButtonGroup(BootstrapToolbarItemBase parentItem, BootstrapToolbarItem item)
			: base(parentItem) {
			// Wraps a single item so that it follows the same loop as a list of items.
			Items = new List<BootstrapToolbarItem>() { item };
		}
		public IEnumerable<BootstrapToolbarItem> Items { get; private set; }
		public bool IsDropDownItem { get; set; }
		protected override void CreateControlHierarchy() {
			foreach(BootstrapToolbarItem item in Items) {
				// An item with no visible children still becomes a drop-down group when the
				// toolbar returns a menu template for it.
				if(item.HasVisibleChildren || Toolbar.GetMenuTemplate(item) != null) {
					Controls.Add(new BootstrapToolbarDropDownButtonGroup(item));
				} else {
					Controls.Add(CreateItemControl(item));
				}
			}
		}
		protected BootstrapToolbarItemControlBase CreateItemControl(BootstrapToolbarItem item) {
			// Any non-empty navigate URL makes the item render as a link; null or empty renders as
			// a button.
			if(!string.IsNullOrEmpty(item.NavigateUrl)) {
				return new BootstrapToolbarItemHyperLink(item);
			}
			return new BootstrapToolbarItemButton(item);
		}
		protected override void PrepareControlHierarchy() {
			base.PrepareControlHierarchy();
			BootstrapRenderUtils.SetRenderElement(this, BootstrapRenderElement.ButtonGroup);
			// The group role attribute is written only for accessibility-compliant rendering.
			if(Toolbar.IsAccessibilityCompliantRender()) {
				RenderUtils.SetStringAttribute(this, "role", "group");
			}
		}
		protected override bool HasRootTag() {
			// In design mode there is no root tag. TagKey still reports Span there and Div
			// otherwise.
			return !DesignMode;
		}
		protected override HtmlTextWriterTag TagKey {
			get {
				if(DesignMode)
					return HtmlTextWriterTag.Span;
				else
					return HtmlTextWriterTag.Div;
			}
		}
	}
	public class BootstrapToolbarDropDownButtonGroup : BootstrapToolbarButtonGroup {
		public BootstrapToolbarDropDownButtonGroup(BootstrapToolbarItem item)
			: base(item, new BootstrapToolbarItem[] { item }) {
		}
		protected override void CreateControlHierarchy() {
			Controls.Add(CreateItemControl((BootstrapToolbarItem)ParentItem));
			// In drop-down mode a separate pop-out button carries the caret. Otherwise the item
			// control draws its own caret, because HasPopOutImage excludes drop-down mode.
			if(Toolbar.IsDropDownMode(ParentItem))
				Controls.Add(new BootstrapToolbarPopOutButton((BootstrapToolbarItem)ParentItem));
			// The sub-menu is built only at run time, using the template list when the toolbar
			// supplies a menu template.
			if(!DesignMode) {
				if(Toolbar.GetMenuTemplate(ParentItem) != null)
					Controls.Add(new BootstrapSubMenuTemplateListControl(ParentItem));
				else
					Controls.Add(new BootstrapSubMenuListControl(ParentItem));
			}
		}
		protected override void PrepareControlHierarchy() {
			base.PrepareControlHierarchy();
			if(Toolbar.IsDropDownMode(ParentItem))
				Attributes["data-toggle"] = "toolbar-dropdownmode";
		}
		protected override bool HasRootTag() {
			return !DesignMode;
		}
	}
	public abstract class BootstrapToolbarItemControlBase : BootstrapListItemControl {
		public BootstrapToolbarItemControlBase(BootstrapToolbarItem item) {
			Item = item;
		}
		protected BootstrapToolbarItem Item { get; private set; }
		protected BootstrapToolbar Toolbar { get { return (BootstrapToolbar)Item.Menu; } }
		protected WebControl PopOutControl { get; set; }
		protected override bool IsAccessibilityPresentation { get { return false; } }
		/// <summary>
		/// Dropping the reference lets a rebuild create a new caret instead of reusing a stale one.
		/// </summary>
		protected override void ClearControlFields() {
			PopOutControl = null;
		}
		protected override TemplateContainerBase CreateTemplateContainer() {
			return new MenuItemTemplateContainer(Item);
		}
		protected override void CreateControlHierarchy() {
			base.CreateControlHierarchy();
			// The caret icon goes inside the content container, after the controls the base
			// builds.
			if(HasPopOutImage) {
				PopOutControl = BootstrapRenderUtils.CreateIconControl();
				ContentContainer.Controls.Add(PopOutControl);
			}
		}
		protected override void PrepareControlHierarchy() {
			base.PrepareControlHierarchy();
			// The item is shown as active when the toolbar reports it as a parent of the current
			// item.
			if(Toolbar.IsCurrentItemParent(Item))
				BootstrapRenderUtils.SetRenderState(StateOwner, BootstrapRenderState.Active);
			if(PopOutControl != null) {
				RenderUtils.AppendDefaultDXClassName(PopOutControl, "popout");
				BootstrapRenderUtils.PrepareIconControl(PopOutControl, "caret", Toolbar.IsAccessibilityCompliantRender(), false);
			}
			if(ContentContainer != null) {
				// A control that shows its own caret is marked as the drop-down toggle; the button
				// role is applied after that.
				if(HasPopOutImage) {
					BootstrapRenderUtils.SetRenderElement(ContentContainer, BootstrapRenderElement.DropDownToggle);
				}
				RenderUtils.AppendDefaultDXClassName(ContentContainer, Toolbar.CssClasses.Item);
				RenderUtils.AppendDefaultDXClassName(ContentContainer, Item.CssClass);
				BootstrapRenderUtils.SetRenderElement(ContentContainer, BootstrapRenderElement.Button, Item.SettingsBootstrap.RenderOption, false);
			}
		}
		/// <summary>
		/// For example, an item with a pop-out image outside drop-down mode gets its own caret. The
		/// same item in drop-down mode returns false here, and the separate pop-out button draws
		/// the caret instead.
		/// </summary>
		protected virtual bool HasPopOutImage { get { return Toolbar.HasPopOutImage(Item) && !Toolbar.IsDropDownMode(Item); } }
		protected override bool IsDropDownMenuItem {
			get { return false; }
		}
		protected override ITemplate Template { get { return Toolbar.GetItemTemplate(Item); } }
		protected override string TemplateContainerID { get { return Toolbar.GetItemTemplateContainerID(Item); } }
		protected override ITemplate TextTemplate { get { return Toolbar.GetItemTextTemplate(Item); } }
		protected override string TextTemplateContainerID { get { return Toolbar.GetItemTextTemplateContainerID(Item); } }
		/// <summary>
		/// The toolbar's item text is HTML-encoded before it reaches the base renderer.
		/// </summary>
		protected override string Text { get { return Toolbar.HtmlEncode(Toolbar.GetItemText(Item)); } }
		protected override string IconCssClass { get { return Item.Image.SpritePropertiesInternal.CssClass; } }
		protected override string TextCssClass { get { return Item.TextCssClass; } }
		protected override string ToolTip { get { return Toolbar.GetItemLinkToolTip(Item); } }
		protected override bool Enabled { get { return Toolbar.GetItemEnabled(Item); } }
		protected override bool Selected { get { return Toolbar.IsCurrentItem(Item); } }
		protected override string Url { get { return Toolbar.GetItemNavigateUrl(Item); } }
		protected override string Target { get { return Toolbar.GetItemTarget(Item); } }
		protected override bool IsAccessible { get { return Toolbar.IsAccessibilityCompliantRender(); } }
		protected override BootstrapBadgeProperties Badge { get { return Item.Badge; } }
	}
	public class BootstrapToolbarItemHyperLink : BootstrapToolbarItemControlBase {
		public BootstrapToolbarItemHyperLink(BootstrapToolbarItem parentItem)
			: base(parentItem) {
		}
		/// <summary>
		/// With no root tag, the link itself receives the active state and the item classes.
		/// </summary>
		protected override WebControl StateOwner { get { return LinkControl; } }
		protected override WebControl ContentContainer { get { return LinkControl; } }
		protected override bool HasRootTag() {
			return false;
		}
	}
	public class BootstrapToolbarItemButton : BootstrapToolbarItemControlBase {
		public BootstrapToolbarItemButton(BootstrapToolbarItem parentItem)
			: base(parentItem) {
		}
		protected override void PrepareItemControl() {
			// Sets the button type explicitly to "button" instead of relying on the element's
			// default type.
			Attributes["type"] = "button";
		}
		protected override bool HasLinkControl() {
			return false;
		}
		protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Button; } }
		protected override bool HasRootTag() {
			return true;
		}
		/// <summary>
		/// With no link control, the button element is the content container, so the item classes
		/// land on it.
		/// </summary>
		protected override WebControl ContentContainer { get { return this; } }
	}
	public class BootstrapToolbarPopOutButton : BootstrapToolbarItemButton {
		public BootstrapToolbarPopOutButton(BootstrapToolbarItem parentItem)
			: base(parentItem) {
		}
		protected override void CreateControlHierarchy() {
			// The base hierarchy is not built, so this button has no text or badge. A caret icon
			// is added only in Bootstrap 3 mode; otherwise PopOutControl stays null and no icon is
			// prepared.
			if(BootstrapRenderUtils.BootstrapMode == BootstrapMode.Bootstrap3) {
				PopOutControl = BootstrapRenderUtils.CreateIconControl();
				Controls.Add(PopOutControl);
			}
		}
		protected override bool HasPopOutImage {
			// Always true, so preparation marks this button as the drop-down toggle.
			get { return true; }
		}
	}
}
