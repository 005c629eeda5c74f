// Stand-in for the outside web-control framework: the grids' toolbars: the toolbar,
// its item tree (menu items of the menu stand-in), the toolbar collections and the toolbar helper.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web.UI;
using DevExpress.Web.Internal;

namespace DevExpress.Web {
	/// <summary>
	/// Models a grid's toolbars as a tree of menu items. Each toolbar lazily creates a hidden root
	/// item that points back to it, and that root's child collection is the toolbar's Items, so the
	/// top-level items hang under the root. An item finds its toolbar by walking up its parents to
	/// that root. Its index path leaves the root out, so the second top-level item's first child
	/// gives "1.0", and FindItemByPath walks those indices back down; if any part fails to parse or
	/// is out of range, it searches the whole tree for an item with that name instead. Each item
	/// stores its command as an integer, which the GridView and CardView subclasses read back as
	/// their own command enum. The helper picks out the visible toolbars at a given position and
	/// builds a click argument such as "TOOLBAR|0|1.0" from the toolbar's index in the grid and the
	/// item's path.
	/// </summary>
	public enum GridToolbarItemAlign { Left, Right, Justify }
	public enum GridToolbarPosition { Top, Bottom }
	public enum GridToolbarItemDisplayMode { Default, Text, Image, ImageWithText }
	public enum GridViewToolbarCommand {
		Custom, FullExpand, FullCollapse, ClearSorting, ClearFilter, ShowFilterRow, ShowFilterRowMenu, ClearGrouping, ShowGroupPanel, ShowSearchPanel, ShowFooter,
		ShowCustomizationDialog, Refresh, New, Edit, Delete, DeleteSelectedRowsOnPage, Update, Cancel, ExpandRow, CollapseRow, ExpandDetailRow, CollapseDetailRow
	}
	public enum CardViewToolbarCommand {
		Custom, ClearSorting, ClearFilter, ShowSearchPanel, ShowSummaryPanel, ShowHeaderPanel, ShowCardHeader, ShowCardFooter, Refresh, New, Edit, Delete, DeleteSelectedCardsOnPage, Update, Cancel
	}

	// An item of a grid toolbar: a menu item that runs a grid command (Custom leaves the click to
	// the ToolbarItemClick handlers).
	public partial class GridToolbarItem : MenuItem {
		public GridToolbarItem() { }
		public GridToolbarItem(string text) : this() { Text = text; }
		public GridToolbarItem(string text, string name) : this(text) { Name = name; }
		protected internal GridToolbarItem(GridToolbar toolbar) : this() { OwnerToolbar = toolbar; }
		protected internal GridToolbar OwnerToolbar { get; private set; }
		// The toolbar the item is in: the root item's toolbar, found through the parents.
		public GridToolbar Toolbar {
			get {
				if(OwnerToolbar != null) return OwnerToolbar;
				GridToolbarItem parent = Parent as GridToolbarItem;
				if(parent != null) return parent.Toolbar;
				GridToolbarItemCollection collection = Collection as GridToolbarItemCollection;
				return collection != null && collection.RootItem != null ? collection.RootItem.Toolbar : null;
			}
		}
		protected virtual Type CommandType { get { return typeof(GridViewToolbarCommand); } }
		// The command, kept as its number and given as a value of CommandType.
		protected internal Enum CommandInternal {
			get { return (Enum)Enum.ToObject(CommandType, GetIntProperty("Command", 0)); }
			set { SetIntProperty("Command", 0, value == null ? 0 : Convert.ToInt32(value, CultureInfo.InvariantCulture)); Changed(); }
		}
		public GridToolbarItemDisplayMode DisplayMode {
			get { return (GridToolbarItemDisplayMode)GetEnumProperty("DisplayMode", GridToolbarItemDisplayMode.Default); }
			set { SetEnumProperty("DisplayMode", GridToolbarItemDisplayMode.Default, value); Changed(); }
		}
		protected override MenuItemCollection CreateItemsCollection() { return new GridToolbarItemCollection(this); }
		// The path of the item's indices from the toolbar, e.g. "1.0".
		public string GetIndexPath() {
			GridToolbarItem parent = Parent as GridToolbarItem;
			if(parent == null || parent.OwnerToolbar != null) return Index.ToString(CultureInfo.InvariantCulture);
			return parent.GetIndexPath() + "." + Index.ToString(CultureInfo.InvariantCulture);
		}
	}
	public partial class GridViewToolbarItem : GridToolbarItem {
		public GridViewToolbarItem() { }
		public GridViewToolbarItem(string text) : base(text) { }
		public GridViewToolbarItem(string text, string name) : base(text, name) { }
		protected internal GridViewToolbarItem(GridViewToolbar toolbar) : base(toolbar) { }
		public GridViewToolbarCommand Command {
			get { return (GridViewToolbarCommand)CommandInternal; }
			set { CommandInternal = value; }
		}
		protected override MenuItemCollection CreateItemsCollection() { return new GridViewToolbarItemCollection(this); }
	}
	public partial class CardViewToolbarItem : GridToolbarItem {
		public CardViewToolbarItem() { }
		public CardViewToolbarItem(string text) : base(text) { }
		public CardViewToolbarItem(string text, string name) : base(text, name) { }
		protected internal CardViewToolbarItem(CardViewToolbar toolbar) : base(toolbar) { }
		protected override Type CommandType { get { return typeof(CardViewToolbarCommand); } }
		public CardViewToolbarCommand Command {
			get { return (CardViewToolbarCommand)CommandInternal; }
			set { CommandInternal = value; }
		}
		protected override MenuItemCollection CreateItemsCollection() { return new CardViewToolbarItemCollection(this); }
	}

