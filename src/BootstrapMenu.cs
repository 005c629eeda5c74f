/*
 * Defines a Bootstrap-styled menu control and the CSS class settings it renders with.
 * BootstrapMenu builds its item tree under a BootstrapMenuItem root and renders it through one
 * internal main control created in CreateControlHierarchy. It re-exposes the base menu's events
 * with Bootstrap-typed handlers, which are stored in the shared Events list under the base class's
 * event keys. During data binding it reads icon CSS class and group-start values from site map
 * node attributes or from object properties named by BootstrapMenuDataFields. The CSS class types
 * map property names to keys in a class dictionary, seed defaults for the check icon and the
 * separator, and register their keys after calling the base.
 */
using System;
using System.Web.UI.WebControls;
using DevExpress.Web;
using DevExpress.Web.Bootstrap;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing.Design;
	using System.Web;
	using System.Web.Script.Serialization;
	using System.Web.UI;

	[
	DXWebToolboxItem(true),
	DevExpress.Utils.ToolboxTabName("DX.17.2: Bootstrap Controls"),
	Designer("DevExpress.Web.Bootstrap.Design.BootstrapMenuDesigner, DevExpress.Web.Bootstrap.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a"),
	LicenseProvider(typeof(Internal.BootstrapLicenseProvider))
	]
	public class BootstrapMenu : BootstrapMenuBase {
		/// <summary>
		/// Created lazily by SettingsBootstrap and null until that property is first read.
		/// </summary>
		private BootstrapMenuBootstrapSpecificSettings settingsBootstrap;
		public BootstrapMenu()
			: base() {
			// Validates the license for this type after base construction; GetLicenseType below
			// returns the same type.
			LicenseUtils.ValidateLicense(typeof(BootstrapMenu));
		}
		[
		AutoFormatEnable,
		Category("Appearance"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty),
		DevExpressWebBootstrapLocalizedDescription("BootstrapMenuSettingsBootstrap")
		]
		public BootstrapMenuBootstrapSpecificSettings SettingsBootstrap {
			get {
				// Because creation is lazy, the settings object exists only once something reads
				// this property, and GetStateManagedObjects reads it while handling view state.
				if(settingsBootstrap == null) {
					settingsBootstrap = new BootstrapMenuBootstrapSpecificSettings(this);
				}
				return settingsBootstrap;
			}
		}
		/// <summary>
		/// Casts the base CssClassesInternal to the Bootstrap type; the cast holds because
		/// CreateCssClasses returns a BootstrapMenuCssClasses.
		/// </summary>
		[
		AutoFormatEnable,
		Category("Appearance"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty),
		DevExpressWebBootstrapLocalizedDescription("BootstrapMenuCssClasses")
		]
		public virtual new BootstrapMenuCssClasses CssClasses { get { return (BootstrapMenuCssClasses)CssClassesInternal; } }
		/// <summary>
		/// Delegates to the root item's collection, so items added here become top-level children
		/// of the root made by CreateRootItem.
		/// </summary>
		[
		DevExpressWebBootstrapLocalizedDescription("BootstrapMenuItems"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor)),
		Category("Misc"),
		AutoFormatDisable,
		PersistenceMode(PersistenceMode.InnerProperty),
		MergableProperty(false)
		]
		public new BootstrapMenuItemCollection Items { get { return RootItem.Items; } }
		[
		Category("Layout"),
		AutoFormatEnable,
		DefaultValue(false),
		DevExpressWebBootstrapLocalizedDescription("BootstrapMenuItemAutoWidth")
		]
		public new bool ItemAutoWidth {
			// Stored under the key ItemAutoWidth with a default of false; IsAutoWidthMode applies
			// it only to items that IsMainMenu accepts.
			get { return GetBoolProperty("ItemAutoWidth", false); }
			set { SetBoolProperty("ItemAutoWidth", false, value); }
		}
		[
		Category("Action"),
		DevExpressWebBootstrapLocalizedDescription("BootstrapMenuItemClick")
		]
		public new event BootstrapMenuItemEventHandler ItemClick {
			// Handlers are kept under the inherited EventItemClick key, which is the same key
			// OnItemClick uses to look them up.
			add { Events.AddHandler(EventItemClick, value); }
			remove { Events.RemoveHandler(EventItemClick, value); }
		}
		[
		Category("Action"),
		DevExpressWebBootstrapLocalizedDescription("BootstrapMenuItemCommand")
		]
		public new event BootstrapMenuItemCommandEventHandler ItemCommand {
			add { Events.AddHandler(EventItemCommand, value); }
			remove { Events.RemoveHandler(EventItemCommand, value); }
		}
		[
		Category("Data"),
		DevExpressWebBootstrapLocalizedDescription("BootstrapMenuItemDataBound")
		]
		public new event BootstrapMenuItemEventHandler ItemDataBound {
			add { Events.AddHandler(EventItemDataBound, value); }
			remove { Events.RemoveHandler(EventItemDataBound, value); }
		}
		[
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public new BootstrapMenuItem SelectedItem {
			// The getter casts the base value, so it expects the selected item to be a
			// BootstrapMenuItem.
			get { return (BootstrapMenuItem)base.SelectedItem; }
			set { base.SelectedItem = value; }
		}
		[
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public new BootstrapMenuItem RootItem {
			// The cast relies on CreateRootItem, which always creates the root as a
			// BootstrapMenuItem.
			get { return (BootstrapMenuItem)base.RootItem; }
		}
		protected override Type GetLicenseType() {
			return typeof(BootstrapMenu);
		}
		protected override MenuItem CreateRootItem() {
			return new BootstrapMenuItem(this);
		}
		protected internal override Orientation GetOrientation(MenuItem item) {
			// In navbar mode the main menu is forced horizontal; submenus, and every item when
			// navbar mode is off, keep the base orientation.
			if(IsMainMenu(item) && SettingsBootstrap.NavbarMode) {
				return Orientation.Horizontal;
			}
			return base.GetOrientation(item);
		}
		protected override string GetControlDesignerType() {
			return "DevExpress.Web.Bootstrap.Design.BootstrapMenuItemsOwner";
		}
		protected override void DataBindItemProperties(MenuItem item, object itemObject, MenuDataFields dataFields) {
			base.DataBindItemProperties(item, itemObject, dataFields);
			// The extra field names come from BootstrapMenuDataFields and are read below without a
			// type check, so the caller must pass that type.
			var bsDataFields = dataFields as BootstrapMenuDataFields;
			var bsMenuItem = item as BootstrapMenuItem;
			// Site map node attributes are applied only when present. BeginGroup goes through
			// Convert.ToBoolean, so "True" sets true, while text that is not a boolean literal
			// makes Convert throw.
			if(itemObject is SiteMapNode) {
				var node = itemObject as SiteMapNode;
				if(node[bsDataFields.iconCssClassFieldName] != null)
					bsMenuItem.IconCssClass = node[bsDataFields.iconCssClassFieldName];
				if(node[bsDataFields.beginGroupFieldName] != null)
					bsMenuItem.BeginGroup = Convert.ToBoolean(node[bsDataFields.beginGroupFieldName]);
			} else {
				// Other data objects are read through their TypeDescriptor properties, and
				// DataUtils.GetPropertyValue hands each value it finds to the setter lambda.
				var props = System.ComponentModel.TypeDescriptor.GetProperties(itemObject);
				if(props != null) {
					DataUtils.GetPropertyValue<string>(itemObject, bsDataFields.iconCssClassFieldName, props,
						(value) => bsMenuItem.IconCssClass = value);
					DataUtils.GetPropertyValue<bool>(itemObject, bsDataFields.beginGroupFieldName, props,
						(value) => bsMenuItem.BeginGroup = value);
				}
			}
		}
		protected override void OnItemClick(MenuItemEventArgs e) {
			// The base args are replaced by Bootstrap args that wrap the same item, whose cast
			// expects a BootstrapMenuItem. When no handler is registered, nothing is raised and
			// the base implementation is not called.
			BootstrapMenuItemEventHandler handler = (BootstrapMenuItemEventHandler)Events[ASPxMenuBase.EventItemClick];
			if(handler != null) {
				e = new BootstrapMenuItemEventArgs((BootstrapMenuItem)e.Item);
				handler(this, (BootstrapMenuItemEventArgs)e);
			}
		}
		protected override void OnItemCommand(MenuItemCommandEventArgs e) {
			BootstrapMenuItemCommandEventHandler handler = (BootstrapMenuItemCommandEventHandler)Events[ASPxMenuBase.EventItemCommand];
			if(handler != null) {
				// Command name and argument are repacked into a CommandEventArgs, the form the
				// Bootstrap args constructor takes alongside the item and the command source.
				var commandEventArgs = new CommandEventArgs(e.CommandName, e.CommandArgument);
				e = new BootstrapMenuItemCommandEventArgs((BootstrapMenuItem)e.Item, e.CommandSource, commandEventArgs);
				handler(this, (BootstrapMenuItemCommandEventArgs)e);
			}
		}
		protected override void OnItemDataBound(MenuItemEventArgs e) {
			// Follows the same pattern as OnItemClick, for the data-bound event.
			BootstrapMenuItemEventHandler handler = (BootstrapMenuItemEventHandler)Events[ASPxMenuBase.EventItemDataBound];
			if(handler != null) {
				e = new BootstrapMenuItemEventArgs((BootstrapMenuItem)e.Item);
				handler(this, (BootstrapMenuItemEventArgs)e);
			}
		}
		protected override void CreateControlHierarchy() {
			// The whole rendered tree hangs off one internal main control built from the root
			// item, and the inherited MenuControl property keeps the reference.
			MenuControl = new Internal.BootstrapMenuMainControl(RootItem);
			Controls.Add(MenuControl);
		}
		protected override string GetClientObjectClassName() {
			// Names the client-side class that script uses for this menu.
			return "dx.BootstrapClientMenu";
		}
		protected internal override bool IsAutoWidthMode(MenuItem item) {
			// Returns true only for items that IsMainMenu accepts while ItemAutoWidth is set; any
			// other item returns false even when the property is on.
			return IsMainMenu(item) && ItemAutoWidth;
		}
		protected override BootstrapMenuCssClassesBase CreateCssClasses() {
			return new BootstrapMenuCssClasses(this);
		}
		protected override IStateManager[] GetStateManagedObjects() {
			// Appends SettingsBootstrap to the base state-managed objects so its values take part
			// in view state; reading the property here creates it if it doesn't exist yet.
			return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(),
				new IStateManager[] { SettingsBootstrap });
		}
	}
	/// <summary>
	/// Adds two field names that DataBindItemProperties reads for the icon CSS class and the
	/// group-start flag.
	/// </summary>
	public class BootstrapMenuDataFields : MenuDataFields {
		protected internal string iconCssClassFieldName;
		protected internal string beginGroupFieldName;
	}
}

