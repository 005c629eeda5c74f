// Stand-in for the outside web-control framework: the nav bar. The nav bar control, its
// groups and items, their collections, data fields, styles, event arguments and the events raised
// from a postback or callback argument.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Utils;
using DevExpress.Web.Internal;

namespace DevExpress.Web {
	public enum ItemLinkMode { ContentBounds, TextOnly, TextAndImage }
	public enum GroupItemLinkMode { Default, ContentBounds, TextOnly, TextAndImage }
	public enum ItemBulletStyle { None, Disc, Circle, Square, Decimal, LowerAlpha, UpperAlpha, LowerRoman, UpperRoman }

	public partial class LinkStyle : AppearanceStyleBase { }
	public partial class NavBarGroupHeaderStyle : AppearanceStyle { }
	public partial class NavBarGroupContentStyle : AppearanceStyle { }
	public partial class NavBarItemStyle : AppearanceItemStyle { }

	public delegate void NavBarItemEventHandler(object source, NavBarItemEventArgs e);
	public delegate void NavBarItemCommandEventHandler(object source, NavBarItemCommandEventArgs e);
	public delegate void NavBarGroupEventHandler(object source, NavBarGroupEventArgs e);
	public delegate void NavBarGroupCancelEventHandler(object source, NavBarGroupCancelEventArgs e);
	public delegate void NavBarGroupCommandEventHandler(object source, NavBarGroupCommandEventArgs e);

	public partial class NavBarItemEventArgs : EventArgs {
		public NavBarItemEventArgs(NavBarItem item) { Item = item; }
		public NavBarItem Item { get; private set; }
	}
	public partial class NavBarGroupEventArgs : EventArgs {
		public NavBarGroupEventArgs(NavBarGroup group) { Group = group; }
		public NavBarGroup Group { get; private set; }
	}
	public partial class NavBarGroupCancelEventArgs : CancelEventArgs {
		public NavBarGroupCancelEventArgs(NavBarGroup group) { Group = group; }
		public NavBarGroup Group { get; private set; }
	}
	// A command raised inside a group or an item: the command's name and argument and its source.
	public partial class NavBarGroupCommandEventArgs : CommandEventArgs {
		public NavBarGroupCommandEventArgs(NavBarGroup group, object commandSource, CommandEventArgs originalArgs)
			: base(originalArgs) {
			Group = group;
			CommandSource = commandSource;
		}
		public NavBarGroup Group { get; private set; }
		public object CommandSource { get; private set; }
	}
	public partial class NavBarItemCommandEventArgs : CommandEventArgs {
		public NavBarItemCommandEventArgs(NavBarItem item, object commandSource, CommandEventArgs originalArgs)
			: base(originalArgs) {
			Item = item;
			CommandSource = commandSource;
		}
		public NavBarItem Item { get; private set; }
		public object CommandSource { get; private set; }
	}

	// A group of the nav bar: a header (text, link, images, styles) and its items.
	public partial class NavBarGroup : CollectionItem, IPropertiesOwner {
		NavBarItemCollection items;
		ImageProperties headerImage, headerImageCollapsed, collapseImage, expandImage;
		ItemImageProperties itemImage;
		NavBarGroupHeaderStyle headerStyle, headerStyleCollapsed;
		NavBarGroupContentStyle contentStyle;
		NavBarItemStyle itemStyle;

		public NavBarGroup() { }
		public NavBarGroup(string text) : this(text, string.Empty) { }
		public NavBarGroup(string text, string name) : this(text, name, string.Empty) { }
		public NavBarGroup(string text, string name, string imageUrl) : this(text, name, imageUrl, string.Empty) { }
		public NavBarGroup(string text, string name, string imageUrl, string navigateUrl) : this(text, name, imageUrl, navigateUrl, string.Empty) { }
		public NavBarGroup(string text, string name, string imageUrl, string navigateUrl, string target) {
			Text = text ?? string.Empty;
			Name = name ?? string.Empty;
			HeaderImage.Url = imageUrl ?? string.Empty;
			NavigateUrl = navigateUrl ?? string.Empty;
			Target = target ?? string.Empty;
		}