	// The items of a toolbar (or of a toolbar item).
	public partial class GridToolbarItemCollection : MenuItemCollection {
		public GridToolbarItemCollection() { }
		public GridToolbarItemCollection(GridToolbarItem rootItem) : base(rootItem) { RootItem = rootItem; }
		public GridToolbarItem RootItem { get; private set; }
	}
	public partial class GridViewToolbarItemCollection : GridToolbarItemCollection {
		public GridViewToolbarItemCollection() { }
		public GridViewToolbarItemCollection(GridToolbarItem rootItem) : base(rootItem) { }
		protected override Type GetKnownType() { return typeof(GridViewToolbarItem); }
	}
	public partial class CardViewToolbarItemCollection : GridToolbarItemCollection {
		public CardViewToolbarItemCollection() { }
		public CardViewToolbarItemCollection(GridToolbarItem rootItem) : base(rootItem) { }
		protected override Type GetKnownType() { return typeof(CardViewToolbarItem); }
	}

	// A toolbar of a grid: its name, position, alignment and items (held by a hidden root item).
	public partial class GridToolbar : CollectionItem {
		GridToolbarItem rootItem;
		public GridToolbar() { }
		public string Name {
			get { return GetStringProperty("Name", string.Empty); }
			set { SetStringProperty("Name", string.Empty, value); Changed(); }
		}
		public bool Visible {
			get { return GetBoolProperty("Visible", true); }
			set { SetBoolProperty("Visible", true, value); LayoutChanged(); }
		}
		public bool Enabled {
			get { return GetBoolProperty("Enabled", true); }
			set { SetBoolProperty("Enabled", true, value); LayoutChanged(); }
		}
		public bool EnableAdaptivity {
			get { return GetBoolProperty("EnableAdaptivity", false); }
			set { SetBoolProperty("EnableAdaptivity", false, value); LayoutChanged(); }
		}
		public GridToolbarItemAlign ItemAlign {
			get { return (GridToolbarItemAlign)GetEnumProperty("ItemAlign", GridToolbarItemAlign.Left); }
			set { SetEnumProperty("ItemAlign", GridToolbarItemAlign.Left, value); LayoutChanged(); }
		}
		public GridToolbarPosition Position {
			get { return (GridToolbarPosition)GetEnumProperty("Position", GridToolbarPosition.Top); }
			set { SetEnumProperty("Position", GridToolbarPosition.Top, value); LayoutChanged(); }
		}
		public ASPxGridBase Grid { get { return Owner as ASPxGridBase; } }
		protected internal GridToolbarItem RootItem { get { return rootItem ?? (rootItem = CreateRootItem()); } }
		protected virtual GridToolbarItem CreateRootItem() { return new GridToolbarItem(this); }
		public GridToolbarItemCollection Items { get { return (GridToolbarItemCollection)RootItem.Items; } }
		// The item a path names: indices separated by '.' (e.g. "1.0"), or an item name.
		public GridToolbarItem FindItemByPath(string path) {
			if(string.IsNullOrEmpty(path)) return null;
			MenuItemCollection items = Items;
			GridToolbarItem item = null;
			foreach(string part in path.Split('.')) {
				int index;
				if(!int.TryParse(part, NumberStyles.Integer, CultureInfo.InvariantCulture, out index) || items == null || index < 0 || index >= items.Count) {
					item = null;
					break;
				}
				item = (GridToolbarItem)((IList)items)[index];
				items = item.Items;
			}
			return item ?? FindItemByName(Items, path);
		}
		static GridToolbarItem FindItemByName(MenuItemCollection items, string name) {
			foreach(MenuItem item in items) {
				if(item.Name == name) return item as GridToolbarItem;
				GridToolbarItem child = FindItemByName(item.Items, name);
				if(child != null) return child;
			}
			return null;
		}
		protected override IStateManager[] GetStateManagedObjects() { return new IStateManager[] { RootItem.Items }; }
		public override void Assign(CollectionItem source) {
			base.Assign(source);
			GridToolbar toolbar = source as GridToolbar;
			if(toolbar != null) Items.Assign(toolbar.Items);
		}
	}
	public partial class GridViewToolbar : GridToolbar {
		public GridViewToolbar() { }
		protected override GridToolbarItem CreateRootItem() { return new GridViewToolbarItem(this); }
		public new GridViewToolbarItemCollection Items { get { return (GridViewToolbarItemCollection)base.Items; } }
	}
	public partial class CardViewToolbar : GridToolbar {
		public CardViewToolbar() { }
		protected override GridToolbarItem CreateRootItem() { return new CardViewToolbarItem(this); }
		public new CardViewToolbarItemCollection Items { get { return (CardViewToolbarItemCollection)base.Items; } }
	}

