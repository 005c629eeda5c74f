// Stand-in for the outside web-control framework: the menu. The menu base control
// and the popup menu, menu items and their collection, the data fields a bound menu reads, the
// item events raised from a postback or callback argument, menu styles and images, template
// containers and the internal hyperlink that render controls use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Utils;
using DevExpress.Web.Internal;

namespace DevExpress.Web {
	public delegate void MenuItemEventHandler(object source, MenuItemEventArgs e);
	public delegate void MenuItemCommandEventHandler(object source, MenuItemCommandEventArgs e);

	public partial class MenuItemEventArgs : EventArgs {
		public MenuItemEventArgs(MenuItem item) { Item = item; }
		public MenuItem Item { get; private set; }
	}
	// A command raised inside an item (its template): the command's name and argument, its source.
	public partial class MenuItemCommandEventArgs : CommandEventArgs {
		public MenuItemCommandEventArgs(MenuItem item, object commandSource, CommandEventArgs originalArgs)
			: base(originalArgs) {
			Item = item;
			CommandSource = commandSource;
		}
		public MenuItem Item { get; private set; }
		public object CommandSource { get; private set; }
	}

	// Styles and images of a menu and its items: stored only.
	public partial class MenuStyle : AppearanceStyle { }
	public partial class MenuItemStyle : AppearanceItemStyle {
		// Takes the settings of the source style in place of its own.
		public void Assign(Style source) {
			Reset();
			if(source != null) CopyFrom(source);
		}
	}
	public partial class MenuScrollButtonStyle : AppearanceStyle { }
	public partial class MenuStyles : StylesBase {
		AppearanceStyle style;
		MenuItemStyle item, subMenuItem;
		MenuStyle subMenu;
		MenuScrollButtonStyle scrollButton;
		public MenuStyles(IPropertiesOwner owner) : base(owner) { }
		public AppearanceStyle Style { get { return style ?? (style = new AppearanceStyle()); } }
		public MenuItemStyle Item { get { return item ?? (item = new MenuItemStyle()); } }
		public MenuStyle SubMenu { get { return subMenu ?? (subMenu = new MenuStyle()); } }
		public MenuItemStyle SubMenuItem { get { return subMenuItem ?? (subMenuItem = new MenuItemStyle()); } }
		public MenuScrollButtonStyle ScrollButton { get { return scrollButton ?? (scrollButton = new MenuScrollButtonStyle()); } }
	}
	public partial class MenuItemImageProperties : ItemImageProperties {
		public MenuItemImageProperties() { }
		public MenuItemImageProperties(IPropertiesOwner owner) : base(owner) { }
		// The sprite (an icon's CSS class) as the render code reads it.
		public SpriteProperties SpritePropertiesInternal { get { return SpriteProperties; } }
	}
	public partial class MenuScrollButtonImageProperties : ImageProperties {
		public MenuScrollButtonImageProperties() { }
		public MenuScrollButtonImageProperties(IPropertiesOwner owner) : base(owner) { }
	}

	// The client-side events of a menu.
	public partial class MenuClientSideEvents : CallbackClientSideEventsBase {
		public MenuClientSideEvents() { }
		public MenuClientSideEvents(IPropertiesOwner owner) : base(owner) { }
		public string ItemClick { get { return GetEventHandler("ItemClick"); } set { SetEventHandler("ItemClick", value); } }
		public string PopUp { get { return GetEventHandler("PopUp"); } set { SetEventHandler("PopUp", value); } }
		public string CloseUp { get { return GetEventHandler("CloseUp"); } set { SetEventHandler("CloseUp", value); } }
		protected override void AddEventNames(List<string> names) {
			base.AddEventNames(names);
			names.AddRange(new[] { "ItemClick", "PopUp", "CloseUp" });
		}
	}

	// A naming container a template is instantiated in: it carries the data item and its index.
	[ToolboxItem(false)]
	public partial class TemplateContainerBase : Control, INamingContainer, IDataItemContainer {
		public TemplateContainerBase(int itemIndex, object dataItem) {
			ItemIndex = itemIndex;
			DataItem = dataItem;
		}
		public object DataItem { get; private set; }
		public int ItemIndex { get; private set; }
		int IDataItemContainer.DataItemIndex { get { return ItemIndex; } }
		int IDataItemContainer.DisplayIndex { get { return ItemIndex; } }
	}
	// The container of an item's template (or text or sub-menu template): its data item is the item.
	// A command raised inside it goes up as a MenuItemCommandEventArgs that names the item.
	[ToolboxItem(false)]
	public partial class MenuItemTemplateContainer : TemplateContainerBase {
		public MenuItemTemplateContainer(MenuItem item) : base(item != null ? item.Index : -1, item) { Item = item; }
		public MenuItem Item { get; private set; }
		protected override bool OnBubbleEvent(object source, EventArgs args) {
			CommandEventArgs command = args as CommandEventArgs;
			if(command != null && !(args is MenuItemCommandEventArgs)) {
				RaiseBubbleEvent(this, new MenuItemCommandEventArgs(Item, source, command));
				return true;
			}
			return false;
		}
	}