		public string Text {
			get { return GetStringProperty("Text", string.Empty); }
			set { SetStringProperty("Text", string.Empty, value); LayoutChanged(); }
		}
		public string Name {
			get { return GetStringProperty("Name", string.Empty); }
			set { SetStringProperty("Name", string.Empty, value); }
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
		public bool Visible {
			get { return GetBoolProperty("Visible", true); }
			set { SetBoolProperty("Visible", true, value); LayoutChanged(); }
		}
		public bool Enabled {
			get { return GetBoolProperty("Enabled", true); }
			set { SetBoolProperty("Enabled", true, value); LayoutChanged(); }
		}
		public bool Expanded {
			get { return GetBoolProperty("Expanded", true); }
			set { SetBoolProperty("Expanded", true, value); LayoutChanged(); }
		}
		public bool AllowDragging {
			get { return GetBoolProperty("AllowDragging", true); }
			set { SetBoolProperty("AllowDragging", true, value); }
		}
		public GroupItemLinkMode ItemLinkMode {
			get { return (GroupItemLinkMode)GetEnumProperty("ItemLinkMode", GroupItemLinkMode.Default); }
			set { SetEnumProperty("ItemLinkMode", GroupItemLinkMode.Default, value); LayoutChanged(); }
		}
		public ImagePosition ItemImagePosition {
			get { return (ImagePosition)GetEnumProperty("ItemImagePosition", ImagePosition.Left); }
			set { SetEnumProperty("ItemImagePosition", ImagePosition.Left, value); LayoutChanged(); }
		}
		public ItemBulletStyle ItemBulletStyle {
			get { return (ItemBulletStyle)GetEnumProperty("ItemBulletStyle", ItemBulletStyle.None); }
			set { SetEnumProperty("ItemBulletStyle", ItemBulletStyle.None, value); LayoutChanged(); }
		}

		public ImageProperties HeaderImage { get { return headerImage ?? (headerImage = new ImageProperties(this)); } }
		public ImageProperties HeaderImageCollapsed { get { return headerImageCollapsed ?? (headerImageCollapsed = new ImageProperties(this)); } }
		public ImageProperties CollapseImage { get { return collapseImage ?? (collapseImage = new ImageProperties(this)); } }
		public ImageProperties ExpandImage { get { return expandImage ?? (expandImage = new ImageProperties(this)); } }
		public ItemImageProperties ItemImage { get { return itemImage ?? (itemImage = new ItemImageProperties(this)); } }
		public NavBarGroupHeaderStyle HeaderStyle { get { return headerStyle ?? (headerStyle = new NavBarGroupHeaderStyle()); } }
		public NavBarGroupHeaderStyle HeaderStyleCollapsed { get { return headerStyleCollapsed ?? (headerStyleCollapsed = new NavBarGroupHeaderStyle()); } }
		public NavBarGroupContentStyle ContentStyle { get { return contentStyle ?? (contentStyle = new NavBarGroupContentStyle()); } }
		public NavBarItemStyle ItemStyle { get { return itemStyle ?? (itemStyle = new NavBarItemStyle()); } }

		// The nav bar whose Groups hold this group; null while the group is in no nav bar.
		public ASPxNavBar NavBar {
			get {
				NavBarGroupCollection groups = Collection as NavBarGroupCollection;
				return groups != null ? groups.NavBar : null;
			}
		}
		public NavBarItemCollection Items { get { return items ?? (items = CreateItemsCollection()); } }
		protected virtual NavBarItemCollection CreateItemsCollection() { return new NavBarItemCollection(this); }

		public override void Assign(CollectionItem source) {
			base.Assign(source);
			NavBarGroup group = source as NavBarGroup;
			if(group == null) return;
			HeaderImage.Assign(group.HeaderImage);
			HeaderImageCollapsed.Assign(group.HeaderImageCollapsed);
			CollapseImage.Assign(group.CollapseImage);
			ExpandImage.Assign(group.ExpandImage);
			ItemImage.Assign(group.ItemImage);
			HeaderStyle.CopyFrom(group.HeaderStyle);
			HeaderStyleCollapsed.CopyFrom(group.HeaderStyleCollapsed);
			ContentStyle.CopyFrom(group.ContentStyle);
			ItemStyle.CopyFrom(group.ItemStyle);
			Items.Assign(group.Items);
		}
		// The group's items and images keep their state with the group's.
		protected override IStateManager[] GetStateManagedObjects() {
			return NavStateHelper.Merge(base.GetStateManagedObjects(), Items, HeaderImage, HeaderImageCollapsed, CollapseImage, ExpandImage, ItemImage);
		}
		void IPropertiesOwner.Changed(PropertiesBase properties) { LayoutChanged(); }
		public override string ToString() { return string.IsNullOrEmpty(Text) ? base.ToString() : Text; }
	}

	// An item of a group: text, link, image and state.
	public partial class NavBarItem : CollectionItem, IPropertiesOwner {
		ItemImageProperties image;
		public NavBarItem() { }
		public NavBarItem(string text) : this(text, string.Empty) { }
		public NavBarItem(string text, string name) : this(text, name, string.Empty) { }
		public NavBarItem(string text, string name, string imageUrl) : this(text, name, imageUrl, string.Empty) { }
		public NavBarItem(string text, string name, string imageUrl, string navigateUrl) : this(text, name, imageUrl, navigateUrl, string.Empty) { }
		public NavBarItem(string text, string name, string imageUrl, string navigateUrl, string target) {
			Text = text ?? string.Empty;
			Name = name ?? string.Empty;
			Image.Url = imageUrl ?? string.Empty;
			NavigateUrl = navigateUrl ?? string.Empty;
			Target = target ?? string.Empty;
		}

		public string Text {
			get { return GetStringProperty("Text", string.Empty); }
			set { SetStringProperty("Text", string.Empty, value); LayoutChanged(); }
		}
		public string Name {
			get { return GetStringProperty("Name", string.Empty); }
			set { SetStringProperty("Name", string.Empty, value); }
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
		public bool Visible {
			get { return GetBoolProperty("Visible", true); }
			set { SetBoolProperty("Visible", true, value); LayoutChanged(); }
		}
		public bool Enabled {
			get { return GetBoolProperty("Enabled", true); }
			set { SetBoolProperty("Enabled", true, value); LayoutChanged(); }
		}
		// Whether the item is its nav bar's selected item.
		public bool Selected {
			get { return NavBar != null && NavBar.SelectedItem == this; }
			set {
				if(NavBar == null) return;
				if(value)
					NavBar.SelectedItem = this;
				else if(NavBar.SelectedItem == this)
					NavBar.SelectedItem = null;
			}
		}
		public ItemImageProperties Image { get { return image ?? (image = new ItemImageProperties(this)); } }
		// The group whose Items hold this item, and that group's nav bar.
		public NavBarGroup Group {
			get {
				NavBarItemCollection items = Collection as NavBarItemCollection;
				return items != null ? items.Group : null;
			}
		}
		public ASPxNavBar NavBar { get { return Group != null ? Group.NavBar : null; } }

		public override void Assign(CollectionItem source) {
			base.Assign(source);
			NavBarItem item = source as NavBarItem;
			if(item != null)
				Image.Assign(item.Image);
		}
		protected override IStateManager[] GetStateManagedObjects() {
			return NavStateHelper.Merge(base.GetStateManagedObjects(), Image);
		}
		void IPropertiesOwner.Changed(PropertiesBase properties) { LayoutChanged(); }
		public override string ToString() { return string.IsNullOrEmpty(Text) ? base.ToString() : Text; }
	}

