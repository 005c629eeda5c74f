/*
 * A base class for server-side web controls that render a client-side widget from options and
 * data. While the client object is built, GetCreateClientObjectProperties hands the client a JSON
 * property collector as "initOptions", and CollectCustomProperties adds nested computed entries to
 * it. GetCreateClientObjectData binds data when a data source is set, then sends either
 * base64-encoded inline JSON or a resolved data URL. The export, tooltip and CSS class settings
 * objects are created lazily, are owned by the control and take part in view state. Subclasses
 * must supply GetCssClasses and can change the default palette, the default loading text and the
 * tooltip settings type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Utils;
using DevExpress.Web;
using DevExpress.Web.Bootstrap;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;
using DevExpress.Web.Resources;
using DevExpress.Web.WebClientUIControl.Internal;

namespace DevExpress.Web.Bootstrap {
    public abstract class BootstrapWebClientUIWidget : ASPxDataWebControl, ISimpleRenderControl, IJsonWrapObject {
        /// <summary>
        /// Embedded script resource registered last in RegisterIncludeScripts, after jQuery,
        /// Globalize and the base widget scripts it builds on.
        /// </summary>
        protected internal const string BSUIWidgetsScriptResourceName = "DevExpress.Web.Bootstrap.Scripts.DevExtreme.UIWidgets.js";
        internal const VizPalette DefaultPalette = VizPalette.Default;
        /// <summary>
        /// Returned by GetDefaultLoadingIndicatorText, and also given as the default of the "text"
        /// entry under "loadingIndicator" in CollectCustomProperties.
        /// </summary>
        internal const string DefaultLoadingIndicatorText = "Loading...";
        internal const bool DefaultShowLoadingIndicator = false;
        internal const string DefaultAccessibleDescription = "";
        internal const string DefaultTitleText = "";
        internal const string DefaultSubtitleText = "";
        /// <summary>
        /// These four fields stay null until their property getters first create them, and then one
        /// instance is reused for the life of the control.
        /// </summary>
        BootstrapUIWidgetExportSettings exportSettings;
        BootstrapUIWidgetTooltipSettings tooltipSettings;
        JsonPropertiesCollector collector;
        BootstrapWidgetDataHelper dataHelper;
        BootstrapUIWidgetCssClasses styleClasses;
        /// <summary>
        /// Raised only in design mode, from CreateControlHierarchy; a handler may set
        /// DesignModeControl, and that control is then added to Controls.
        /// </summary>
        public event EventHandler<DesignModeControlEventArgs> CreateDesignModeControl;
        [DefaultValue("")]
        [AutoFormatDisable]
        [Localizable(true)]
        [Category("Accessibility")]
        public virtual string AccessibleDescription {
            // Sent to the client as "accessibleDescription" only when it is not null or empty.
            get { return GetStringProperty("AccessibleDescription", ""); }
            set { SetStringProperty("AccessibleDescription", "", value); }
        }
        [DevExpressWebBootstrapLocalizedDescription("BootstrapWebClientUIWidgetCssClasses")]
        [Category("Appearance")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [AutoFormatEnable]
        public BootstrapUIWidgetCssClasses CssClasses {
            // Built once by the abstract GetCssClasses; the same instance supplies the class names
            // in the "cssClasses" JSON entry and is listed in GetStateManagedObjects.
            get {
                if(styleClasses == null) {
                    styleClasses = GetCssClasses();
                }
                return styleClasses;
            }
        }
        [AutoFormatDisable]
        [JsonBasicProperty]
        [Category("Appearance")]
        [DefaultValue(DefaultPalette)]
        public virtual VizPalette Palette {
            // Used as the client palette only while CustomPalette is empty; a non-empty
            // CustomPalette replaces the "palette" JSON entry.
            get { return (VizPalette)GetEnumProperty("Palette", DefaultPalette); }
            set { SetEnumProperty("Palette", DefaultPalette, value); }
        }
        [AutoFormatDisable]
        [Category("Appearance")]
        [NotifyParentProperty(true)]
        [LocalizableAttribute(false)]
        [TypeConverter(typeof(HtmlColorListConverter))]
        public virtual Color[] CustomPalette {
            get {
                // The default comes from GetDefaultCustomPalette, which returns a new empty array
                // in this class, so an unset palette has Length 0 and the palette override in
                // CollectCustomProperties does not run.
                return (Color[])GetObjectProperty("CustomPalette", GetDefaultCustomPalette());
            }
            set {
                SetObjectProperty("CustomPalette", GetDefaultCustomPalette(), value);
            }
        }
        [AutoFormatDisable]
        [JsonBasicProperty]
        [DefaultValue(false)]
        [Category("Behavior")]
        public override bool EncodeHtml {
            // Before the options are serialized, GetCreateClientObjectProperties copies this value
            // onto JsonCollector.
            get { return base.EncodeHtml; }
            set {
                base.EncodeHtml = value;
            }
        }
        [AutoFormatDisable]
        [JsonBasicProperty]
        [DefaultValue(true)]
        [Category("Behavior")]
        public override bool Enabled {
            get { return base.Enabled; }
            set {
                base.Enabled = value;
            }
        }
        [AutoFormatDisable]
        [Category("Data")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public override string DataSourceID {
            get { return base.DataSourceID; }
            set {
                base.DataSourceID = value;
                // Each of the three data-source setters calls LayoutChanged after storing the
                // value.
                LayoutChanged();
            }
        }
        [AutoFormatDisable]
        [Category("Data")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public override object DataSource {
            get { return base.DataSource; }
            set {
                base.DataSource = value;
                LayoutChanged();
            }
        }
        [Bindable(true)]
        [DefaultValue("")]
        [Category("Data")]
        [LocalizableAttribute(false)]
        [UrlProperty]
        [Editor(typeof(System.Web.UI.Design.UrlEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [AutoFormatUrlProperty]
        [AutoFormatEnable]
        public string DataSourceUrl {
            // Used only when no inline JSON data was produced; GetCreateClientObjectData resolves
            // the URL through UrlResolver and then base64-encodes it as UTF-8.
            get { return GetStringProperty("DataSourceUrl", ""); }
            set {
                SetStringProperty("DataSourceUrl", "", value);
                LayoutChanged();
            }
        }
        [AutoFormatDisable]
        [JsonBasicProperty]
        [DefaultValue(false)]
        [Category("Misc")]
        public virtual bool PathModified {
            get { return GetBoolProperty("PathModified", false); }
            set { SetBoolProperty("PathModified", false, value); }
        }
        [DefaultValue("")]
        [AutoFormatDisable]
        [Localizable(true)]
        [Category("Misc")]
        public virtual string TitleText {
            get { return GetStringProperty("TitleText", ""); }
            set { SetStringProperty("TitleText", "", value); }
        }
        [DefaultValue("")]
        [AutoFormatDisable]
        [Localizable(true)]
        [Category("Misc")]
        public virtual string SubtitleText {
            get { return GetStringProperty("SubtitleText", ""); }
            set { SetStringProperty("SubtitleText", "", value); }
        }
        [AutoFormatDisable]
        [Category("Layout")]
        [DefaultValue(DefaultBoolean.Default)]
        public DefaultBoolean RightToLeft {
            // Stores through RightToLeftInternal; the client receives the effective value as
            // "rtlEnabled" from IsRightToLeft().
            get { return RightToLeftInternal; }
            set { RightToLeftInternal = value; }
        }
        [DefaultValue(DefaultShowLoadingIndicator)]
        [AutoFormatDisable]
        [Category("Settings")]
        public virtual bool ShowLoadingIndicator {
            get { return GetBoolProperty("ShowLoadingIndicator", DefaultShowLoadingIndicator); }
            set { SetBoolProperty("ShowLoadingIndicator", DefaultShowLoadingIndicator, value); }
        }
        [DefaultValue(DefaultLoadingIndicatorText)]
        [AutoFormatDisable]
        [Localizable(true)]
        [Category("Settings")]
        public virtual string LoadingIndicatorText {
            // The default comes from a virtual method, so a subclass can change what an unset
            // value reads as.
            get { return GetStringProperty("LoadingIndicatorText", GetDefaultLoadingIndicatorText()); }
            set { SetStringProperty("LoadingIndicatorText", GetDefaultLoadingIndicatorText(), value); }
        }
        [JsonBasicProperty("export")]
        [Category("Settings")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [AutoFormatEnable]
        public virtual BootstrapUIWidgetExportSettings SettingsExport {
            // Serialized under the "export" key, as its JsonBasicProperty attribute names it, and
            // included in view state through GetStateManagedObjects.
            get {
                if(exportSettings == null) {
                    exportSettings = new BootstrapUIWidgetExportSettings(this);
                }
                return exportSettings;
            }
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual JsonPropertiesCollector JsonCollector {
            // The collector is given CollectCustomProperties as a callback, so computed and nested
            // entries join the attribute-driven ones.
            get {
                if(collector == null) {
                    collector = new JsonPropertiesCollector(this, CollectCustomProperties);
                }
                return collector;
            }
        }
        [Category("Client-Side")]
        [AutoFormatDisable]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [MergableProperty(false)]
        public BootstrapUIWidgetClientSideEventsBase ClientSideEvents {
            get { return (BootstrapUIWidgetClientSideEventsBase)ClientSideEventsInternal; }
        }
        /// <summary>
        /// The overrides and hiding members from here on only forward to the base; their attributes
        /// keep them out of the property grid, IntelliSense and designer serialization.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override string Theme {
            get { return base.Theme; }
            set { base.Theme = value; }
        }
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
        public override DisabledStyle DisabledStyle { get { return base.DisabledStyle; } }
        /// <summary>
        /// Declared without override, these members hide the base ones, so the attributes apply
        /// only when they are reached through this type.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public LoadingPanelStyle LoadingPanelStyle { get { return base.LoadingPanelStyle; } }
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ImageProperties LoadingPanelImage { get { return base.LoadingPanelImage; } }
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Native {
            get { return base.Native; }
            set { base.Native = value; }
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override string ToolTip {
            get { return base.ToolTip; }
            set { base.ToolTip = value; }
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ImagesBase ParentImages {
            get { return base.ParentImages; }
            set { base.ParentImages = value; }
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public StylesBase ParentStyles {
            get { return base.ParentStyles; }
            set { base.ParentStyles = value; }
        }
        /// <summary>
        /// Created through the virtual CreateTooltipSettings, so a subclass can supply a derived
        /// settings type; its own collector becomes the "tooltip" JSON entry.
        /// </summary>
        protected internal virtual BootstrapUIWidgetTooltipSettings SettingsToolTipInternal {
            get {
                if(tooltipSettings == null) {
                    tooltipSettings = CreateTooltipSettings();
                }
                return tooltipSettings;
            }
        }
        protected virtual BootstrapUIWidgetTooltipSettings CreateTooltipSettings() {
            return new BootstrapUIWidgetTooltipSettings(this);
        }
        /// <summary>
        /// Holds the JSON data script built by PerformDataBinding; GetCreateClientObjectData reads
        /// it to decide between inline data and a URL.
        /// </summary>
        protected internal BootstrapWidgetDataHelper DataHelper {
            get {
                if(dataHelper == null) {
                    dataHelper = new BootstrapWidgetDataHelper(this);
                }
                return dataHelper;
            }
        }
        /// <summary>
        /// dataHelperName is ignored, and every data source is handed to the single DataHelper.
        /// </summary>
        protected internal override void PerformDataBinding(string dataHelperName, IEnumerable data) {
            DataHelper.PerformDataBinding(data);
        }
        protected internal bool HasDataSource {
            // True when the control is bound through DataSourceID or DataSource is non-null;
            // DataSourceUrl alone does not count.
            get { return IsBoundUsingDataSourceID() || DataSource != null; }
        }
        /// <summary>
        /// Adds entries whose values are read through lambdas, so they reflect property values when
        /// the collector serializes rather than when this method runs. For example, TitleText
        /// "Sales" and SubtitleText "Q1" give a title entry holding text "Sales" and a nested
        /// subtitle entry holding text "Q1".
        /// </summary>
        public virtual void CollectCustomProperties(List<JsonPropertyInfo> jsonPropertiesInfo) {
            jsonPropertiesInfo.Add(new JsonPropertyInfo("loadingIndicator", new JsonNestedProperties(
                 new List<JsonPropertyInfo> {
                    new JsonPropertyInfo("show", () => ShowLoadingIndicator, false),
                    new JsonPropertyInfo("text", () => LoadingIndicatorText, DefaultLoadingIndicatorText)
                 })));
            jsonPropertiesInfo.Add(new JsonPropertyInfo("title", new JsonNestedProperties(
                new List<JsonPropertyInfo> {
                    new JsonPropertyInfo("text", () => TitleText, string.Empty),
                    new JsonPropertyInfo("subtitle", new JsonNestedProperties(
                        new List<JsonPropertyInfo> {
                            new JsonPropertyInfo("text", () => SubtitleText, string.Empty)
                        }))
                 })));
            // The effective direction comes from IsRightToLeft(), which reads the RightToLeft
            // setting.
            jsonPropertiesInfo.Add(new JsonPropertyInfo("rtlEnabled", () => IsRightToLeft(), false));
            jsonPropertiesInfo.Add(new JsonPropertyInfo("tooltip", SettingsToolTipInternal.JsonCollector));
            // Checked once, when the entries are collected. Any entry already named "palette",
            // such as one from Palette, is removed first, so only one palette entry remains. The
            // colors are then sent as a string array made by HtmlColorListConverter.
            if(CustomPalette.Length > 0) {
                jsonPropertiesInfo.RemoveAll(p => p.Name == "palette");
                jsonPropertiesInfo.Add(new JsonPropertyInfo("palette", () => new HtmlColorListConverter().ConvertTo(CustomPalette, typeof(string[]))));
            }
            // Each class name comes from CssClasses by key and has an empty-string default; the
            // keys cover the title, the subtitle, the loading indicator and the tooltip parts.
            jsonPropertiesInfo.Add(new JsonPropertyInfo("cssClasses", new JsonNestedProperties(
                new List<JsonPropertyInfo> {
                    new JsonPropertyInfo("title", () => CssClasses.GetCssClassForRender("Title"), string.Empty),
                    new JsonPropertyInfo("subtitle", () => CssClasses.GetCssClassForRender("Subtitle"), string.Empty),
                    new JsonPropertyInfo("loadingIndicatorText", () => CssClasses.GetCssClassForRender("LoadingIndicatorText"), string.Empty),
                    new JsonPropertyInfo("loadingIndicatorRect", () => CssClasses.GetCssClassForRender("LoadingIndicatorRect"), string.Empty),
                    new JsonPropertyInfo("tooltipText", () => CssClasses.GetCssClassForRender("TooltipText"), string.Empty),
                    new JsonPropertyInfo("tooltipCloud", () => CssClasses.GetCssClassForRender("TooltipCloud"), string.Empty),
                 })));
        }
        public override void RegisterStyleSheets() {
            // Registers only the shared system CSS; the inherited Theme and CssFilePath settings
            // are hidden and play no part here.
            BootstrapRenderUtils.RegisterSystemCss(Page, DesignMode);
        }
        protected override void CreateControlHierarchy() {
            base.CreateControlHierarchy();
            if(DesignMode && (CreateDesignModeControl != null)) {
                DesignModeControlEventArgs args = new DesignModeControlEventArgs();
                CreateDesignModeControl(this, args);
                if(args.DesignModeControl != null) Controls.Add(args.DesignModeControl);
            }
        }
        /// <summary>
        /// There is no server-side loading panel; loading feedback comes from the client
        /// "loadingIndicator" option.
        /// </summary>
        protected override bool HasLoadingPanel() {
            return false;
        }
        /// <summary>
        /// Left empty, so no server-side style preparation runs for this control.
        /// </summary>
        protected override void PrepareControlHierarchy() { }
        /// <summary>
        /// Always true, because the widget is created on the client from the "initOptions" and data
        /// sent below.
        /// </summary>
        protected override bool HasClientInitialization() {
            return true;
        }
        protected override bool HasFunctionalityScripts() {
            return true;
        }
        /// <summary>
        /// True when there is either a bound data source or a non-empty DataSourceUrl.
        /// </summary>
        protected internal virtual bool AreNecessaryPropertiesSet() {
            return HasDataSource || !string.IsNullOrEmpty(DataSourceUrl);
        }
        protected override void GetCreateClientObjectProperties(IDictionary properties) {
            base.GetCreateClientObjectProperties(properties);
            // Set before the collector is added, because the collector itself is placed in the
            // dictionary and is serialized later with this setting.
            JsonCollector.EncodeHtml = EncodeHtml;
            properties.Add("initOptions", JsonCollector);
            if (!String.IsNullOrEmpty(AccessibleDescription)) {
                properties.Add("accessibleDescription", AccessibleDescription);
            }
        }
        /// <summary>
        /// Binds now when a data source exists but has not been bound or has produced an empty
        /// script. Inline data wins over DataSourceUrl. For example, the script [{"a":1}] becomes
        /// UTF-8 bytes and then storeData "W3siYSI6MX1d". If neither data nor URL is present,
        /// neither key is added.
        /// </summary>
        protected override void GetCreateClientObjectData(IDictionary properties) {
            base.GetCreateClientObjectData(properties);
            if(HasDataSource) {
                if(!Bound || String.IsNullOrEmpty(DataHelper.JsonData.JSScript)) this.DataBind();
            }
            bool bindingUsingData = !String.IsNullOrEmpty(DataHelper.JsonData.JSScript);
            if(bindingUsingData) {
                var data = Encoding.UTF8.GetBytes(DataHelper.JsonData.JSScript);
                properties.Add("storeData", Convert.ToBase64String(data));
            } else if(!String.IsNullOrEmpty(DataSourceUrl)) {
                var data = Encoding.UTF8.GetBytes(ResolveDataSourceUrl(DataSourceUrl));
                properties.Add("url", Convert.ToBase64String(data));
            }
        }
        /// <summary>
        /// Resolves the URL through UrlResolver before it is encoded and sent to the client.
        /// </summary>
        protected string ResolveDataSourceUrl(string url) {
            return UrlResolver.ResolveUrl(url);
        }
        /// <summary>
        /// Registration order follows dependencies: the base scripts, jQuery, Globalize, the base
        /// widget scripts, the Bootstrap base scripts, and then this widget's script. The inline
        /// "cldr" block calls Globalize.load and Globalize.locale, so it relies on the Globalize
        /// script registered above.
        /// </summary>
        protected override void RegisterIncludeScripts() {
            base.RegisterIncludeScripts();
            RegisterJQueryScript(Page);
            RegistrationUtils.RegisterGlobalizeScript(Page);
            RegistrationUtils.RegisterDevExtremeBaseScript(Page, GetType());
            BootstrapRenderUtils.RegisterBaseScripts(Page);
            RegisterIncludeScript(typeof(BootstrapWebClientUIWidget), BSUIWidgetsScriptResourceName);
            StringBuilder sb = new StringBuilder();
            // The culture of the thread handling the request drives the CLDR data and both locale
            // calls; for a thread culture named "de-DE", the block ends with
            // Globalize.locale('de-DE') and the library locale call with the same name.
            var currentCulture = Thread.CurrentThread.CurrentCulture;
            sb.AppendFormat("Globalize.load({0});\n", CldrDataUtils.GetSupplementalJson());
            sb.AppendFormat("Globalize.load({0});\n", CldrDataUtils.GetCldrDataJson(currentCulture.Name, currentCulture.TwoLetterISOLanguageName));
            sb.AppendFormat("Globalize.locale('{0}');\n", currentCulture.Name);
            sb.AppendFormat("DevExpress.localization.locale('{0}');\n", currentCulture.Name);
            RegisterScriptBlock("cldr", sb.ToString());
        }
        protected override IStateManager[] GetStateManagedObjects() {
            // Appends export, tooltip and CSS class settings to the base state objects; reading
            // these properties here creates them if they do not exist yet.
            return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), new IStateManager[] { SettingsExport, SettingsToolTipInternal, CssClasses });
        }
        protected virtual string GetDefaultLoadingIndicatorText() {
            return DefaultLoadingIndicatorText;
        }
        /// <summary>
        /// Returns an empty array, which CollectCustomProperties treats as "no custom palette".
        /// </summary>
        protected virtual Color[] GetDefaultCustomPalette() {
            return new Color[0];
        }
        /// <summary>
        /// Each subclass supplies its own CSS class set; CssClasses calls this once and caches the
        /// result.
        /// </summary>
        protected abstract BootstrapUIWidgetCssClasses GetCssClasses();
        /// <summary>
        /// Walks the tree depth-first and adds each widget found, but does not search inside a
        /// widget it has found. For example, a panel holding widget A, which itself holds widget B,
        /// yields only A.
        /// </summary>
        protected void FindWidgetsRecursive(Control control, ref List<BootstrapWebClientUIWidget> foundWidgets) {
            foreach(Control childControl in control.Controls) {
                if(childControl is BootstrapWebClientUIWidget)
                    foundWidgets.Add((BootstrapWebClientUIWidget)childControl);
                else
                    FindWidgetsRecursive(childControl, ref foundWidgets);
            }
        }
    }
}