	// The names of the data fields that a bound menu reads into its items' properties; an empty
	// name means the field of the property's own name (Text, Name, NavigateUrl, ToolTip, ImageUrl).
	public partial class MenuDataFields {
		public MenuDataFields() { }
		protected internal string textFieldName;
		protected internal string nameFieldName;
		protected internal string navigateUrlFieldName;
		protected internal string toolTipFieldName;
		protected internal string imageUrlFieldName;
	}

	// An item of a menu: text, link, image, group and check settings, templates and the child items.
	// The root item (made by the menu itself) is in no collection and holds the menu's items.
	[ParseChildren(true), PersistChildren(false)]
	public partial class MenuItem : CollectionItem, IPropertiesOwner {
		ASPxMenuBase menu;
		MenuItemCollection items;
		MenuItemImageProperties image, subMenuItemImage;
		ItemImageProperties popOutImage, subMenuPopOutImage;
		MenuScrollButtonImageProperties scrollUpButtonImage, scrollDownButtonImage;
		MenuItemStyle itemStyle, subMenuItemStyle;
		MenuScrollButtonStyle scrollButtonStyle;
		MenuStyle subMenuStyle;
		ITemplate template, textTemplate, subMenuTemplate;

		public MenuItem() { }
		public MenuItem(string text) : this(text, string.Empty) { }
		public MenuItem(string text, string name) : this(text, name, string.Empty) { }
		public MenuItem(string text, string name, string imageUrl) : this(text, name, imageUrl, string.Empty) { }
		public MenuItem(string text, string name, string imageUrl, string navigateUrl) : this(text, name, imageUrl, navigateUrl, string.Empty) { }
		public MenuItem(string text, string name, string imageUrl, string navigateUrl, string target) {
			Text = text ?? string.Empty;
			Name = name ?? string.Empty;
			if(!string.IsNullOrEmpty(imageUrl)) Image.Url = imageUrl;
			NavigateUrl = navigateUrl ?? string.Empty;
			Target = target ?? string.Empty;
		}
		// The root item of a menu.
		protected internal MenuItem(ASPxMenuBase menuControl) { menu = menuControl; }

		public string Text {
			get { return GetStringProperty("Text", string.Empty); }
			set { SetStringProperty("Text", string.Empty, value); LayoutChanged(); }
		}
		public string Name {
			get { return GetStringProperty("Name", string.Empty); }
			set { SetStringProperty("Name", string.Empty, value); Changed(); }
		}
		public string NavigateUrl {
			get { return GetStringProperty("NavigateUrl", string.Empty); }
			set { SetStringProperty("NavigateUrl", string.Empty, value); LayoutChanged(); }
		}
		public string Target {
			get { return GetStringProperty("Target", string.Empty); }
			set { SetStringProperty("Target", string.Empty, value); LayoutChanged(); }
		}
		public string ToolTip {
			get { return GetStringProperty("ToolTip", string.Empty); }
			set { SetStringProperty("ToolTip", string.Empty, value); LayoutChanged(); }
		}
		// A separator goes before an item that begins a group (except the first one shown).
		public bool BeginGroup {
			get { return GetBoolProperty("BeginGroup", false); }
			set { SetBoolProperty("BeginGroup", false, value); LayoutChanged(); }
		}
		public bool Visible {
			get { return GetBoolProperty("Visible", true); }
			set { SetBoolProperty("Visible", true, value); LayoutChanged(); }
		}
		public bool Enabled {
			get { return GetBoolProperty("Enabled", true); }
			set { SetBoolProperty("Enabled", true, value); LayoutChanged(); }
		}
		public bool ClientVisible {
			get { return GetBoolProperty("ClientVisible", true); }
			set { SetBoolProperty("ClientVisible", true, value); LayoutChanged(); }
		}
		public bool ClientEnabled {
			get { return GetBoolProperty("ClientEnabled", true); }
			set { SetBoolProperty("ClientEnabled", true, value); LayoutChanged(); }
		}
		// Items that share a group name can be checked; Checked is their state.
		public string GroupName {
			get { return GetStringProperty("GroupName", string.Empty); }
			set { SetStringProperty("GroupName", string.Empty, value); LayoutChanged(); }
		}
		public bool Checked {
			get { return GetBoolProperty("Checked", false); }
			set { SetBoolProperty("Checked", false, value); LayoutChanged(); }
		}
		// An item with sub-items shown as a split button: the item acts, a separate button drops down.
		public bool DropDownMode {
			get { return GetBoolProperty("DropDownMode", false); }
			set { SetBoolProperty("DropDownMode", false, value); LayoutChanged(); }
		}
		public bool EnableScrolling {
			get { return GetBoolProperty("EnableScrolling", false); }
			set { SetBoolProperty("EnableScrolling", false, value); LayoutChanged(); }
		}
		public int AdaptivePriority {
			get { return GetIntProperty("AdaptivePriority", 0); }
			set { SetIntProperty("AdaptivePriority", 0, value); LayoutChanged(); }
		}
		public string AdaptiveText {
			get { return GetStringProperty("AdaptiveText", string.Empty); }
			set { SetStringProperty("AdaptiveText", string.Empty, value); LayoutChanged(); }
		}
		// Whether this is the menu's selected item; selecting it unselects the menu's other items.
		public bool Selected {
			get { return GetBoolProperty("Selected", false); }
			set {
				ASPxMenuBase owner = Menu;
				if(value && owner != null)
					owner.SetSelectedItemInternal(this);
				else
					SetSelectedCore(value);
			}
		}
		internal void SetSelectedCore(bool value) {
			SetBoolProperty("Selected", false, value);
			LayoutChanged();
		}
		// The data object the item was bound from.
		public object DataItem { get; set; }