namespace DevExpress.Web.Bootstrap {
	using System.Collections.Generic;
	using System.ComponentModel;

	/// <summary>
	/// Shared CSS class settings for Bootstrap menu controls. Subclasses must supply MainItem,
	/// which the item control applies to items whose parent is the main menu.
	/// </summary>
	public abstract class BootstrapMenuCssClassesBase : BootstrapCssClasses {
		internal const string SubMenuKey = "SubMenu";
		internal const string SubMenuItemKey = "SubMenuItem";
		/// <summary>
		/// The item control looks up the checked icon with this same text as a literal, so the two
		/// strings must stay equal.
		/// </summary>
		internal const string IconSubMenuItemCheckedKey = "IconSubMenuItemChecked";
		public BootstrapMenuCssClassesBase(ASPxWebControl control)
			: base(control) {
		}
		[
		AutoFormatEnable,
		Localizable(false),
		NotifyParentProperty(true),
		DefaultValue("")
		]
		public string SubMenu {
			get { return GetCssClass(SubMenuKey); }
			set { SetCssClass(SubMenuKey, value); }
		}
		[
		AutoFormatEnable,
		Localizable(false),
		NotifyParentProperty(true),
		DefaultValue("")
		]
		public string SubMenuItem {
			get { return GetCssClass(SubMenuItemKey); }
			set { SetCssClass(SubMenuItemKey, value); }
		}
		[
		AutoFormatEnable,
		Localizable(false),
		NotifyParentProperty(true),
		DefaultValue("")
		]
		public string IconSubMenuItemChecked {
			get { return GetCssClass(IconSubMenuItemCheckedKey); }
			set { SetCssClass(IconSubMenuItemCheckedKey, value); }
		}
		protected override void PopulateDefaultCssClasses(Dictionary<string, string> cssClasses) {
			base.PopulateDefaultCssClasses(cssClasses);
			// Checkable submenu items get a check icon by default. Dictionary.Add throws on a
			// duplicate key, so no other class in the chain may add this key.
			cssClasses.Add(IconSubMenuItemCheckedKey,
				DevExpress.Web.Bootstrap.Internal.BootstrapIconCssClasses.GetCssClass(DevExpress.Web.Bootstrap.Internal.BootstrapIcon.Check));
		}
		protected override void PopulateCssClassesList(List<string> list) {
			base.PopulateCssClassesList(list);
			// Registers the keys this class owns; the subclass appends its own keys after calling
			// base.
			list.AddRange(new List<string>() {
				SubMenuKey, SubMenuItemKey, IconSubMenuItemCheckedKey
			});
		}
		protected internal abstract string MainItem { get; }
	}
	public class BootstrapMenuCssClasses : BootstrapMenuCssClassesBase {
		/// <summary>
		/// ItemSeparatorSystemCssClass is the default Separator class, and the item control uses
		/// the same texts as literals for its checkable and popout classes.
		/// </summary>
		public const string
			MenuSystemCssClass = "dxbs-menu",
			PopupMenuSystemCssClass = "dxbs-popup-menu",
			ItemCheckableSystemCssClass = "checkable",
			ItemPopOutSystemCssClass = "popout",
			ItemSeparatorSystemCssClass = "separator";
		public BootstrapMenuCssClasses(ASPxWebControl control)
			: base(control) {
		}
		[
		AutoFormatEnable,
		Localizable(false),
		NotifyParentProperty(true),
		DefaultValue(""),
		DevExpressWebBootstrapLocalizedDescription("BootstrapMenuCssClassesMenu")
		]
		public string Menu {
			get { return GetCssClass("Menu"); }
			set { SetCssClass("Menu", value); }
		}
		[
		AutoFormatEnable,
		Localizable(false),
		NotifyParentProperty(true),
		DefaultValue(""),
		DevExpressWebBootstrapLocalizedDescription("BootstrapMenuCssClassesMenuItem")
		]
		public string MenuItem {
			get { return GetCssClass("MenuItem"); }
			set { SetCssClass("MenuItem", value); }
		}
		[
		AutoFormatEnable,
		Localizable(false),
		NotifyParentProperty(true),
		DefaultValue(""),
		DevExpressWebBootstrapLocalizedDescription("BootstrapMenuCssClassesSeparator")
		]
		public string Separator {
			get { return GetCssClass("Separator"); }
			set { SetCssClass("Separator", value); }
		}
		/// <summary>
		/// Top-level menu items take the MenuItem class.
		/// </summary>
		protected internal override string MainItem { get { return this.MenuItem; } }
		protected override void PopulateDefaultCssClasses(Dictionary<string, string> cssClasses) {
			base.PopulateDefaultCssClasses(cssClasses);
			// Separator falls back to the separator system class when it isn't set.
			cssClasses.Add("Separator", ItemSeparatorSystemCssClass);
		}
		protected override void PopulateCssClassesList(List<string> list) {
			base.PopulateCssClassesList(list);
			list.AddRange(new List<string>() { "Menu", "MenuItem", "Separator" });
		}
	}
}
