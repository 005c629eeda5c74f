/*
 * Builds a Bootstrap-styled grid as a subclass of ASPxGridView. Factory overrides swap the base
 * grid's settings, columns, toolbars, templates, layout items and event arguments for
 * Bootstrap-specific types, and `new` properties cast the base values back to those types for
 * callers. Redefined events keep their handlers in the control's Events list under inherited keys.
 * Each Raise override reads a handler back and is paired with a Create*EventArgs override, so
 * handlers receive the Bootstrap argument types. Rendering goes through a Bootstrap render helper
 * and a single main control built in CreateControlHierarchy, and client setup travels as a
 * property dictionary plus a postponed startup script. Many inherited styling members are
 * redeclared only to hide them from designers and serialization.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.Text;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml.Serialization;

using DevExpress.Utils;
using DevExpress.Utils.Design;
using DevExpress.Data;
using DevExpress.Utils.Filtering;
using DevExpress.Data.Utils;
using DevExpress.Data.Access;
using DevExpress.Data.Helpers;
using DevExpress.Data.Filtering;
using DevExpress.Web;
using DevExpress.Web.Internal;
using DevExpress.Web.Rendering;
using DevExpress.Web.Bootstrap.Internal;

namespace DevExpress.Web.Bootstrap {
	#region BootstrapGridView
	/// <summary>
	/// Puts the class in the toolbox, names its designer type by assembly-qualified string, and
	/// declares the license provider for the component licensing checks that the constructor
	/// triggers.
	/// </summary>
	[
	DXWebToolboxItem(true),
	ToolboxTabName("DX.17.2: Bootstrap Controls"),
	Designer("DevExpress.Web.Bootstrap.Design.BootstrapGridViewDesigner, DevExpress.Web.Bootstrap.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a"),
	LicenseProvider(typeof(BootstrapLicenseProvider))
	]
	public class BootstrapGridView : ASPxGridView, ISimpleRenderControl, IBootstrapGridCssClassesOwner {
		/// <summary>
		/// Manifest resource names of the client scripts added in RegisterIncludeScripts. The first
		/// two are registered unconditionally, and the other four are passed together with a
		/// condition taken from the render helper or from IsAdaptivityEnabled. Renaming an embedded
		/// script means changing the matching constant here.
		/// </summary>
		protected internal const string BSGridViewScriptResourceName = "DevExpress.Web.Bootstrap.Scripts.GridView.GridView.js";
		protected internal const string BSGridViewFilterHelperScriptResourceName = "DevExpress.Web.Bootstrap.Scripts.GridView.FilterHelper.js";
		protected internal const string BSGridViewBatchEditingScriptResourceName = "DevExpress.Web.Bootstrap.Scripts.GridView.BatchEditing.js";
		protected internal const string BSGridViewCellFocusScriptResourceName = "DevExpress.Web.Bootstrap.Scripts.GridView.CellFocus.js";
		protected internal const string BSGridViewAdaptivityScriptResourceName = "DevExpress.Web.Bootstrap.Scripts.GridView.ColumnAdaptivity.js";
		protected internal const string BSGridViewCustDialogScriptResourceName = "DevExpress.Web.Bootstrap.Scripts.GridView.CustomizationDialog.js";
		/// <summary>
		/// Backing fields for the lazily created CSS class and Bootstrap settings objects. Each
		/// stays null until its property getter first runs. GetStateManagedObjects reads all five
		/// properties, so all five exist after that method has run, even if nothing else touched
		/// them.
		/// </summary>
		BootstrapGridViewCssClasses cssClasses = null;
		BootstrapGridViewPagerCssClasses cssClassesPager = null;
		BootstrapGridViewEditorCssClasses cssClassesEditor = null;
		BootstrapGridViewFormLayoutCssClasses cssClassesFormLayout = null;
		BootstrapGridViewBootstrapSpecificSettings settingsBootstrap = null;
		/// <summary>
		/// Runs after the base ASPxGridView constructor has finished, because C# always runs base
		/// constructors first. It validates against this exact type, the same type that
		/// GetLicenseType reports.
		/// </summary>
		public BootstrapGridView() {
			LicenseUtils.ValidateLicense(typeof(BootstrapGridView));
		}
		#region Redefine public API
		#region CssClasses
		/// <summary>
		/// Persisted as nested markup content rather than as an attribute value, grouped under
		/// Appearance in the property grid, and given a localized description key.
		/// </summary>
		[
		AutoFormatEnable,
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Category("Appearance"),
		PersistenceMode(PersistenceMode.InnerProperty),
		DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewCssClasses")]
		public virtual BootstrapGridViewCssClasses CssClasses {
			// Creates the object on the first read with this grid as owner and returns the same
			// instance afterwards. The property therefore never returns null and needs no setter,
			// and markup deserialization fills the existing instance.
			get {
				if(cssClasses == null)
					cssClasses = new BootstrapGridViewCssClasses(this);
				return cssClasses;
			}
		}
		#endregion
		#region CssClassesPager
		[
		AutoFormatEnable,
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Category("Appearance"),
		PersistenceMode(PersistenceMode.InnerProperty)]
		public virtual BootstrapGridViewPagerCssClasses CssClassesPager {
			// Same lazy creation as CssClasses. The pager CSS class object is built once per
			// control instance, and every later read reuses it.
			get {
				if(cssClassesPager == null)
					cssClassesPager = new BootstrapGridViewPagerCssClasses(this);
				return cssClassesPager;
			}
		}
		#endregion
		#region CssClassesEditor
		/// <summary>
		/// Persisted like CssClassesPager but carries a localized description key. The editor CSS
		/// classes are reachable through both this property and the IBootstrapGridCssClassesOwner
		/// implementation at the end of the class.
		/// </summary>
		[
		AutoFormatEnable, 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Category("Appearance"),
		PersistenceMode(PersistenceMode.InnerProperty),
		DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewCssClassesEditor")]
		public virtual BootstrapGridViewEditorCssClasses CssClassesEditor {
			// Lazily created on first access, so a page that never sets editor classes still gets
			// an empty owner-bound object when view state is collected.
			get {
				if(cssClassesEditor == null)
					cssClassesEditor = new BootstrapGridViewEditorCssClasses(this);
				return cssClassesEditor;
			}
		}
		#endregion
		#region CssClassesFormLayout
		[
		AutoFormatEnable,
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Category("Appearance"),
		PersistenceMode(PersistenceMode.InnerProperty)]
		public virtual BootstrapGridViewFormLayoutCssClasses CssClassesFormLayout {
			// Same lazy pattern. The object returned here is also what
			// IBootstrapGridCssClassesOwner.CssClassesFormLayout hands out, typed as the base form
			// layout class collection.
			get {
				if(cssClassesFormLayout == null)
					cssClassesFormLayout = new BootstrapGridViewFormLayoutCssClasses(this);
				return cssClassesFormLayout;
			}
		}
		#endregion
		#region SettingsBootstrap
		/// <summary>
		/// Unlike the four CSS class properties, this one is not virtual, so a subclass cannot
		/// substitute another getter for it.
		/// </summary>
		[
		AutoFormatEnable,
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Category("Appearance"),
		PersistenceMode(PersistenceMode.InnerProperty),
		DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewSettingsBootstrap")]
		public BootstrapGridViewBootstrapSpecificSettings SettingsBootstrap {
			// Built on first read with this grid as owner. It is included in
			// GetStateManagedObjects, so its values take part in view state alongside the CSS
			// class objects.
			get {
				if(settingsBootstrap == null)
					settingsBootstrap = new BootstrapGridViewBootstrapSpecificSettings(this);
				return settingsBootstrap;
			}
		}
		#endregion
		#region Settings
		/// <summary>
		/// Attributes make the settings nested markup content that auto-format schemes do not
		/// touch, listed under Settings.
		/// </summary>
		[
		AutoFormatDisable,
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty),
		Category("Settings"), 
		DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewSettings")
		]
		public new BootstrapGridViewSettings Settings { get { return (BootstrapGridViewSettings)base.Settings; } }
		#endregion
		#region SettingsAdaptivity
		/// <summary>
		/// The cast below depends on CreateAdaptivitySettings returning the Bootstrap adaptivity
		/// type. IsAdaptivityEnabled later decides from these settings, through the base core
		/// check, whether the column adaptivity script is registered.
		/// </summary>
		[
		AutoFormatDisable,
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty),
		Category("Settings"), 
		DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewSettingsAdaptivity")
		]
		public new BootstrapGridViewAdaptivitySettings SettingsAdaptivity { get { return (BootstrapGridViewAdaptivitySettings)base.SettingsAdaptivity; } }
		#endregion
		#region SettingsBehavior
		/// <summary>
		/// Valid only while CreateBehaviorSettings keeps returning
		/// BootstrapGridViewBehaviorSettings. The property is hidden with `new`, so code holding an
		/// ASPxGridView reference still sees the base-typed member.
		/// </summary>
		[
		AutoFormatDisable,
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty),
		Category("Settings"), 
		DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewSettingsBehavior")
		]
		public new BootstrapGridViewBehaviorSettings SettingsBehavior { get { return (BootstrapGridViewBehaviorSettings)base.SettingsBehavior; } }
		#endregion
		#region SettingsCookies
		/// <summary>
		/// Backed by CreateCookiesSettings. As with every `new` property here, which member is used
		/// depends on the static type of the reference, not on the runtime object.
		/// </summary>
		[
		AutoFormatDisable,
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty),
		DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewSettingsCookies"),
		Category("Settings")]
		public new BootstrapGridViewCookiesSettings SettingsCookies { get { return (BootstrapGridViewCookiesSettings)base.SettingsCookies; } }
		#endregion
		#region SettingsPager
		/// <summary>
		/// The cast relies on CreateSettingsPager. The pager control itself is a BSGridViewPager
		/// created in CreatePagerControl.
		/// </summary>
		[AutoFormatEnable,
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty),
		Category("Settings"), 
		DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewSettingsPager")]
		public new BootstrapGridViewPagerSettings SettingsPager { get { return (BootstrapGridViewPagerSettings)base.SettingsPager; } }
		#endregion
		#region SettingsEditing
		/// <summary>
		/// Backed by CreateSettingsEditing. GetPostponedStartupScript reads
		/// BatchEditSettings.HighlightDeletedItems from here when it decides whether to send
		/// recover-button information.
		/// </summary>
		[
		AutoFormatEnable,
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty),
		Category("Settings"),
		DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewSettingsEditing")]
		public new BootstrapGridViewEditingSettings SettingsEditing { get { return (BootstrapGridViewEditingSettings)base.SettingsEditing; } }
		#endregion
		#region SettingsCommandButton
		/// <summary>
		/// The command button settings come from CreateCommandButtonSettings, and the cast fails if
		/// that factory returns another type.
		/// </summary>
		[AutoFormatEnable,
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty),
		Category("Settings"),
		DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewSettingsCommandButton")]
		public new BootstrapGridViewCommandButtonsSettings SettingsCommandButton { get { return (BootstrapGridViewCommandButtonsSettings)base.SettingsCommandButton; } }
		#endregion
		#region SettingsPopup
		/// <summary>
		/// Popup settings are created by CreatePopupSettings, so the cast holds for every instance
		/// of this class.
		/// </summary>
		[
		AutoFormatDisable,
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty),
		Category("Settings"), 
		DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewSettingsPopup")]
		public new BootstrapGridViewPopupControlSettings SettingsPopup { get { return (BootstrapGridViewPopupControlSettings)base.SettingsPopup; } }
		#endregion
		#region SettingsText
		/// <summary>
		/// Backed by CreateSettingsText with this grid as owner.
		/// </summary>
		[
		AutoFormatDisable,
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty),
		Category("Settings"), 
		DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewSettingsText")]
		public new BootstrapGridViewTextSettings SettingsText { get { return (BootstrapGridViewTextSettings)base.SettingsText; } }
		#endregion
		#region SettingsDataSecurity
		/// <summary>
		/// Backed by CreateDataSecuritySettings.
		/// </summary>
		[
		AutoFormatDisable,
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty),
		Category("Settings"), 
		DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewSettingsDataSecurity")]
		public new BootstrapGridViewDataSecuritySettings SettingsDataSecurity { get { return (BootstrapGridViewDataSecuritySettings)base.SettingsDataSecurity; } }
		#endregion
		#region Columns
		/// <summary>
		/// The cast depends on CreateColumnCollection. MergableProperty(false) keeps the property
		/// grid from showing the collection when several controls are selected at once, and the
		/// universal collection converter handles its display there.
		/// </summary>
		[
		AutoFormatDisable, DefaultValue(null),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Category("Data"),
		PersistenceMode(PersistenceMode.InnerProperty),
		TypeConverter(typeof(UniversalCollectionTypeConverter)),
		DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewColumns"),
		MergableProperty(false)]
		public new BootstrapGridViewColumnCollection Columns { get { return (BootstrapGridViewColumnCollection)base.Columns; } }
		#endregion
		#region EditFormLayoutProperties
		/// <summary>
		/// Hidden from code completion and the property grid and never serialized by the designer.
		/// It is still typed as the Bootstrap layout properties produced by
		/// CreateEditFormLayoutProperties.
		/// </summary>
		[
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new BootstrapGridViewFormLayoutProperties EditFormLayoutProperties { get { return (BootstrapGridViewFormLayoutProperties)base.EditFormLayoutProperties; } }
		#endregion
		#region Templates
		/// <summary>
		/// Kept out of the property grid but still persisted as inner markup content, so templates
		/// are declared in page markup. The cast relies on CreateTemplates.
		/// </summary>
		[
		AutoFormatEnable, 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Browsable(false),
		PersistenceMode(PersistenceMode.InnerProperty),
		Category("Templates")]
		public new BootstrapGridViewTemplates Templates { get { return (BootstrapGridViewTemplates)base.Templates; } }
		#endregion
		#region Toolbars
		/// <summary>
		/// The designer editor is named by assembly-qualified string, and the collection type comes
		/// from CreateToolbars. Toolbar clicks are raised through CreateToolbarItemClickEventArgs
		/// and RaiseToolbarItemClick.
		/// </summary>
		[
		AutoFormatDisable,
		DefaultValue(null),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Category("Misc"),
		PersistenceMode(PersistenceMode.InnerProperty),
		TypeConverter(typeof(UniversalCollectionTypeConverter)),
		Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor)),
		MergableProperty(false)]
		public new BootstrapGridViewToolbarCollection Toolbars { get { return (BootstrapGridViewToolbarCollection)base.Toolbars; } }
		#endregion
		#region ClientSideEvents
		/// <summary>
		/// The cast relies on CreateClientSideEvents returning BootstrapGridViewClientSideEvents.
		/// The client object class these events attach to is the one named by
		/// GetClientObjectClassName.
		/// </summary>
		[
		AutoFormatDisable, 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Category("Client-Side"),
		PersistenceMode(PersistenceMode.InnerProperty),
		Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor)),
		DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewClientSideEvents"),
		MergableProperty(false)]
		public new BootstrapGridViewClientSideEvents ClientSideEvents { get { return (BootstrapGridViewClientSideEvents)base.ClientSideEvents; } }
		#endregion
		#region BeforeColumnSortingGrouping
		[
		Category("Data"),
		DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewBeforeColumnSortingGrouping")]
		public event BootstrapGridViewBeforeColumnGroupingSortingEventHandler BeforeColumnSortingGrouping {
			// Handlers are stored in the control's Events list under a key inherited from the base
			// grid, not in a delegate field. RaiseBeforeColumnSortingGrouping looks up the same
			// key and casts the stored delegate to this handler type, so the key and the delegate
			// type must stay in step.
			add { this.Events.AddHandler(EventBeforeColumnSortingGrouping, value); }
			remove { this.Events.RemoveHandler(EventBeforeColumnSortingGrouping, value); }
		}
		#endregion
		#region BeforeHeaderFilterFillItems
		[
		Category("Data"),
		DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewBeforeHeaderFilterFillItems")]
		public event BootstrapGridViewBeforeHeaderFilterFillItemsEventHandler BeforeHeaderFilterFillItems {
			// Stored under EventBeforeHeaderFilterFillItems and read back by
			// RaiseBeforeHeaderFilterFillItems, whose arguments come from
			// CreateBeforeHeaderFilterFillItemsEventArgs.
			add { this.Events.AddHandler(EventBeforeHeaderFilterFillItems, value); }
			remove { this.Events.RemoveHandler(EventBeforeHeaderFilterFillItems, value); }
		}
		#endregion
		#region CustomColumnGroup
		[
		Category("Data"),
		DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewCustomColumnGroup")]
		public event BootstrapGridViewCustomColumnSortEventHandler CustomColumnGroup {
			// Shares its handler type with CustomColumnSort but uses a separate key. A handler
			// added here fires only through RaiseCustomColumnGroup, never through
			// RaiseCustomColumnSort.
			add { this.Events.AddHandler(EventCustomColumnGroup, value); }
			remove { this.Events.RemoveHandler(EventCustomColumnGroup, value); }
		}
		#endregion
		#region CustomColumnSort
		[
		Category("Data"),
		DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewCustomColumnSort")]
		public event BootstrapGridViewCustomColumnSortEventHandler CustomColumnSort {
			// Read back by RaiseCustomColumnSort. Both sort and group raising use arguments built
			// by CreateCustomColumnSortEventArgs.
			add { this.Events.AddHandler(EventCustomColumnSort, value); }
			remove { this.Events.RemoveHandler(EventCustomColumnSort, value); }
		}
		#endregion
		#region CustomUnboundColumnData
		[
		Category("Data"),
		DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewCustomUnboundColumnData")]
		public event BootstrapGridViewColumnDataEventHandler CustomUnboundColumnData {
			// Read back by RaiseCustomUnboundColumnData, which looks it up with `as` rather than a
			// direct cast.
			add { this.Events.AddHandler(EventCustomUnboundColumnData, value); }
			remove { this.Events.RemoveHandler(EventCustomUnboundColumnData, value); }
		}
		#endregion
		#region HeaderFilterFillItems
		[
		Category("Data"),
		DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewHeaderFilterFillItems")]
		public event BootstrapGridViewHeaderFilterEventHandler HeaderFilterFillItems {
			// Stored under EventHeaderFilterFillItems. This is a different key from the
			// BeforeHeaderFilterFillItems event above, so handlers on one are never called for the
			// other.
			add { this.Events.AddHandler(EventHeaderFilterFillItems, value); }
			remove { this.Events.RemoveHandler(EventHeaderFilterFillItems, value); }
		}
		#endregion		
		
		#region CellEditorInitialize
		[Category("Rendering"),
		DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewCellEditorInitialize")]
		public event BootstrapGridViewEditorEventHandler CellEditorInitialize {
			// The key is EventCellEditorInitialize, but the method that raises it is
			// RaiseEditorInitialize, with arguments from CreateCellEditorInitializeEventArgs.
			add { this.Events.AddHandler(EventCellEditorInitialize, value); }
			remove { this.Events.RemoveHandler(EventCellEditorInitialize, value); }
		}
		#endregion
		#region CommandButtonInitialize
		[Category("Rendering"),
		DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewCommandButtonInitialize")]
		public event BootstrapGridViewCommandButtonEventHandler CommandButtonInitialize {
			// Read back by RaiseCommandButtonInitialize.
			add { this.Events.AddHandler(EventCommandButtonInitialize, value); }
			remove { this.Events.RemoveHandler(EventCommandButtonInitialize, value); }
		}
		#endregion
		#region CustomButtonInitialize
		[Category("Rendering"),
		DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewCustomButtonInitialize")]
		public event BootstrapGridViewCustomButtonEventHandler CustomButtonInitialize {
			// Read back by RaiseCustomButtonInitialize.
			add { this.Events.AddHandler(EventCustomButtonInitialize, value); }
			remove { this.Events.RemoveHandler(EventCustomButtonInitialize, value); }
		}
		#endregion
		#region CustomColumnDisplayText
		[Category("Rendering"),
		DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewCustomColumnDisplayText")]
		public event BootstrapGridViewColumnDisplayTextEventHandler CustomColumnDisplayText {
			// CustomColumnDisplayText and CustomGroupDisplayText share one delegate type but keep
			// separate keys. Both raise methods use a direct cast on the arguments.
			add { this.Events.AddHandler(EventCustomColumnDisplayText, value); }
			remove { this.Events.RemoveHandler(EventCustomColumnDisplayText, value); }
		}
		#endregion
		#region CustomGroupDisplayText
		[Category("Rendering"),
		DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewCustomGroupDisplayText")]
		public event BootstrapGridViewColumnDisplayTextEventHandler CustomGroupDisplayText {
			// Raised by RaiseCustomGroupDisplayText, which casts its
			// ASPxGridViewColumnDisplayTextEventArgs to the Bootstrap display-text arguments.
			add { this.Events.AddHandler(EventCustomGroupDisplayText, value); }
			remove { this.Events.RemoveHandler(EventCustomGroupDisplayText, value); }
		}
		#endregion
		#region HtmlCommandCellPrepared
		[Category("Rendering"),
		DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewHtmlCommandCellPrepared")]
		public event BootstrapGridViewTableCommandCellEventHandler HtmlCommandCellPrepared {
			// Raised by RaiseHtmlCommandCellPrepared, which skips building arguments entirely when
			// no handler is stored.
			add { this.Events.AddHandler(EventHtmlCommandCellPrepared, value); }
			remove { this.Events.RemoveHandler(EventHtmlCommandCellPrepared, value); }
		}
		#endregion
		#region HtmlDataCellPrepared
		[Category("Rendering"),
		DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewHtmlDataCellPrepared")]
		public event BootstrapGridViewTableDataCellEventHandler HtmlDataCellPrepared {
			// Raised by RaiseHtmlDataCellPrepared. The row key is looked up only when a handler
			// exists.
			add { this.Events.AddHandler(EventHtmlDataCellPrepared, value); }
			remove { this.Events.RemoveHandler(EventHtmlDataCellPrepared, value); }
		}
		#endregion
		#region HtmlFooterCellPrepared
		[Category("Rendering"),
		DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewHtmlFooterCellPrepared")]
		public event BootstrapGridViewTableFooterCellEventHandler HtmlFooterCellPrepared {
			// Raised by RaiseHtmlFooterCellPrepared.
			add { this.Events.AddHandler(EventHtmlFooterCellPrepared, value); }
			remove { this.Events.RemoveHandler(EventHtmlFooterCellPrepared, value); }
		}
		#endregion
		#region ToolbarItemClick
		[Category("Rendering")]
		public event BootstrapGridViewToolbarItemClickEventHandler ToolbarItemClick {
			// Has no localized description, unlike the other redefined events. Raised by
			// RaiseToolbarItemClick.
			add { this.Events.AddHandler(EventToolbarItemClick, value); }
			remove { this.Events.RemoveHandler(EventToolbarItemClick, value); }
		}
		#endregion
		#endregion
		#region Utilities
		/// <summary>
		/// Assigned only in CreateControlHierarchy. GetContainerRenderResult renders this control's
		/// children, so it depends on the hierarchy having been created first.
		/// </summary>
		protected ASPxInternalWebControl MainControl { get; private set; }
		/// <summary>
		/// Narrowed view of the base render helper. It is valid because CreateRenderHelper returns
		/// a BootstrapGridViewRenderHelper. The helper answers the batch-editing, focused-cell,
		/// row-template and customization-dialog questions asked during script registration and
		/// rendering.
		/// </summary>
		protected internal new BootstrapGridViewRenderHelper RenderHelper { get { return (BootstrapGridViewRenderHelper)base.RenderHelper; } }
		#endregion
		#region Hide Public API
		/// <summary>
		/// Every member in this region forwards straight to the base class. The three attributes
		/// only hide it from code completion and the property grid and stop designer serialization,
		/// so values set in code still take effect.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new bool EnablePagingCallbackAnimation {
			get { return base.EnablePagingCallbackAnimation; }
			set { base.EnablePagingCallbackAnimation = value; }
		}
		/// <summary>
		/// Overridden only to carry the hiding attributes. Get and set still pass through to the
		/// base Theme.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string Theme {
			get { return base.Theme; }
			set { base.Theme = value; }
		}
		/// <summary>
		/// Same pass-through as Theme. Style sheets for this control come from RegisterStyleSheets
		/// instead.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string CssFilePath {
			get { return base.CssFilePath; }
			set { base.CssFilePath = value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string CssPostfix {
			get { return base.CssPostfix; }
			set { base.CssPostfix = value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Color BackColor {
			get { return base.BackColor; }
			set { base.BackColor = value; }
		}
		/// <summary>
		/// A read-only hidden member. It keeps the base getter and adds no setter.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override BackgroundImage BackgroundImage { get { return base.BackgroundImage; } }
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override BorderWrapper Border { get { return base.Border; } }
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Border BorderBottom { get { return base.BorderBottom; } }
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Border BorderLeft { get { return base.BorderLeft; } }
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Border BorderRight { get { return base.BorderRight; } }
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Border BorderTop { get { return base.BorderTop; } }
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Color BorderColor {
			get { return base.BorderColor; }
			set { base.BorderColor = value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override BorderStyle BorderStyle {
			get { return base.BorderStyle; }
			set { base.BorderStyle = value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Unit BorderWidth {
			get { return base.BorderWidth; }
			set { base.BorderWidth = value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override FontInfo Font { get { return base.Font; } }
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Color ForeColor {
			get { return base.ForeColor; }
			set { base.ForeColor = value; }
		}
		/// <summary>
		/// Localizable(false) joins the hiding attributes, so the class string is also excluded
		/// from resource localization.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Localizable(false)]
		public override string CssClass {
			get { return base.CssClass; }
			set { base.CssClass = value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string Cursor {
			get { return base.Cursor; }
			set { base.Cursor = value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new Paddings Paddings { get { return base.Paddings; } }
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new GridViewImages Images { get { return base.Images; } }
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new GridViewEditorImages ImagesEditors { get { return base.ImagesEditors; } }
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new FilterControlImages ImagesFilterControl { get { return base.ImagesFilterControl; } }
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new GridViewStyles Styles { get { return base.Styles; } }
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new GridViewPagerStyles StylesPager { get { return base.StylesPager; } }
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new MenuStyles StylesToolbar { get { return base.StylesToolbar; } }
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new GridViewEditorStyles StylesEditors { get { return base.StylesEditors; } }
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new GridViewPopupControlStyles StylesPopup { get { return base.StylesPopup; } }
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new GridViewContextMenuStyles StylesContextMenu { get { return base.StylesContextMenu; } }
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new FilterControlStyles StylesFilterControl { get { return base.StylesFilterControl; } }
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new bool AccessibilityCompliant {
			get { return base.AccessibilityCompliant; }
			set { base.AccessibilityCompliant = value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new DefaultBoolean RightToLeft {
			get { return base.RightToLeft; }
			set { base.RightToLeft = value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ASPxGridViewResizingSettings SettingsResizing { get { return base.SettingsResizing; } }
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override AutoBoolean EnablePagingGestures {
			get { return base.EnablePagingGestures; }
			set { base.EnablePagingGestures = value; }
		}
		/// <summary>
		/// Hidden read-only override. The fixed-column count still comes from the base.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override int FixedColumnCount { get { return base.FixedColumnCount; } }
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new bool IsFilterControlVisible { get { return base.IsFilterControlVisible; } }
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new bool KeyboardSupport {
			get { return base.KeyboardSupport; }
			set { base.KeyboardSupport = value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ASPxGridViewContextMenuSettings SettingsContextMenu { get { return base.SettingsContextMenu; } }
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ASPxGridViewFilterControlSettings SettingsFilterControl { get { return base.SettingsFilterControl; } }
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new ImagesBase ParentImages {
			get { return base.ParentImages; }
			set { base.ParentImages = value; }
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new StylesBase ParentStyles {
			get { return base.ParentStyles; }
			set { base.ParentStyles = value; }
		}
		/// <summary>
		/// Get and set forward unchanged, and the property is only hidden from tooling.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string SummaryText {
			get { return base.SummaryText; }
			set { base.SummaryText = value; }
		}
		/// <summary>
		/// Forwards to the base in both directions and is hidden from tooling.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new int ScrollToVisibleIndexOnClient {
			get { return base.ScrollToVisibleIndexOnClient; }
			set { base.ScrollToVisibleIndexOnClient = value; }
		}
		#endregion
		#region Hide Public events
		/// <summary>
		/// Unlike the redefined events above, these forward add and remove to the base event with
		/// += and -=. Handlers end up wherever the base stores them, and only their visibility in
		/// tooling changes.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new event ASPxGridViewAutoFilterEventHandler ProcessColumnAutoFilter {
			add { base.ProcessColumnAutoFilter += value; }
			remove { base.ProcessColumnAutoFilter -= value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new event ASPxGridViewOnClickRowFilterEventHandler ProcessOnClickRowFilter {
			add { base.ProcessOnClickRowFilter += value; }
			remove { base.ProcessOnClickRowFilter -= value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new event ASPxGridViewEditorCreateEventHandler AutoFilterCellEditorCreate {
			add { base.AutoFilterCellEditorCreate += value; }
			remove { base.AutoFilterCellEditorCreate -= value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new event ASPxGridViewEditorEventHandler AutoFilterCellEditorInitialize {
			add { base.AutoFilterCellEditorInitialize += value; }
			remove { base.AutoFilterCellEditorInitialize -= value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new event ASPxGridViewContextMenuItemClickEventHandler ContextMenuItemClick {
			add { base.ContextMenuItemClick += value; }
			remove { base.ContextMenuItemClick -= value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new event ASPxGridViewContextMenuItemVisibilityEventHandler ContextMenuItemVisibility {
			add { base.ContextMenuItemVisibility += value; }
			remove { base.ContextMenuItemVisibility -= value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new event ASPxGridViewFillContextMenuItemsEventHandler FillContextMenuItems {
			add { base.FillContextMenuItems += value; }
			remove { base.FillContextMenuItems -= value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new event ASPxGridViewAddSummaryItemViaContextMenuEventHandler AddSummaryItemViaContextMenu {
			add { base.AddSummaryItemViaContextMenu += value; }
			remove { base.AddSummaryItemViaContextMenu -= value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new event ASPxGridViewCustomCellMergeEventHandler CustomCellMerge {
			add { base.CustomCellMerge += value; }
			remove { base.CustomCellMerge -= value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new event FilterControlColumnsCreatedEventHandler FilterControlColumnsCreated {
			add { base.FilterControlColumnsCreated += value; }
			remove { base.FilterControlColumnsCreated -= value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new event FilterControlCriteriaValueEditorCreateEventHandler FilterControlCriteriaValueEditorCreate {
			add { base.FilterControlCriteriaValueEditorCreate += value; }
			remove { base.FilterControlCriteriaValueEditorCreate -= value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new event FilterControlCriteriaValueEditorInitializeEventHandler FilterControlCriteriaValueEditorInitialize {
			add { base.FilterControlCriteriaValueEditorInitialize += value; }
			remove { base.FilterControlCriteriaValueEditorInitialize -= value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new event FilterControlCustomValueDisplayTextEventHandler FilterControlCustomValueDisplayText {
			add { base.FilterControlCustomValueDisplayText += value; }
			remove { base.FilterControlCustomValueDisplayText -= value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new event FilterControlOperationVisibilityEventHandler FilterControlOperationVisibility {
			add { base.FilterControlOperationVisibility += value; }
			remove { base.FilterControlOperationVisibility -= value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new event FilterControlParseValueEventHandler FilterControlParseValue {
			add { base.FilterControlParseValue += value; }
			remove { base.FilterControlParseValue -= value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new event CustomFilterExpressionDisplayTextEventHandler CustomFilterExpressionDisplayText {
			add { base.CustomFilterExpressionDisplayText += value; }
			remove { base.CustomFilterExpressionDisplayText -= value; }
		}
		#endregion
		#region Overridables
		/// <summary>
		/// Reports the same type the constructor validates, so both licensing paths check
		/// BootstrapGridView and not the base grid.
		/// </summary>
		protected override Type GetLicenseType() { return typeof(BootstrapGridView); }
		/// <summary>
		/// These factory overrides are the source of every Bootstrap type that the `new` properties
		/// cast to. Each call creates a fresh object, and most constructors receive this grid as
		/// owner.
		/// </summary>
		protected override GridColumnCollection CreateColumnCollection() {
			return new BootstrapGridViewColumnCollection(this);
		}
		/// <summary>
		/// Delegates to a static factory that picks the edit column from the data type. No owner is
		/// passed here.
		/// </summary>
		protected override IWebGridDataColumn CreateEditColumn(Type dataType) {
			return BootstrapGridViewEditDataColumn.CreateColumn(dataType); 
		}
		protected override ClientSideEventsBase CreateClientSideEvents() {
			return new BootstrapGridViewClientSideEvents();
		}
		protected override GridToolbarCollection CreateToolbars() {
			return new BootstrapGridViewToolbarCollection(this); 
		}
		protected override GridToolbarHelper CreateToolbarHelper() {
			return new BootstrapGridViewToolbarHelper(this); 
		}
		/// <summary>
		/// Supplies the object that the Templates property casts to BootstrapGridViewTemplates.
		/// </summary>
		protected override GridViewTemplates CreateTemplates(){
			return new BootstrapGridViewTemplates(this);
		}
		protected override ASPxGridSettings CreateGridSettings() {
			return new BootstrapGridViewSettings(this);
		}
		protected override ASPxGridViewAdaptivitySettings CreateAdaptivitySettings() {
			return new BootstrapGridViewAdaptivitySettings(this);
		}
		protected override ASPxGridBehaviorSettings CreateBehaviorSettings() {
			return new BootstrapGridViewBehaviorSettings(this);
		}
		protected override ASPxGridEditingSettings CreateSettingsEditing() {
			return new BootstrapGridViewEditingSettings(this);
		}
		protected override ASPxGridCookiesSettings CreateCookiesSettings() {
			return new BootstrapGridViewCookiesSettings(this);
		}
		protected override ASPxGridCommandButtonSettings CreateCommandButtonSettings() {
			return new BootstrapGridViewCommandButtonsSettings(this);
		}
		protected override GridFormLayoutProperties CreateEditFormLayoutProperties() {
			return new BootstrapGridViewFormLayoutProperties(this);
		}
		protected override ASPxGridPagerSettings CreateSettingsPager() {
			return new BootstrapGridViewPagerSettings(this);
		}
		protected override ASPxGridPopupControlSettings CreatePopupSettings() { 
			return new BootstrapGridViewPopupControlSettings(this);
		}
		protected override ASPxGridTextSettings CreateSettingsText() { 
			return new BootstrapGridViewTextSettings(this);
		}
		/// <summary>
		/// Builds the edit-form layout through BootstrapGridViewEditFormLayout rather than the base
		/// algorithm. The result is a list of rows, each a list of layout items.
		/// </summary>
		protected override List<List<GridViewEditFormLayoutItem>> CreateLayout() {
			return BootstrapGridViewEditFormLayout.CreateLayout(this);
		}
		protected override ASPxGridDataSecuritySettings CreateDataSecuritySettings() {
			return new BootstrapGridViewDataSecuritySettings(this);
		}
		/// <summary>
		/// The designer type is given by name only. It is resolved outside this assembly, and only
		/// design-time tooling uses it.
		/// </summary>
		protected override string GetControlDesignerType() {
			return "DevExpress.Web.Bootstrap.Design.BootstrapGridViewCommonFormDesigner";
		}
		/// <summary>
		/// Unlike CreateEditFormLayoutProperties, this constructor receives no owner.
		/// </summary>
		protected override GridViewFormLayoutProperties CreateDefaultLayoutProperties() {
			return new BootstrapGridViewFormLayoutProperties();
		}
		/// <summary>
		/// With unique-column info available, the item refers to the column by the name that info
		/// computes, for example a generated unique name rather than the column object. Without
		/// info, the item wraps the column instance directly.
		/// </summary>
		protected override GridViewColumnLayoutItem CreateDefaultLayoutItem(GridViewColumn column, GridUniqueColumnInfo info) {
			if(info != null)
				return new BootstrapGridViewColumnLayoutItem() { ColumnName = info.GetUniqueColumnName(column) };
			else
				return new BootstrapGridViewColumnLayoutItem(column);
		}
		/// <summary>
		/// The command item spans all colCount columns and takes the given width. For example,
		/// colCount 3 gives ColSpan 3, so the command row occupies a full line of a three-column
		/// form. Horizontal alignment uses the inherited default.
		/// </summary>
		protected override EditModeCommandLayoutItem CreateDefaultEditModeCommandLayoutItem(int colCount, Unit width) {
			return new BootstrapEditModeCommandLayoutItem() { ColSpan = colCount, HorizontalAlign = CommandLayoutItemDefaultHorizontalAlign, Width = width };
		}
		#endregion
		#region Events overrides
		/// <summary>
		/// Fetches the delegate stored by the event accessor and calls it only when one is present.
		/// The `as` conversion yields the Bootstrap arguments when they were built by
		/// CreateBeforeColumnSortingGroupingEventArgs below.
		/// </summary>
		protected internal override void RaiseBeforeColumnSortingGrouping(ASPxGridBeforeColumnGroupingSortingEventArgs e) {
			BootstrapGridViewBeforeColumnGroupingSortingEventHandler handler = (BootstrapGridViewBeforeColumnGroupingSortingEventHandler)this.Events[EventBeforeColumnSortingGrouping];
			if(handler != null)
				handler(this, e as BootstrapGridViewBeforeColumnGroupingSortingEventArgs);
		}
		/// <summary>
		/// Narrows the column with `as`. A column that is not a BootstrapGridViewDataColumn reaches
		/// the arguments as null, while sort order and indexes pass through unchanged.
		/// </summary>
		protected internal override ASPxGridBeforeColumnGroupingSortingEventArgs CreateBeforeColumnSortingGroupingEventArgs(IWebGridDataColumn column, ColumnSortOrder sortOrder, int sortIndex, int groupIndex) {
			return new BootstrapGridViewBeforeColumnGroupingSortingEventArgs(column as BootstrapGridViewDataColumn, sortOrder, sortIndex, groupIndex);
		}
		protected internal override void RaiseBeforeHeaderFilterFillItems(ASPxGridBeforeHeaderFilterFillItemsEventArgs e) {
			BootstrapGridViewBeforeHeaderFilterFillItemsEventHandler handler = (BootstrapGridViewBeforeHeaderFilterFillItemsEventHandler)this.Events[EventBeforeHeaderFilterFillItems];
			if(handler != null)
				handler(this, e as BootstrapGridViewBeforeHeaderFilterFillItemsEventArgs);
		}
		/// <summary>
		/// Same `as` narrowing of the column, here for the pre-fill header filter arguments.
		/// </summary>
		protected internal override ASPxGridBeforeHeaderFilterFillItemsEventArgs CreateBeforeHeaderFilterFillItemsEventArgs(IWebGridDataColumnBase column) {
			return new BootstrapGridViewBeforeHeaderFilterFillItemsEventArgs(column as BootstrapGridViewDataColumn);
		}
		protected internal override void RaiseCustomColumnSort(GridCustomColumnSortEventArgs e) {
			BootstrapGridViewCustomColumnSortEventHandler handler = (BootstrapGridViewCustomColumnSortEventHandler)this.Events[EventCustomColumnSort];
			if(handler != null)
				handler(this, e as BootstrapGridViewCustomColumnSortEventArgs);
		}
		/// <summary>
		/// Reads the CustomColumnGroup key, not the sort key, even though both use the same
		/// delegate and argument types.
		/// </summary>
		protected internal override void RaiseCustomColumnGroup(GridCustomColumnSortEventArgs e) {
			BootstrapGridViewCustomColumnSortEventHandler handler = (BootstrapGridViewCustomColumnSortEventHandler)this.Events[EventCustomColumnGroup];
			if(handler != null)
				handler(this, e as BootstrapGridViewCustomColumnSortEventArgs);
		}
		/// <summary>
		/// Shared by the sort and group raise paths. The two compared values and the sort order
		/// pass through unchanged.
		/// </summary>
		protected internal override GridCustomColumnSortEventArgs CreateCustomColumnSortEventArgs(IWebGridDataColumn column, object value1, object value2, ColumnSortOrder sortOrder) {
			return new BootstrapGridViewCustomColumnSortEventArgs(column as BootstrapGridViewDataColumn, value1, value2, sortOrder);
		}
		/// <summary>
		/// Uses `as` for the handler lookup, so an unexpected delegate type under this key behaves
		/// like no handler rather than throwing.
		/// </summary>
		protected override void RaiseCustomUnboundColumnData(ASPxGridColumnDataEventArgs e) {
			BootstrapGridViewColumnDataEventHandler handler = this.Events[EventCustomUnboundColumnData] as BootstrapGridViewColumnDataEventHandler;
			if(handler != null)
				handler(this, e as BootstrapGridViewColumnDataEventArgs);
		}
		/// <summary>
		/// isGetAction is passed through, so one argument type serves both reading and writing
		/// unbound values. listSourceRowIndex indexes the data source list.
		/// </summary>
		protected override ASPxGridColumnDataEventArgs CreateColumnDataEventArgs(IWebGridDataColumn column, int listSourceRowIndex, object value, bool isGetAction) {
			return new BootstrapGridViewColumnDataEventArgs(column as BootstrapGridViewDataColumn, listSourceRowIndex, value, isGetAction);
		}
		protected internal override void RaiseHeaderFilterFillItems(ASPxGridHeaderFilterEventArgs e) {
			BootstrapGridViewHeaderFilterEventHandler handler = (BootstrapGridViewHeaderFilterEventHandler)this.Events[EventHeaderFilterFillItems];
			if(handler != null)
				handler(this, e as BootstrapGridViewHeaderFilterEventArgs);
		}
		/// <summary>
		/// Wraps the prepared header filter values together with the narrowed column.
		/// </summary>
		protected internal override ASPxGridHeaderFilterEventArgs CreateHeaderFilterFillItemsEventArgs(IWebGridDataColumnBase column, GridHeaderFilterValues values) {
			return new BootstrapGridViewHeaderFilterEventArgs(column as BootstrapGridViewDataColumn, values);
		}
		
		/// <summary>
		/// Raises the CellEditorInitialize event. The stored key and the method name differ, so
		/// renaming either needs care.
		/// </summary>
		protected internal override void RaiseEditorInitialize(ASPxGridEditorEventArgs e) {
			BootstrapGridViewEditorEventHandler handler = (BootstrapGridViewEditorEventHandler)this.Events[EventCellEditorInitialize];
			if(handler != null)
				handler(this, e as BootstrapGridViewEditorEventArgs);
		}
		/// <summary>
		/// Builds the editor arguments with column, visible index, the editor instance, row key and
		/// current value, in that order.
		/// </summary>
		protected internal override ASPxGridEditorEventArgs CreateCellEditorInitializeEventArgs(IWebGridDataColumn column, int visibleIndex, 
			ASPxEditBase editor, object keyValue, object value) {
			return new BootstrapGridViewEditorEventArgs(column as BootstrapGridViewDataColumn, visibleIndex, editor, keyValue, value);
		}
		protected internal override void RaiseCommandButtonInitialize(ASPxGridCommandButtonEventArgs e) {
			BootstrapGridViewCommandButtonEventHandler handler = (BootstrapGridViewCommandButtonEventHandler)this.Events[EventCommandButtonInitialize];
			if(handler != null)
				handler(this, e as BootstrapGridViewCommandButtonEventArgs);
		}
		protected internal override void RaiseCustomButtonInitialize(ASPxGridCustomCommandButtonEventArgs e) {
			BootstrapGridViewCustomButtonEventHandler handler = (BootstrapGridViewCustomButtonEventHandler)this.Events[EventCustomButtonInitialize];
			if(handler != null)
				handler(this, e as BootstrapGridViewCustomButtonEventArgs);
		}
		/// <summary>
		/// Uses a direct cast on the arguments. Arguments not produced by
		/// CreateColumnDisplayTextEventArgs would throw InvalidCastException here instead of
		/// reaching the handler as null.
		/// </summary>
		protected internal override void RaiseCustomGroupDisplayText(ASPxGridViewColumnDisplayTextEventArgs e) {
			BootstrapGridViewColumnDisplayTextEventHandler handler = (BootstrapGridViewColumnDisplayTextEventHandler)this.Events[EventCustomGroupDisplayText];
			if(handler != null)
				handler(this, (BootstrapGridViewColumnDisplayTextEventArgs)e);
		}
		protected internal override void RaiseCustomColumnDisplayText(ASPxGridColumnDisplayTextEventArgs e) {
			BootstrapGridViewColumnDisplayTextEventHandler handler = (BootstrapGridViewColumnDisplayTextEventHandler)this.Events[EventCustomColumnDisplayText];
			if(handler != null)
				handler(this, (BootstrapGridViewColumnDisplayTextEventArgs)e);
		}
		/// <summary>
		/// The parameter order changes: the factory receives provider before value, but the
		/// Bootstrap constructor takes value before provider.
		/// </summary>
		protected internal override ASPxGridColumnDisplayTextEventArgs CreateColumnDisplayTextEventArgs(IWebGridDataColumn column, int visibleIndex, IValueProvider provider, object value) {
			return new BootstrapGridViewColumnDisplayTextEventArgs((BootstrapGridViewDataColumn)column, visibleIndex, value, provider);
		}
		/// <summary>
		/// Returns before computing anything when there is no handler. The row key is read only for
		/// a non-negative index on a grid with a valid key field. For example, visibleIndex 4 with
		/// a valid key yields that row's key, while visibleIndex -1 yields null without touching
		/// the data proxy.
		/// </summary>
		protected internal virtual void RaiseHtmlCommandCellPrepared(TableCell cell, int visibleIndex, GridViewCommandColumn column, GridViewTableCommandCellType cellType) {
			BootstrapGridViewTableCommandCellEventHandler handler = (BootstrapGridViewTableCommandCellEventHandler)this.Events[EventHtmlCommandCellPrepared];
			if(handler == null) return;
			object keyValue = (visibleIndex > -1 && DataProxy.HasCorrectKeyFieldName) ? DataProxy.GetRowKeyValue(visibleIndex) : null;
			BootstrapGridViewTableCommandCellEventArgs args = new BootstrapGridViewTableCommandCellEventArgs(cell, keyValue, visibleIndex,
				(BootstrapGridViewCommandColumn)column, cellType);
			handler(this, args);
		}
		/// <summary>
		/// Looks up the row key whenever the key field is valid, without the index guard used for
		/// command cells. The grid itself is also passed into the arguments.
		/// </summary>
		protected internal virtual void RaiseHtmlDataCellPrepared(TableCell cell, int visibleIndex, GridViewDataColumn column) {
			BootstrapGridViewTableDataCellEventHandler handler = (BootstrapGridViewTableDataCellEventHandler)this.Events[EventHtmlDataCellPrepared];
			if(handler == null) return;
			BootstrapGridViewTableDataCellEventArgs args = new BootstrapGridViewTableDataCellEventArgs(cell, DataProxy.HasCorrectKeyFieldName ? 
				DataProxy.GetRowKeyValue(visibleIndex) : null, this, visibleIndex, (BootstrapGridViewDataColumn)column);
			if(handler != null)
				handler(this, args);
		}
		/// <summary>
		/// Footer cell arguments carry the grid, column, visible index and cell. No row key is
		/// looked up.
		/// </summary>
		protected internal override void RaiseHtmlFooterCellPrepared(GridViewColumn column, int visibleIndex, TableCell cell) {
			BootstrapGridViewTableFooterCellEventHandler handler = (BootstrapGridViewTableFooterCellEventHandler)this.Events[EventHtmlFooterCellPrepared];
			if(handler == null) return;
			BootstrapGridViewTableFooterCellEventArgs args = new BootstrapGridViewTableFooterCellEventArgs(this, column,
				visibleIndex, cell);
			handler(this, args);
		}
		/// <summary>
		/// Forces the row's child controls to be created recursively before the handler runs, so
		/// handlers can find nested controls. The work is skipped when no handler is attached. The
		/// arguments pass null as the key value.
		/// </summary>
		protected internal virtual void RaiseHtmlRowCreated(TableRow row, int visibleIndex, GridViewRowType rowType) {
			ASPxGridViewTableRowEventHandler handler = (ASPxGridViewTableRowEventHandler)this.Events[EventHtmlRowCreated];
			if(handler == null) return;
			RenderUtils.EnsureChildControlsRecursive(row, false);
			ASPxGridViewTableRowEventArgs args = new ASPxGridViewTableRowEventArgs(row, null, visibleIndex, rowType, this);
			handler(this, args);
		}
		/// <summary>
		/// Unlike RaiseHtmlRowCreated, this does not force child control creation. It uses the base
		/// row argument type.
		/// </summary>
		protected internal virtual void RaiseHtmlRowPrepared(TableRow row, int visibleIndex, GridViewRowType rowType) {
			ASPxGridViewTableRowEventHandler handler = (ASPxGridViewTableRowEventHandler)this.Events[EventHtmlRowPrepared];
			if(handler == null) return;
			ASPxGridViewTableRowEventArgs args = new ASPxGridViewTableRowEventArgs(row, null, visibleIndex, rowType, this);
			handler(this, args);
		}
		/// <summary>
		/// Casts the toolbar item to the Bootstrap item base. Items in a
		/// BootstrapGridViewToolbarCollection are expected to satisfy the cast, and any other item
		/// type throws InvalidCastException.
		/// </summary>
		protected override ASPxGridToolbarItemClickEventArgs CreateToolbarItemClickEventArgs(GridToolbarItem item) {
			return new BootstrapGridViewToolbarItemClickEventArgs((BootstrapGridViewToolbarItemBase)item);
		}
		/// <summary>
		/// Returns early without a handler. Otherwise it casts the arguments made by
		/// CreateToolbarItemClickEventArgs back to their Bootstrap type.
		/// </summary>
		protected override void RaiseToolbarItemClick(ASPxGridToolbarItemClickEventArgs e) {
			BootstrapGridViewToolbarItemClickEventHandler handler = (BootstrapGridViewToolbarItemClickEventHandler)this.Events[EventToolbarItemClick];
			if(handler == null) return;
			handler(this, (BootstrapGridViewToolbarItemClickEventArgs)e);
		}
		#endregion
		/// <summary>
		/// Does not call the base method. It registers the shared Bootstrap system CSS, passing
		/// DesignMode, and the sprite CSS for the icons of any format conditions.
		/// </summary>
		public override void RegisterStyleSheets() {
			BootstrapRenderUtils.RegisterSystemCss(this.Page, DesignMode);
			GridConditionFormatingIconsHelper.RegisterSpriteCssFile(this.Page, this.FormatConditions);
		}
		/// <summary>
		/// The base includes are registered first, then the shared Bootstrap scripts, then the main
		/// grid script ahead of its helpers. The batch editing, cell focus, adaptivity and
		/// customization dialog scripts are each passed together with the condition that needs
		/// them.
		/// </summary>
		protected override void RegisterIncludeScripts() {
			base.RegisterIncludeScripts();
			BootstrapRenderUtils.RegisterBaseScripts(this.Page);
			RegisterIncludeScript(typeof(BootstrapGridView), BSGridViewScriptResourceName);
			RegisterIncludeScript(typeof(BootstrapGridView), BSGridViewFilterHelperScriptResourceName);
			RegisterIncludeScript(typeof(BootstrapGridView), BSGridViewBatchEditingScriptResourceName, RenderHelper.AllowBatchEditing);
			RegisterIncludeScript(typeof(BootstrapGridView), BSGridViewCellFocusScriptResourceName, RenderHelper.AllowFocusedCell);
			RegisterIncludeScript(typeof(BootstrapGridView), BSGridViewAdaptivityScriptResourceName, IsAdaptivityEnabled());
			RegisterIncludeScript(typeof(BootstrapGridView), BSGridViewCustDialogScriptResourceName, RenderHelper.RequireRenderCustomizationDialog);
		}
		/// <summary>
		/// Returning false means no separate client initialization is declared for this control.
		/// Startup data instead goes through GetCreateClientObjectProperties and
		/// GetPostponedStartupScript.
		/// </summary>
		protected override bool HasClientInitialization() {
			return false;
		}
		/// <summary>
		/// Adds loading panel properties for every mode except Disabled, then adds the client CSS
		/// classes under the key cssClasses. Reading CssClasses here creates that object if it does
		/// not exist yet.
		/// </summary>
		protected override void GetCreateClientObjectProperties(System.Collections.IDictionary properties) {
			base.GetCreateClientObjectProperties(properties);
			if(SettingsLoadingPanel.Mode != GridViewLoadingPanelMode.Disabled)
				BootstrapRenderUtils.CreateLoadingPanelProperties(properties, SettingsLoadingPanel, true);
			properties.Add("cssClasses", CssClasses.GetClientCssClasses());
		}
		protected override void GetCreateClientObjectPropertiesScript(StringBuilder stb, string localVarName, string clientName) {
		}
		/// <summary>
		/// The client class named here must match the object defined by the registered grid script.
		/// GetPostponedStartupScript calls the static postponeInit on the same name.
		/// </summary>
		protected override string GetClientObjectClassName() { 
			return "dx.BootstrapClientGridView";
		}
		/// <summary>
		/// Produces one line of script such as dx.BootstrapClientGridView.postponeInit('grid1',
		/// {"errorItemHtml":"..."}); with the client ID and a JSON object. recoverButtonsInfo is
		/// added only when batch editing is allowed and deleted items are highlighted.
		/// </summary>
		protected internal override string GetPostponedStartupScript() {
			Hashtable startupParams = new Hashtable();
			if(RenderHelper.AllowBatchEditing && SettingsEditing.BatchEditSettings.HighlightDeletedItems)
				startupParams["recoverButtonsInfo"] = BatchEditHelper.GetRecoverButtonsInfo();
			// The error row is rendered to HTML on the server for every call, regardless of
			// editing mode, so the client receives ready-made markup for editing errors.
			startupParams["errorItemHtml"] = RenderUtils.GetRenderResult(new BSGridViewTableEditingErrorRow(this.RenderHelper, true));
			return string.Format("dx.BootstrapClientGridView.postponeInit('{0}', {1});\n",
				ClientID, HtmlConvertor.ToJSON(startupParams));
		}
		/// <summary>
		/// Swipe gestures are reported as both not enabled and disabled, so either check the base
		/// class makes sees them as off.
		/// </summary>
		protected internal override bool IsSwipeGesturesEnabled() {
			return false; 
		}
		protected internal override bool IsSwipeGesturesDisabled() {
			return true;
		}
		/// <summary>
		/// Returns false whenever a data row template exists, regardless of the adaptivity
		/// settings. Otherwise it defers to the base core check. RegisterIncludeScripts uses the
		/// same answer when it registers the adaptivity script.
		/// </summary>
		protected internal override bool IsAdaptivityEnabled() {
			if(RenderHelper.HasRowTemplate(GridViewRowType.Data))
				return false;
			return base.IsAdaptivityEnabledCore();
		}
		/// <summary>
		/// Order matters here. Batch-edit new row values are initialized and dummy editors are
		/// placed in the dummy naming container before the main control is built from the render
		/// helper. The hierarchy flag is set only after the main control has been added to
		/// Controls.
		/// </summary>
		protected override void CreateControlHierarchy() {
			InitBatchEditNewRowValues();
			RenderHelper.CreateGridDummyEditors(DummyNamingContainer);
			MainControl = new BSGridViewMainControl(RenderHelper);
			Controls.Add(MainControl);
			GridHierarchyCreated = true;
		}
		/// <summary>
		/// Left empty, so no preparation pass runs after the hierarchy is created. Per-cell and
		/// per-row work happens through the Raise methods during rendering.
		/// </summary>
		protected override void PrepareControlHierarchy() { }
		/// <summary>
		/// Every pager this grid creates is a BSGridViewPager bound to this grid, with the
		/// requested ID.
		/// </summary>
		protected internal override ASPxPagerBase CreatePagerControl(string id) {
			BSGridViewPager pager = new BSGridViewPager(this);
			pager.ID = id;
			return pager;
		}
		/// <summary>
		/// The result is the rendered children of MainControl, without its own wrapper, followed by
		/// the callback client-object script and the postponed script HTML, in that order.
		/// </summary>
		protected override string GetContainerRenderResult() {
			return RenderUtils.GetControlChildrenRenderResult(MainControl) + GetCallbackClientObjectScript() + GetPostponedScriptHtml();
		}
		/// <summary>
		/// Its result is what the RenderHelper property casts. Returning another GridRenderHelper
		/// type would break that cast.
		/// </summary>
		protected override GridRenderHelper CreateRenderHelper() {
			return new BootstrapGridViewRenderHelper(this);
		}
		protected override GridFilterHelper CreateFilterHelper() {
			return new BootstrapGridViewFilterHelper(this);
		}
		/// <summary>
		/// Returning false keeps styles out of the startup script. Style sheets come from
		/// RegisterStyleSheets.
		/// </summary>
		protected override bool NeedRenderStylesInStartupScript() {
			return false;
		}
		#region filter
		/// <summary>
		/// Expects exactly three arguments: an echoed value, the column key and a flag, where "T"
		/// selects the customization window. Other lengths, or a key that matches no data column,
		/// return null. The result is an array of the echoed value, the key, and a two-item string
		/// array with the header filter's header HTML, or null when there is none, and its body
		/// HTML.
		/// </summary>
		protected override object FBFilterPopup(string[] args) {
			if(args.Length != 3)
				return null;
			IWebGridDataColumn column = ColumnHelper.FindColumnByKey(args[1]) as IWebGridDataColumn;
			if(column == null) return null;
			object[] ret = new object[3];
			ret[0] = args[0];
			ret[1] = args[1];
			// Data is bound without building child controls so that the header filter containers
			// created next can read the grid's data.
			DataBindNoControls();
			bool isCustomizationWindow = args[2] == "T";
			string[] headerFilter = new string[2] { null, null };
			// The header part is optional. When the render helper returns null, headerFilter[0]
			// stays null.
			ASPxWebControlBase headerFilterHeaderContainer = RenderHelper.CreateHeaderFilterHeaderContainer(column, isCustomizationWindow);
			if(headerFilterHeaderContainer != null) {
				// Each container is added to Controls before EnsureChildControls and rendering, so
				// it is part of the control tree when its children are built and rendered.
				Controls.Add(headerFilterHeaderContainer);
				headerFilterHeaderContainer.EnsureChildControls();
				headerFilter[0] = RenderUtils.GetRenderResult(headerFilterHeaderContainer);
			}
			// The body container is not null-checked, unlike the header container above.
			ASPxWebControlBase headerContainer = RenderHelper.CreateHeaderFilterContainer(column, isCustomizationWindow);
			Controls.Add(headerContainer);
			headerContainer.EnsureChildControls();
			headerFilter[1] = RenderUtils.GetRenderResult(headerContainer);
			ret[2] = headerFilter;
			return ret;
		}
		#endregion
		/// <summary>
		/// Provides the batch edit helper that GetPostponedStartupScript asks for recover-button
		/// information.
		/// </summary>
		protected override GridBatchEditHelper CreateBatchEditHelper() {
			return new BootstrapGridViewBatchEditHelper(this);
		}
		/// <summary>
		/// Copies only the Bootstrap-specific column edit-form settings onto the layout item and
		/// does not call the base method. When the column's settings are another type, nothing is
		/// assigned. Caption visibility is copied only when it is not Default, and the caption only
		/// when it is non-empty.
		/// </summary>
		protected override void AssignColumnEditFormSettingsToLayoutItem(ColumnLayoutItem layoutItem, GridViewEditFormLayoutItem item, int colCount) {
			var columnEditFormSettings = item.Column.EditFormSettings as BootstrapGridColumnEditFormSettings;
			if(columnEditFormSettings != null) {
				if(columnEditFormSettings.ShowCaption != DefaultBoolean.Default)
					layoutItem.ShowCaption = columnEditFormSettings.ShowCaption;
				if(!String.IsNullOrEmpty(columnEditFormSettings.Caption))
					layoutItem.Caption = columnEditFormSettings.Caption;
				// A positive ColumnSpan is capped at the form's column count. For example,
				// colCount 3 with ColumnSpan 5 gives ColSpan 3, and ColumnSpan 2 gives 2. A zero
				// or negative span falls back to the span already computed for the layout item.
				if(columnEditFormSettings.ColumnSpan > 0)
					layoutItem.ColSpan = System.Math.Min(colCount, columnEditFormSettings.ColumnSpan);
				else
					layoutItem.ColSpan = item.ColSpan;
				// RowSpan is copied only when positive. Otherwise the layout item keeps its own
				// row span.
				if(columnEditFormSettings.RowSpan > 0)
					layoutItem.RowSpan = columnEditFormSettings.RowSpan;
			}
		}
		/// <summary>
		/// Merges the base state-managed objects with the four CSS class objects and
		/// SettingsBootstrap, so their values take part in view state. Reading the properties here
		/// creates any of them that have not been created yet.
		/// </summary>
		protected override System.Web.UI.IStateManager[] GetStateManagedObjects() {
			return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(),
				new IStateManager[] { CssClasses, CssClassesPager, CssClassesEditor, CssClassesFormLayout, SettingsBootstrap });
		}
		#region for IBootstrapGridCssClassesOwner
		/// <summary>
		/// The explicit interface members return the same instances as the public properties, typed
		/// as their base CSS class types, so render code that only knows the interface reads this
		/// grid's classes.
		/// </summary>
		BootstrapGridCssClasses IBootstrapGridCssClassesOwner.CssClasses {
			get { return CssClasses; }
		}
		BootstrapGridEditorCssClasses IBootstrapGridCssClassesOwner.CssClassesEditor {
			get { return CssClassesEditor; }
		}
		BootstrapGridPagerCssClasses IBootstrapGridCssClassesOwner.CssClassesPager {
			get { return CssClassesPager; }
		}
		BootstrapFormLayoutCssClasses IBootstrapGridCssClassesOwner.CssClassesFormLayout {
			get { return CssClassesFormLayout; }
		}
		#endregion
	}
	#endregion
}