		public ITemplate Template { get { return template; } set { template = value; TemplatesChanged(); } }
		public ITemplate TextTemplate { get { return textTemplate; } set { textTemplate = value; TemplatesChanged(); } }
		public ITemplate SubMenuTemplate { get { return subMenuTemplate; } set { subMenuTemplate = value; TemplatesChanged(); } }
		void TemplatesChanged() {
			ASPxMenuBase owner = Menu;
			if(owner != null) owner.TemplatesChanged();
		}

		public MenuItemImageProperties Image { get { return image ?? (image = new MenuItemImageProperties(this)); } }
		public MenuItemImageProperties SubMenuItemImage { get { return subMenuItemImage ?? (subMenuItemImage = new MenuItemImageProperties(this)); } }
		public ItemImageProperties PopOutImage { get { return popOutImage ?? (popOutImage = new ItemImageProperties(this)); } }
		public ItemImageProperties SubMenuPopOutImage { get { return subMenuPopOutImage ?? (subMenuPopOutImage = new ItemImageProperties(this)); } }
		public MenuScrollButtonImageProperties ScrollUpButtonImage { get { return scrollUpButtonImage ?? (scrollUpButtonImage = new MenuScrollButtonImageProperties(this)); } }
		public MenuScrollButtonImageProperties ScrollDownButtonImage { get { return scrollDownButtonImage ?? (scrollDownButtonImage = new MenuScrollButtonImageProperties(this)); } }
		public MenuItemStyle ItemStyle { get { return itemStyle ?? (itemStyle = new MenuItemStyle()); } }
		public MenuItemStyle SubMenuItemStyle { get { return subMenuItemStyle ?? (subMenuItemStyle = new MenuItemStyle()); } }
		public MenuScrollButtonStyle ScrollButtonStyle { get { return scrollButtonStyle ?? (scrollButtonStyle = new MenuScrollButtonStyle()); } }
		public MenuStyle SubMenuStyle { get { return subMenuStyle ?? (subMenuStyle = new MenuStyle()); } }

		// The child items.
		public MenuItemCollection Items { get { return items ?? (items = CreateItemsCollection()); } }
		protected virtual MenuItemCollection CreateItemsCollection() { return new MenuItemCollection(this); }
		public bool HasChildren { get { return items != null && items.Count > 0; } }
		public bool HasVisibleChildren { get { return items != null && items.GetVisibleItemCount() > 0; } }

		// The item whose Items hold this one (the root item for the menu's top items).
		public MenuItem Parent {
			get {
				MenuItemCollection collection = Collection as MenuItemCollection;
				return collection != null ? collection.ParentItem : null;
			}
		}
		// The menu the item is in: the root item's menu, found through the parents.
		public ASPxMenuBase Menu {
			get {
				if(menu != null) return menu;
				MenuItem parent = Parent;
				return parent != null ? parent.Menu : null;
			}
		}
		protected internal bool IsRootItem { get { return menu != null && Collection == null; } }
		// The indices of the item and its parents from the menu's top level, separated by 'i'
		// (e.g. "1i0" is the first sub-item of the second item); empty for the root item.
		public string IndexPath {
			get {
				if(Collection == null) return string.Empty;
				string index = Index.ToString(CultureInfo.InvariantCulture);
				MenuItem parent = Parent;
				string parentPath = parent != null ? parent.IndexPath : string.Empty;
				return parentPath.Length > 0 ? parentPath + "i" + index : index;
			}
		}

		void IPropertiesOwner.Changed(PropertiesBase properties) { LayoutChanged(); }
		protected override IStateManager[] GetStateManagedObjects() {
			return new IStateManager[] { Image, Items };
		}
		public override void Assign(CollectionItem source) {
			base.Assign(source);
			MenuItem item = source as MenuItem;
			if(item == null) return;
			Image.Assign(item.Image);
			ItemStyle.Assign(item.ItemStyle);
			Template = item.Template;
			TextTemplate = item.TextTemplate;
			SubMenuTemplate = item.SubMenuTemplate;
			DataItem = item.DataItem;
			Items.Assign(item.Items);
		}
		public override string ToString() { return string.IsNullOrEmpty(Text) ? base.ToString() : Text; }
	}

