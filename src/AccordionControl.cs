/*
 * Defines the Bootstrap accordion's groups, the group collection and the items, each built on the
 * NavBar group and item types. Many inherited image and style members are declared again with
 * attributes that hide them from designers, IntelliSense and markup, while still forwarding to the
 * base. CSS-class strings write through to those hidden style and sprite objects, so markup sets
 * plain class names instead of style objects. Each group and item creates its badge lazily, copies
 * it in Assign and merges it into its view-state objects. The group overrides
 * CreateItemsCollection so that the cast in its Items property holds.
 */
namespace DevExpress.Web.Bootstrap {
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing.Design;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using DevExpress.Web;
	using DevExpress.Web.Internal;
	using DevExpress.Utils.Design;
	using DevExpress.Web.Bootstrap.Design;
	using DevExpress.Web.Bootstrap.Internal;

	/// <summary>
	/// An accordion group: a NavBarGroup with a header badge, whose Items are always a
	/// BootstrapAccordionItemCollection.
	/// </summary>
	public class BootstrapAccordionGroup : NavBarGroup, IBSBadgeOwner {
		/// <summary>
		/// Stays null until HeaderBadge is first read. Code inside the class should use the
		/// property, not this field.
		/// </summary>
		private BootstrapBadgeProperties headerBadge;
		/// <summary>
		/// The attributes hide this inherited member from the property grid, IntelliSense and
		/// serialization. Reads and writes still go to the base value unchanged.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new bool AllowDragging {
			get { return base.AllowDragging; }
			set { base.AllowDragging = value; }
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new GroupItemLinkMode ItemLinkMode {
			get { return base.ItemLinkMode; }
			set { base.ItemLinkMode = value; }
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ImagePosition ItemImagePosition {
			get { return base.ItemImagePosition; }
			set { base.ItemImagePosition = value; }
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ItemBulletStyle ItemBulletStyle {
			get { return base.ItemBulletStyle; }
			set { base.ItemBulletStyle = value; }
		}
		/// <summary>
		/// These read-only members stay reachable through the hidden base objects. The CSS-class
		/// properties below keep writing into HeaderImage, HeaderStyle, ContentStyle and ItemStyle.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ImageProperties CollapseImage { get { return base.CollapseImage; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ImageProperties ExpandImage { get { return base.ExpandImage; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ImageProperties HeaderImage { get { return base.HeaderImage; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ImageProperties HeaderImageCollapsed { get { return base.HeaderImageCollapsed; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ItemImageProperties ItemImage { get { return base.ItemImage; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new NavBarGroupHeaderStyle HeaderStyle { get { return base.HeaderStyle; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new NavBarGroupHeaderStyle HeaderStyleCollapsed { get { return base.HeaderStyleCollapsed; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new NavBarGroupContentStyle ContentStyle { get { return base.ContentStyle; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new NavBarItemStyle ItemStyle { get { return base.ItemStyle; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ASPxNavBar NavBar { get { return base.NavBar; } }
		/// <summary>
		/// The cast succeeds only because CreateItemsCollection returns a
		/// BootstrapAccordionItemCollection. If that override were removed, reading Items would
		/// throw InvalidCastException.
		/// </summary>
		[
		DXBSWebDescription("BootstrapAccordionGroupItems"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		AutoFormatDisable,
		NotifyParentProperty(true),
		PersistenceMode(PersistenceMode.InnerProperty),
		MergableProperty(false),
		Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))
		]
		public new BootstrapAccordionItemCollection Items { get { return (BootstrapAccordionItemCollection)base.Items; } }
		[
		DXBSWebDescription("BootstrapAccordionGroupHeaderBadge"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		NotifyParentProperty(true),
		AutoFormatEnable,
		PersistenceMode(PersistenceMode.InnerProperty)
		]
		public BootstrapBadgeProperties HeaderBadge {
			// Creates the badge on first access with this group as its owner, so the same instance
			// is returned on every later read.
			get {
				if(headerBadge == null)
					headerBadge = new BootstrapBadgeProperties(this);
				return headerBadge;
			}
		}
		/// <summary>
		/// A null NavBar gives null here. A group placed in a NavBar that is not a
		/// BootstrapAccordion throws InvalidCastException.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public BootstrapAccordion Accordion { get { return (BootstrapAccordion)NavBar; } }
		[
		AutoFormatDisable,
		DXBSWebDescription("BootstrapAccordionGroupHeaderCssClass"),
		DefaultValue(""),
		Localizable(false)
		]
		public string HeaderCssClass {
			// There is no separate field behind this property. Setting HeaderCssClass to
			// "card-header" is the same as setting HeaderStyle.CssClass to "card-header".
			get { return HeaderStyle.CssClass; }
			set { HeaderStyle.CssClass = value; }
		}
		[
		AutoFormatDisable,
		DXBSWebDescription("BootstrapAccordionGroupHeaderCssClassCollapsed"),
		DefaultValue(""),
		Localizable(false)
		]
		public string HeaderCssClassCollapsed {
			get { return HeaderStyleCollapsed.CssClass; }
			set { HeaderStyleCollapsed.CssClass = value; }
		}
		[
		AutoFormatDisable,
		DXBSWebDescription("BootstrapAccordionGroupContentCssClass"),
		DefaultValue(""),
		Localizable(false)
		]
		public string ContentCssClass {
			get { return ContentStyle.CssClass; }
			set { ContentStyle.CssClass = value; }
		}
		[
		AutoFormatDisable,
		DXBSWebDescription("BootstrapAccordionGroupItemCssClass"),
		DefaultValue(""),
		Localizable(false)
		]
		public string ItemCssClass {
			get { return ItemStyle.CssClass; }
			set { ItemStyle.CssClass = value; }
		}
		[
		AutoFormatDisable,
		DXBSWebDescription("BootstrapAccordionGroupHeaderIconCssClass"),
		DefaultValue(""),
		Localizable(false)
		]
		public string HeaderIconCssClass {
			// The header icon is held as a sprite CSS class on HeaderImage rather than as an image
			// URL.
			get { return HeaderImage.SpriteProperties.CssClass; }
			set { HeaderImage.SpriteProperties.CssClass = value; }
		}
		[
		AutoFormatDisable,
		DXBSWebDescription("BootstrapAccordionGroupHeaderIconCollapsedCssClass"),
		DefaultValue(""),
		Localizable(false)
		]
		public string HeaderIconCollapsedCssClass {
			get { return HeaderImageCollapsed.SpriteProperties.CssClass; }
			set { HeaderImageCollapsed.SpriteProperties.CssClass = value; }
		}
		public BootstrapAccordionGroup() : base() { }
		public BootstrapAccordionGroup(string text) : base(text) { }
		public BootstrapAccordionGroup(string text, string name) : base(text, name) { }
		/// <summary>
		/// Passes "" as the base image URL and then stores the icon as a CSS class. For example,
		/// ("Home", "home", "fa fa-home") leaves the image URL empty and sets HeaderIconCssClass to
		/// "fa fa-home".
		/// </summary>
		public BootstrapAccordionGroup(string text, string name, string iconCssClass)
			: base(text, name, "") {
			HeaderIconCssClass = iconCssClass;
		}
		public BootstrapAccordionGroup(string text, string name, string iconCssClass, string navigateUrl)
			: base(text, name, "", navigateUrl) {
			HeaderIconCssClass = iconCssClass;
		}
		public BootstrapAccordionGroup(string text, string name, string iconCssClass, string navigateUrl, string target)
			: base(text, name, "", navigateUrl, target) {
			HeaderIconCssClass = iconCssClass;
		}
		/// <summary>
		/// The base copies the shared NavBar group settings first. The badge is copied only when
		/// the source is also a BootstrapAccordionGroup; a plain NavBarGroup source leaves this
		/// group's badge as it was.
		/// </summary>
		public override void Assign(CollectionItem source) {
			base.Assign(source);
			BootstrapAccordionGroup sourceGroup = source as BootstrapAccordionGroup;
			if(sourceGroup != null) {
				HeaderBadge.Assign(sourceGroup.HeaderBadge);
			}
		}
		/// <summary>
		/// Adds the badge to the base list of state-managed objects, so its settings are tracked
		/// and restored with view state. Reading HeaderBadge here creates the badge if it does not
		/// exist yet.
		/// </summary>
		protected override System.Web.UI.IStateManager[] GetStateManagedObjects() { 
			return DevExpress.Web.Internal.ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), new System.Web.UI.IStateManager[] { HeaderBadge });
		}
		/// <summary>
		/// Sets the concrete item collection type that the Items property cast depends on.
		/// </summary>
		protected override NavBarItemCollection CreateItemsCollection() { return new BootstrapAccordionItemCollection(this); }
		/// <summary>
		/// HTML-encodes badge text through the owning control. This needs NavBar to be set, and it
		/// casts the NavBar to ASPxWebControl.
		/// </summary>
		string IBSBadgeOwner.ProcessBadgeText(string text) { return ((ASPxWebControl)NavBar).HtmlEncode(text); }
	}

