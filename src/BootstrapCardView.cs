/*
 * Adapts the ASPxCardView grid to Bootstrap rendering. The Create* factory overrides make the base
 * build Bootstrap-typed settings, column, toolbar, layout and helper objects, and the re-declared
 * public properties cast back to those same types. Typed server events are stored in the inherited
 * Events list under the base keys and raised by overrides that look each handler up by that key.
 * Rendering puts a single BSCardViewMainControl in place of the base hierarchy and registers
 * Bootstrap styles and scripts. Client state reaches dx.BootstrapClientCardView through a
 * properties dictionary plus a postponed init script, while base appearance members are kept but
 * hidden.
 */
namespace DevExpress.Web.Bootstrap {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Web.UI;
    using DevExpress.Data.Annotations;
    using DevExpress.Utils;
    using DevExpress.Utils.Design;
    using DevExpress.Web;
    using DevExpress.Web.Bootstrap.Internal;
    using DevExpress.Web.Internal;
    using System.Text;
    using System.Web.UI.WebControls;
    using System.Drawing.Design;
    using System.Drawing;
    using System.Drawing.Imaging;
    using DevExpress.Data;

    /// <summary>
    /// Card view control for Bootstrap pages. The LicenseProvider attribute pairs with the
    /// ValidateLicense call in the constructor. IBootstrapGridCssClassesOwner is implemented
    /// explicitly near the end and exposes the four CSS class sets under their shared base types.
    /// </summary>
    [ToolboxTabName("DX.17.2: Bootstrap Controls"), DXWebToolboxItem(true)]
    [Designer("DevExpress.Web.Bootstrap.Design.BootstrapCardViewDesigner, DevExpress.Web.Bootstrap.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
    [LicenseProvider(typeof(BootstrapLicenseProvider))]
    public class BootstrapCardView : ASPxCardView, ISimpleRenderControl, IBootstrapGridCssClassesOwner {
        #region Resource names
        /// <summary>
        /// Embedded client script names, all registered in RegisterIncludeScripts. The first two
        /// are registered unconditionally. The batch editing script is registered only when batch
        /// editing is allowed, and the cell focus and navigation scripts only when focused cells
        /// are allowed.
        /// </summary>
        protected internal const string BSCardViewScriptResourceName = "DevExpress.Web.Bootstrap.Scripts.CardView.CardView.js";
        protected internal const string BSCardViewFilterHelperScriptResourceName = "DevExpress.Web.Bootstrap.Scripts.CardView.FilterHelper.js";
        protected internal const string BSCardViewBatchEditingScriptResourceName = "DevExpress.Web.Bootstrap.Scripts.CardView.BatchEditing.js";
        protected internal const string BSCardViewCellFocusScriptResourceName = "DevExpress.Web.Bootstrap.Scripts.CardView.CellFocus.js";
        protected internal const string BSCardViewNavigationHelperScriptResourceName = "DevExpress.Web.Bootstrap.Scripts.CardView.NavigationHelper.js";
        #endregion #resource names

        /// <summary>
        /// Runs the license check on each construction, before any lazily created settings object
        /// exists.
        /// </summary>
        public BootstrapCardView() {
            LicenseUtils.ValidateLicense(typeof(BootstrapCardView));
        }

        #region css classes

        /// <summary>
        /// Backing fields for the lazily created CSS class sets. Each stays null until its property
        /// is first read. GetStateManagedObjects reads all four, so view state tracking brings them
        /// into existence.
        /// </summary>
        BootstrapCardViewCssClasses cssClasses;
        BootstrapGridPagerCssClasses cssClassesPager;
        BootstrapGridEditorCssClasses cssClassesEditor;
        BootstrapGridFormLayoutCssClasses cssClassesFormLayout;

        [
        PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), AutoFormatEnable,
        Category("Appearance"), DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewCssClasses")]
        public virtual BootstrapCardViewCssClasses CssClasses {
            // Created on the first read with this control as owner, then reused. The pager,
            // editor, form layout, SettingsBootstrap and SettingsLayout properties below follow
            // the same pattern.
            get {
                if(cssClasses == null)
                    cssClasses = new BootstrapCardViewCssClasses(this);
                return cssClasses;
            }
        }
        [PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("Appearance"), AutoFormatEnable]
        public virtual BootstrapGridPagerCssClasses CssClassesPager {
            get {
                if(cssClassesPager == null)
                    cssClassesPager = new BootstrapGridPagerCssClasses(this);
                return cssClassesPager;
            }
        }
        [AutoFormatEnable, Category("Appearance"), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewCssClassesEditor")]
        public virtual BootstrapGridEditorCssClasses CssClassesEditor {
            get {
                if(cssClassesEditor == null)
                    cssClassesEditor = new BootstrapGridEditorCssClasses(this);
                return cssClassesEditor;
            }
        }
        [PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("Appearance"), AutoFormatEnable]
        public virtual BootstrapGridFormLayoutCssClasses CssClassesFormLayout {
            get {
                if(cssClassesFormLayout == null)
                    cssClassesFormLayout = new BootstrapGridFormLayoutCssClasses(this);
                return cssClassesFormLayout;
            }
        }

        #endregion #css classes
        #region settings bootstrap

        BootstrapGridBootstrapSpecificSettings settingsBootstrap;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("Appearance"), AutoFormatEnable, PersistenceMode(PersistenceMode.InnerProperty), DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewSettingsBootstrap")]
        public BootstrapGridBootstrapSpecificSettings SettingsBootstrap {
            get {
                if(settingsBootstrap == null)
                    settingsBootstrap = new BootstrapGridBootstrapSpecificSettings(this);
                return settingsBootstrap;
            }
        }

        #endregion #settings bootstrap

        #region SettingsLayout

        BootstrapCardViewLayoutSettings settingsLayout;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content), AutoFormatEnable, PersistenceMode(PersistenceMode.InnerProperty), Category("Appearance"), DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewSettingsBootstrap")]
        public BootstrapCardViewLayoutSettings SettingsLayout {
            get {
                if(settingsLayout == null)
                    settingsLayout = new BootstrapCardViewLayoutSettings(this);
                return settingsLayout;
            }
        }

        #endregion #SettingsLayout
        #region properties

        /// <summary>
        /// Re-typed view of the base events object. The cast holds because CreateClientSideEvents
        /// returns BootstrapCardViewClientSideEvents. If that factory returned another type, this
        /// getter would throw InvalidCastException.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Category("Client-Side"), PersistenceMode(PersistenceMode.InnerProperty)]
        [AutoFormatDisable, MergableProperty(false)]
        [Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
        public new BootstrapCardViewClientSideEvents ClientSideEvents {
            get { return (BootstrapCardViewClientSideEvents)base.ClientSideEvents; }
        }
        /// <summary>
        /// Same cast pattern: CreateColumnCollection supplies a BootstrapCardViewColumnCollection,
        /// so the base collection and this typed one are the same object.
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerProperty), DefaultValue(null), TypeConverter(typeof(DevExpress.Utils.Design.UniversalCollectionTypeConverter)), 
        Category("Data"),
        AutoFormatDisable, MergableProperty(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new BootstrapCardViewColumnCollection Columns {
            get { return (BootstrapCardViewColumnCollection)base.Columns; }
        }
        [PersistenceMode(PersistenceMode.InnerProperty), DefaultValue(null), AutoFormatDisable, TypeConverter(typeof(DevExpress.Utils.Design.UniversalCollectionTypeConverter)), 
        Category("Misc"), Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor)),
        MergableProperty(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new BootstrapCardViewToolbarCollection Toolbars {
            get { return (BootstrapCardViewToolbarCollection)base.Toolbars; }
        }
        /// <summary>
        /// Hidden from the designer, serialization and IntelliSense. It still returns the object
        /// built by CreateEditFormLayoutProperties, which has the same type as CardLayoutProperties
        /// but lacks the IsStandalone and DataOwner settings.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public new BootstrapCardViewFormLayoutProperties EditFormLayoutProperties {
            get { return (BootstrapCardViewFormLayoutProperties)base.EditFormLayoutProperties; }
        }
        /// <summary>
        /// Backed by CreateCardLayoutProperties, which marks the layout as not standalone and sets
        /// this control as its DataOwner.
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerProperty), AutoFormatDisable, Category("Settings"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new BootstrapCardViewFormLayoutProperties CardLayoutProperties {
            get { return (BootstrapCardViewFormLayoutProperties)base.CardLayoutProperties; }
        }
        /// <summary>
        /// This property and the settings properties below each cast the base object to the type
        /// returned by its Create* override, for example SettingsPager with CreateSettingsPager and
        /// SettingsText with CreateSettingsText. A return type changed in one place must be changed
        /// in the other.
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerProperty), AutoFormatDisable, Category("Settings"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new BootstrapCardViewSettings Settings {
            get { return (BootstrapCardViewSettings)base.Settings; }
        }
        [PersistenceMode(PersistenceMode.InnerProperty), AutoFormatDisable, Category("Settings"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new BootstrapCardViewBehaviorSettings SettingsBehavior {
            get { return (BootstrapCardViewBehaviorSettings)base.SettingsBehavior; }
        }
        [PersistenceMode(PersistenceMode.InnerProperty), AutoFormatEnable, Category("Settings"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new BootstrapCardViewPagerSettings SettingsPager {
            get { return (BootstrapCardViewPagerSettings)base.SettingsPager; }
        }
        [PersistenceMode(PersistenceMode.InnerProperty), AutoFormatEnable, Category("Settings"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new BootstrapCardViewEditingSettings SettingsEditing {
            get { return (BootstrapCardViewEditingSettings)base.SettingsEditing; }
        }
        [PersistenceMode(PersistenceMode.InnerProperty), AutoFormatEnable, Category("Settings"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new BootstrapCardViewCommandButtonsSettings SettingsCommandButton {
            get { return (BootstrapCardViewCommandButtonsSettings)base.SettingsCommandButton; }
        }
        [PersistenceMode(PersistenceMode.InnerProperty), AutoFormatDisable, Category("Settings"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new BootstrapCardViewPopupControlSettings SettingsPopup {
            get { return (BootstrapCardViewPopupControlSettings)base.SettingsPopup; }
        }
        [PersistenceMode(PersistenceMode.InnerProperty), AutoFormatDisable, Category("Settings"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new BootstrapCardViewTextSettings SettingsText {
            get { return (BootstrapCardViewTextSettings)base.SettingsText; }
        }
        [PersistenceMode(PersistenceMode.InnerProperty), AutoFormatDisable, Category("Settings"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new BootstrapCardViewDataSecuritySettings SettingsDataSecurity {
            get { return (BootstrapCardViewDataSecuritySettings)base.SettingsDataSecurity; }
        }
        #endregion #properties
        #region events

        /// <summary>
        /// Typed event kept in the inherited Events list under a base key. The add and remove
        /// accessors and RaiseCustomColumnDisplayText must use the same key, or handlers are never
        /// found. The events below pair with their Raise* overrides the same way.
        /// </summary>
        [Category("Rendering")]
        public event BootstrapCardViewColumnDisplayTextEventHandler CustomColumnDisplayText {
            add { Events.AddHandler(EventCustomColumnDisplayText, value); }
            remove { Events.RemoveHandler(EventCustomColumnDisplayText, value); }
        }
        [Category("Data")]
        public event BootstrapCardViewColumnDataEventHandler CustomUnboundColumnData {
            add { Events.AddHandler(EventCustomUnboundColumnData, value); }
            remove { Events.RemoveHandler(EventCustomUnboundColumnData, value); }
        }
        [Category("Data")]
        public event BootstrapCardViewBeforeHeaderFilterFillItemsEventHandler BeforeHeaderFilterFillItems {
            add { Events.AddHandler(EventBeforeHeaderFilterFillItems, value); }
            remove { Events.RemoveHandler(EventBeforeHeaderFilterFillItems, value); }
        }
        [Category("Data")]
        public event BootstrapCardViewHeaderFilterEventHandler HeaderFilterFillItems {
            add { Events.AddHandler(EventHeaderFilterFillItems, value); }
            remove { Events.RemoveHandler(EventHeaderFilterFillItems, value); }
        }
        [Category("Rendering")]
        public event BootstrapCardViewCommandButtonEventHandler CommandButtonInitialize {
            add { Events.AddHandler(EventCommandButtonInitialize, value); }
            remove { Events.RemoveHandler(EventCommandButtonInitialize, value); }
        }
        [Category("Rendering")]
        public event BootstrapCardViewCustomButtonEventHandler CustomButtonInitialize {
            add { Events.AddHandler(EventCustomButtonInitialize, value); }
            remove { Events.RemoveHandler(EventCustomButtonInitialize, value); }
        }
        [Category("Rendering")]
        public event BootstrapCardViewEditorEventHandler CellEditorInitialize {
            add { Events.AddHandler(EventCellEditorInitialize, value); }
            remove { Events.RemoveHandler(EventCellEditorInitialize, value); }
        }
        /// <summary>
        /// Stored under the combined sorting-and-grouping key. Only sorting is exposed here, and
        /// the event arguments built for it carry no group index.
        /// </summary>
        [Category("Data")]
        public event BootstrapCardViewBeforeColumnSortingEventHandler BeforeColumnSorting {
            add { Events.AddHandler(EventBeforeColumnSortingGrouping, value); }
            remove { Events.RemoveHandler(EventBeforeColumnSortingGrouping, value); }
        }
        [Category("Data")]
        public event BootstrapCardViewCustomColumnSortEventHandler CustomColumnSort {
            add { Events.AddHandler(EventCustomColumnSort, value); }
            remove { Events.RemoveHandler(EventCustomColumnSort, value); }
        }
        [Category("Rendering")]
        public event BootstrapCardViewSummaryDisplayTextEventHandler SummaryDisplayText {
            add { Events.AddHandler(EventSummaryDisplayText, value); }
            remove { Events.RemoveHandler(EventSummaryDisplayText, value); }
        }
        #region BS+
        [Category("Rendering")]
        public event BootstrapCardViewToolbarItemClickEventHandler ToolbarItemClick {
            add { Events.AddHandler(EventToolbarItemClick, value); }
            remove { Events.RemoveHandler(EventToolbarItemClick, value); }
        }
        #endregion #BS+

        #endregion #events

        #region ASPxGridView base overrides

        /// <summary>
        /// Reports BootstrapGridView as the license type, so license checks made through this hook
        /// use the grid view type, not this class.
        /// </summary>
        protected override Type GetLicenseType() {
            return typeof(BootstrapGridView);
        }
        /// <summary>
        /// Delegates to BootstrapCardViewEditColumn, which decides which editor column matches the
        /// given data type.
        /// </summary>
        protected override IWebGridDataColumn CreateEditColumn(Type dataType) {
            return BootstrapCardViewEditColumn.CreateColumn(dataType);
        }
        /// <summary>
        /// These factories tell the base which Bootstrap types to instantiate. The typed properties
        /// and the event-args casts elsewhere in this class depend on exactly these return types.
        /// </summary>
        protected override ClientSideEventsBase CreateClientSideEvents() {
            return new BootstrapCardViewClientSideEvents();
        }
        protected override GridColumnCollection CreateColumnCollection() {
            return new BootstrapCardViewColumnCollection(this);
        }
        protected override ASPxGridSettings CreateGridSettings() {
            return new BootstrapCardViewSettings(this);
        }
        protected override ASPxGridBehaviorSettings CreateBehaviorSettings() {
            return new BootstrapCardViewBehaviorSettings(this);
        }
        protected override ASPxGridEditingSettings CreateSettingsEditing() {
            return new BootstrapCardViewEditingSettings(this);
        }
        protected override ASPxGridCommandButtonSettings CreateCommandButtonSettings() {
            return new BootstrapCardViewCommandButtonsSettings(this);
        }
        protected override GridFormLayoutProperties CreateEditFormLayoutProperties() {
            return new BootstrapCardViewFormLayoutProperties(this);
        }
        /// <summary>
        /// Differs from the edit form layout created just above: this one is marked non-standalone
        /// and gets this control as DataOwner.
        /// </summary>
        protected override CardViewFormLayoutProperties CreateCardLayoutProperties() {
            return new BootstrapCardViewFormLayoutProperties(this) { IsStandalone = false, DataOwner = this };
        }
        protected override ASPxGridPagerSettings CreateSettingsPager() {
            return new BootstrapCardViewPagerSettings(this);
        }
        protected override ASPxGridPopupControlSettings CreatePopupSettings() {
            return new BootstrapCardViewPopupControlSettings(this);
        }
        protected override ASPxGridTextSettings CreateSettingsText() {
            return new BootstrapCardViewTextSettings(this);
        }
        protected override ASPxGridDataSecuritySettings CreateDataSecuritySettings() {
            return new BootstrapCardViewDataSecuritySettings(this);
        }
        protected override GridToolbarCollection CreateToolbars() {
            return new BootstrapCardViewToolbarCollection(this);
        }
        /// <summary>
        /// Supplies the Bootstrap toolbar helper that the base uses in place of its default one.
        /// </summary>
        protected override GridToolbarHelper CreateToolbarHelper() {
            return new BootstrapCardViewToolbarHelper(this);
        }
        #endregion #ASPxGridView base overrides
        #region BS+

        /// <summary>
        /// Returns the design-time form type as a string name rather than as a type reference.
        /// </summary>
        protected override string GetControlDesignerType() {
            return "DevExpress.Web.Bootstrap.Design.BootstrapCardViewCommonFormDesigner";
        }

        #region CardView overrides
        /// <summary>
        /// Uses the parameterless constructor, unlike CreateCardLayoutProperties, so no owner,
        /// standalone flag or DataOwner is set on this default layout.
        /// </summary>
        protected override CardViewFormLayoutProperties CreateDefaultLayoutProperties() {
            return new BootstrapCardViewFormLayoutProperties();
        }
        /// <summary>
        /// With column info, the item refers to the column only by its unique name; for example, if
        /// info yields Price, ColumnName becomes Price. Without info, the item is built from the
        /// column object itself.
        /// </summary>
        protected override CardViewColumnLayoutItem CreateDefaultLayoutItem(CardViewColumn column, GridUniqueColumnInfo info) {
            if(info != null)
                return new BootstrapCardViewColumnLayoutItem { ColumnName = info.GetUniqueColumnName(column) };
            return new BootstrapCardViewColumnLayoutItem(column);
        }
        /// <summary>
        /// Both command layout items take their alignment from the base
        /// CommandLayoutItemDefaultHorizontalAlign, so card command rows and edit mode command rows
        /// start out aligned the same way.
        /// </summary>
        protected override CardViewCommandLayoutItem CreateDefaultCommandLayoutItem() {
            return new BootstrapCardViewCommandLayoutItem { HorizontalAlign = CommandLayoutItemDefaultHorizontalAlign };
        }
        protected override EditModeCommandLayoutItem CreateDefaultEditModeCommandLayoutItem() {
            return new BootstrapEditModeCommandLayoutItem { HorizontalAlign = CommandLayoutItemDefaultHorizontalAlign };
        }
        #endregion #CardView overrides

        #region GridView overrides
        /// <summary>
        /// Looks the handler up by the base key and narrows it with as, so a delegate of another
        /// type stored under that key is ignored. The args are cast directly because
        /// CreateColumnDisplayTextEventArgs builds the Bootstrap subtype; any other args type would
        /// throw InvalidCastException here.
        /// </summary>
        protected internal override void RaiseCustomColumnDisplayText(ASPxGridColumnDisplayTextEventArgs e) {
            BootstrapCardViewColumnDisplayTextEventHandler handler = Events[EventCustomColumnDisplayText] as BootstrapCardViewColumnDisplayTextEventHandler;
            if(handler != null) handler(this, (BootstrapCardViewColumnDisplayTextEventArgs)e);
        }
        /// <summary>
        /// Here the args are converted with as, so args of another type reach the handler as null
        /// instead of throwing. The raise methods below, apart from the display-text one above,
        /// convert the same way.
        /// </summary>
        protected override void RaiseCustomUnboundColumnData(ASPxGridColumnDataEventArgs e) {
            BootstrapCardViewColumnDataEventHandler handler = Events[EventCustomUnboundColumnData] as BootstrapCardViewColumnDataEventHandler;
            if(handler != null) handler(this, e as BootstrapCardViewColumnDataEventArgs);
        }
        protected internal override void RaiseBeforeHeaderFilterFillItems(ASPxGridBeforeHeaderFilterFillItemsEventArgs e) {
            BootstrapCardViewBeforeHeaderFilterFillItemsEventHandler handler = Events[EventBeforeHeaderFilterFillItems] as BootstrapCardViewBeforeHeaderFilterFillItemsEventHandler;
            if(handler != null) handler(this, e as BootstrapCardViewBeforeHeaderFilterFillItemsEventArgs);
        }
        protected internal override void RaiseHeaderFilterFillItems(ASPxGridHeaderFilterEventArgs e) {
            BootstrapCardViewHeaderFilterEventHandler handler = Events[EventHeaderFilterFillItems] as BootstrapCardViewHeaderFilterEventHandler;
            if(handler != null) handler(this, e as BootstrapCardViewHeaderFilterEventArgs);
        }
        protected internal override void RaiseCommandButtonInitialize(ASPxGridCommandButtonEventArgs e) {
            BootstrapCardViewCommandButtonEventHandler handler = Events[EventCommandButtonInitialize] as BootstrapCardViewCommandButtonEventHandler;
            if(handler != null) handler(this, e as BootstrapCardViewCommandButtonEventArgs);
        }
        protected internal override void RaiseCustomButtonInitialize(ASPxGridCustomCommandButtonEventArgs e) {
            BootstrapCardViewCustomButtonEventHandler handler = Events[EventCustomButtonInitialize] as BootstrapCardViewCustomButtonEventHandler;
            if(handler != null) handler(this, e as BootstrapCardViewCustomCommandButtonEventArgs);
        }
        protected internal override void RaiseEditorInitialize(ASPxGridEditorEventArgs e) {
            BootstrapCardViewEditorEventHandler handler = Events[EventCellEditorInitialize] as BootstrapCardViewEditorEventHandler;
            if(handler != null) handler(this, e as BootstrapCardViewEditorEventArgs);
        }
        protected internal override void RaiseBeforeColumnSortingGrouping(ASPxGridBeforeColumnGroupingSortingEventArgs e) {
            BootstrapCardViewBeforeColumnSortingEventHandler handler = Events[EventBeforeColumnSortingGrouping] as BootstrapCardViewBeforeColumnSortingEventHandler;
            if(handler != null) handler(this, e as BootstrapCardViewBeforeColumnSortingEventArgs);
        }
        protected internal override void RaiseCustomColumnSort(GridCustomColumnSortEventArgs e) {
            BootstrapCardViewCustomColumnSortEventHandler handler = Events[EventCustomColumnSort] as BootstrapCardViewCustomColumnSortEventHandler;
            if(handler != null) handler(this, e as BootstrapCardViewCustomColumnSortEventArgs);
        }
        /// <summary>
        /// The handler may overwrite e.Text, and that text is returned. With no handler attached,
        /// the text from the args is returned unchanged.
        /// </summary>
        protected internal override string RaiseSummaryDisplayTextCore(ASPxGridSummaryDisplayTextEventArgs e) {
            BootstrapCardViewSummaryDisplayTextEventHandler handler = Events[EventSummaryDisplayText] as BootstrapCardViewSummaryDisplayTextEventHandler;
            if(handler != null) handler(this, e as BootstrapCardViewSummaryDisplayTextEventArgs);
            return e.Text;
        }
        #region BS+
        /// <summary>
        /// Invoked only when a BootstrapCardViewToolbarItemClickEventHandler is registered under
        /// EventToolbarItemClick.
        /// </summary>
        protected override void RaiseToolbarItemClick(ASPxGridToolbarItemClickEventArgs e) {
            BootstrapCardViewToolbarItemClickEventHandler handler = Events[EventToolbarItemClick] as BootstrapCardViewToolbarItemClickEventHandler;
            if(handler != null) handler(this, e as BootstrapCardViewToolbarItemClickEventArgs);
        }
        #endregion #BS+
        /// <summary>
        /// Builds the args subtype that RaiseCustomColumnDisplayText casts back. Note that the
        /// value comes before the provider in the constructor call, which is the reverse of this
        /// method's parameter order.
        /// </summary>
        protected internal override ASPxGridColumnDisplayTextEventArgs CreateColumnDisplayTextEventArgs(IWebGridDataColumn column, int visibleIndex, IValueProvider provider, object value) {
            return new BootstrapCardViewColumnDisplayTextEventArgs((BootstrapCardViewColumn)column, visibleIndex, value, provider);
        }
        /// <summary>
        /// column as BootstrapCardViewColumn yields null for a column of any other type instead of
        /// throwing. Most factories below convert columns the same way. The display-text, summary
        /// and toolbar factories use casts, which throw on a mismatch.
        /// </summary>
        protected override ASPxGridColumnDataEventArgs CreateColumnDataEventArgs(IWebGridDataColumn column, int listSourceRowIndex, object value, bool isGetAction) {
            return new BootstrapCardViewColumnDataEventArgs(column as BootstrapCardViewColumn, listSourceRowIndex, value, isGetAction);
        }
        protected internal override ASPxGridBeforeHeaderFilterFillItemsEventArgs CreateBeforeHeaderFilterFillItemsEventArgs(IWebGridDataColumnBase column) {
            return new BootstrapCardViewBeforeHeaderFilterFillItemsEventArgs(column as BootstrapCardViewColumn);
        }
        protected internal override ASPxGridHeaderFilterEventArgs CreateHeaderFilterFillItemsEventArgs(IWebGridDataColumnBase column, GridHeaderFilterValues values) {
            return new BootstrapCardViewHeaderFilterEventArgs(column as BootstrapCardViewColumn, values);
        }
        protected internal override ASPxGridEditorEventArgs CreateCellEditorInitializeEventArgs(IWebGridDataColumn column, int visibleIndex, ASPxEditBase editor, object keyValue, object value) {
            return new BootstrapCardViewEditorEventArgs(column as BootstrapCardViewColumn, visibleIndex, editor, keyValue, value);
        }
        /// <summary>
        /// groupIndex arrives through the base signature but is not passed on. The args built here
        /// take only the column, sort order and sort index.
        /// </summary>
        protected internal override ASPxGridBeforeColumnGroupingSortingEventArgs CreateBeforeColumnSortingGroupingEventArgs(IWebGridDataColumn column, DevExpress.Data.ColumnSortOrder sortOrder, int sortIndex, int groupIndex) {
            return new BootstrapCardViewBeforeColumnSortingEventArgs(column as BootstrapCardViewColumn, sortOrder, sortIndex);
        }
        protected internal override GridCustomColumnSortEventArgs CreateCustomColumnSortEventArgs(IWebGridDataColumn column, object value1, object value2, DevExpress.Data.ColumnSortOrder sortOrder) {
            return new BootstrapCardViewCustomColumnSortEventArgs(column as BootstrapCardViewColumn, value1, value2, sortOrder);
        }
        /// <summary>
        /// visibleIndex is not passed on, and the summary item must be an ASPxCardViewSummaryItem
        /// or the cast throws.
        /// </summary>
        protected internal override ASPxGridSummaryDisplayTextEventArgs CreateSummaryDisplayTextEventArgs(ASPxSummaryItemBase item, object value, string text, int visibleIndex) {
            return new BootstrapCardViewSummaryDisplayTextEventArgs((ASPxCardViewSummaryItem)item, value, text);
        }
        protected override ASPxGridToolbarItemClickEventArgs CreateToolbarItemClickEventArgs(GridToolbarItem item) {
            return new BootstrapCardViewToolbarItemClickEventArgs((BootstrapCardViewToolbarItemBase)item);
        }
        #endregion #GridView overrides

        #region Styles + rolling
        /// <summary>
        /// Does not call the base. Instead it registers the Bootstrap system CSS (passing
        /// DesignMode) and the sprite CSS for the icons used by FormatConditions.
        /// </summary>
        public override void RegisterStyleSheets() {
            BootstrapRenderUtils.RegisterSystemCss(Page, DesignMode);
            GridConditionFormatingIconsHelper.RegisterSpriteCssFile(Page, FormatConditions);
        }
        protected override void RegisterIncludeScripts() {
            // Base scripts are registered first, then the shared Bootstrap scripts, then this
            // control's own. The last three calls pass a condition, and both the cell focus and
            // the navigation helper scripts depend on AllowFocusedCell.
            base.RegisterIncludeScripts();
            BootstrapRenderUtils.RegisterBaseScripts(Page);
            RegisterIncludeScript(typeof(BootstrapCardView), BSCardViewScriptResourceName);
            RegisterIncludeScript(typeof(BootstrapCardView), BSCardViewFilterHelperScriptResourceName);
            RegisterIncludeScript(typeof(BootstrapCardView), BSCardViewBatchEditingScriptResourceName, RenderHelper.AllowBatchEditing);
            RegisterIncludeScript(typeof(BootstrapCardView), BSCardViewCellFocusScriptResourceName, RenderHelper.AllowFocusedCell);
            RegisterIncludeScript(typeof(BootstrapCardView), BSCardViewNavigationHelperScriptResourceName, RenderHelper.AllowFocusedCell);
        }
        #endregion #Styles + rolling
        #region Client Programming Model
        /// <summary>
        /// Reports no client initialization. Client settings reach the browser through
        /// GetCreateClientObjectProperties and GetPostponedStartupScript instead.
        /// </summary>
        protected override bool HasClientInitialization() {
            return false;
        }
        protected override void GetCreateClientObjectProperties(IDictionary properties) {
            base.GetCreateClientObjectProperties(properties);
            // Loading panel properties are added only when the panel is not shown as a popup. For
            // example, with Mode set to ShowAsPopup, only the base properties and cssClasses are
            // sent.
            if(SettingsLoadingPanel.Mode != GridViewLoadingPanelMode.ShowAsPopup) BootstrapRenderUtils.CreateLoadingPanelProperties(properties, SettingsLoadingPanel, true);
            // IDictionary.Add throws ArgumentException if the key already exists, so no earlier
            // step may add cssClasses.
            properties.Add("cssClasses", CssClasses.GetClientCssClasses());
        }
        /// <summary>
        /// Left empty, so no property script text is appended to stb. Client properties travel
        /// through the dictionary filled above.
        /// </summary>
        protected override void GetCreateClientObjectPropertiesScript(StringBuilder stb, string localVarName, string clientName) { }
        /// <summary>
        /// Client class name. GetPostponedStartupScript calls postponeInit on the same class, so
        /// the two strings must change together.
        /// </summary>
        protected override string GetClientObjectClassName() {
            return "dx.BootstrapClientCardView";
        }
        /// <summary>
        /// Emits one line of the form dx.BootstrapClientCardView.postponeInit('&lt;ClientID&gt;',
        /// &lt;options&gt;); where the options table is serialized by HtmlConvertor.ToJSON.
        /// recoverButtonsInfo is added only when batch editing is allowed and deleted items are
        /// highlighted. Otherwise the table is empty but is still serialized and passed.
        /// </summary>
        protected internal override string GetPostponedStartupScript() {
            Hashtable options = new Hashtable();
            if(RenderHelper.AllowBatchEditing && SettingsEditing.BatchEditSettings.HighlightDeletedItems) {
                options["recoverButtonsInfo"] = BatchEditHelper.GetRecoverButtonsInfo();
            }
            return string.Format("dx.BootstrapClientCardView.postponeInit('{0}', {1});\n", ClientID, HtmlConvertor.ToJSON(options));
        }
        /// <summary>
        /// Both members report swipe gestures as off, matching the hidden EnablePagingGestures
        /// property below.
        /// </summary>
        protected internal override bool IsSwipeGesturesEnabled() {
            return false;
        }
        protected internal override bool IsSwipeGesturesDisabled() {
            return true;
        }
        #endregion #Client Programming Model
        #region helpers
        /// <summary>
        /// Chooses the Bootstrap batch edit helper type that the base uses for batch editing.
        /// </summary>
        protected override GridBatchEditHelper CreateBatchEditHelper() {
            return new BootstrapCardViewBatchEditHelper(this);
        }

        #endregion #helpers

        #region rendering
        /// <summary>
        /// Callback for the header filter popup. args must hold exactly three entries: a value
        /// echoed back unchanged, the column key, and a flag. For args {"a", "Price", "T"} with a
        /// data column keyed Price, the result is {"a", "Price", {headerHtml, filterHtml}}. A wrong
        /// count or an unknown key returns null.
        /// </summary>
        protected override object FBFilterPopup(string[] args) {
            if(args.Length != 3)
                return null;
            // FindColumnByKey may find a column that is not a data column. The as conversion turns
            // that into null, which ends the callback the same way as a missing key.
            IWebGridDataColumn column = ColumnHelper.FindColumnByKey(args[1]) as IWebGridDataColumn;
            if(column == null)
                return null;
            object[] serverReturnsArray = new object[3];
            serverReturnsArray[0] = args[0];
            serverReturnsArray[1] = args[1];
            // Binds data without building controls, before either container is created, so the
            // containers can read the bound data.
            DataBindNoControls();
            // Any value other than exactly T, including lowercase t, counts as false.
            bool filterPopupIsColumn = args[2] == "T";
            string[] filterControls = new string[2];
            ASPxWebControlBase header = RenderHelper.CreateHeaderFilterHeaderContainer(column, filterPopupIsColumn);
            // The header container may be null. In that case the first slot stays null and only
            // the filter HTML is returned.
            if(header != null) {
                // Each container is added to Controls before EnsureChildControls and rendering, so
                // it sits in this control's tree while its children are built and rendered.
                Controls.Add(header);
                ((IWebControl)header).EnsureChildControls();
                filterControls[0] = RenderUtils.GetRenderResult(header);
            }
            ASPxWebControlBase filterContainer = RenderHelper.CreateHeaderFilterContainer(column, filterPopupIsColumn);
            Controls.Add(filterContainer);
            ((IWebControl)filterContainer).EnsureChildControls();
            filterControls[1] = RenderUtils.GetRenderResult(filterContainer);
            serverReturnsArray[2] = filterControls;
            return serverReturnsArray;
        }
        /// <summary>
        /// Prepares batch edit new-row values and creates the dummy editors in
        /// DummyNamingContainer, then builds the main control from RenderHelper.
        /// GridHierarchyCreated is set only after MainControl has been added to Controls.
        /// </summary>
        protected override void CreateControlHierarchy() {
            InitBatchEditNewRowValues();
            RenderHelper.CreateGridDummyEditors(DummyNamingContainer);
            MainControl = new BSCardViewMainControl(RenderHelper);
            Controls.Add(MainControl);
            GridHierarchyCreated = true;
        }
        /// <summary>
        /// Left empty, so the base preparation step does nothing for this control.
        /// </summary>
        protected override void PrepareControlHierarchy() { }
        /// <summary>
        /// Each pager is a BSCardViewPager owned by this control and given the requested id.
        /// </summary>
        protected internal override ASPxPagerBase CreatePagerControl(string id) {
            BSCardViewPager pagerControl = new BSCardViewPager(this);
            pagerControl.ID = id;
            return pagerControl;
        }

        /// <summary>
        /// Concatenates the render result for MainControl's children, the callback client object
        /// script and the postponed script HTML. MainControl is null until CreateControlHierarchy
        /// has run.
        /// </summary>
        protected override string GetContainerRenderResult() {
            return RenderUtils.GetControlChildrenRenderResult(MainControl) + GetCallbackClientObjectScript() + GetPostponedScriptHtml();
        }
        /// <summary>
        /// The RenderHelper property below casts to this type, so this factory and that cast must
        /// agree.
        /// </summary>
        protected override GridRenderHelper CreateRenderHelper() {
            return new BootstrapCardViewRenderHelper(this);
        }
        /// <summary>
        /// Returns false, so styles are not emitted through the startup script.
        /// </summary>
        protected override bool NeedRenderStylesInStartupScript() { return false; }
        #endregion #rendering

        /// <summary>
        /// Page size changes are written to SettingsPager.ItemsPerPage, with no check on the value
        /// here; for example, newPageSize 12 sets ItemsPerPage to 12.
        /// </summary>
        protected override void SetPageSizeInternal(int newPageSize) { 
            SettingsPager.ItemsPerPage = newPageSize;
        }

        /// <summary>
        /// Merges the six Bootstrap objects into the base list for view state. Reading each
        /// property creates its object if needed, so after this call none of the six backing fields
        /// is null.
        /// </summary>
        protected override IStateManager[] GetStateManagedObjects() {
            return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), new IStateManager[] { 
                CssClasses,
                CssClassesPager,
                CssClassesEditor,
                CssClassesFormLayout,
                SettingsBootstrap,
                SettingsLayout });
        }
        /// <summary>
        /// Assigned only inside this class, by CreateControlHierarchy.
        /// </summary>
        protected ASPxInternalWebControl MainControl { get; private set; }
        /// <summary>
        /// Narrows the base render helper. The cast is valid because CreateRenderHelper returns
        /// BootstrapCardViewRenderHelper.
        /// </summary>
        protected internal new BootstrapCardViewRenderHelper RenderHelper { get { return (BootstrapCardViewRenderHelper)base.RenderHelper; } }

        #region IBootstrapGridCssClassesOwner Members
        /// <summary>
        /// The explicit interface members return the same lazily created objects as the public
        /// properties, typed as the shared grid base classes.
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
        /// <summary>
        /// The form layout set is returned as BootstrapFormLayoutCssClasses, a base type of its
        /// declared BootstrapGridFormLayoutCssClasses.
        /// </summary>
        BootstrapFormLayoutCssClasses IBootstrapGridCssClassesOwner.CssClassesFormLayout {
            get { return CssClassesFormLayout; }
        }
        #endregion
        #region hide gridview properties

        /// <summary>
        /// Each member in this region forwards to the base unchanged, and its attributes hide it
        /// from the property grid, IntelliSense and markup serialization. Members declared with new
        /// hide the base member only when accessed through this type. Override members replace the
        /// base member for every caller.
        /// </summary>
        [
        EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public new bool EnablePagingCallbackAnimation { get { return base.EnablePagingCallbackAnimation; } set { base.EnablePagingCallbackAnimation = value; } }
        [
        EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override string Theme { get { return base.Theme; } set { base.Theme = value; } }
        [
        EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override string CssFilePath { get { return base.CssFilePath; } set { base.CssFilePath = value; } }
        [
        EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override string CssPostfix { get { return base.CssPostfix; } set { base.CssPostfix = value; } }
        [
        EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override System.Drawing.Color BackColor { get { return base.BackColor; } set { base.BackColor = value; } }
        /// <summary>
        /// Getter-only members like this one hand out the base object itself, so its contents can
        /// still be changed through it.
        /// </summary>
        [
        EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override BackgroundImage BackgroundImage { get { return base.BackgroundImage; } }
        [
        EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override BorderWrapper Border { get { return base.Border; } }
        [
        EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override Border BorderBottom { get { return base.BorderBottom; } }
        [
        EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override Border BorderLeft { get { return base.BorderLeft; } }
        [
        EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override Border BorderRight { get { return base.BorderRight; } }
        [
        EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override Border BorderTop { get { return base.BorderTop; } }
        [
        EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override System.Drawing.Color BorderColor { get { return base.BorderColor; } set { base.BorderColor = value; } }
        [
        EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override BorderStyle BorderStyle { get { return base.BorderStyle; } set { base.BorderStyle = value; } }
        [
        EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override Unit BorderWidth { get { return base.BorderWidth; } set { base.BorderWidth = value; } }
        [
        EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override FontInfo Font { get { return base.Font; } }
        [
        EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override System.Drawing.Color ForeColor { get { return base.ForeColor; } set { base.ForeColor = value; } }
        [
        EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), Localizable(false)]
        public override string CssClass { get { return base.CssClass; } set { base.CssClass = value; } }
        [
        EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override string Cursor { get { return base.Cursor; } set { base.Cursor = value; } }
        [
        EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public new Paddings Paddings { get { return base.Paddings; } }
        [
        EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public new CardViewImages Images { get { return base.Images; } }
        [
        EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public new EditorImages ImagesEditors { get { return base.ImagesEditors; } }
        [
        EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public new FilterControlImages ImagesFilterControl { get { return base.ImagesFilterControl; } }
        [
        EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public new CardViewStyles Styles { get { return base.Styles; } }
        [
        EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public new PagerStyles StylesPager { get { return base.StylesPager; } }
        [
        EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public new MenuStyles StylesToolbar { get { return base.StylesToolbar; } }
        [
        EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public new EditorStyles StylesEditors { get { return base.StylesEditors; } }
        [
        EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public new CardViewPopupControlStyles StylesPopup { get { return base.StylesPopup; } }
        [
        EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public new FilterControlStyles StylesFilterControl { get { return base.StylesFilterControl; } }
        [
        EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public new bool AccessibilityCompliant { get { return base.AccessibilityCompliant; } set { base.AccessibilityCompliant = value; } }
        [
        EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public new DefaultBoolean RightToLeft { get { return base.RightToLeft; } set { base.RightToLeft = value; } }
        /// <summary>
        /// Hidden alongside the swipe gesture overrides, which report gestures as off.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public override AutoBoolean EnablePagingGestures { get { return base.EnablePagingGestures; } set { base.EnablePagingGestures = value; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public new bool IsFilterControlVisible { get { return base.IsFilterControlVisible; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public new bool KeyboardSupport { get { return base.KeyboardSupport; } set { base.KeyboardSupport = value; } }
        [
        EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public new ASPxCardViewFilterControlSettings SettingsFilterControl { get { return base.SettingsFilterControl; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public new int ScrollToVisibleIndexOnClient { get { return base.ScrollToVisibleIndexOnClient; } set { base.ScrollToVisibleIndexOnClient = value; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public new ImagesBase ParentImages { get { return base.ParentImages; } set { base.ParentImages = value; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public new StylesBase ParentStyles { get { return base.ParentStyles; } set { base.ParentStyles = value; } }
		
        /// <summary>
        /// Hidden events forward add and remove to the base events, so a handler added through this
        /// type is the same handler the base raises.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new event DevExpress.Web.Data.ASPxDataBatchUpdateEventHandler BatchUpdate { add { base.BatchUpdate += value; } remove { base.BatchUpdate -= value; } }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new event FilterControlColumnsCreatedEventHandler FilterControlColumnsCreated { add { base.FilterControlColumnsCreated += value; } remove { base.FilterControlColumnsCreated -= value; } }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new event FilterControlCriteriaValueEditorCreateEventHandler FilterControlCriteriaValueEditorCreate { add { base.FilterControlCriteriaValueEditorCreate += value; } remove { base.FilterControlCriteriaValueEditorCreate -= value; } }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new event FilterControlCriteriaValueEditorInitializeEventHandler FilterControlCriteriaValueEditorInitialize { add { base.FilterControlCriteriaValueEditorInitialize += value; } remove { base.FilterControlCriteriaValueEditorInitialize -= value; } }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new event FilterControlCustomValueDisplayTextEventHandler FilterControlCustomValueDisplayText { add { base.FilterControlCustomValueDisplayText += value; } remove { base.FilterControlCustomValueDisplayText -= value; } }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new event FilterControlOperationVisibilityEventHandler FilterControlOperationVisibility { add { base.FilterControlOperationVisibility += value; } remove { base.FilterControlOperationVisibility -= value; } }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new event FilterControlParseValueEventHandler FilterControlParseValue { add { base.FilterControlParseValue += value; } remove { base.FilterControlParseValue -= value; } }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new event CustomFilterExpressionDisplayTextEventHandler CustomFilterExpressionDisplayText { add { base.CustomFilterExpressionDisplayText += value; } remove { base.CustomFilterExpressionDisplayText -= value; } }
        #endregion #hide gridview properties
        #endregion #BS+

        /// <summary>
        /// True only when RenderHelper.GetColumnEdit returns CheckBoxProperties for the column and
        /// the column is ReadOnly. For example, an editable check box column gives false, and so
        /// does a read-only text column.
        /// </summary>
        bool IsReadOnlyCheckBoxColumn(IWebGridDataColumn column) { return RenderHelper.GetColumnEdit(column) is CheckBoxProperties && column.ReadOnly; }
    }
}