	// The items of a menu item (or of a menu, through its root item).
	public partial class MenuItemCollection : Collection<MenuItem> {
		public MenuItemCollection() { }
		public MenuItemCollection(MenuItem parentItem) { ParentItem = parentItem; }
		// The item these are the children of.
		protected internal MenuItem ParentItem { get; private set; }
		protected internal ASPxMenuBase Menu { get { return ParentItem != null ? ParentItem.Menu : null; } }
		protected override void OnChanged() {
			base.OnChanged();
			ASPxMenuBase menu = Menu;
			if(menu != null) menu.LayoutChanged();
		}
		// A new item of the type the collection holds (GetKnownType).
		protected internal MenuItem CreateKnownItem() {
			return (MenuItem)Activator.CreateInstance(GetKnownType());
		}
		protected internal MenuItem AddInternal(MenuItem item) {
			Add(item);
			return item;
		}
		public MenuItem Add() { return AddInternal(CreateKnownItem()); }
		public MenuItem Add(string text) { return Add(text, string.Empty); }
		public MenuItem Add(string text, string name) { return Add(text, name, string.Empty); }
		public MenuItem Add(string text, string name, string imageUrl) { return Add(text, name, imageUrl, string.Empty); }
		public MenuItem Add(string text, string name, string imageUrl, string navigateUrl) { return Add(text, name, imageUrl, navigateUrl, string.Empty); }
		public MenuItem Add(string text, string name, string imageUrl, string navigateUrl, string target) {
			MenuItem item = CreateKnownItem();
			item.Text = text ?? string.Empty;
			item.Name = name ?? string.Empty;
			if(!string.IsNullOrEmpty(imageUrl)) item.Image.Url = imageUrl;
			item.NavigateUrl = navigateUrl ?? string.Empty;
			item.Target = target ?? string.Empty;
			return AddInternal(item);
		}

		// Visible items (Visible is true), in order.
		public int GetVisibleItemCount() {
			int count = 0;
			foreach(MenuItem item in this) if(item.Visible) count++;
			return count;
		}
		public MenuItem GetVisibleItem(int index) {
			int visibleIndex = 0;
			foreach(MenuItem item in this) {
				if(!item.Visible) continue;
				if(visibleIndex == index) return item;
				visibleIndex++;
			}
			return null;
		}

		// Items by name or text: this level first, then the sub-items.
		public MenuItem FindByName(string name) { return FindRecursive<MenuItem>(item => item.Name == name); }
		public MenuItem FindByText(string text) { return FindRecursive<MenuItem>(item => item.Text == text); }

		// Typed helpers: each looks at the items of type T only.
		public void AddRange<T>(IEnumerable<T> items) where T : MenuItem {
			if(items == null) return;
			foreach(T item in items) Add(item);
		}
		public int IndexOf<T>(Predicate<T> match) where T : MenuItem {
			for(int i = 0; i < Count; i++) {
				T item = this[i] as T;
				if(item != null && match(item)) return i;
			}
			return -1;
		}
		public T Find<T>(Predicate<T> match) where T : MenuItem {
			foreach(MenuItem item in this) {
				T typed = item as T;
				if(typed != null && match(typed)) return typed;
			}
			return null;
		}
		public IEnumerable<T> FindAll<T>(Predicate<T> match) where T : MenuItem {
			List<T> result = new List<T>();
			foreach(MenuItem item in this) {
				T typed = item as T;
				if(typed != null && match(typed)) result.Add(typed);
			}
			return result;
		}
		public void RemoveAll<T>(Predicate<T> match) where T : MenuItem {
			foreach(T item in new List<T>(FindAll<T>(match))) Remove(item);
		}
		public void ForEach<T>(Action<T> action) where T : MenuItem {
			foreach(MenuItem item in new List<MenuItem>(this)) {
				T typed = item as T;
				if(typed != null) action(typed);
			}
		}
		public List<TOutput> ConvertAll<TOutput, T>(Converter<T, TOutput> converter) where T : MenuItem {
			List<TOutput> result = new List<TOutput>();
			foreach(MenuItem item in this) {
				T typed = item as T;
				if(typed != null) result.Add(converter(typed));
			}
			return result;
		}
		public T FindRecursive<T>(Predicate<T> match) where T : MenuItem {
			foreach(MenuItem item in this) {
				T typed = item as T;
				if(typed != null && match(typed)) return typed;
				if(item.HasChildren) {
					T child = item.Items.FindRecursive<T>(match);
					if(child != null) return child;
				}
			}
			return null;
		}
		public IEnumerable<T> FindAllRecursive<T>(Predicate<T> match) where T : MenuItem {
			List<T> result = new List<T>();
			foreach(MenuItem item in this) {
				T typed = item as T;
				if(typed != null && match(typed)) result.Add(typed);
				if(item.HasChildren) result.AddRange(item.Items.FindAllRecursive<T>(match));
			}
			return result;
		}
		public void RemoveAllRecursive<T>(Predicate<T> match) where T : MenuItem {
			RemoveAll<T>(match);
			foreach(MenuItem item in this)
				if(item.HasChildren) item.Items.RemoveAllRecursive<T>(match);
		}
	}

	// A menu: items (held by a root item) that are declared or bound from a data source, with the
	// events that the client's actions raise on a postback or a callback.
	//
	// An event argument names the action and the item by its IndexPath:
	//   CLICK:p     the item at path p (e.g. "CLICK:1i0") was clicked: ItemClick (the item becomes
	//               the selected one first when AllowSelectItem is set)
	// An argument without an action ("1i0") is a click too. Commands raised inside an item's
	// template bubble up as MenuItemCommandEventArgs: ItemCommand.
	[ParseChildren(true), PersistChildren(false)]
	public partial class ASPxMenuBase : ASPxDataWebControl, IPostBackEventHandler {
		protected internal static readonly object EventItemClick = new object();
		protected internal static readonly object EventItemCommand = new object();
		protected internal static readonly object EventItemDataBound = new object();