	/// <summary>
	/// A typed wrapper over NavBarGroupCollection. Each member forwards to the base and casts to or
	/// from BootstrapAccordionGroup.
	/// </summary>
	public class BootstrapAccordionGroupCollection : NavBarGroupCollection {
		public BootstrapAccordionGroupCollection() : base() { }
		public BootstrapAccordionGroupCollection(ASPxNavBar navBar) : base(navBar) { }
		public new BootstrapAccordionGroup this[int index] {
			// Goes through the non-generic IList indexer. Reading throws InvalidCastException if
			// the stored element is not a BootstrapAccordionGroup.
			get { return (BootstrapAccordionGroup)((System.Collections.IList)this)[index]; }
			set { ((System.Collections.IList)this)[index] = value; }
		}
		public new BootstrapAccordionGroup Add() { return (BootstrapAccordionGroup)AddInternal(new BootstrapAccordionGroup()); }
		/// <summary>
		/// The shorter overloads all call the five-argument Add, filling each missing argument with
		/// "". Add("Docs") gives name, icon, URL and target all as "".
		/// </summary>
		public new BootstrapAccordionGroup Add(string text) { return Add(text, "", "", "", ""); }
		public new BootstrapAccordionGroup Add(string text, string name) { return Add(text, name, "", "", ""); }
		public new BootstrapAccordionGroup Add(string text, string name, string iconCssClass) { return Add(text, name, iconCssClass, "", "");  }
		public new BootstrapAccordionGroup Add(string text, string name, string iconCssClass, string navigateUrl) { return Add(text, name, iconCssClass, navigateUrl, ""); }
		public new BootstrapAccordionGroup Add(string text, string name, string iconCssClass, string navigateUrl, string target) {
			return (BootstrapAccordionGroup)AddInternal(new BootstrapAccordionGroup(text, name, iconCssClass, navigateUrl, target)); 
		}
		/// <summary>
		/// Finds the index by name with IndexOfName, then fetches the group at that index through
		/// FindByIndex and casts it.
		/// </summary>
		public new BootstrapAccordionGroup FindByName(string name) { return (BootstrapAccordionGroup)FindByIndex(base.IndexOfName(name)); }
		public new BootstrapAccordionGroup FindByText(string text) { return (BootstrapAccordionGroup)FindByIndex(this.IndexOfText(text)); }
		/// <summary>
		/// Compares by reference and sets Expanded to false on every other group. The kept group is
		/// not expanded by this call. With three groups and the second passed in, only the first
		/// and third change. Passing null collapses all of them.
		/// </summary>
		public void CollapseAll(BootstrapAccordionGroup exceptGroup) {
			for(int i = 0;i < Count;i++) {
				if(this[i] != exceptGroup)
					this[i].Expanded = false;
			}
		}
		public new void AddRange(IEnumerable<BootstrapAccordionGroup> items) { base.AddRange<BootstrapAccordionGroup>(items); }
		public new int IndexOf(Predicate<BootstrapAccordionGroup> match) { return IndexOf<BootstrapAccordionGroup>(match); }
		public new BootstrapAccordionGroup Find(Predicate<BootstrapAccordionGroup> match) { return Find<BootstrapAccordionGroup>(match); }
		public new IEnumerable<BootstrapAccordionGroup> FindAll(Predicate<BootstrapAccordionGroup> match) { return FindAll<BootstrapAccordionGroup>(match); }
		public new void RemoveAll(Predicate<BootstrapAccordionGroup> match) { RemoveAll<BootstrapAccordionGroup>(match); }
		/// <summary>
		/// Returns the collection itself so that calls can be chained after ForEach.
		/// </summary>
		public new BootstrapAccordionGroupCollection ForEach(Action<BootstrapAccordionGroup> action) { base.ForEach<BootstrapAccordionGroup>(action); return this; }
		public new List<TOutput> ConvertAll<TOutput>(Converter<BootstrapAccordionGroup, TOutput> converter) { return base.ConvertAll<TOutput, BootstrapAccordionGroup>(converter); }
		/// <summary>
		/// Uses `as`, so an element of another type gives null instead of throwing.
		/// </summary>
		public new BootstrapAccordionGroup GetVisibleItem(int index) { return base.GetVisibleItem(index) as BootstrapAccordionGroup; }
	}