	// Joins the state-managed objects of a base class and the given ones.
	internal static class NavStateHelper {
		public static IStateManager[] Merge(IStateManager[] baseObjects, params IStateManager[] objects) {
			List<IStateManager> result = new List<IStateManager>();
			if(baseObjects != null) result.AddRange(baseObjects);
			result.AddRange(objects);
			return result.ToArray();
		}
	}

	// Lookups shared by the group and item collections.
	internal static class NavBarCollectionHelper {
		public static int IndexOf<T>(IEnumerable<T> items, Func<T, bool> match) {
			int index = 0;
			foreach(T item in items) {
				if(match(item)) return index;
				index++;
			}
			return -1;
		}
		public static T GetVisible<T>(IEnumerable<T> items, Func<T, bool> visible, int visibleIndex) where T : class {
			if(visibleIndex < 0) return null;
			foreach(T item in items) {
				if(!visible(item)) continue;
				if(visibleIndex == 0) return item;
				visibleIndex--;
			}
			return null;
		}
		public static int CountVisible<T>(IEnumerable<T> items, Func<T, bool> visible) {
			int count = 0;
			foreach(T item in items)
				if(visible(item)) count++;
			return count;
		}
	}

	// The groups of a nav bar.
	public partial class NavBarGroupCollection : Collection<NavBarGroup> {
		public NavBarGroupCollection() { }
		public NavBarGroupCollection(ASPxNavBar navBar) : base(navBar) { }
		public ASPxNavBar NavBar { get { return Owner as ASPxNavBar; } }

		public NavBarGroup Add() { return AddInternal(new NavBarGroup()); }
		public NavBarGroup Add(string text) { return AddInternal(new NavBarGroup(text)); }
		public NavBarGroup Add(string text, string name) { return AddInternal(new NavBarGroup(text, name)); }
		public NavBarGroup Add(string text, string name, string imageUrl) { return AddInternal(new NavBarGroup(text, name, imageUrl)); }
		public NavBarGroup Add(string text, string name, string imageUrl, string navigateUrl) { return AddInternal(new NavBarGroup(text, name, imageUrl, navigateUrl)); }
		public NavBarGroup Add(string text, string name, string imageUrl, string navigateUrl, string target) { return AddInternal(new NavBarGroup(text, name, imageUrl, navigateUrl, target)); }
		protected NavBarGroup AddInternal(NavBarGroup group) {
			Add(group);
			return group;
		}

		public int IndexOfName(string name) { return NavBarCollectionHelper.IndexOf<NavBarGroup>(this, g => g.Name == name); }
		public int IndexOfText(string text) { return NavBarCollectionHelper.IndexOf<NavBarGroup>(this, g => g.Text == text); }
		// The group at the index, or null when the index is out of range (as IndexOfName gives -1 for a miss).
		public NavBarGroup FindByIndex(int index) { return index >= 0 && index < Count ? this[index] : null; }
		public NavBarGroup FindByName(string name) { return FindByIndex(IndexOfName(name)); }
		public NavBarGroup FindByText(string text) { return FindByIndex(IndexOfText(text)); }

		// Visible groups are those whose Visible is true, counted in collection order.
		public NavBarGroup GetVisibleItem(int index) { return NavBarCollectionHelper.GetVisible<NavBarGroup>(this, g => g.Visible, index); }
		public int GetVisibleItemCount() { return NavBarCollectionHelper.CountVisible<NavBarGroup>(this, g => g.Visible); }

		protected void AddRange<TItem>(IEnumerable<TItem> items) where TItem : NavBarGroup { foreach(TItem item in items) Add(item); }
		protected int IndexOf<TItem>(Predicate<TItem> match) where TItem : NavBarGroup { return NavBarCollectionHelper.IndexOf<NavBarGroup>(this, g => g is TItem && match((TItem)g)); }
		protected TItem Find<TItem>(Predicate<TItem> match) where TItem : NavBarGroup {
			int index = IndexOf<TItem>(match);
			return index >= 0 ? (TItem)this[index] : null;
		}
		protected IEnumerable<TItem> FindAll<TItem>(Predicate<TItem> match) where TItem : NavBarGroup {
			List<TItem> result = new List<TItem>();
			foreach(NavBarGroup group in this)
				if(group is TItem && match((TItem)group)) result.Add((TItem)group);
			return result;
		}
		protected void RemoveAll<TItem>(Predicate<TItem> match) where TItem : NavBarGroup {
			foreach(TItem item in FindAll<TItem>(match)) Remove(item);
		}
		protected void ForEach<TItem>(Action<TItem> action) where TItem : NavBarGroup {
			foreach(NavBarGroup group in new List<NavBarGroup>(this))
				if(group is TItem) action((TItem)group);
		}
		protected List<TOutput> ConvertAll<TOutput, TItem>(Converter<TItem, TOutput> converter) where TItem : NavBarGroup {
			List<TOutput> result = new List<TOutput>();
			foreach(NavBarGroup group in this)
				if(group is TItem) result.Add(converter((TItem)group));
			return result;
		}
	}

