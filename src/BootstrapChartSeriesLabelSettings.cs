/*
 * Holds the label options for a chart series and turns them into the client widget's JSON
 * configuration. Simple values are stored by name through Get/Set calls that each take a default.
 * The two format objects are created lazily and added to view state tracking through
 * GetStateManagedObjects. Assign copies every setting from another instance.
 * CollectCustomProperties adds the entries that need special shaping: a script value for text
 * customization and a nested connector object.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
    /// <summary>
    /// Implements IClientCustomModifier so that client handlers for this object get the argument
    /// name returned by GetClientHandlerArgumentName.
    /// </summary>
    public class BootstrapChartSeriesLabelSettings : JsonProperties, IClientCustomModifier {
        /// <summary>
        /// Decimal cannot be a const, so the decimal defaults are static readonly fields that are
        /// passed to the Get/Set calls as the fallback value.
        /// </summary>
        internal static readonly decimal DefaultRadialOffset = 0m;
        internal static readonly decimal DefaultRotationAngle = 0m;
        /// <summary>
        /// These match the literals that the matching getters and setters pass ("" for strings,
        /// false, Outside), but those accessors use the literals directly, so changing only a
        /// constant here does not change what the properties return.
        /// </summary>
        internal const string DefaultCustomizeText = "";
        internal const bool DefaultConnectorVisible = false;
        internal const RelativePosition DefaultPosition = RelativePosition.Outside;

        /// <summary>
        /// Backing fields for the two format objects. They stay null until first read through
        /// ArgumentFormat or Format.
        /// </summary>
        private BootstrapUIWidgetFormat argumentFormat;
        private BootstrapUIWidgetFormat format;

        public BootstrapChartSeriesLabelSettings(IPropertiesOwner owner) : base(owner) { }

        [JsonBasicProperty]
        [AutoFormatEnable, PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [NotifyParentProperty(true)]
        public BootstrapUIWidgetFormat ArgumentFormat {
            // Created on first read, so the getter never returns null. Any read, including one
            // from Assign or GetStateManagedObjects, creates the object.
            get {
                if (argumentFormat == null)
                    argumentFormat = new BootstrapUIWidgetFormat();
                return argumentFormat;
            }
        }
        [EditorAttribute("DevExpress.Web.Bootstrap.Design.ClientSideCustomizationEventEditor, DevExpress.Web.Bootstrap.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
        [DefaultValue(""), LocalizableAttribute(false), AutoFormatDisable]
        [NotifyParentProperty(true)]
        public string OnClientCustomizeText {
            // Stored as a plain string. CollectCustomProperties wraps it as a JSONScriptValue for
            // the customizeText option.
            get { return GetStringProperty("OnClientCustomizeText", ""); }
            set { SetStringProperty("OnClientCustomizeText", "", value); }
        }
        [JsonBasicProperty]
        [AutoFormatEnable, PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [NotifyParentProperty(true)]
        public BootstrapUIWidgetFormat Format {
            get {
                if (format == null)
                    format = new BootstrapUIWidgetFormat();
                return format;
            }
        }
        [JsonBasicProperty]
        [AutoFormatDisable]
        [DefaultValue(RelativePosition.Outside), Localizable(false), NotifyParentProperty(true)]
        [DevExpressWebBootstrapLocalizedDescription("BootstrapChartSeriesLabelSettingsPosition")]
        public RelativePosition Position {
            get { return (RelativePosition)GetEnumProperty("Position", RelativePosition.Outside); }
            set { SetEnumProperty("Position", RelativePosition.Outside, value); }
        }
        [JsonBasicProperty]
        [AutoFormatDisable]
        [DefaultValue(typeof(decimal), "0"), NotifyParentProperty(true)]
        [DevExpressWebBootstrapLocalizedDescription("BootstrapChartSeriesLabelSettingsRadialOffset")]
        public decimal RadialOffset {
            // An unset RadialOffset reads as DefaultRadialOffset, which is 0. The same name and
            // default are passed to both get and set, so the two stay consistent.
            get { return GetDecimalProperty("RadialOffset", DefaultRadialOffset); }
            set { SetDecimalProperty("RadialOffset", DefaultRadialOffset, value); }
        }
        [JsonBasicProperty]
        [AutoFormatDisable]
        [DefaultValue(typeof(decimal), "0"), NotifyParentProperty(true)]
        [DevExpressWebBootstrapLocalizedDescription("BootstrapChartSeriesLabelSettingsRotationAngle")]
        public decimal RotationAngle {
            get { return GetDecimalProperty("RotationAngle", DefaultRotationAngle); }
            set { SetDecimalProperty("RotationAngle", DefaultRotationAngle, value); }
        }
        [JsonBasicProperty]
        [AutoFormatDisable]
        [DefaultValue(false)]
        [NotifyParentProperty(true)]
        [DevExpressWebBootstrapLocalizedDescription("BootstrapChartSeriesLabelSettingsVisible")]
        public bool Visible {
            get { return GetBoolProperty("Visible", false); }
            set { SetBoolProperty("Visible", false, value); }
        }
        [AutoFormatDisable]
        [DefaultValue(false)]
        [NotifyParentProperty(true)]
        [DevExpressWebBootstrapLocalizedDescription("BootstrapChartSeriesLabelSettingsConnectorVisible")]
        public virtual bool ConnectorVisible {
            // Not marked [JsonBasicProperty]. CollectCustomProperties emits it instead as visible
            // inside a nested connector entry, with false as its default.
            get { return GetBoolProperty("ConnectorVisible", false); }
            set { SetBoolProperty("ConnectorVisible", false, value); }
        }
        [AutoFormatEnable]
        [DefaultValue(""), Localizable(false), NotifyParentProperty(true)]
        [DevExpressWebBootstrapLocalizedDescription("BootstrapChartSeriesLabelSettingsTextCssClass")]
        public virtual string TextCssClass {
            get { return GetStringProperty("TextCssClass", ""); }
            set { SetStringProperty("TextCssClass", "", value); }
        }
        [AutoFormatEnable]
        [DefaultValue(""), Localizable(false), NotifyParentProperty(true)]
        public virtual string RectCssClass {
            get { return GetStringProperty("RectCssClass", ""); }
            set { SetStringProperty("RectCssClass", "", value); }
        }
        [AutoFormatEnable]
        [DefaultValue(""), Localizable(false), NotifyParentProperty(true)]
        [DevExpressWebBootstrapLocalizedDescription("BootstrapChartSeriesLabelSettingsConnectorCssClass")]
        public virtual string ConnectorCssClass {
            get { return GetStringProperty("ConnectorCssClass", ""); }
            set { SetStringProperty("ConnectorCssClass", "", value); }
        }
        /// <summary>
        /// The base copy runs first. The label-specific values are copied only when the source is a
        /// BootstrapChartSeriesLabelSettings, so any other source type gets just the base copy. The
        /// format objects are merged through their own Assign rather than replaced, so this
        /// instance keeps its own format objects.
        /// </summary>
        public override void Assign(PropertiesBase source) {
            base.Assign(source);
            var serieLabelSettings = source as BootstrapChartSeriesLabelSettings;
            if (serieLabelSettings != null) {
                ArgumentFormat.Assign(serieLabelSettings.ArgumentFormat);
                OnClientCustomizeText = serieLabelSettings.OnClientCustomizeText;
                Format.Assign(serieLabelSettings.Format);
                Position = serieLabelSettings.Position;
                RadialOffset = serieLabelSettings.RadialOffset;
                RotationAngle = serieLabelSettings.RotationAngle;
                Visible = serieLabelSettings.Visible;
                ConnectorVisible = serieLabelSettings.ConnectorVisible;
                TextCssClass = serieLabelSettings.TextCssClass;
                RectCssClass = serieLabelSettings.RectCssClass;
                ConnectorCssClass = serieLabelSettings.ConnectorCssClass;
            }
        }
        public override void CollectCustomProperties(List<JsonPropertyInfo> jsonPropertiesInfo) {
            base.CollectCustomProperties(jsonPropertiesInfo);
            // The value is read through a lambda, so it reflects OnClientCustomizeText when the
            // JSON is built. The default comes from the virtual GetDefaultCustomizeTextScript.
            jsonPropertiesInfo.Add(new JsonPropertyInfo("customizeText", () => new JSONScriptValue(OnClientCustomizeText), GetDefaultCustomizeTextScript()));
            // Builds a nested property list, so the connector flag appears as an object, for
            // example connector: { visible: true } when ConnectorVisible is set.
            jsonPropertiesInfo.Add(new JsonPropertyInfo("connector", new JsonNestedProperties(new List<JsonPropertyInfo> {
                new JsonPropertyInfo("visible", () => ConnectorVisible, false)
            })));
        }
        /// <summary>
        /// Supplies the default script for customizeText, which is an empty script here. Subclasses
        /// can override it to give a different default.
        /// </summary>
        protected virtual JSONScriptValue GetDefaultCustomizeTextScript() {
            return new JSONScriptValue("");
        }
        protected override IStateManager[] GetStateManagedObjects() {
            // Appends ArgumentFormat and Format to the base state-managed objects so their state
            // is tracked together with this object's state. Reading the properties here creates
            // the objects if they were not used yet.
            return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), ArgumentFormat, Format);
        }

        string IClientCustomModifier.GetClientHandlerArgumentName(string eventName) {
            // Returns the same name for every event name.
            return "pointInfo";
        }
    }
}