	/// <summary>
	/// An accordion item: a NavBarItem with a badge and its own CSS-class strings. Group and
	/// Accordion cast to the Bootstrap types.
	/// </summary>
	public class BootstrapAccordionItem : NavBarItem, IBSBadgeOwner {
		/// <summary>
		/// Created lazily by Badge, with this item as its owner.
		/// </summary>
		BootstrapBadgeProperties badge;
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ItemImageProperties Image { get { return base.Image; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ASPxNavBar NavBar { get { return base.NavBar; } }
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new BootstrapAccordionGroup Group { get { return (BootstrapAccordionGroup)base.Group; } }
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public BootstrapAccordion Accordion { get { return (BootstrapAccordion)NavBar; } }
		[
		DXBSWebDescription("BootstrapAccordionItemBadge"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		NotifyParentProperty(true),
		AutoFormatEnable,
		PersistenceMode(PersistenceMode.InnerProperty)
		]
		public BootstrapBadgeProperties Badge {
			get {
				if(badge == null)
					badge = new BootstrapBadgeProperties(this);
				return badge;
			}
		}
		[
		DefaultValue(""),
		Localizable(false),
		AutoFormatDisable
		]
		public string CssClass {
			// Kept in the item's own string-property state under the key "CssClass", with "" as
			// the default. It is not held on a style object, so Assign copies it explicitly.
			get { return GetStringProperty("CssClass", string.Empty); }
			set { SetStringProperty("CssClass", string.Empty, value); }
		}
		[
		DefaultValue(""),
		Localizable(false),
		AutoFormatDisable
		]
		public string TextCssClass {
			get { return GetStringProperty("TextCssClass", string.Empty); }
			set { SetStringProperty("TextCssClass", string.Empty, value); }
		}
		[
		DefaultValue(""),
		Localizable(false),
		DXBSWebDescription("BootstrapAccordionItemIconCssClass"),
		AutoFormatDisable
		]
		public string IconCssClass {
			// The item icon is held as the sprite CSS class of the hidden Image property.
			get { return Image.SpriteProperties.CssClass; }
			set { Image.SpriteProperties.CssClass = value; }
		}
		public BootstrapAccordionItem() : base() { }
		public BootstrapAccordionItem(string text) : base(text) { }
		public BootstrapAccordionItem(string text, string name) : base(text, name) { }
		public BootstrapAccordionItem(string text, string name, string iconCssClass)
			: base(text, name, "") {
			IconCssClass = iconCssClass;
		}
		public BootstrapAccordionItem(string text, string name, string iconCssClass, string navigateUrl)
			: base(text, name, "", navigateUrl) {
			IconCssClass = iconCssClass;
		}
		public BootstrapAccordionItem(string text, string name, string iconCssClass, string navigateUrl, string target)
			: base(text, name, "", navigateUrl, target) {
			IconCssClass = iconCssClass;
		}
		/// <summary>
		/// After the base copy, takes the badge, CssClass and TextCssClass from the source, but
		/// only when the source is a BootstrapAccordionItem.
		/// </summary>
		public override void Assign(CollectionItem source) {
			base.Assign(source);
			BootstrapAccordionItem sourceItem = source as BootstrapAccordionItem;
			if(sourceItem != null) {
				Badge.Assign(sourceItem.Badge);
				CssClass = sourceItem.CssClass;
				TextCssClass = sourceItem.TextCssClass;
			}
		}
		/// <summary>
		/// Merges the badge into the view-state objects. Reading Badge here creates it if needed.
		/// </summary>
		protected override System.Web.UI.IStateManager[] GetStateManagedObjects() { 
			return DevExpress.Web.Internal.ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), new System.Web.UI.IStateManager[] { Badge });
		}
		/// <summary>
		/// Badge text is HTML-encoded by the owning control, reached through a cast of NavBar.
		/// </summary>
		string IBSBadgeOwner.ProcessBadgeText(string text) { return ((ASPxWebControl)NavBar).HtmlEncode(text); }
	}
}