	// The items of one group.
	public partial class NavBarItemCollection : Collection<NavBarItem> {
		public NavBarItemCollection() { }
		public NavBarItemCollection(NavBarGroup group) { Group = group; }
		public NavBarGroup Group { get; private set; }
		public ASPxNavBar NavBar { get { return Group != null ? Group.NavBar : null; } }
		protected override void OnChanged() {
			base.OnChanged();
			if(NavBar != null) NavBar.LayoutChanged();
		}

		public NavBarItem Add() { return AddInternal(new NavBarItem()); }
		public NavBarItem Add(string text) { return AddInternal(new NavBarItem(text)); }
		public NavBarItem Add(string text, string name) { return AddInternal(new NavBarItem(text, name)); }
		public NavBarItem Add(string text, string name, string imageUrl) { return AddInternal(new NavBarItem(text, name, imageUrl)); }
		public NavBarItem Add(string text, string name, string imageUrl, string navigateUrl) { return AddInternal(new NavBarItem(text, name, imageUrl, navigateUrl)); }
		public NavBarItem Add(string text, string name, string imageUrl, string navigateUrl, string target) { return AddInternal(new NavBarItem(text, name, imageUrl, navigateUrl, target)); }
		protected NavBarItem AddInternal(NavBarItem item) {
			Add(item);
			return item;
		}

		public int IndexOfName(string name) { return NavBarCollectionHelper.IndexOf<NavBarItem>(this, i => i.Name == name); }
		public int IndexOfText(string text) { return NavBarCollectionHelper.IndexOf<NavBarItem>(this, i => i.Text == text); }
		public NavBarItem FindByIndex(int index) { return index >= 0 && index < Count ? this[index] : null; }
		public NavBarItem FindByName(string name) { return FindByIndex(IndexOfName(name)); }
		public NavBarItem FindByText(string text) { return FindByIndex(IndexOfText(text)); }

		public NavBarItem GetVisibleItem(int index) { return NavBarCollectionHelper.GetVisible<NavBarItem>(this, i => i.Visible, index); }
		public int GetVisibleItemCount() { return NavBarCollectionHelper.CountVisible<NavBarItem>(this, i => i.Visible); }

		protected void AddRange<TItem>(IEnumerable<TItem> items) where TItem : NavBarItem { foreach(TItem item in items) Add(item); }
		protected int IndexOf<TItem>(Predicate<TItem> match) where TItem : NavBarItem { return NavBarCollectionHelper.IndexOf<NavBarItem>(this, i => i is TItem && match((TItem)i)); }
		protected TItem Find<TItem>(Predicate<TItem> match) where TItem : NavBarItem {
			int index = IndexOf<TItem>(match);
			return index >= 0 ? (TItem)this[index] : null;
		}
		protected IEnumerable<TItem> FindAll<TItem>(Predicate<TItem> match) where TItem : NavBarItem {
			List<TItem> result = new List<TItem>();
			foreach(NavBarItem item in this)
				if(item is TItem && match((TItem)item)) result.Add((TItem)item);
			return result;
		}
		protected void RemoveAll<TItem>(Predicate<TItem> match) where TItem : NavBarItem {
			foreach(TItem item in FindAll<TItem>(match)) Remove(item);
		}
		protected void ForEach<TItem>(Action<TItem> action) where TItem : NavBarItem {
			foreach(NavBarItem item in new List<NavBarItem>(this))
				if(item is TItem) action((TItem)item);
		}
		protected List<TOutput> ConvertAll<TOutput, TItem>(Converter<TItem, TOutput> converter) where TItem : NavBarItem {
			List<TOutput> result = new List<TOutput>();
			foreach(NavBarItem item in this)
				if(item is TItem) result.Add(converter((TItem)item));
			return result;
		}
	}

	// All items of a nav bar, group after group, as one read-only list.
	public partial class NavBarItems : IEnumerable {
		public NavBarItems(ASPxNavBar navBar) { NavBar = navBar; }
		public ASPxNavBar NavBar { get; private set; }
		protected List<NavBarItem> GetItems() {
			List<NavBarItem> result = new List<NavBarItem>();
			foreach(NavBarGroup group in NavBar.Groups)
				foreach(NavBarItem item in group.Items)
					result.Add(item);
			return result;
		}
		public int Count { get { return GetItems().Count; } }
		public NavBarItem this[int index] { get { return GetItems()[index]; } }
		public int IndexOf(NavBarItem item) { return GetItems().IndexOf(item); }
		public NavBarItem FindByName(string name) { return GetItems().Find(i => i.Name == name); }
		public NavBarItem FindByText(string text) { return GetItems().Find(i => i.Text == text); }
		// Visible items are visible items of visible groups.
		public int GetVisibleItemCount() { return NavBarCollectionHelper.CountVisible<NavBarItem>(GetItems(), IsVisible); }
		public NavBarItem GetVisibleItem(int index) { return NavBarCollectionHelper.GetVisible<NavBarItem>(GetItems(), IsVisible, index); }
		static bool IsVisible(NavBarItem item) { return item.Visible && item.Group != null && item.Group.Visible; }
		public IEnumerator GetEnumerator() { return GetItems().GetEnumerator(); }
	}

