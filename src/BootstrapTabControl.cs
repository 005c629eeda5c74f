/*
 * Provides an ASP.NET Web Forms tab control that builds on ASPxTabControl but renders with
 * Bootstrap markup and CSS classes in place of the base theme styling. Most of the base
 * look-and-feel properties are shadowed or overridden with pass-through accessors whose only job
 * is to hide them from the property grid, IntelliSense and designer serialization. It adds a
 * CssClasses object and two data-field properties that bind per-tab icon CSS classes. During
 * binding, the base class calls CreateTabDataFields, AssignTabDataFields and DataBindTabProperties
 * in turn. Server events are redeclared with Bootstrap-typed handlers, and the On* overrides wrap
 * the base arguments before invoking them. Rendering swaps the base hierarchy for one
 * BootstrapTabControlMainControl and registers Bootstrap CSS and scripts.
 */
namespace DevExpress.Web.Bootstrap {
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Design;
	using System.Web;
    using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Web.UI.Design;

	using DevExpress.Collections;
	using DevExpress.Utils;
	using DevExpress.Services;
    using DevExpress.Web;
	using DevExpress.Web.Internal;
	using DevExpress.Web.Localization;
    using DevExpress.Web.Bootstrap.Internal;
    using System.Web.Caching;
    using DevExpress.Data.Utils;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.SessionState;
    using System.Web.Profile;

	/// <summary>
	/// The Designer attribute names a design-time type in a separate assembly by string, so a wrong
	/// name fails only when the designer loads, not at compile time.
	/// </summary>
	[
	ToolboxTabName("DX.17.2: Bootstrap Controls"), 
	Designer("DevExpress.Web.Bootstrap.Design.BootstrapTabControlDesigner, DevExpress.Web.Bootstrap.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a"), 
	DXWebToolboxItem(true),
	LicenseProvider(typeof(Internal.BootstrapLicenseProvider))
	]
	public class BootstrapTabControl : ASPxTabControl, ISimpleRenderControl, IBootstrapTabControlCssClassesOwner {

        /// <summary>
        /// The resource is registered with typeof(BootstrapMenu) rather than this type as its
        /// anchor, so the script is looked up against that type's assembly.
        /// </summary>
        protected internal const string BSTabControlScriptResourceName = "DevExpress.Web.Bootstrap.Scripts.TabControl.js";

        public BootstrapTabControl() : base() {
			// The license check runs for every instance, including design-time instances, before
			// any property of the new control can be set.
			LicenseUtils.ValidateLicense(typeof(BootstrapTabControl));
		}
        
        #region Properties

        #region Hidden Properties

