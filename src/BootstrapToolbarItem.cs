/*
 * Builds the toolbar item model on top of the menu item model. Event argument types retype their
 * item, and an abstract base adds a lazily created badge and CSS class properties that write into
 * inherited style and image settings. The base also hides menu-only members from designers. Two
 * concrete item kinds give their children a BootstrapToolbarMenuItemCollection, while top-level
 * items sit in BootstrapToolbarItemCollection, which wraps the base collection helpers typed to
 * BootstrapToolbarItem. Nested settings objects join view state through GetStateManagedObjects and
 * are copied in Assign after the base copy.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	public class BootstrapToolbarItemCommandEventArgs : MenuItemCommandEventArgs {
		public BootstrapToolbarItemCommandEventArgs(BootstrapToolbarItemBase item, object commandSource, CommandEventArgs originalArgs)
			: base(item, commandSource, originalArgs) {
		}
		/// <summary>
		/// Hides the inherited Item with a cast to the toolbar type; the constructor accepts only
		/// BootstrapToolbarItemBase.
		/// </summary>
		public new BootstrapToolbarItemBase Item { get { return (BootstrapToolbarItemBase)base.Item; } }
	}
	public class BootstrapToolbarItemEventArgs : MenuItemEventArgs {
		public BootstrapToolbarItemEventArgs(BootstrapToolbarItemBase item) : base(item) { }
		/// <summary>
		/// Same retyping as in the command variant, for plain item events.
		/// </summary>
		public new BootstrapToolbarItemBase Item { get { return (BootstrapToolbarItemBase)base.Item; } }
	}
	/// <summary>
	/// Shared base for top-level toolbar items and their sub-menu items; members that a toolbar
	/// does not use are redeclared further down with hiding attributes.
	/// </summary>
	public abstract class BootstrapToolbarItemBase : MenuItem, IBSBadgeOwner {
		/// <summary>
		/// Stays null until Badge is first read.
		/// </summary>
		private BootstrapBadgeProperties badge = null;
		public BootstrapToolbarItemBase() : base() { }
		/// <summary>
		/// An empty string goes to the base in the third slot, and the icon is then stored through
		/// IconCssClass into the image sprite settings.
		/// </summary>
		public BootstrapToolbarItemBase(string text, string name, string iconCssClass)
			: base(text, name, "") {
			this.IconCssClass = iconCssClass;
		}
		protected internal BootstrapToolbarItemBase(ASPxMenuBase menuControl) : base(menuControl) { }
		[NotifyParentProperty(true), AutoFormatEnable,
		PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public BootstrapBadgeProperties Badge {
			get {
				// Creating on first read means Badge never returns null. GetStateManagedObjects
				// and Assign both read it, so they always force its creation.
				if(badge == null) {
					badge = new BootstrapBadgeProperties(this);
				}
				return badge;
			}
		}
		[DefaultValue(""), Localizable(false), AutoFormatDisable]
		public string CssClass {
			// Shares storage with ItemStyle.CssClass, so setting either one changes both.
			get { return ItemStyle.CssClass; }
			set { ItemStyle.CssClass = value; }
		}
		[Localizable(false), DefaultValue(""), AutoFormatDisable]
		public string IconCssClass {
			// Stored in the sprite CSS class of the inherited Image, which is why Image remains
			// reachable even though it is hidden from designers.
			get { return Image.SpriteProperties.CssClass; }
			set { Image.SpriteProperties.CssClass = value; }
		}
		[AutoFormatDisable, DefaultValue(""), Localizable(false)]
		public string TextCssClass {
			// Kept in the item's property store with an empty-string default, so an unset value
			// reads as "" rather than null.
			get { return GetStringProperty("TextCssClass", string.Empty); }
			set { SetStringProperty("TextCssClass", string.Empty, value); }
		}
		protected override IStateManager[] GetStateManagedObjects() {
			// Adds the badge to the base objects so its state is tracked, saved and loaded
			// together with the item's own state.
			return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), 
				Badge);
		}
		public override void Assign(CollectionItem source) {
			// The base copy runs first. Badge and TextCssClass are copied only when the source is
			// also a toolbar item, so other menu items get just the base copy.
			base.Assign(source);
			BootstrapToolbarItemBase item = source as BootstrapToolbarItemBase;
			if(item != null) {
				Badge.Assign(item.Badge);
				TextCssClass = item.TextCssClass;
			}
		}
		string IBSBadgeOwner.ProcessBadgeText(string text) {
			// Badge text is HTML-encoded by the owning menu before rendering.
			return Menu.HtmlEncode(text);
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public BootstrapToolbar Toolbar { get { return (BootstrapToolbar)base.Menu; } }
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new BootstrapToolbarItemBase Parent { get { return (BootstrapToolbarItemBase)base.Parent; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public new int AdaptivePriority { get { return base.AdaptivePriority; } set { base.AdaptivePriority = value; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public new string AdaptiveText { get { return base.AdaptiveText; } set { base.AdaptiveText = value; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public new bool EnableScrolling { get { return base.EnableScrolling; } set { base.EnableScrolling = value; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public new MenuItemImageProperties Image { get { return base.Image; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public new MenuItemImageProperties SubMenuItemImage { get { return base.SubMenuItemImage; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public new ItemImageProperties PopOutImage { get { return base.PopOutImage; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public new MenuScrollButtonImageProperties ScrollUpButtonImage { get { return base.ScrollUpButtonImage; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public new MenuScrollButtonImageProperties ScrollDownButtonImage { get { return base.ScrollDownButtonImage; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public new ItemImageProperties SubMenuPopOutImage { get { return base.SubMenuPopOutImage; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public new MenuItemStyle ItemStyle { get { return base.ItemStyle; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public new MenuScrollButtonStyle ScrollButtonStyle { get { return base.ScrollButtonStyle; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public new MenuItemStyle SubMenuItemStyle { get { return base.SubMenuItemStyle; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public new MenuStyle SubMenuStyle { get { return base.SubMenuStyle; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public new MenuItemCollection Items { get { return base.Items; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public new ASPxMenuBase Menu { get { return base.Menu; } }
	}
	/// <summary>
	/// Top-level toolbar item that adds Bootstrap-specific settings on top of the shared base.
	/// </summary>
	public class BootstrapToolbarItem : BootstrapToolbarItemBase {
		private BootstrapToolbarItemBootstrapSpecificSettings settingsBootstrap = null;
		/// <summary>
		/// Every constructor ends at the three-argument form, with empty strings for any part not
		/// supplied.
		/// </summary>
		public BootstrapToolbarItem() : this("") { }
		public BootstrapToolbarItem(string text) : this(text, "") { }
		public BootstrapToolbarItem(string text, string name) : this(text, name, "") { }
		public BootstrapToolbarItem(string text, string name, string iconCssClass) : base(text, name, iconCssClass) { }
		[NotifyParentProperty(true), AutoFormatEnable, PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public BootstrapToolbarItemBootstrapSpecificSettings SettingsBootstrap {
			get {
				// Created on first read, like Badge, so view state and Assign always find an
				// instance.
				if(settingsBootstrap == null)
					settingsBootstrap = new BootstrapToolbarItemBootstrapSpecificSettings(this);
				return settingsBootstrap;
			}
		}
		[NotifyParentProperty(true), AutoFormatDisable, PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		MergableProperty(false)]
		public new BootstrapToolbarMenuItemCollection Items { get { return (BootstrapToolbarMenuItemCollection)base.Items; } }
		public override void Assign(CollectionItem source) {
			// Copies the base state first, and then the Bootstrap settings only when the source is
			// also a BootstrapToolbarItem.
			base.Assign(source);
			BootstrapToolbarItem item = source as BootstrapToolbarItem;
			if(item != null)
				this.SettingsBootstrap.Assign(item.SettingsBootstrap);
		}
		protected override MenuItemCollection CreateItemsCollection() {
			// Child items of a toolbar item live in a BootstrapToolbarMenuItemCollection; the
			// typed Items getter depends on this.
			return new BootstrapToolbarMenuItemCollection(this);
		}
		protected override IStateManager[] GetStateManagedObjects() {
			// Merges the settings object into the base list so its state round-trips with the
			// item.
			return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(),
				SettingsBootstrap);
		}
	}
	/// <summary>
	/// Item kind used inside the child collections. Unlike BootstrapToolbarItem, its parameterless
	/// constructor calls base() directly rather than going through the text constructor.
	/// </summary>
	public class BootstrapToolbarMenuItem : BootstrapToolbarItemBase {
		public BootstrapToolbarMenuItem() : base() { }
		public BootstrapToolbarMenuItem(string text) : this(text, "") { }
		public BootstrapToolbarMenuItem(string text, string name) : this(text, name, "") { }
		public BootstrapToolbarMenuItem(string text, string name, string iconCssClass) : base(text, name, iconCssClass) { }
		[NotifyParentProperty(true),
		AutoFormatDisable,
		PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		MergableProperty(false)]
		public new BootstrapToolbarMenuItemCollection Items { get { return (BootstrapToolbarMenuItemCollection)base.Items; } }
		/// <summary>
		/// Nested children use the same collection type, so sub-menus can nest at any depth.
		/// </summary>
		protected override MenuItemCollection CreateItemsCollection() {
			return new BootstrapToolbarMenuItemCollection(this);
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public new bool DropDownMode { get { return base.DropDownMode; } set { base.DropDownMode = value; } }
	}
	/// <summary>
	/// Collection of top-level toolbar items. Each member forwards to the generic base helper,
	/// typed to BootstrapToolbarItem.
	/// </summary>
	public class BootstrapToolbarItemCollection : MenuItemCollection {
		public BootstrapToolbarItemCollection()
			: base() { }
		public BootstrapToolbarItemCollection(Internal.BootstrapToolbarRootItem rootItem) : base(rootItem) { }
		public new BootstrapToolbarItem this[int index] {
			// Goes through the IList indexer. The getter casts, so an element of another type
			// makes it throw.
			get { return (BootstrapToolbarItem)((IList)this)[index]; }
			set { ((IList)this)[index] = value; }
		}
		public new BootstrapToolbarItem Add() {
			// AddInternal returns the item that was added, which is cast back for the caller.
			return (BootstrapToolbarItem)base.AddInternal(new BootstrapToolbarItem());
		}
		public new BootstrapToolbarItem Add(string text) {
			// Overloads fill in empty strings: for example, Add("Save") becomes Add("Save", "",
			// "").
			return Add(text, "", "");
		}
		public new BootstrapToolbarItem Add(string text, string name) {
			return Add(text, name, "");
		}
		public new BootstrapToolbarItem Add(string text, string name, string iconCssClass) {
			return (BootstrapToolbarItem)base.AddInternal(new BootstrapToolbarItem(text, name, iconCssClass));
		}
		public void AddRange(IEnumerable<BootstrapToolbarItem> items) {
			base.AddRange<BootstrapToolbarItem>(items);
		}
		public int IndexOf(Predicate<BootstrapToolbarItem> match) {
			return base.IndexOf<BootstrapToolbarItem>(match);
		}
		public new BootstrapToolbarItem Find(Predicate<BootstrapToolbarItem> match) {
			return base.Find<BootstrapToolbarItem>(match);
		}
		public IEnumerable<BootstrapToolbarItem> FindAll(Predicate<BootstrapToolbarItem> match) {
			return base.FindAll<BootstrapToolbarItem>(match);
		}
		public void RemoveAll(Predicate<BootstrapToolbarItem> match) {
			base.RemoveAll<BootstrapToolbarItem>(match);
		}
		/// <summary>
		/// Returns the collection itself, so calls can be chained.
		/// </summary>
		public BootstrapToolbarItemCollection ForEach(Action<BootstrapToolbarItem> action) {
			base.ForEach<BootstrapToolbarItem>(action);
			return this;
		}
		public List<TOutput> ConvertAll<TOutput>(Converter<BootstrapToolbarItem, TOutput> converter) {
			return base.ConvertAll<TOutput, BootstrapToolbarItem>(converter);
		}
		public new BootstrapToolbarItem GetVisibleItem(int index) {
			// Uses as, so a visible item of another type yields null. FindByName and FindByText
			// use a direct cast instead and would throw.
			return base.GetVisibleItem(index) as BootstrapToolbarItem;
		}
		public new BootstrapToolbarItem FindRecursive(Predicate<BootstrapToolbarItem> match) {
			return base.FindRecursive<BootstrapToolbarItem>(match);
		}
		public IEnumerable<BootstrapToolbarItem> FindAllRecursive(Predicate<BootstrapToolbarItem> match) {
			return base.FindAllRecursive<BootstrapToolbarItem>(match);
		}
		public void RemoveAllRecursive(Predicate<BootstrapToolbarItem> match) {
			base.RemoveAllRecursive<BootstrapToolbarItem>(match);
		}
		public new BootstrapToolbarItem FindByName(string name) {
			return (BootstrapToolbarItem)base.FindByName(name);
		}
		public new BootstrapToolbarItem FindByText(string text) {
			return (BootstrapToolbarItem)base.FindByText(text);
		}
		protected override Type GetKnownType() {
			// Reports BootstrapToolbarItem to the base as the item type this collection works
			// with.
			return typeof(BootstrapToolbarItem);
		}
	}
}