	// The names of the data fields a group binds to; an empty name means the field of the property's
	// own name (Text, Name, NavigateUrl, ToolTip).
	public partial class NavBarGroupDataFields : PropertiesBase {
		public NavBarGroupDataFields(ASPxNavBar navBar) : base(navBar) { NavBar = navBar; }
		protected ASPxNavBar NavBar { get; private set; }
		public string TextField {
			get { return GetStringProperty("TextField", string.Empty); }
			set { SetStringProperty("TextField", string.Empty, value); Changed(); }
		}
		public string NameField {
			get { return GetStringProperty("NameField", string.Empty); }
			set { SetStringProperty("NameField", string.Empty, value); Changed(); }
		}
		public string NavigateUrlField {
			get { return GetStringProperty("NavigateUrlField", string.Empty); }
			set { SetStringProperty("NavigateUrlField", string.Empty, value); Changed(); }
		}
		public string ToolTipField {
			get { return GetStringProperty("ToolTipField", string.Empty); }
			set { SetStringProperty("ToolTipField", string.Empty, value); Changed(); }
		}
		public override void Assign(PropertiesBase source) {
			base.Assign(source);
			Changed();
		}
	}
	public partial class NavBarItemDataFields : PropertiesBase {
		public NavBarItemDataFields(ASPxNavBar navBar) : base(navBar) { NavBar = navBar; }
		protected ASPxNavBar NavBar { get; private set; }
		public string TextField {
			get { return GetStringProperty("TextField", string.Empty); }
			set { SetStringProperty("TextField", string.Empty, value); Changed(); }
		}
		public string NameField {
			get { return GetStringProperty("NameField", string.Empty); }
			set { SetStringProperty("NameField", string.Empty, value); Changed(); }
		}
		public string NavigateUrlField {
			get { return GetStringProperty("NavigateUrlField", string.Empty); }
			set { SetStringProperty("NavigateUrlField", string.Empty, value); Changed(); }
		}
		public string ToolTipField {
			get { return GetStringProperty("ToolTipField", string.Empty); }
			set { SetStringProperty("ToolTipField", string.Empty, value); Changed(); }
		}
		public override void Assign(PropertiesBase source) {
			base.Assign(source);
			Changed();
		}
	}

	// The nav bar: groups of items, bound from a data source or declared, with the events that the
	// client's actions raise on a postback or callback.
	//
	// An event argument names the action and the indexes (in Groups and in the group's Items):
	//   CLICK:g;i        the item was clicked: ItemClick
	//   HEADERCLICK:g    the group's header was clicked: HeaderClick (cancellable); unless cancelled,
	//                    the group's expanded state is toggled as by EXPAND/COLLAPSE
	//   EXPAND:g         the group is to be expanded: ExpandedChanging (cancellable), then ExpandedChanged
	//   COLLAPSE:g       the group is to be collapsed: the same events
	// Commands raised inside a group or an item bubble up as NavBarGroupCommandEventArgs or
	// NavBarItemCommandEventArgs: GroupCommand and ItemCommand.
	public partial class ASPxNavBar : ASPxDataWebControl, IPostBackEventHandler {
		protected internal static readonly object EventItemClick = new object();
		protected internal static readonly object EventItemCommand = new object();
		protected internal static readonly object EventItemDataBound = new object();
		protected internal static readonly object EventGroupCommand = new object();
		protected internal static readonly object EventGroupDataBound = new object();
		protected internal static readonly object EventHeaderClick = new object();
		protected internal static readonly object EventExpandedChanged = new object();
		protected internal static readonly object EventExpandedChanging = new object();

		NavBarGroupCollection groups;
		NavBarItems items;
		NavBarGroupDataFields groupDataFields;
		NavBarItemDataFields itemDataFields;
		SettingsLoadingPanel settingsLoadingPanel;
		NavBarItemStyle itemStyle;
		NavBarGroupContentStyle groupContentStyle;
		NavBarGroupHeaderStyle groupHeaderStyle, groupHeaderStyleCollapsed;
		LinkStyle linkStyle;
		LoadingPanelStyle loadingPanelStyle;
		DisabledStyle disabledStyle;
		ImageProperties collapseImage, expandImage, groupHeaderImage, groupHeaderImageCollapsed, loadingPanelImage;
		ItemImageProperties itemImage;
		Paddings paddings;
		BackgroundImage backgroundImage;
		BorderWrapper border;
		Border borderLeft, borderTop, borderRight, borderBottom;

		public ASPxNavBar() { }

		public NavBarGroupCollection Groups { get { return groups ?? (groups = CreateGroupsCollection()); } }
		protected virtual NavBarGroupCollection CreateGroupsCollection() { return new NavBarGroupCollection(this); }
		public NavBarItems Items { get { return items ?? (items = CreateNavBarItems()); } }
		protected virtual NavBarItems CreateNavBarItems() { return new NavBarItems(this); }
		protected virtual NavBarGroup CreateNavBarGroup() { return new NavBarGroup(); }
		protected virtual NavBarItem CreateNavBarItem() { return new NavBarItem(); }

		// The group last made active; setting a group expands it.
		public NavBarGroup ActiveGroup {
			get { return Groups.FindByIndex(GetIntProperty("ActiveGroupIndex", -1)); }
			set {
				SetIntProperty("ActiveGroupIndex", -1, value != null ? Groups.IndexOf(value) : -1);
				if(value != null) value.Expanded = true;
			}
		}
		// The selected item, kept as its group's and its own index ("g;i").
		public NavBarItem SelectedItem {
			get {
				string[] indexes = GetStringProperty("SelectedItem", string.Empty).Split(';');
				NavBarGroup group = Groups.FindByIndex(ParseIndex(indexes, 0));
				return group != null ? group.Items.FindByIndex(ParseIndex(indexes, 1)) : null;
			}
			set {
				string indexes = value != null && value.NavBar == this
					? string.Format(CultureInfo.InvariantCulture, "{0};{1}", Groups.IndexOf(value.Group), value.Index) : string.Empty;
				SetStringProperty("SelectedItem", string.Empty, indexes);
				LayoutChanged();
			}
		}