	// The toolbars of a grid.
	public partial class GridToolbarCollection : Collection<GridToolbar> {
		public GridToolbarCollection(ASPxGridBase grid) : base(grid) { }
		public ASPxGridBase Grid { get { return Owner as ASPxGridBase; } }
		protected GridToolbar AddInternal(GridToolbar toolbar) { Add(toolbar); return toolbar; }
		public GridToolbar FindByName(string name) { return Find(t => t.Name == name); }
	}
	public partial class GridViewToolbarCollection : GridToolbarCollection {
		public GridViewToolbarCollection(ASPxGridView grid) : base(grid) { }
		protected override Type GetKnownType() { return typeof(GridViewToolbar); }
		public new GridViewToolbar this[int index] { get { return (GridViewToolbar)GetItem(index); } }
		public new GridViewToolbar FindByName(string name) { return (GridViewToolbar)base.FindByName(name); }
		public GridViewToolbar Add() { return (GridViewToolbar)AddInternal(new GridViewToolbar()); }
	}
	public partial class CardViewToolbarCollection : GridToolbarCollection {
		public CardViewToolbarCollection(ASPxCardView grid) : base(grid) { }
		protected override Type GetKnownType() { return typeof(CardViewToolbar); }
		public new CardViewToolbar this[int index] { get { return (CardViewToolbar)GetItem(index); } }
		public new CardViewToolbar FindByName(string name) { return (CardViewToolbar)base.FindByName(name); }
		public CardViewToolbar Add() { return (CardViewToolbar)AddInternal(new CardViewToolbar()); }
	}
}

namespace DevExpress.Web.Internal {
	// What the grid's toolbars need on the render side: the visible toolbars of a position, and
	// the click of an item, which the grid's ToolbarItemClick handlers get.
	public partial class GridToolbarHelper {
		public GridToolbarHelper(ASPxGridBase grid) { Grid = grid; }
		public ASPxGridBase Grid { get; private set; }
		public IEnumerable<GridToolbar> GetVisibleToolbars(GridToolbarPosition position) {
			foreach(GridToolbar toolbar in Grid.ToolbarsInternal)
				if(toolbar.Visible && toolbar.Position == position) yield return toolbar;
		}
		public bool HasVisibleToolbars(GridToolbarPosition position) { return GetVisibleToolbars(position).Any(); }
		public int GetToolbarIndex(GridToolbar toolbar) { return Grid.ToolbarsInternal.IndexOf(toolbar); }
		// The callback argument that clicks an item (see ASPxGridBase).
		public string GetItemClickArgument(GridToolbarItem item) {
			return "TOOLBAR|" + GetToolbarIndex(item.Toolbar).ToString(CultureInfo.InvariantCulture) + "|" + item.GetIndexPath();
		}
		public void RaiseItemClick(GridToolbarItem item) { Grid.DoToolbarItemClick(item); }
		// The stand-in tracks no toggle commands: items keep the checked state the page gave them.
		public void SetPredefinedItemsCheckedState(MenuItemCollection items) { }
	}
	public partial class GridViewToolbarHelper : GridToolbarHelper {
		public GridViewToolbarHelper(ASPxGridView grid) : base(grid) { }
		public new ASPxGridView Grid { get { return (ASPxGridView)base.Grid; } }
	}
	public partial class CardViewToolbarHelper : GridToolbarHelper {
		public CardViewToolbarHelper(ASPxCardView grid) : base(grid) { }
		public new ASPxCardView Grid { get { return (ASPxCardView)base.Grid; } }
	}
}