		MenuItem rootItem;
		MenuItemStyle itemStyle;
		ITemplate itemTemplate, itemTextTemplate;

		public ASPxMenuBase() { }

		// The items.
		protected internal MenuItem RootItem { get { return rootItem ?? (rootItem = CreateRootItem()); } }
		protected virtual MenuItem CreateRootItem() { return new MenuItem(this); }
		public MenuItemCollection Items { get { return RootItem.Items; } }
		// The render control that shows the items.
		protected internal WebControl MenuControl { get; set; }
		protected override void ClearControlFields() {
			base.ClearControlFields();
			MenuControl = null;
		}

		// Layout and behaviour.
		public Orientation Orientation {
			get { return (Orientation)GetEnumProperty("Orientation", Orientation.Horizontal); }
			set { SetEnumProperty("Orientation", Orientation.Horizontal, value); LayoutChanged(); }
		}
		public bool ItemAutoWidth {
			get { return GetBoolProperty("ItemAutoWidth", false); }
			set { SetBoolProperty("ItemAutoWidth", false, value); LayoutChanged(); }
		}
		public DefaultBoolean ShowPopOutImages {
			get { return (DefaultBoolean)GetEnumProperty("ShowPopOutImages", DefaultBoolean.Default); }
			set { SetEnumProperty("ShowPopOutImages", DefaultBoolean.Default, value); LayoutChanged(); }
		}
		public bool AutoPostBack {
			get { return GetBoolProperty("AutoPostBack", false); }
			set { SetBoolProperty("AutoPostBack", false, value); }
		}
		public bool AllowSelectItem {
			get { return GetBoolProperty("AllowSelectItem", false); }
			set { SetBoolProperty("AllowSelectItem", false, value); }
		}
		protected internal bool EnableClientSideAPIInternal {
			get { return GetBoolProperty("EnableClientSideAPI", false); }
			set { SetBoolProperty("EnableClientSideAPI", false, value); }
		}
		// The control whose styles the menu takes (a grid for its menus); null for a stand-alone menu.
		public ASPxWebControl ParentSkinOwner { get; set; }
		public MenuItemStyle ItemStyle { get { return itemStyle ?? (itemStyle = new MenuItemStyle()); } }
		public MenuClientSideEvents ClientSideEvents { get { return (MenuClientSideEvents)ClientSideEventsInternal; } }
		protected override ClientSideEventsBase CreateClientSideEvents() { return new MenuClientSideEvents(this); }