		public virtual bool EnableAnimation {
			get { return GetBoolProperty("EnableAnimation", true); }
			set { SetBoolProperty("EnableAnimation", true, value); }
		}
		public bool ShowGroupHeaders {
			get { return GetBoolProperty("ShowGroupHeaders", true); }
			set { SetBoolProperty("ShowGroupHeaders", true, value); LayoutChanged(); }
		}
		public bool EnableHotTrack {
			get { return GetBoolProperty("EnableHotTrack", true); }
			set { SetBoolProperty("EnableHotTrack", true, value); }
		}
		public ItemLinkMode ItemLinkMode {
			get { return (ItemLinkMode)GetEnumProperty("ItemLinkMode", ItemLinkMode.ContentBounds); }
			set { SetEnumProperty("ItemLinkMode", ItemLinkMode.ContentBounds, value); LayoutChanged(); }
		}
		public Unit GroupSpacing {
			get { return (Unit)GetObjectProperty("GroupSpacing", Unit.Empty); }
			set { SetObjectProperty("GroupSpacing", Unit.Empty, value); }
		}

		// Appearance settings: stored, not rendered by the stand-in.
		public virtual string Theme {
			get { return GetStringProperty("Theme", string.Empty); }
			set { SetStringProperty("Theme", string.Empty, value); }
		}
		public virtual string CssFilePath {
			get { return GetStringProperty("CssFilePath", string.Empty); }
			set { SetStringProperty("CssFilePath", string.Empty, value); }
		}
		public virtual string CssPostfix {
			get { return GetStringProperty("CssPostfix", string.Empty); }
			set { SetStringProperty("CssPostfix", string.Empty, value); }
		}
		public virtual string Cursor {
			get { return GetStringProperty("Cursor", string.Empty); }
			set { SetStringProperty("Cursor", string.Empty, value); }
		}
		public string ImageFolder {
			get { return GetStringProperty("ImageFolder", string.Empty); }
			set { SetStringProperty("ImageFolder", string.Empty, value); }
		}
		public string SpriteCssFilePath {
			get { return GetStringProperty("SpriteCssFilePath", string.Empty); }
			set { SetStringProperty("SpriteCssFilePath", string.Empty, value); }
		}
		public string SpriteImageUrl {
			get { return GetStringProperty("SpriteImageUrl", string.Empty); }
			set { SetStringProperty("SpriteImageUrl", string.Empty, value); }
		}
		public virtual BackgroundImage BackgroundImage { get { return backgroundImage ?? (backgroundImage = new BackgroundImage()); } }
		public virtual BorderWrapper Border { get { return border ?? (border = new BorderWrapper()); } }
		public virtual Border BorderLeft { get { return borderLeft ?? (borderLeft = new Border()); } }
		public virtual Border BorderTop { get { return borderTop ?? (borderTop = new Border()); } }
		public virtual Border BorderRight { get { return borderRight ?? (borderRight = new Border()); } }
		public virtual Border BorderBottom { get { return borderBottom ?? (borderBottom = new Border()); } }
		public virtual DisabledStyle DisabledStyle { get { return disabledStyle ?? (disabledStyle = new DisabledStyle()); } }
		public Paddings Paddings { get { return paddings ?? (paddings = new Paddings()); } }
		public LoadingPanelStyle LoadingPanelStyle { get { return loadingPanelStyle ?? (loadingPanelStyle = new LoadingPanelStyle()); } }
		public NavBarItemStyle ItemStyle { get { return itemStyle ?? (itemStyle = new NavBarItemStyle()); } }
		public NavBarGroupContentStyle GroupContentStyle { get { return groupContentStyle ?? (groupContentStyle = new NavBarGroupContentStyle()); } }
		public NavBarGroupHeaderStyle GroupHeaderStyle { get { return groupHeaderStyle ?? (groupHeaderStyle = new NavBarGroupHeaderStyle()); } }
		public NavBarGroupHeaderStyle GroupHeaderStyleCollapsed { get { return groupHeaderStyleCollapsed ?? (groupHeaderStyleCollapsed = new NavBarGroupHeaderStyle()); } }
		public LinkStyle LinkStyle { get { return linkStyle ?? (linkStyle = new LinkStyle()); } }
		public ImageProperties CollapseImage { get { return collapseImage ?? (collapseImage = new ImageProperties(this)); } }
		public ImageProperties ExpandImage { get { return expandImage ?? (expandImage = new ImageProperties(this)); } }
		public ImageProperties GroupHeaderImage { get { return groupHeaderImage ?? (groupHeaderImage = new ImageProperties(this)); } }
		public ImageProperties GroupHeaderImageCollapsed { get { return groupHeaderImageCollapsed ?? (groupHeaderImageCollapsed = new ImageProperties(this)); } }
		public ItemImageProperties ItemImage { get { return itemImage ?? (itemImage = new ItemImageProperties(this)); } }
		public ImageProperties LoadingPanelImage { get { return loadingPanelImage ?? (loadingPanelImage = new ImageProperties(this)); } }
		public ImagesBase ParentImages { get; set; }
		public StylesBase ParentStyles { get; set; }
		public SettingsLoadingPanel SettingsLoadingPanel { get { return settingsLoadingPanel ?? (settingsLoadingPanel = new SettingsLoadingPanel(this)); } }

		// Data binding: the data fields and the hooks that fill a group or an item from its data object.
		public NavBarGroupDataFields GroupDataFields { get { return groupDataFields ?? (groupDataFields = CreateGroupDataFields()); } }
		public NavBarItemDataFields ItemDataFields { get { return itemDataFields ?? (itemDataFields = GreateItemDataFields()); } }
		protected virtual NavBarGroupDataFields CreateGroupDataFields() { return new NavBarGroupDataFields(this); }
		// (named as the project's override names it)
		protected virtual NavBarItemDataFields GreateItemDataFields() { return new NavBarItemDataFields(this); }

