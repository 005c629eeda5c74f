/*
 * Defines tooltip options in two layers. BootstrapUIWidgetTooltipSettings holds an arrow length,
 * an Enabled flag and a client script emitted as customizeTooltip. BootstrapChartTooltipSettings
 * adds argument and value formats plus a Shared flag. The chart class's Assign calls the base
 * Assign first; the source also casts to the base type, so the base Assign copies the three base
 * options before the chart options are copied. The two format objects are created on first access
 * and are added to the state-managed objects next to the base's.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
    public class BootstrapUIWidgetTooltipSettings: JsonProperties, IClientCustomModifier {
        internal const int DefaultArrowLength = 10;
        internal const string DefaultCustomizeTooltip = "";
        /// <summary>
        /// There are two constructors: one without an owner, and one that hands the owner to
        /// JsonProperties. The chart subclass mirrors both.
        /// </summary>
        public BootstrapUIWidgetTooltipSettings() { }
        public BootstrapUIWidgetTooltipSettings(IPropertiesOwner owner) : base(owner) { }
        [JsonBasicProperty]
        [System.ComponentModel.DefaultValue(DefaultArrowLength)]
        [System.ComponentModel.NotifyParentProperty(true)]
        [System.ComponentModel.AutoFormatDisable]
        public int ArrowLength {
            get { return GetIntProperty("ArrowLength", DefaultArrowLength); }

            set {
                // Uses CheckNegativeOrZeroValue, the same check as the legend's MarkerSize, before
                // the value is stored. The default is 10.
                CommonUtils.CheckNegativeOrZeroValue(value, "ArrowLength");
                SetIntProperty("ArrowLength", DefaultArrowLength, value);
            }
        }

        /// <summary>
        /// This property has no JsonBasicProperty attribute. It reaches the client only as the
        /// customizeTooltip entry added in CollectCustomProperties, and the lambda there reads the
        /// property when it is evaluated.
        /// </summary>
        [System.ComponentModel.DefaultValue(DefaultCustomizeTooltip)]
        [System.ComponentModel.Editor("DevExpress.Web.Bootstrap.Design.ClientSideCustomizationEventEditor, " + AssemblyInfo.SRAssemblyBootstrapDesign, typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Localizable(false)]
        [System.ComponentModel.AutoFormatDisable]
        [System.ComponentModel.NotifyParentProperty(true)]
        public string OnClientCustomizeTooltip {
            get { return GetStringProperty("OnClientCustomizeTooltip", DefaultCustomizeTooltip); }
            set { SetStringProperty("OnClientCustomizeTooltip", DefaultCustomizeTooltip, value); }
        }

        [JsonBasicProperty]
        [System.ComponentModel.DefaultValue(false)]
        [System.ComponentModel.NotifyParentProperty(true)]
        [System.ComponentModel.AutoFormatDisable]
        public bool Enabled {
            // The literal false is the default in the getter, the setter and the attribute, so all
            // three must be changed together.
            get { return GetBoolProperty("Enabled", false); }
            set { SetBoolProperty("Enabled", false, value); }
        }
        public override void Assign(PropertiesBase source) {
            base.Assign(source);
            var src = source as BootstrapUIWidgetTooltipSettings;
            if(src != null) {
                ArrowLength = src.ArrowLength;
                OnClientCustomizeTooltip = src.OnClientCustomizeTooltip;
                Enabled = src.Enabled;
            }
        }
        public override void CollectCustomProperties(List<JsonPropertyInfo> jsonPropertiesInfo) {
            base.CollectCustomProperties(jsonPropertiesInfo);
            jsonPropertiesInfo.Add(new JsonPropertyInfo("customizeTooltip", () => new JSONScriptValue(OnClientCustomizeTooltip), GetDefaultCustomizeTooltipScript()));
        }
        /// <summary>
        /// This method is virtual, so a subclass can replace the default customizeTooltip script.
        /// This version wraps DefaultCustomizeTooltip.
        /// </summary>
        protected virtual JSONScriptValue GetDefaultCustomizeTooltipScript() {
            return new JSONScriptValue(DefaultCustomizeTooltip);
        }
        /// <summary>
        /// Returns "pointInfo" for every event, because eventName is not read.
        /// </summary>
        string IClientCustomModifier.GetClientHandlerArgumentName(string eventName) {
            return "pointInfo";
        }
    }
    public class BootstrapChartTooltipSettings: BootstrapUIWidgetTooltipSettings {
        /// <summary>
        /// This field and format stay null until their getters run. Code inside the class should go
        /// through the properties so the instances exist.
        /// </summary>
        BootstrapUIWidgetFormat argumentFormat;
        BootstrapUIWidgetFormat format;
        public BootstrapChartTooltipSettings() { }
        public BootstrapChartTooltipSettings(IPropertiesOwner owner) : base(owner) { }
        [JsonBasicProperty]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        [System.ComponentModel.AutoFormatEnable]
        [System.ComponentModel.NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public BootstrapUIWidgetFormat ArgumentFormat {
            // The format is created on first access without an owner. There is no setter, so
            // callers and the designer change the existing instance's content
            // (DesignerSerializationVisibility.Content, PersistenceMode.InnerProperty) instead of
            // replacing it.
            get {
                if (argumentFormat == null)
                    argumentFormat = new BootstrapUIWidgetFormat();
                return argumentFormat;
            }
        }
        [JsonBasicProperty]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        [System.ComponentModel.AutoFormatEnable]
        [System.ComponentModel.NotifyParentProperty(true)]
        public BootstrapUIWidgetFormat Format {
            // Format uses the same lazy creation as ArgumentFormat.
            get {
                if (format == null)
                    format = new BootstrapUIWidgetFormat();
                return format;
            }
        }
        [JsonBasicProperty]
        [System.ComponentModel.DefaultValue(false)]
        [System.ComponentModel.NotifyParentProperty(true)]
        [System.ComponentModel.AutoFormatDisable]
        public bool Shared {
            get { return GetBoolProperty("Shared", false); }
            set { SetBoolProperty("Shared", false, value); }
        }
        public override void Assign(PropertiesBase source) {
            base.Assign(source);
            var src = source as BootstrapChartTooltipSettings;
            if(src != null) {
                // The getters create the formats on both sides if needed, so neither is null here.
                // The formats copy into the existing instances instead of sharing the source's
                // objects.
                ArgumentFormat.Assign(src.ArgumentFormat);
                Format.Assign(src.Format);
                Shared = src.Shared;
            }
        }
        protected override IStateManager[] GetStateManagedObjects() {
            // Reading ArgumentFormat and Format here creates them if needed. Both are then always
            // merged with the base's state-managed objects through
            // ViewStateUtils.GetMergedStateManagedObjects.
            return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), new IStateManager[] { ArgumentFormat, Format });
        }
    }
}