		// Templates for every item (an item's own template comes first).
		[PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(MenuItemTemplateContainer))]
		public ITemplate ItemTemplate { get { return itemTemplate; } set { itemTemplate = value; TemplatesChanged(); } }
		[PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(MenuItemTemplateContainer))]
		public ITemplate ItemTextTemplate { get { return itemTextTemplate; } set { itemTextTemplate = value; TemplatesChanged(); } }

		// The selected item: the item whose Selected is set.
		public virtual MenuItem SelectedItem {
			get { return SelectedItemInternal; }
			set { SetSelectedItemInternal(value); }
		}
		protected MenuItem SelectedItemInternal {
			get { return Items.FindRecursive<MenuItem>(item => item.Selected); }
		}
		protected internal void SetSelectedItemInternal(MenuItem item) {
			foreach(MenuItem selected in Items.FindAllRecursive<MenuItem>(i => i.Selected))
				if(selected != item) selected.SetSelectedCore(false);
			if(item != null && !item.Selected) item.SetSelectedCore(true);
			LayoutChanged();
		}

		// What the render controls ask of the menu about an item.
		protected internal virtual bool IsMainMenu(MenuItem item) { return item != null && item == RootItem; }
		protected internal virtual Orientation GetOrientation(MenuItem item) {
			return IsMainMenu(item) ? Orientation : Orientation.Vertical;
		}
		protected internal virtual bool IsAutoWidthMode(MenuItem item) { return IsMainMenu(item) && ItemAutoWidth; }
		protected internal virtual bool ShowItemSeparator(MenuItem parentItem, MenuItem item) { return item != null && item.BeginGroup; }
		protected internal ITemplate GetItemTemplate(MenuItem item) { return item.Template ?? ItemTemplate; }
		protected internal ITemplate GetItemTextTemplate(MenuItem item) { return item.TextTemplate ?? ItemTextTemplate; }
		protected internal ITemplate GetMenuTemplate(MenuItem item) { return item.SubMenuTemplate; }
		protected internal string GetItemTemplateContainerID(MenuItem item) { return "ITC" + item.IndexPath; }
		protected internal string GetItemTextTemplateContainerID(MenuItem item) { return "ITTC" + item.IndexPath; }
		protected internal string GetItemText(MenuItem item) { return item.Text; }
		protected internal string GetItemLinkToolTip(MenuItem item) { return item.ToolTip; }
		protected internal string GetItemNavigateUrl(MenuItem item) {
			string url = item.NavigateUrl;
			if(!string.IsNullOrEmpty(url) && url.StartsWith("~") && Page != null)
				return ResolveClientUrl(url);
			return url;
		}
		protected internal string GetItemTarget(MenuItem item) { return item.Target; }
		// An item is enabled when the menu, the item and all its parents are.
		protected internal bool GetItemEnabled(MenuItem item) {
			if(!IsEnabled()) return false;
			for(MenuItem current = item; current != null && !current.IsRootItem; current = current.Parent)
				if(!current.Enabled || !current.ClientEnabled) return false;
			return true;
		}
		protected internal bool IsCurrentItem(MenuItem item) { return item != null && item == SelectedItem; }
		protected internal bool IsCurrentItemParent(MenuItem item) {
			MenuItem selected = SelectedItem;
			if(item == null || selected == null) return false;
			for(MenuItem parent = selected.Parent; parent != null; parent = parent.Parent)
				if(parent == item) return true;
			return false;
		}
		protected internal bool CanItemCheck(MenuItem item) { return !string.IsNullOrEmpty(item.GroupName); }
		protected internal bool IsDropDownMode(MenuItem item) {
			return item.DropDownMode && (item.HasVisibleChildren || GetMenuTemplate(item) != null);
		}
		protected internal bool HasPopOutImage(MenuItem item) { return HasPopOutImageCore(item); }
		protected virtual bool HasPopOutImageCore(MenuItem item) {
			return (item.HasVisibleChildren || GetMenuTemplate(item) != null) && ShowPopOutImages != DefaultBoolean.False;
		}
		protected virtual string GetAccessibilityMenuDescriptionText() { return AccessibilityUtils.MenuDescriptionText; }

		// The item at an IndexPath ("1i0"), or null.
		protected internal MenuItem FindItemByIndexPath(string indexPath) {
			if(string.IsNullOrEmpty(indexPath)) return null;
			MenuItemCollection items = Items;
			MenuItem item = null;
			foreach(string part in indexPath.Split('i')) {
				int index;
				if(!int.TryParse(part.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out index) || index < 0 || index >= items.Count)
					return null;
				item = items[index];
				items = item.Items;
			}
			return item;
		}

		// Data binding: each data object becomes an item (of the type the collection holds); the
		// children of a hierarchical object (a site map node, or any IHierarchyData) become its
		// items. A hierarchical data source is read through its hierarchical view. The items
		// declared before are replaced.
		protected virtual MenuDataFields CreateDataFields() { return new MenuDataFields(); }
		protected virtual void FillDataFields(MenuDataFields dataFields) {
			dataFields.textFieldName = TextField;
			dataFields.nameFieldName = NameField;
			dataFields.navigateUrlFieldName = NavigateUrlField;
			dataFields.toolTipFieldName = ToolTipField;
			dataFields.imageUrlFieldName = ImageUrlField;
		}
		public string TextField {
			get { return GetStringProperty("TextField", string.Empty); }
			set { SetStringProperty("TextField", string.Empty, value); }
		}
		public string NameField {
			get { return GetStringProperty("NameField", string.Empty); }
			set { SetStringProperty("NameField", string.Empty, value); }
		}
		public string NavigateUrlField {
			get { return GetStringProperty("NavigateUrlField", string.Empty); }
			set { SetStringProperty("NavigateUrlField", string.Empty, value); }
		}
		public string ToolTipField {
			get { return GetStringProperty("ToolTipField", string.Empty); }
			set { SetStringProperty("ToolTipField", string.Empty, value); }
		}
		public string ImageUrlField {
			get { return GetStringProperty("ImageUrlField", string.Empty); }
			set { SetStringProperty("ImageUrlField", string.Empty, value); }
		}
		protected internal override void PerformDataBinding(string dataHelperName, IEnumerable data) {
			IHierarchicalEnumerable hierarchicalData = GetHierarchicalData();
			if(hierarchicalData != null)
				data = hierarchicalData;
			if(data == null) return;
			MenuDataFields dataFields = CreateDataFields();
			FillDataFields(dataFields);
			Items.Clear();
			DataBindItems(Items, data, dataFields);
		}
		void DataBindItems(MenuItemCollection items, IEnumerable data, MenuDataFields dataFields) {
			foreach(object dataObject in data) {
				MenuItem item = items.CreateKnownItem();
				items.Add(item);
				item.DataItem = dataObject;
				DataBindItemProperties(item, dataObject, dataFields);
				IHierarchyData hierarchyData = GetHierarchyData(data, dataObject);
				if(hierarchyData != null && hierarchyData.HasChildren) {
					IHierarchicalEnumerable children = hierarchyData.GetChildren();
					if(children != null)
						DataBindItems(item.Items, children, dataFields);
				}
				OnItemDataBound(new MenuItemEventArgs(item));
			}
		}
		IHierarchicalEnumerable GetHierarchicalData() {
			if(DataSource is IHierarchicalEnumerable)
				return (IHierarchicalEnumerable)DataSource;
			IHierarchicalDataSource source = DataSource as IHierarchicalDataSource;
			if(source == null && DataSource == null && !string.IsNullOrEmpty(DataSourceID) && NamingContainer != null)
				source = NamingContainer.FindControl(DataSourceID) as IHierarchicalDataSource;
			if(source == null) return null;
			HierarchicalDataSourceView view = source.GetHierarchicalView(string.Empty);
			return view != null ? view.Select() : null;
		}
		static IHierarchyData GetHierarchyData(IEnumerable data, object dataObject) {
			IHierarchicalEnumerable hierarchical = data as IHierarchicalEnumerable;
			if(hierarchical != null) {
				IHierarchyData result = hierarchical.GetHierarchyData(dataObject);
				if(result != null) return result;
			}
			return dataObject as IHierarchyData;
		}
		// Fills the item's text, name, link, tooltip and image from the data object.
		protected virtual void DataBindItemProperties(MenuItem item, object itemObject, MenuDataFields dataFields) {
			string value;
			if(TryGetDataValue(itemObject, dataFields.textFieldName, "Text", out value)) item.Text = value;
			if(TryGetDataValue(itemObject, dataFields.nameFieldName, "Name", out value)) item.Name = value;
			if(TryGetDataValue(itemObject, dataFields.navigateUrlFieldName, "NavigateUrl", out value)) item.NavigateUrl = value;
			if(TryGetDataValue(itemObject, dataFields.toolTipFieldName, "ToolTip", out value)) item.ToolTip = value;
			if(TryGetDataValue(itemObject, dataFields.imageUrlFieldName, "ImageUrl", out value)) item.Image.Url = value;
		}
		// The value of the named field (or of the default one when no name is given): a property of
		// the data object, else an attribute of a site map node; for a navigation object (a site map
		// node) with no such property, its Name, NavigateUrl and Description stand for Text,
		// NavigateUrl and ToolTip.
		static bool TryGetDataValue(object dataObject, string fieldName, string defaultFieldName, out string value) {
			value = null;
			if(dataObject == null) return false;
			string name = string.IsNullOrEmpty(fieldName) ? defaultFieldName : fieldName;
			PropertyDescriptor property = TypeDescriptor.GetProperties(dataObject).Find(name, true);
			if(property != null) {
				value = CommonUtils.ValueToString(property.GetValue(dataObject));
				return true;
			}
			SiteMapNode node = dataObject as SiteMapNode;
			if(node != null && node[name] != null) {
				value = node[name];
				return true;
			}
			INavigateUIData navigateData = dataObject as INavigateUIData;
			if(navigateData != null && string.IsNullOrEmpty(fieldName)) {
				switch(defaultFieldName) {
					case "Text": value = navigateData.Name; break;
					case "NavigateUrl": value = navigateData.NavigateUrl; break;
					case "ToolTip": value = navigateData.Description; break;
				}
				if(value != null) return true;
			}
			return false;
		}

		// Events.
		public event MenuItemEventHandler ItemClick {
			add { Events.AddHandler(EventItemClick, value); }
			remove { Events.RemoveHandler(EventItemClick, value); }
		}
		public event MenuItemCommandEventHandler ItemCommand {
			add { Events.AddHandler(EventItemCommand, value); }
			remove { Events.RemoveHandler(EventItemCommand, value); }
		}
		public event MenuItemEventHandler ItemDataBound {
			add { Events.AddHandler(EventItemDataBound, value); }
			remove { Events.RemoveHandler(EventItemDataBound, value); }
		}
		protected virtual void OnItemClick(MenuItemEventArgs e) {
			MenuItemEventHandler handler = Events[EventItemClick] as MenuItemEventHandler;
			if(handler != null) handler(this, e);
		}
		protected virtual void OnItemCommand(MenuItemCommandEventArgs e) {
			MenuItemCommandEventHandler handler = Events[EventItemCommand] as MenuItemCommandEventHandler;
			if(handler != null) handler(this, e);
		}
		protected virtual void OnItemDataBound(MenuItemEventArgs e) {
			MenuItemEventHandler handler = Events[EventItemDataBound] as MenuItemEventHandler;
			if(handler != null) handler(this, e);
		}
		protected override bool IsServerSideEventsAssigned() {
			return Events[EventItemClick] != null || Events[EventItemCommand] != null;
		}

		// The client's actions, on a postback or a callback.
		void IPostBackEventHandler.RaisePostBackEvent(string eventArgument) { RaisePostBackEvent(eventArgument); }
		protected virtual void RaisePostBackEvent(string eventArgument) { ProcessEventArgument(eventArgument); }
		protected override void RaiseCallbackEvent(string eventArgument) {
			base.RaiseCallbackEvent(eventArgument);
			ProcessEventArgument(eventArgument);
		}
		protected void ProcessEventArgument(string eventArgument) {
			if(string.IsNullOrEmpty(eventArgument)) return;
			string command = "CLICK";
			string indexPath = eventArgument;
			int separator = eventArgument.IndexOf(':');
			if(separator >= 0) {
				command = eventArgument.Substring(0, separator).Trim().ToUpperInvariant();
				indexPath = eventArgument.Substring(separator + 1);
			}
			if(command != "CLICK") return;
			MenuItem item = FindItemByIndexPath(indexPath.Trim());
			if(item == null) return;
			if(AllowSelectItem)
				SetSelectedItemInternal(item);
			OnItemClick(new MenuItemEventArgs(item));
		}
		protected override bool OnBubbleEvent(object source, EventArgs args) {
			MenuItemCommandEventArgs itemArgs = args as MenuItemCommandEventArgs;
			if(itemArgs != null) {
				OnItemCommand(itemArgs);
				return true;
			}
			return base.OnBubbleEvent(source, args);
		}

		protected override IStateManager[] GetStateManagedObjects() {
			return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), RootItem);
		}
		protected override void GetCreateClientObjectProperties(IDictionary properties) {
			base.GetCreateClientObjectProperties(properties);
			if(AutoPostBack)
				properties["autoPostBack"] = true;
			if(AllowSelectItem)
				properties["allowSelectItem"] = true;
			MenuItem selected = SelectedItem;
			if(selected != null)
				properties["selectedItemIndexPath"] = selected.IndexPath;
		}
	}

	// A menu shown on demand next to an element (or as a context menu): it has no main menu, its
	// items drop down vertically.
	public partial class ASPxPopupMenu : ASPxMenuBase {
		public ASPxPopupMenu() { }
		public PopupHorizontalAlign PopupHorizontalAlign {
			get { return (PopupHorizontalAlign)GetEnumProperty("PopupHorizontalAlign", PopupHorizontalAlign.NotSet); }
			set { SetEnumProperty("PopupHorizontalAlign", PopupHorizontalAlign.NotSet, value); }
		}
		public PopupVerticalAlign PopupVerticalAlign {
			get { return (PopupVerticalAlign)GetEnumProperty("PopupVerticalAlign", PopupVerticalAlign.NotSet); }
			set { SetEnumProperty("PopupVerticalAlign", PopupVerticalAlign.NotSet, value); }
		}
		public string PopupElementID {
			get { return GetStringProperty("PopupElementID", string.Empty); }
			set { SetStringProperty("PopupElementID", string.Empty, value); }
		}
		protected internal bool IsContextMenu {
			get { return GetBoolProperty("IsContextMenu", false); }
			set { SetBoolProperty("IsContextMenu", false, value); }
		}
		protected internal override bool IsMainMenu(MenuItem item) { return false; }
		protected override void GetCreateClientObjectProperties(IDictionary properties) {
			base.GetCreateClientObjectProperties(properties);
			if(!string.IsNullOrEmpty(PopupElementID))
				properties["popupElementID"] = PopupElementID;
			if(PopupHorizontalAlign != PopupHorizontalAlign.NotSet)
				properties["popupHorizontalAlign"] = PopupHorizontalAlign.ToString();
			if(PopupVerticalAlign != PopupVerticalAlign.NotSet)
				properties["popupVerticalAlign"] = PopupVerticalAlign.ToString();
			if(IsContextMenu)
				properties["isContextMenu"] = true;
		}
	}
}