		// Each data object becomes a group; the children of a hierarchical object (a site map node, or
		// any IHierarchyData) become its items. A hierarchical data source is read through its
		// hierarchical view. The groups declared before are replaced.
		protected internal override void PerformDataBinding(string dataHelperName, IEnumerable data) {
			IHierarchicalEnumerable hierarchicalData = GetHierarchicalData();
			if(hierarchicalData != null)
				data = hierarchicalData;
			if(data == null) return;
			Groups.Clear();
			foreach(object groupObject in data) {
				NavBarGroup group = CreateNavBarGroup();
				Groups.Add(group);
				DataBindGroupProperties(group, groupObject);
				IHierarchyData hierarchyData = GetHierarchyData(data, groupObject);
				if(hierarchyData != null && hierarchyData.HasChildren) {
					IHierarchicalEnumerable children = hierarchyData.GetChildren();
					if(children != null) {
						foreach(object itemObject in children) {
							NavBarItem item = CreateNavBarItem();
							group.Items.Add(item);
							DataBindItemProperties(item, itemObject);
							OnItemDataBound(new NavBarItemEventArgs(item));
						}
					}
				}
				OnGroupDataBound(new NavBarGroupEventArgs(group));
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
		protected virtual void DataBindGroupProperties(NavBarGroup group, object groupObject) {
			NavBarGroupDataFields fields = GroupDataFields;
			string value;
			if(TryGetDataValue(groupObject, fields.TextField, "Text", out value)) group.Text = value;
			if(TryGetDataValue(groupObject, fields.NameField, "Name", out value)) group.Name = value;
			if(TryGetDataValue(groupObject, fields.NavigateUrlField, "NavigateUrl", out value)) group.NavigateUrl = value;
			if(TryGetDataValue(groupObject, fields.ToolTipField, "ToolTip", out value)) group.ToolTip = value;
		}
		protected virtual void DataBindItemProperties(NavBarItem item, object itemObject) {
			NavBarItemDataFields fields = ItemDataFields;
			string value;
			if(TryGetDataValue(itemObject, fields.TextField, "Text", out value)) item.Text = value;
			if(TryGetDataValue(itemObject, fields.NameField, "Name", out value)) item.Name = value;
			if(TryGetDataValue(itemObject, fields.NavigateUrlField, "NavigateUrl", out value)) item.NavigateUrl = value;
			if(TryGetDataValue(itemObject, fields.ToolTipField, "ToolTip", out value)) item.ToolTip = value;
		}
		// The value of the named field (or of the default one when no name is given): a property of the
		// data object, else an attribute of a site map node; for a navigation object with no such
		// property, its Name, NavigateUrl and Description stand for Text, NavigateUrl and ToolTip.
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

		// Events
		public event NavBarItemEventHandler ItemClick {
			add { Events.AddHandler(EventItemClick, value); }
			remove { Events.RemoveHandler(EventItemClick, value); }
		}
		public event NavBarItemCommandEventHandler ItemCommand {
			add { Events.AddHandler(EventItemCommand, value); }
			remove { Events.RemoveHandler(EventItemCommand, value); }
		}
		public event NavBarItemEventHandler ItemDataBound {
			add { Events.AddHandler(EventItemDataBound, value); }
			remove { Events.RemoveHandler(EventItemDataBound, value); }
		}
		public event NavBarGroupCommandEventHandler GroupCommand {
			add { Events.AddHandler(EventGroupCommand, value); }
			remove { Events.RemoveHandler(EventGroupCommand, value); }
		}
		public event NavBarGroupEventHandler GroupDataBound {
			add { Events.AddHandler(EventGroupDataBound, value); }
			remove { Events.RemoveHandler(EventGroupDataBound, value); }
		}
		public event NavBarGroupCancelEventHandler HeaderClick {
			add { Events.AddHandler(EventHeaderClick, value); }
			remove { Events.RemoveHandler(EventHeaderClick, value); }
		}
		public event NavBarGroupEventHandler ExpandedChanged {
			add { Events.AddHandler(EventExpandedChanged, value); }
			remove { Events.RemoveHandler(EventExpandedChanged, value); }
		}
		public event NavBarGroupCancelEventHandler ExpandedChanging {
			add { Events.AddHandler(EventExpandedChanging, value); }
			remove { Events.RemoveHandler(EventExpandedChanging, value); }
		}
		protected virtual void OnItemClick(NavBarItemEventArgs e) {
			NavBarItemEventHandler handler = Events[EventItemClick] as NavBarItemEventHandler;
			if(handler != null) handler(this, e);
		}
		protected virtual void OnItemCommand(NavBarItemCommandEventArgs e) {
			NavBarItemCommandEventHandler handler = Events[EventItemCommand] as NavBarItemCommandEventHandler;
			if(handler != null) handler(this, e);
		}
		protected virtual void OnItemDataBound(NavBarItemEventArgs e) {
			NavBarItemEventHandler handler = Events[EventItemDataBound] as NavBarItemEventHandler;
			if(handler != null) handler(this, e);
		}
		protected virtual void OnGroupCommand(NavBarGroupCommandEventArgs e) {
			NavBarGroupCommandEventHandler handler = Events[EventGroupCommand] as NavBarGroupCommandEventHandler;
			if(handler != null) handler(this, e);
		}
		protected virtual void OnGroupDataBound(NavBarGroupEventArgs e) {
			NavBarGroupEventHandler handler = Events[EventGroupDataBound] as NavBarGroupEventHandler;
			if(handler != null) handler(this, e);
		}
		protected virtual void OnHeaderClick(ref NavBarGroupCancelEventArgs e) {
			NavBarGroupCancelEventHandler handler = Events[EventHeaderClick] as NavBarGroupCancelEventHandler;
			if(handler != null) handler(this, e);
		}
		protected virtual void OnExpandedChanged(NavBarGroupEventArgs e) {
			NavBarGroupEventHandler handler = Events[EventExpandedChanged] as NavBarGroupEventHandler;
			if(handler != null) handler(this, e);
		}
		protected virtual void OnExpandedChanging(ref NavBarGroupCancelEventArgs e) {
			NavBarGroupCancelEventHandler handler = Events[EventExpandedChanging] as NavBarGroupCancelEventHandler;
			if(handler != null) handler(this, e);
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
			int separator = eventArgument.IndexOf(':');
			if(separator < 0) return;
			string command = eventArgument.Substring(0, separator).Trim().ToUpperInvariant();
			string[] indexes = eventArgument.Substring(separator + 1).Split(';');
			NavBarGroup group = Groups.FindByIndex(ParseIndex(indexes, 0));
			if(group == null) return;
			switch(command) {
				case "CLICK":
					NavBarItem item = group.Items.FindByIndex(ParseIndex(indexes, 1));
					if(item != null)
						OnItemClick(new NavBarItemEventArgs(item));
					break;
				case "HEADERCLICK":
					NavBarGroupCancelEventArgs args = new NavBarGroupCancelEventArgs(group);
					OnHeaderClick(ref args);
					if(!args.Cancel)
						ChangeGroupExpanded(group, !group.Expanded);
					break;
				case "EXPAND":
					ChangeGroupExpanded(group, true);
					break;
				case "COLLAPSE":
					ChangeGroupExpanded(group, false);
					break;
			}
		}
		static int ParseIndex(string[] values, int position) {
			int result;
			if(position < values.Length && int.TryParse(values[position].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out result))
				return result;
			return -1;
		}
		// Changes the group's expanded state unless an ExpandedChanging handler cancels the change.
		protected bool ChangeGroupExpanded(NavBarGroup group, bool expanded) {
			if(group.Expanded == expanded) return false;
			NavBarGroupCancelEventArgs args = new NavBarGroupCancelEventArgs(group);
			OnExpandedChanging(ref args);
			if(args.Cancel) return false;
			group.Expanded = expanded;
			if(expanded)
				SetIntProperty("ActiveGroupIndex", -1, Groups.IndexOf(group));
			OnExpandedChanged(new NavBarGroupEventArgs(group));
			return true;
		}
		protected override bool OnBubbleEvent(object source, EventArgs args) {
			NavBarItemCommandEventArgs itemArgs = args as NavBarItemCommandEventArgs;
			if(itemArgs != null) {
				OnItemCommand(itemArgs);
				return true;
			}
			NavBarGroupCommandEventArgs groupArgs = args as NavBarGroupCommandEventArgs;
			if(groupArgs != null) {
				OnGroupCommand(groupArgs);
				return true;
			}
			return base.OnBubbleEvent(source, args);
		}

		/// <summary>
		/// In this stub only the animation flag reaches the client object. The real nav bar also
		/// passes its other client-side settings, such as whether groups may collapse, to its
		/// client object.
		/// </summary>
		protected override void GetCreateClientObjectProperties(IDictionary properties) {
			base.GetCreateClientObjectProperties(properties);
			if(!EnableAnimation)
				properties["enableAnimation"] = false;
		}
		// The scripts that keep the client state (the expanded groups) between requests; the
		// stand-in writes no client files.
		protected void RegisterStateIncludeScripts() { }
		// The groups (with their items and state) and the settings keep their state with the control's.
		protected override IStateManager[] GetStateManagedObjects() {
			return NavStateHelper.Merge(base.GetStateManagedObjects(), Groups, GroupDataFields, ItemDataFields, SettingsLoadingPanel,
				CollapseImage, ExpandImage, GroupHeaderImage, GroupHeaderImageCollapsed, ItemImage, LoadingPanelImage);
		}
	}

	// Members of the web control base that the nav bar's, the tab control's and the tree view's
	// items use: text HTML-encoded as the control's EncodeHtml says.
	public partial class ASPxWebControl {
		public string HtmlEncode(string text) { return EncodeHtml ? HtmlConvertor.EncodeHtml(text) : text; }
	}
}

namespace DevExpress.Web.Internal {
	public static partial class DataUtils {
		// Hands the value of the data object's named property, converted to T, to setValue. A
		// property the descriptors do not have, or a null value, leaves setValue uncalled.
		public static void GetPropertyValue<T>(object dataObject, string propertyName, PropertyDescriptorCollection properties, Action<T> setValue) {
			if(dataObject == null || string.IsNullOrEmpty(propertyName) || properties == null) return;
			PropertyDescriptor property = properties.Find(propertyName, true);
			if(property == null) return;
			object value = property.GetValue(dataObject);
			if(value == null || value is DBNull) return;
			if(value is T) {
				setValue((T)value);
				return;
			}
			Type type = ReflectionUtils.StripNullableType(typeof(T));
			if(type == typeof(string))
				setValue((T)(object)CommonUtils.ValueToString(value));
			else if(type.IsEnum)
				setValue((T)Enum.Parse(type, CommonUtils.ValueToString(value), true));
			else
				setValue((T)Convert.ChangeType(value, type, CultureInfo.InvariantCulture));
		}
	}
}