        /// <summary>
        /// Each member in this region keeps the base behavior unchanged. The attributes remove it
        /// from the property grid and IntelliSense and stop the designer from writing it into
        /// markup, so appearance comes from Bootstrap classes instead.
        /// </summary>
        [
        Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public override ITemplate SpaceAfterTabsTemplate {
            get { return base.SpaceAfterTabsTemplate; }
            set { base.SpaceAfterTabsTemplate = value; }
        }

        [
        Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public override ITemplate SpaceBeforeTabsTemplate {
            get { return base.SpaceBeforeTabsTemplate; }
            set { base.SpaceBeforeTabsTemplate = value; }
        }

        [
        Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public override string Theme {
            get { return base.Theme; }
            set { base.Theme = value; }
        }

        [
        Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public override string CssFilePath {
            get { return base.CssFilePath; }
            set { base.CssFilePath = value; }
        }

        [
        Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public override string CssPostfix {
            get { return base.CssPostfix; }
            set { base.CssPostfix = value; }
        }

        [
        Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public override Color BackColor {
            get { return base.BackColor; }
            set { base.BackColor = value; }
        }

        /// <summary>
        /// Complex style objects are changed through their sub-properties, so only a getter is
        /// redeclared here and in the similar read-only members below.
        /// </summary>
        [
        Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public override BackgroundImage BackgroundImage { get { return base.BackgroundImage; } }

        [
        Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public override BorderWrapper Border { get { return base.Border; } }

        [
        Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public override Border BorderBottom { get { return base.BorderBottom; } }

        [
        Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public override Border BorderLeft { get { return base.BorderLeft; } }

        [
        Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public override Border BorderRight { get { return base.BorderRight; } }

        [
        Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public override Border BorderTop { get { return base.BorderTop; } }

        [
        Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public override Color BorderColor {
            get { return base.BorderColor; }
            set { base.BorderColor = value; }
        }

        [
        Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public override System.Web.UI.WebControls.BorderStyle BorderStyle {
            get { return base.BorderStyle; }
            set { base.BorderStyle = value; }
        }

        [
        Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public override Unit BorderWidth {
            get { return base.BorderWidth; }
            set { base.BorderWidth = value; }
        }

        [
        Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public override FontInfo Font { get { return base.Font; } }

        [
        Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public override Color ForeColor {
            get { return base.ForeColor; }
            set { base.ForeColor = value; }
        }

        [
        Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Localizable(false)
        ]
        public override string CssClass {
            get { return base.CssClass; }
            set { base.CssClass = value; }
        }

        [
        Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public override string Cursor {
            get { return base.Cursor; }
            set { base.Cursor = value; }
        }

        /// <summary>
        /// Members redeclared with new rather than override only hide the base member for code that
        /// holds a BootstrapTabControl reference. Code typed as ASPxTabControl still sees the base
        /// member and its attributes, though both paths read the same base value.
        /// </summary>
        [
        Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public new Paddings Paddings { get { return base.Paddings; } }

        [
        Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public new Unit TabSpacing {
            get { return base.TabSpacing; }
            set { base.TabSpacing = value; }
        }

        [
        Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public new Unit ScrollButtonsIndent {
            get { return base.ScrollButtonsIndent; }
            set { base.ScrollButtonsIndent = value; }
        }

        [
        Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public new Unit ScrollButtonSpacing {
            get { return base.ScrollButtonSpacing; }
            set { base.ScrollButtonSpacing = value; }
        }

        [
        Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public override DisabledStyle DisabledStyle { get { return base.DisabledStyle; } }

        [
        Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public new LoadingPanelStyle LoadingPanelStyle { get { return base.LoadingPanelStyle; } }

        [
        Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public new TabStyle ActiveTabStyle { get { return base.ActiveTabStyle; } }

        [
        Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public new TabStyle TabStyle { get { return base.TabStyle; } }

        [
        Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public new ContentStyle ContentStyle { get { return base.ContentStyle; } }

        [
        Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public new ButtonStyle ScrollButtonStyle { get { return base.ScrollButtonStyle; } }

        [
        Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public new SpaceTabTemplateStyle SpaceAfterTabsTemplateStyle { get { return base.SpaceAfterTabsTemplateStyle; } }

        [
        Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public new SpaceTabTemplateStyle SpaceBeforeTabsTemplateStyle { get { return base.SpaceBeforeTabsTemplateStyle; } }

        [
        Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public new LinkStyle LinkStyle { get { return base.LinkStyle; } }

        [
        Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public new string ImageFolder {
            get { return base.ImageFolder; }
            set { base.ImageFolder = value; }
        }

        [
        Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public new string SpriteCssFilePath {
            get { return base.SpriteCssFilePath; }
            set { base.SpriteCssFilePath = value; }
        }

        [
        Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public new string SpriteImageUrl {
            get { return base.SpriteImageUrl; }
            set { base.SpriteImageUrl = value; }
        }

        [
        Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public new TabImageProperties ActiveTabImage { get { return base.ActiveTabImage; } }

        [
        Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public new TabImageProperties TabImage { get { return base.TabImage; } }

        [
        Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public new ButtonImageProperties ScrollLeftButtonImage { get { return base.ScrollLeftButtonImage; } }

        [
        Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public new ButtonImageProperties ScrollRightButtonImage { get { return base.ScrollRightButtonImage; } }

        [
        Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public new ImageProperties LoadingPanelImage { get { return base.LoadingPanelImage; } }

        [
        Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public new bool AccessibilityCompliant {
            get { return base.AccessibilityCompliant; }
            set { base.AccessibilityCompliant = value; }
        }

        [
        Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public new bool EnableHotTrack {
            get { return base.EnableHotTrack; }
            set { base.EnableHotTrack = value; }
        }

        [
        Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public new DefaultBoolean RightToLeft {
            get { return base.RightToLeft; }
            set { base.RightToLeft = value; }
        }

        [
        Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public new bool EnableTabScrolling {
            get { return base.EnableTabScrolling; }
            set { base.EnableTabScrolling = value; }
        }

        [
        Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public new TabPosition TabPosition {
            get { return base.TabPosition; }
            set { base.TabPosition = value; }
        }

        [
        Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public new string TabImageUrlField {
            get { return base.TabImageUrlField; }
            set { base.TabImageUrlField = value; }
        }

        [
        Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public new string ActiveTabImageUrlField {
            get { return base.ActiveTabImageUrlField; }
            set { base.ActiveTabImageUrlField = value; }
        }

        [
        Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public new Unit Height {
            get { return base.Height; }
            set { base.Height = value; }
        }

        [
        Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public new ImagesBase ParentImages {
            get { return base.ParentImages; }
            set { base.ParentImages = value; }
        }

        [
        Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public new StylesBase ParentStyles {
            get { return base.ParentStyles; }
            set { base.ParentStyles = value; }
        }

        #endregion

        #region Appearance

        /// <summary>
        /// The field is created lazily by the CssClasses getter and is never assigned anywhere
        /// else. GetStateManagedObjects reads CssClasses, so the object always exists once state
        /// management runs.
        /// </summary>
        BootstrapTabControlCssClasses cssClasses;
        [
        Category("Appearance"),
        AutoFormatEnable,
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        PersistenceMode(PersistenceMode.InnerProperty),
        DevExpressWebBootstrapLocalizedDescription("BootstrapTabControlCssClasses")
        ]
        public virtual BootstrapTabControlCssClasses CssClasses {
            get {
                if(cssClasses == null) {
                    // The control passes itself as owner, so the class set belongs to this
                    // instance and is never shared between controls.
                    cssClasses = new BootstrapTabControlCssClasses(this);
                }
                return cssClasses;
            }
        }
        #endregion

        #region Data

        [
        Category("Data"),
        DefaultValue(""),
        Localizable(false),
        AutoFormatDisable,
        TypeConverter(typeof(DataSourceViewSchemaConverter))
        ]
        public string TabIconCssClassField {
            // This holds the name of the data-item field read into each bound tab's
            // TabIconCssClass. The stored default is "", which AssignTabDataFields turns into
            // "TabIconCssClass".
            get { return GetStringProperty("TabIconCssClassField", ""); }
            set {
                SetStringProperty("TabIconCssClassField", "", value);
                // The new name is stored first, so the base class already sees the changed field
                // name when OnDataFieldChanged runs.
                OnDataFieldChanged();
            }
        }

        [
        Category("Data"),
        DefaultValue(""),
        Localizable(false),
        AutoFormatDisable,
        TypeConverter(typeof(DataSourceViewSchemaConverter))
        ]
        public string ActiveTabIconCssClassField {
            // This is the counterpart of TabIconCssClassField for ActiveTabIconCssClass. An empty
            // value falls back to the field name "ActiveTabIconCssClass".
            get { return GetStringProperty("ActiveTabIconCssClassField", ""); }
            set {
                SetStringProperty("ActiveTabIconCssClassField", "", value);
                OnDataFieldChanged();
            }
        }

        #endregion

        #region Behavior
        #region Bindable

        [
        Category("Behavior"),
        DevExpressWebBootstrapLocalizedDescription("BootstrapTabControlActiveTabChanged")
        ]
        public new event BootstrapTabControlEventHandler ActiveTabChanged {
            // Handlers are kept in the Events list under a key inherited from the base.
            // OnActiveTabChanged reads them back and casts them to
            // BootstrapTabControlEventHandler.
            add { Events.AddHandler(EventActiveTabChanged, value); }
            remove { Events.RemoveHandler(EventActiveTabChanged, value); }
        }

        [
        Category("Behavior"),
        DevExpressWebBootstrapLocalizedDescription("BootstrapTabControlActiveTabChanging")
        ]
        public new event BootstrapTabControlCancelEventHandler ActiveTabChanging {
            // This is stored under the base key EventActiveTabChanging and read back by
            // OnActiveTabChanging, which passes its handler a BootstrapTabControlCancelEventArgs.
            add { Events.AddHandler(EventActiveTabChanging, value); }
            remove { Events.RemoveHandler(EventActiveTabChanging, value); }
        }

        [
        Category("Behavior"),
        DevExpressWebBootstrapLocalizedDescription("BootstrapTabControlTabClick")
        ]
        public new event BootstrapTabControlCancelEventHandler TabClick {
            // This is stored under EventTabClick and raised by OnTabClick with a
            // BootstrapTabControlCancelEventArgs built around the clicked tab.
            add { Events.AddHandler(EventTabClick, value); }
            remove { Events.RemoveHandler(EventTabClick, value); }
        }
        #endregion

        #region Action

        [
        Category("Action"),
        DevExpressWebBootstrapLocalizedDescription("BootstrapTabControlTabCommand")
        ]
        public new event BootstrapTabControlCommandEventHandler TabCommand {
            // This is stored under EventTabCommand. OnTabCommand rebuilds the command arguments
            // into a BootstrapTabControlCommandEventArgs before calling handlers.
            add { Events.AddHandler(EventTabCommand, value); }
            remove { Events.RemoveHandler(EventTabCommand, value); }
        }

        #endregion

        #region Data

        [
        Category("Data")
        ]
        public new event BootstrapTabControlEventHandler TabDataBound {
            // This is raised once per tab by OnTabDataBound, after DataBindTabProperties has set
            // that tab's icon classes.
            add { Events.AddHandler(EventTabDataBound, value); }
            remove { Events.RemoveHandler(EventTabDataBound, value); }
        }

        #endregion
        #endregion

        #region Items

        [
        Category("Misc"),
        AutoFormatDisable,
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        PersistenceMode(PersistenceMode.InnerProperty),
        MergableProperty(false),
        Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor)),
        DevExpressWebBootstrapLocalizedDescription("BootstrapTabControlTabs")
        ]
        public new BootstrapTabCollection Tabs {
            // The cast holds because CreateTabItemsCollection, overridden below, is what builds
            // the base collection.
            get { return (BootstrapTabCollection)base.Tabs; }
        }

        #endregion
        #endregion

        /// <summary>
        /// License checks for this control are keyed to its own type, not to ASPxTabControl.
        /// </summary>
        protected override System.Type GetLicenseType() {
            return typeof(BootstrapTabControl);
        }
        /// <summary>
        /// The base class calls this to build the Tabs collection, which is why the Tabs getter can
        /// cast the result.
        /// </summary>
        protected override TabCollectionBase CreateTabItemsCollection() {
            return new BootstrapTabCollection(this);
        }
        /// <summary>
        /// This is the design-time items owner type, given by name so that this assembly needs no
        /// reference to the design assembly.
        /// </summary>
        protected override string GetControlDesignerType() {
            return "DevExpress.Web.Bootstrap.Design.BootstrapTabControlItemsOwner";
        }

        /// <summary>
        /// It returns the subclass so that AssignTabDataFields and DataBindTabProperties can cast
        /// the fields object to BootstrapTabDataFields.
        /// </summary>
        protected override TabDataFields CreateTabDataFields() {
            return new BootstrapTabDataFields();
        }
        /// <summary>
        /// The base call fills the standard field names, and this override then adds the two icon
        /// field names. Example: with TabIconCssClassField empty, tabIconCssClassFieldName becomes
        /// "TabIconCssClass"; with it set to "Icon", it becomes "Icon".
        /// </summary>
        protected override void AssignTabDataFields(TabDataFields dataFields) {
            base.AssignTabDataFields(dataFields);
            BootstrapTabDataFields df = (BootstrapTabDataFields)dataFields;
            df.tabIconCssClassFieldName = String.IsNullOrEmpty(this.TabIconCssClassField) ? "TabIconCssClass" : this.TabIconCssClassField;
            df.activeTabIconCssClassFieldName = String.IsNullOrEmpty(this.ActiveTabIconCssClassField) ? "ActiveTabIconCssClass" : this.ActiveTabIconCssClassField;
        }
        /// <summary>
        /// The base call binds the common tab properties first, so the icon classes are applied on
        /// top of them. The tab is always a BootstrapTab because CreateTab creates only that type,
        /// and the fields object comes from CreateTabDataFields.
        /// </summary>
        protected override void DataBindTabProperties(Tab tab, object tabObject, TabDataFields dataFields) {
            base.DataBindTabProperties(tab, tabObject, dataFields);
            BootstrapTabDataFields fields = dataFields as BootstrapTabDataFields;
            BootstrapTab bsTab = tab as BootstrapTab;
            // Site map nodes expose their extra values through the string indexer rather than as
            // object properties, so they need their own branch.
            if(tabObject is System.Web.SiteMapNode) {
                System.Web.SiteMapNode node = tabObject as SiteMapNode;
                // A null result means the node has no such attribute, and the tab keeps whatever
                // TabIconCssClass it already had.
                if(node[fields.tabIconCssClassFieldName] != null) {
                    bsTab.TabIconCssClass = node[fields.tabIconCssClassFieldName];
                }
                if(node[fields.activeTabIconCssClassFieldName] != null) {
                    bsTab.ActiveTabIconCssClass = node[fields.activeTabIconCssClassFieldName];
                }
            } else {
                // For any other data item, the value is looked up by name among the item's
                // component properties. Example: an item whose TabIconCssClass property holds "fa
                // fa-home", with the default field names, gives the tab that icon class.
                PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(tabObject);
                if(properties != null) {
                    // DataUtils.GetPropertyValue receives the property collection found above and
                    // hands the string value to the delegate, which writes it onto the tab.
                    DataUtils.GetPropertyValue<string>(tabObject, fields.tabIconCssClassFieldName, properties,
                        delegate(string value) {
                            bsTab.TabIconCssClass = value;
                        });
                    DataUtils.GetPropertyValue<string>(tabObject, fields.activeTabIconCssClassFieldName, properties,
                        delegate(string value) {
                            bsTab.ActiveTabIconCssClass = value;
                        });
                }
            }
        }

        /// <summary>
        /// Every tab the base class creates, from markup or from data, is a BootstrapTab. The casts
        /// in the event overrides below depend on this.
        /// </summary>
        protected override Tab CreateTab() {
            return new BootstrapTab();
        }


		/// <summary>
		/// e is passed by ref, so when a handler exists the caller gets the Bootstrap arguments
		/// object back and sees any Cancel value the handler set. With no handler, e is left as it
		/// was. The base method is not called.
		/// </summary>
		protected override void OnTabClick(ref TabControlCancelEventArgs e) {
			BootstrapTabControlCancelEventHandler handler = (BootstrapTabControlCancelEventHandler)Events[EventTabClick];
			if(handler != null) {
				// Assigning to e compiles only because BootstrapTabControlCancelEventArgs derives
				// from TabControlCancelEventArgs.
				e = new BootstrapTabControlCancelEventArgs((BootstrapTab)e.Tab);
				handler(this, (BootstrapTabControlCancelEventArgs)e);
			}
		}
		/// <summary>
		/// Here e is not passed by ref, so the replacement arguments live only inside this call and
		/// nothing is returned to the caller.
		/// </summary>
		protected override void OnActiveTabChanged(TabControlEventArgs e) {
			BootstrapTabControlEventHandler handler = (BootstrapTabControlEventHandler)Events[EventActiveTabChanged];
			if(handler != null) {
				e = new BootstrapTabControlEventArgs((BootstrapTab)e.Tab);
				handler(this, (BootstrapTabControlEventArgs)e);
			}
		}
		/// <summary>
		/// Like OnTabClick, this hands the Bootstrap cancel arguments back through the ref
		/// parameter, so the caller can read a cancellation the handler set.
		/// </summary>
		protected override void OnActiveTabChanging(ref TabControlCancelEventArgs e) {
			BootstrapTabControlCancelEventHandler handler = (BootstrapTabControlCancelEventHandler)Events[EventActiveTabChanging];
			if(handler != null) {
				e = new BootstrapTabControlCancelEventArgs((BootstrapTab)e.Tab);
				handler(this, (BootstrapTabControlCancelEventArgs)e);
			}
		}
        /// <summary>
        /// The command name and argument are copied into a fresh CommandEventArgs, and the command
        /// source is carried over unchanged. Because e is not passed by ref, the caller keeps the
        /// original arguments.
        /// </summary>
        protected override void OnTabCommand(TabControlCommandEventArgs e) {
            BootstrapTabControlCommandEventHandler handler = (BootstrapTabControlCommandEventHandler)Events[EventTabCommand];
            if(handler != null) {
                CommandEventArgs ea = new CommandEventArgs(e.CommandName, e.CommandArgument);
                e = new BootstrapTabControlCommandEventArgs((BootstrapTab)e.Tab, e.CommandSource, ea);
                handler(this, (BootstrapTabControlCommandEventArgs)e);
            }
        }
        /// <summary>
        /// The wrapper is built only when a handler is attached, so binding with no subscribers
        /// allocates nothing here.
        /// </summary>
        protected override void OnTabDataBound(TabControlEventArgs e) {
            BootstrapTabControlEventHandler handler = (BootstrapTabControlEventHandler)Events[EventTabDataBound];
            if(handler != null) {
                handler(this, new BootstrapTabControlEventArgs((BootstrapTab)e.Tab));
            }
        }

        /// <summary>
        /// The base is not called, so only the Bootstrap system CSS is registered, and no theme or
        /// CssFilePath stylesheet is added by this method.
        /// </summary>
        public override void RegisterStyleSheets() {
            BootstrapRenderUtils.RegisterSystemCss(this.Page, DesignMode);        
        }

        /// <summary>
        /// Whether the state include script is used follows directly from whether client script is
        /// enabled for this control.
        /// </summary>
        protected override bool IsStateIncludeScriptEnabled() {
            return IsScriptEnabled();
        }
        /// <summary>
        /// The base scripts are registered first, then the Bootstrap base scripts, and the tab
        /// control script last.
        /// </summary>
        protected override void RegisterIncludeScripts() {
            base.RegisterIncludeScripts();
            BootstrapRenderUtils.RegisterBaseScripts(this.Page);
            RegisterIncludeScript(typeof(BootstrapMenu), BSTabControlScriptResourceName);
        }
        /// <summary>
        /// This names the client-side class created for this control on the page.
        /// </summary>
        protected override string GetClientObjectClassName() {
            return "dx.BootstrapClientTabControl";
        }

        /// <summary>
        /// The base hierarchy is not built. The whole rendered markup comes from a single
        /// BootstrapTabControlMainControl child that is given this control.
        /// </summary>
        protected override void CreateControlHierarchy() {
            Controls.Add(new BootstrapTabControlMainControl(this));
        }
        /// <summary>
        /// This is left empty on purpose, so none of the base class's hierarchy preparation runs
        /// for this control.
        /// </summary>
        protected override void PrepareControlHierarchy() {

        }

        /// <summary>
        /// The base placeholder URL "javascript:;" becomes an empty string, so a tab with no
        /// NavigateUrl gets String.Empty. Any real URL is returned unchanged.
        /// </summary>
        protected internal override string GetTabNavigateUrl(TabBase tabBase) {
            string res = base.GetTabNavigateUrl(tabBase);
            return res == "javascript:;" ? String.Empty : res;
        }
        /// <summary>
        /// Merging CssClasses into the base list makes its values take part in view-state tracking,
        /// saving and loading together with the base objects.
        /// </summary>
        protected override IStateManager[] GetStateManagedObjects() {
            return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), CssClasses);
        }
	}
}