namespace DevExpress.Web.Internal {
	// A link of a control's render: href and target as given (no href for an empty URL unless an
	// empty URL is not allowed, then a script-only one), its children or else its text.
	[ToolboxItem(false)]
	public partial class InternalHyperLink : WebControl {
		public InternalHyperLink() : base(HtmlTextWriterTag.A) { AllowEmptyUrl = true; }
		public string NavigateUrl { get; set; }
		public string Target { get; set; }
		public string Text { get; set; }
		// Whether the text is HTML-encoded when written.
		public bool EncodeText { get; set; }
		public bool AllowEmptyUrl { get; set; }
		protected override void AddAttributesToRender(HtmlTextWriter writer) {
			base.AddAttributesToRender(writer);
			if(!string.IsNullOrEmpty(NavigateUrl))
				writer.AddAttribute(HtmlTextWriterAttribute.Href, NavigateUrl);
			else if(!AllowEmptyUrl)
				writer.AddAttribute(HtmlTextWriterAttribute.Href, "javascript:;");
			if(!string.IsNullOrEmpty(Target))
				writer.AddAttribute(HtmlTextWriterAttribute.Target, Target);
		}
		protected override void RenderContents(HtmlTextWriter writer) {
			if(HasControls())
				base.RenderContents(writer);
			else if(!string.IsNullOrEmpty(Text))
				writer.Write(EncodeText ? HttpUtility.HtmlEncode(Text) : Text);
		}
	}

	public static partial class RenderUtils {
		public static InternalHyperLink CreateHyperLink(bool encodeText, bool allowEmptyUrl) {
			InternalHyperLink link = new InternalHyperLink();
			link.EncodeText = encodeText;
			link.AllowEmptyUrl = allowEmptyUrl;
			return link;
		}
		// Hands the posted values to every control of the tree that reads posted data (and, with
		// raiseChangedEvents, reports the changes).
		public static void LoadPostDataRecursive(Control control, NameValueCollection postCollection, bool raiseChangedEvents) {
			if(control == null || postCollection == null) return;
			IPostBackDataHandler handler = control as IPostBackDataHandler;
			if(handler != null && !string.IsNullOrEmpty(control.UniqueID) && postCollection[control.UniqueID] != null) {
				if(handler.LoadPostData(control.UniqueID, postCollection) && raiseChangedEvents)
					handler.RaisePostDataChangedEvent();
			}
			foreach(Control child in control.Controls)
				LoadPostDataRecursive(child, postCollection, raiseChangedEvents);
		}
	}

	public static partial class AccessibilityUtils {
		public const string MenuDescriptionText = "Menu";
		public const string MenuShowSubMenuText = "Show submenu";
	}
}
