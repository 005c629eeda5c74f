/*
 * BootstrapMenuItem adapts the base menu item to Bootstrap rendering. It hides image, style,
 * scrolling and adaptive members from designers and code completion. It maps CssClass and
 * IconCssClass onto the inherited item style and image sprite class, and adds a lazily created
 * badge and a text CSS class. Child collections are created as BootstrapMenuItemCollection, so
 * nested items stay typed, and the collection's add and search overloads cast base results back to
 * BootstrapMenuItem. Badge text is HTML-encoded through the owning menu.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;
using System.Web.UI.WebControls;

using DevExpress.Web;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	public class BootstrapMenuItem : MenuItem, IBSBadgeOwner {
		BootstrapBadgeProperties badge;
		/// <summary>
		/// This and the following re-declarations only forward to the base member; their attributes
		/// keep them out of the property grid, out of serialization and out of code completion.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new int AdaptivePriority {
			get { return base.AdaptivePriority; }
			set { base.AdaptivePriority = value; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new string AdaptiveText {
			get { return base.AdaptiveText; }
			set { base.AdaptiveText = value; }
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new bool DropDownMode {
			get { return base.DropDownMode; }
			set { base.DropDownMode = value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public new bool EnableScrolling {
			get { return base.EnableScrolling; }
			set { base.EnableScrolling = value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new MenuItemImageProperties Image { get { return base.Image; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public new MenuItemImageProperties SubMenuItemImage { get { return base.SubMenuItemImage; } }
		[EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public new ItemImageProperties PopOutImage { get { return base.PopOutImage; } }
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new MenuScrollButtonImageProperties ScrollUpButtonImage { get { return base.ScrollUpButtonImage; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public new MenuScrollButtonImageProperties ScrollDownButtonImage { get { return base.ScrollDownButtonImage; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public new ItemImageProperties SubMenuPopOutImage { get { return base.SubMenuPopOutImage; } }
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new MenuItemStyle ItemStyle { get { return base.ItemStyle; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public new MenuScrollButtonStyle ScrollButtonStyle { get { return base.ScrollButtonStyle; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public new MenuItemStyle SubMenuItemStyle { get { return base.SubMenuItemStyle; } }
		[EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public new MenuStyle SubMenuStyle { get { return base.SubMenuStyle; } }
		[AutoFormatDisable, NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty), DevExpressWebBootstrapLocalizedDescription("BootstrapMenuItemItems"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), MergableProperty(false)]
		public new BootstrapMenuItemCollection Items { get { return (BootstrapMenuItemCollection)base.Items; } }
		[AutoFormatEnable, NotifyParentProperty(true), DevExpressWebBootstrapLocalizedDescription("BootstrapMenuItemBadge"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), PersistenceMode(PersistenceMode.InnerProperty)]
		public BootstrapBadgeProperties Badge {
			get {
				// Created on first access with this item as owner, so Badge never returns null.
				if(badge == null)
					badge = new BootstrapBadgeProperties(this);
				return badge;
			}
		}
		[AutoFormatDisable, LocalizableAttribute(false), DefaultValue(""), DevExpressWebBootstrapLocalizedDescription("BootstrapMenuItemCssClass")]
		public string CssClass {
			// Writes through the hidden ItemStyle, making this the visible way to set the item's
			// CSS class.
			get { return ItemStyle.CssClass; }
			set { ItemStyle.CssClass = value; }
		}
		[AutoFormatDisable, DefaultValue(""), LocalizableAttribute(false), DevExpressWebBootstrapLocalizedDescription("BootstrapMenuItemIconCssClass")]
		public string IconCssClass {
			// The icon is a CSS class stored as the sprite class of the hidden Image property
			// rather than an image URL.
			get { return Image.SpriteProperties.CssClass; }
			set { Image.SpriteProperties.CssClass = value; }
		}
		[AutoFormatDisable, DefaultValue(""), LocalizableAttribute(false)]
		public string TextCssClass {
			// Kept in the item's property storage under "TextCssClass", with an empty default.
			get { return GetStringProperty("TextCssClass", string.Empty); }
			set { SetStringProperty("TextCssClass", string.Empty, value); }
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public new BootstrapMenuItem Parent { get { return (BootstrapMenuItem)base.Parent; } }
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ASPxMenuBase Menu { get { return base.Menu; } }
		public BootstrapMenuItem() { }
		public BootstrapMenuItem(string text) : base(text) { }
		public BootstrapMenuItem(string text, string name) : base(text, name) { }
		/// <summary>
		/// An empty image URL goes to the base constructor and the icon is then set as a CSS class,
		/// so icons come from styles, not image files.
		/// </summary>
		public BootstrapMenuItem(string text, string name, string iconCssClass) : base(text, name, string.Empty) {
			IconCssClass = iconCssClass;
		}
		public BootstrapMenuItem(string text, string name, string iconCssClass, string navigateUrl) : base(text, name, string.Empty, navigateUrl) {
			IconCssClass = iconCssClass;
		}
		public BootstrapMenuItem(string text, string name, string iconCssClass, string navigateUrl, string target) : base(text, name, string.Empty, navigateUrl, target) {
			IconCssClass = iconCssClass;
		}
		protected internal BootstrapMenuItem(ASPxMenuBase menuControl) : base(menuControl) { }
		protected override MenuItemCollection CreateItemsCollection() {
			return new BootstrapMenuItemCollection(this);
		}
		protected override IStateManager[] GetStateManagedObjects() {
			// Adds the badge to the view-state-managed objects so its settings persist with the
			// item.
			return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), Badge);
		}
		public override void Assign(CollectionItem source) {
			base.Assign(source);
			// Badge and text class are copied only from a Bootstrap source; other sources transfer
			// just the base state.
			BootstrapMenuItem sourceBSItem = source as BootstrapMenuItem;
			if(sourceBSItem != null) {
				Badge.Assign(sourceBSItem.Badge);
				TextCssClass = sourceBSItem.TextCssClass;
			}
		}
		string IBSBadgeOwner.ProcessBadgeText(string text) {
			// Needs Menu to be non-null, so the item must belong to a menu when its badge text is
			// processed.
			return Menu.HtmlEncode(text);
		}
	}
	[Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
	public class BootstrapMenuItemCollection : MenuItemCollection {
		public BootstrapMenuItemCollection() { }
		public BootstrapMenuItemCollection(BootstrapMenuItem menuItem) : base(menuItem) { }
		public new BootstrapMenuItem this[int index] {
			// Goes through the non-generic IList view; the getter's cast throws if the slot holds
			// a non-Bootstrap item, while the setter accepts only BootstrapMenuItem at compile
			// time.
			get { return (BootstrapMenuItem)((System.Collections.IList)this)[index]; }
			set { ((System.Collections.IList)this)[index] = value; }
		}
		public new BootstrapMenuItem Add() {
			// AddInternal returns the item it added, which is cast back to the Bootstrap type.
			return (BootstrapMenuItem)AddInternal(new BootstrapMenuItem());
		}
		public new BootstrapMenuItem Add(string text) {
			// Shorter overloads fill the missing arguments with empty strings and funnel into the
			// five-argument Add, so Add("Home") gives text "Home" with empty name, icon, URL and
			// target.
			return Add(text, string.Empty, string.Empty, string.Empty, string.Empty);
		}
		public new BootstrapMenuItem Add(string text, string name) {
			return Add(text, name, string.Empty, string.Empty, string.Empty);
		}
		public new BootstrapMenuItem Add(string text, string name, string iconCssClass) {
			return Add(text, name, iconCssClass, string.Empty, string.Empty);
		}
		public new BootstrapMenuItem Add(string text, string name, string iconCssClass, string navigateUrl) {
			return Add(text, name, iconCssClass, navigateUrl, string.Empty);
		}
		public new BootstrapMenuItem Add(string text, string name, string iconCssClass, string navigateUrl, string target) {
			return (BootstrapMenuItem)AddInternal(new BootstrapMenuItem(text, name, iconCssClass, navigateUrl, target));
		}
		public new void AddRange(IEnumerable<BootstrapMenuItem> items) {
			// This and the following helpers forward to the base generic versions with
			// BootstrapMenuItem as the type argument, so predicates and converters receive typed
			// items.
			base.AddRange<BootstrapMenuItem>(items);
		}
		public new int IndexOf(Predicate<BootstrapMenuItem> match) {
			return base.IndexOf<BootstrapMenuItem>(match);
		}
		public new BootstrapMenuItem Find(Predicate<BootstrapMenuItem> match) {
			return base.Find<BootstrapMenuItem>(match);
		}
		public new IEnumerable<BootstrapMenuItem> FindAll(Predicate<BootstrapMenuItem> match) {
			return base.FindAll<BootstrapMenuItem>(match);
		}
		public new void RemoveAll(Predicate<BootstrapMenuItem> match) {
			base.RemoveAll<BootstrapMenuItem>(match);
		}
		public new BootstrapMenuItemCollection ForEach(Action<BootstrapMenuItem> action) {
			base.ForEach<BootstrapMenuItem>(action);
			// Returns the collection itself so calls can be chained.
			return this;
		}
		public new List<TOutput> ConvertAll<TOutput>(Converter<BootstrapMenuItem, TOutput> converter) {
			return base.ConvertAll<TOutput, BootstrapMenuItem>(converter);
		}
		public new BootstrapMenuItem GetVisibleItem(int index) {
			// Uses `as`, so a visible item of another type yields null instead of throwing.
			return base.GetVisibleItem(index) as BootstrapMenuItem;
		}
		public new BootstrapMenuItem FindRecursive(Predicate<BootstrapMenuItem> match) {
			return base.FindRecursive<BootstrapMenuItem>(match);
		}
		public new IEnumerable<BootstrapMenuItem> FindAllRecursive(Predicate<BootstrapMenuItem> match) {
			return base.FindAllRecursive<BootstrapMenuItem>(match);
		}
		public new void RemoveAllRecursive(Predicate<BootstrapMenuItem> match) {
			base.RemoveAllRecursive<BootstrapMenuItem>(match);
		}
		public new BootstrapMenuItem FindByName(string name) {
			// Unlike GetVisibleItem, these lookups use hard casts, which throw if the match is not
			// a BootstrapMenuItem; a null result passes through as null.
			return (BootstrapMenuItem)base.FindByName(name);
		}
		public new BootstrapMenuItem FindByText(string text) {
			return (BootstrapMenuItem)base.FindByText(text);
		}
		protected override Type GetKnownType() { return typeof(BootstrapMenuItem); }
	}
}
