/*
 * Defines the Bootstrap card view toolbar model: a toolbar collection, the toolbar, two item
 * classes and an item collection, each narrowing inherited members to Bootstrap types so callers
 * need no casts. The collections report their Bootstrap item type through GetKnownType, and the
 * typed Add overloads and CreateItemsCollection hooks create Bootstrap objects, which is what the
 * direct casts in the indexers, Items getters and FindByName rely on. Items add a CSS class, an
 * icon class, a badge and, for top-level items, Bootstrap settings; the lazily created objects
 * join view state through GetStateManagedObjects and are copied in Assign. Many inherited menu
 * members are hidden from tooling but still forward to the base.
 */
using System.Collections.Generic;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;
namespace DevExpress.Web.Bootstrap {
	public class BootstrapCardViewToolbarCollection : CardViewToolbarCollection {
		public BootstrapCardViewToolbarCollection(ASPxCardView grid)
			: base(grid) {
		}
		/// <summary>
		/// Direct cast: an entry that is not a BootstrapCardViewToolbar throws InvalidCastException
		/// instead of returning null.
		/// </summary>
		new public BootstrapCardViewToolbar this[int index] {
			get { return (BootstrapCardViewToolbar)GetItem(index); }
		}
		/// <summary>
		/// A null result from the base passes through the cast as null; a toolbar of another type
		/// throws.
		/// </summary>
		new public BootstrapCardViewToolbar FindByName(string name) {
			return (BootstrapCardViewToolbar)base.FindByName(name);
		}
		/// <summary>
		/// Wraps the new toolbar in AddInternal so it joins the collection before being returned.
		/// </summary>
		new public BootstrapCardViewToolbar Add() {
			return (BootstrapCardViewToolbar)AddInternal(new BootstrapCardViewToolbar());
		}
		protected override System.Type GetKnownType() {
			return typeof(BootstrapCardViewToolbar);
		}
	}
	public class BootstrapCardViewToolbar : CardViewToolbar {
		/// <summary>
		/// Adaptivity and alignment are hidden from designers and IntelliSense but still forward to
		/// the base values.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		new public bool EnableAdaptivity { get { return base.EnableAdaptivity; } set { base.EnableAdaptivity = value; } }
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		new public GridToolbarItemAlign ItemAlign { get { return base.ItemAlign; } set { base.ItemAlign = value; } }
		/// <summary>
		/// The getter casts the inherited collection, so it throws InvalidCastException if the base
		/// holds any other collection type.
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		EditorAttribute("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor)),
		NotifyParentPropertyAttribute(true),
		AutoFormatDisable,
		MergableProperty(false)]
		new public BootstrapCardViewToolbarItemCollection Items { get { return (BootstrapCardViewToolbarItemCollection)base.Items; } }
		/// <summary>
		/// Factory hook that gives this toolbar a Bootstrap root item bound to it, in place of the
		/// inherited root.
		/// </summary>
		protected override GridToolbarItem CreateRootItem() {
			return new BootstrapCardViewToolbarRootItem(this);
		}
		[
		AutoFormatDisable,
		DefaultValue(""),
		LocalizableAttribute(false),
		NotifyParentPropertyAttribute(true)]
		public string CssClass {
			// Kept in the string property bag with an empty-string default rather than in a field,
			// so it travels with the toolbar's other stored properties.
			get { return base.GetStringProperty("CssClass", string.Empty); }
			set {
				// Returning early on an equal value means setting "a" twice calls LayoutChanged
				// only once.
				if (CssClass == value) return;
				base.SetStringProperty("CssClass", string.Empty, value);
				LayoutChanged();
			}
		}
		/// <summary>
		/// The base copy runs first; the CSS class is copied only from another Bootstrap toolbar,
		/// so a plain CardViewToolbar source leaves it as it was. The copy goes through the setter,
		/// so LayoutChanged fires only when the value differs.
		/// </summary>
		public override void Assign(CollectionItem source) {
			base.Assign(source);
			BootstrapCardViewToolbar sourceToolbar = source as BootstrapCardViewToolbar;
			if (sourceToolbar != null) {
				CssClass = sourceToolbar.CssClass;
			}
		}
	}
	public abstract class BootstrapCardViewToolbarItemBase : CardViewToolbarItem {
		/// <summary>
		/// Fills text, name and icon class in that order; the icon class ends up in the image
		/// sprite settings.
		/// </summary>
		public BootstrapCardViewToolbarItemBase(string text, string name, string iconCssClass) {
			Text = text;
			Name = name;
			IconCssClass = iconCssClass;
		}
		protected internal BootstrapCardViewToolbarItemBase(BootstrapCardViewToolbar toolbar) : base(toolbar) { }
		/// <summary>
		/// Stored in the inherited CommandInternal and cast back to BootstrapCardViewToolbarCommand
		/// on every read.
		/// </summary>
		[
		NotifyParentPropertyAttribute(true),
		DefaultValue(CardViewToolbarCommand.Custom)]
		new public BootstrapCardViewToolbarCommand Command { get { return (BootstrapCardViewToolbarCommand)CommandInternal; } set { CommandInternal = value; } }
		/// <summary>
		/// Kept on ItemStyle, the object the hidden ItemStyle property returns, so setting either
		/// one changes the same value.
		/// </summary>
		[
		DefaultValue(""),
		LocalizableAttribute(false),
		AutoFormatDisable]
		public string CssClass { get { return ItemStyle.CssClass; } set { ItemStyle.CssClass = value; } }
		/// <summary>
		/// Writes into the sprite CSS class of the hidden Image property rather than into a field
		/// of its own.
		/// </summary>
		[
		DefaultValue(""),
		LocalizableAttribute(false),
		AutoFormatDisable]
		public string IconCssClass { get { return Image.SpriteProperties.CssClass; } set { Image.SpriteProperties.CssClass = value; } }
		/// <summary>
		/// Created on first access through Badge, so Badge never returns null.
		/// </summary>
		BootstrapBadgeProperties badge;
		[
		PersistenceMode(PersistenceMode.InnerProperty),
		NotifyParentPropertyAttribute(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		AutoFormatEnable]
		public BootstrapBadgeProperties Badge {
			get {
				if(badge == null)
					badge = new BootstrapBadgeProperties(this);
				return badge;
			}
		}
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		new public BootstrapCardViewToolbarItemBase Parent { get { return (BootstrapCardViewToolbarItemBase)base.Parent; } }
		/// <summary>
		/// Reading Badge here creates the badge if it does not yet exist, so it always joins the
		/// base's view-state objects.
		/// </summary>
		protected override System.Web.UI.IStateManager[] GetStateManagedObjects() {
			return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), new System.Web.UI.IStateManager[] { Badge });
		}
		/// <summary>
		/// The badge is copied only from another Bootstrap item; reading Badge on both sides
		/// creates either one if it is missing.
		/// </summary>
		public override void Assign(CollectionItem source) {
			base.Assign(source);
			BootstrapCardViewToolbarItemBase sourceItem = source as BootstrapCardViewToolbarItemBase;
			if (sourceItem != null) {
				Badge.Assign(sourceItem.Badge);
			}
		}
		#region Unused public members, hidden via EditorBrowsableAttribute
		/// <summary>
		/// The members in this region are hidden from designer, serialization and IntelliSense, yet
		/// each still forwards to the base, so code that sets them still changes the item.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		new public int AdaptivePriority { get { return base.AdaptivePriority; } set { base.AdaptivePriority = value; } }
		[
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never)]
		new public string AdaptiveText { get { return base.AdaptiveText; } set { base.AdaptiveText = value; } }
		[
		BrowsableAttribute(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never)]
		new public bool EnableScrolling { get { return base.EnableScrolling; } set { base.EnableScrolling = value; } }
		[
		BrowsableAttribute(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never)]
		new public MenuItemImageProperties Image { get { return base.Image; } }
		[
		BrowsableAttribute(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never)]
		new public MenuItemImageProperties SubMenuItemImage { get { return base.SubMenuItemImage; } }
		[
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never)]
		new public ItemImageProperties PopOutImage { get { return base.PopOutImage; } }
		[
		BrowsableAttribute(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never)]
		new public MenuScrollButtonImageProperties ScrollUpButtonImage { get { return base.ScrollUpButtonImage; } }
		[
		BrowsableAttribute(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never)]
		new public MenuScrollButtonImageProperties ScrollDownButtonImage { get { return base.ScrollDownButtonImage; } }
		[
		BrowsableAttribute(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never)]
		new public ItemImageProperties SubMenuPopOutImage { get { return base.SubMenuPopOutImage; } }
		[
		BrowsableAttribute(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never)]
		new public MenuItemStyle ItemStyle { get { return base.ItemStyle; } }
		[
		BrowsableAttribute(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never)]
		new public MenuScrollButtonStyle ScrollButtonStyle { get { return base.ScrollButtonStyle; } }
		[
		BrowsableAttribute(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never)]
		new public MenuItemStyle SubMenuItemStyle { get { return base.SubMenuItemStyle; } }
		[
		BrowsableAttribute(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never)]
		new public MenuStyle SubMenuStyle { get { return base.SubMenuStyle; } }
		[
		BrowsableAttribute(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never)]
		new public MenuItemCollection Items { get { return base.Items; } }
		[
		BrowsableAttribute(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never)]
		new public ASPxMenuBase Menu { get { return base.Menu; } }
		#endregion
	}
	/// <summary>
	/// Top-level toolbar item; each shorter constructor passes empty strings for its missing
	/// arguments down to the three-argument form.
	/// </summary>
	public class BootstrapCardViewToolbarItem : BootstrapCardViewToolbarItemBase {
		public BootstrapCardViewToolbarItem() : this("") { }
		public BootstrapCardViewToolbarItem(string text)
			: this(text, "") {
		}
		public BootstrapCardViewToolbarItem(string text, string name)
			: this(text, name, "") {
		}
		public BootstrapCardViewToolbarItem(string text, string name, string iconCssClass)
			: base(text, name, iconCssClass) {
		}
		/// <summary>
		/// Binds the item to a toolbar instead of setting text, name and icon class.
		/// </summary>
		protected internal BootstrapCardViewToolbarItem(BootstrapCardViewToolbar owner) : base(owner) { }
		/// <summary>
		/// Created lazily by SettingsBootstrap, so the getter never returns null.
		/// </summary>
		BootstrapToolbarItemBootstrapSpecificSettings settingsBootstrap;
		[
		PersistenceMode(PersistenceMode.InnerProperty),
		NotifyParentPropertyAttribute(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		AutoFormatEnable]
		public BootstrapToolbarItemBootstrapSpecificSettings SettingsBootstrap {
			get {
				if(settingsBootstrap == null)
					settingsBootstrap = new BootstrapToolbarItemBootstrapSpecificSettings(this);
				return settingsBootstrap;
			}
		}
		/// <summary>
		/// The cast matches the collection type that CreateItemsCollection below produces.
		/// </summary>
		[
		PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		NotifyParentPropertyAttribute(true),
		AutoFormatDisable,
		MergableProperty(false)]
		new public BootstrapCardViewToolbarMenuItemCollection Items {
			get { return (BootstrapCardViewToolbarMenuItemCollection)base.Items; }
		}
		/// <summary>
		/// The base chain runs first and copies the badge; the Bootstrap settings follow only when
		/// the source is also a BootstrapCardViewToolbarItem.
		/// </summary>
		public override void Assign(CollectionItem source) {
			base.Assign(source);
			BootstrapCardViewToolbarItem sourceItem = source as BootstrapCardViewToolbarItem;
			if (sourceItem != null) {
				SettingsBootstrap.Assign(sourceItem.SettingsBootstrap);
			}
		}
		protected override MenuItemCollection CreateItemsCollection() {
			return new BootstrapCardViewToolbarMenuItemCollection(this);
		}
		/// <summary>
		/// The base result already includes the badge, so appending SettingsBootstrap puts both
		/// into view state; the getter creates the settings if needed.
		/// </summary>
		protected override System.Web.UI.IStateManager[] GetStateManagedObjects() {
			return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), new System.Web.UI.IStateManager[] { SettingsBootstrap });
		}
	}
	/// <summary>
	/// Nested menu entry. It has no Bootstrap settings object, and its children use the same menu
	/// item collection type, so menus can nest to any depth.
	/// </summary>
	public class BootstrapCardViewToolbarMenuItem : BootstrapCardViewToolbarItemBase {
		public BootstrapCardViewToolbarMenuItem() : this("") { }
		public BootstrapCardViewToolbarMenuItem(string text)
			: this(text, "") {
		}
		public BootstrapCardViewToolbarMenuItem(string text, string name)
			: this(text, name, "") {
		}
		public BootstrapCardViewToolbarMenuItem(string text, string name, string iconCssClass)
			: base(text, name, iconCssClass) {
		}
		[
		PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		NotifyParentPropertyAttribute(true),
		AutoFormatDisable,
		MergableProperty(false)]
		new public BootstrapCardViewToolbarMenuItemCollection Items {
			get { return (BootstrapCardViewToolbarMenuItemCollection)base.Items; }
		}
		protected override MenuItemCollection CreateItemsCollection() {
			return new BootstrapCardViewToolbarMenuItemCollection(this);
		}
		#region Unused public members, hidden via EditorBrowsableAttribute
		/// <summary>
		/// Hidden from tooling but still forwards to the inherited drop-down mode.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		new public bool DropDownMode { get { return base.DropDownMode; } set { base.DropDownMode = value; } }
		#endregion
	}
	public class BootstrapCardViewToolbarItemCollection : CardViewToolbarItemCollection {
		public BootstrapCardViewToolbarItemCollection() : base() { }
		public BootstrapCardViewToolbarItemCollection(GridToolbarItem rootItem) : base(rootItem) { }
		/// <summary>
		/// Goes through the non-generic IList view; the getter casts directly and throws for an
		/// entry that is not a BootstrapCardViewToolbarItem.
		/// </summary>
		new public BootstrapCardViewToolbarItem this[int index] {
			get { return (BootstrapCardViewToolbarItem)((System.Collections.IList)this)[index]; }
			set { ((System.Collections.IList)this)[index] = value; }
		}
		new public BootstrapCardViewToolbarItem Add() {
			return (BootstrapCardViewToolbarItem)AddInternal(new BootstrapCardViewToolbarItem());
		}
		/// <summary>
		/// Text-only and two-argument calls reach the three-argument Add, so Add("Save") creates an
		/// item with text Save and empty name and icon class.
		/// </summary>
		new public BootstrapCardViewToolbarItem Add(string text) {
			return Add(text, "", "");
		}
		new public BootstrapCardViewToolbarItem Add(string text, string name) {
			return Add(text, name, "");
		}
		new public BootstrapCardViewToolbarItem Add(string text, string name, string iconCssClass) {
			return (BootstrapCardViewToolbarItem)AddInternal(new BootstrapCardViewToolbarItem(text, name, iconCssClass));
		}
		new public void AddRange(IEnumerable<BootstrapCardViewToolbarItem> items) {
			base.AddRange(items);
		}
		new public int IndexOf(System.Predicate<BootstrapCardViewToolbarItem> match) {
			return base.IndexOf(match);
		}
		new public BootstrapCardViewToolbarItem Find(System.Predicate<BootstrapCardViewToolbarItem> match) {
			return base.Find(match);
		}
		new public IEnumerable<BootstrapCardViewToolbarItem> FindAll(System.Predicate<BootstrapCardViewToolbarItem> match) {
			return base.FindAll(match);
		}
		new public void RemoveAll(System.Predicate<BootstrapCardViewToolbarItem> match) {
			base.RemoveAll(match);
		}
		/// <summary>
		/// Returns the collection itself after running the action, so calls can be chained.
		/// </summary>
		new public BootstrapCardViewToolbarItemCollection ForEach(System.Action<BootstrapCardViewToolbarItem> action) {
			base.ForEach(action);
			return this;
		}
		new public System.Collections.Generic.List<TOutput> ConvertAll<TOutput>(System.Converter<BootstrapCardViewToolbarItem, TOutput> converter) {
			return base.ConvertAll(converter);
		}
		/// <summary>
		/// Uses as rather than a cast, so a visible item of another type comes back as null, while
		/// FindByName and FindByText throw in that case.
		/// </summary>
		new public BootstrapCardViewToolbarItem GetVisibleItem(int index) {
			return base.GetVisibleItem(index) as BootstrapCardViewToolbarItem;
		}
		new public BootstrapCardViewToolbarItem FindRecursive(System.Predicate<BootstrapCardViewToolbarItem> match) {
			return base.FindRecursive(match);
		}
		new public IEnumerable<BootstrapCardViewToolbarItem> FindAllRecursive(System.Predicate<BootstrapCardViewToolbarItem> match) {
			return base.FindAllRecursive(match);
		}
		new public void RemoveAllRecursive(System.Predicate<BootstrapCardViewToolbarItem> match) {
			base.RemoveAllRecursive(match);
		}
		/// <summary>
		/// A null result from the base passes through as null; an item of another type throws
		/// InvalidCastException.
		/// </summary>
		new public BootstrapCardViewToolbarItem FindByName(string name) {
			return (BootstrapCardViewToolbarItem)base.FindByName(name);
		}
		new public BootstrapCardViewToolbarItem FindByText(string text) {
			return (BootstrapCardViewToolbarItem)base.FindByText(text);
		}
		/// <summary>
		/// Reports the top-level Bootstrap item type as the type this collection holds.
		/// </summary>
		protected override System.Type GetKnownType() {
			return typeof(BootstrapCardViewToolbarItem);
		}
	}
}
