/*
 * Describes the scale labels and scale markers of a range selector as server-side property sets
 * that become client JSON. Simple values are read and written through the inherited typed getters
 * and setters, each with its own default. Each class also owns one lazily created format object,
 * which Assign copies into and GetStateManagedObjects adds to view state. CollectCustomProperties
 * adds the client customize-text script entries by hand. The IClientCustomModifier implementation
 * supplies the argument name that client handler code receives.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
    /// <summary>
    /// Scale label settings. Assign, JSON collection and view state all handle the Format object
    /// alongside the simple values.
    /// </summary>
    public class BootstrapRangeSelectorScaleLabel : JsonProperties, IClientCustomModifier {
        internal const string DefaultCustomizeText = "";
        internal const int DefaultTopIndent = 7;
        internal const ScaleLabelOverlappingBehavior DefaultOverlappingBehavior = ScaleLabelOverlappingBehavior.Hide;

        /// <summary>
        /// Backing field for Format. It stays null until the Format getter first runs, and Assign
        /// and GetStateManagedObjects both run that getter.
        /// </summary>
        BootstrapUIWidgetFormat format;

        public BootstrapRangeSelectorScaleLabel() : base() { }

        #region Properties
        [
        AutoFormatDisable, DefaultValue(DefaultCustomizeText), LocalizableAttribute(false),
        NotifyParentProperty(true),
        Editor("DevExpress.Web.Bootstrap.Design.ClientSideCustomizationEventEditor, DevExpress.Web.Bootstrap.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))
        ]
        public string OnClientCustomizeText {
            get { return GetStringProperty("OnClientCustomizeText", DefaultCustomizeText); }
            set { SetStringProperty("OnClientCustomizeText", DefaultCustomizeText, value); }
        }
        [
        AutoFormatEnable, DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty), JsonBasicProperty
        ]
        public BootstrapUIWidgetFormat Format {
            get {
                // The object is created on first read and then reused, so callers change this
                // instance's format in place rather than replacing it.
                if(format == null) format = new BootstrapUIWidgetFormat();
                return format;
            }
        }
        [
        AutoFormatDisable,
        DefaultValue(ScaleLabelOverlappingBehavior.Hide),
        LocalizableAttribute(false),
        NotifyParentProperty(true),
        JsonBasicProperty
        ]
        public ScaleLabelOverlappingBehavior OverlappingBehavior {
            get { return (ScaleLabelOverlappingBehavior)GetEnumProperty("OverlappingBehavior", ScaleLabelOverlappingBehavior.Hide); }
            set { SetEnumProperty("OverlappingBehavior", ScaleLabelOverlappingBehavior.Hide, value); }
        }
        [
        AutoFormatDisable,
        DefaultValue(DefaultTopIndent),
        NotifyParentProperty(true),
        JsonBasicProperty
        ]
        public int TopIndent {
            get { return GetIntProperty("TopIndent", DefaultTopIndent); }
            set {
                // Every integer setter in this file passes the value through
                // CommonUtils.CheckNegativeValue before storing it.
                CommonUtils.CheckNegativeValue(value, "TopIndent");
                SetIntProperty("TopIndent", DefaultTopIndent, value);
            }
        }
        [
        AutoFormatDisable,
        DefaultValue(true),
        NotifyParentProperty(true),
        JsonBasicProperty
        ]
        public bool Visible {
            get { return GetBoolProperty("Visible", true); }
            set { SetBoolProperty("Visible", true, value); }
        }
        /// <summary>
        /// Unlike the other simple properties here, CssClass carries no JsonBasicProperty
        /// attribute.
        /// </summary>
        [
        AutoFormatEnable,
        DefaultValue(""),
        LocalizableAttribute(false),
        NotifyParentProperty(true)
        ]
        public string CssClass {
            get { return GetStringProperty("CssClass", ""); }
            set { SetStringProperty("CssClass", "", value); }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Values are copied through this object's own setters, so TopIndent passes the
        /// negative-value guard again. Format has no setter, so its contents are copied with
        /// Format.Assign into this instance's existing format object. A source of any other
        /// PropertiesBase type gets only the base copy.
        /// </summary>
        public override void Assign(PropertiesBase source) {
            base.Assign(source);
            BootstrapRangeSelectorScaleLabel label = source as BootstrapRangeSelectorScaleLabel;
            if(label != null) {
                OnClientCustomizeText = label.OnClientCustomizeText;
                Format.Assign(label.Format);
                OverlappingBehavior = label.OverlappingBehavior;
                TopIndent = label.TopIndent;
                Visible = label.Visible;
                CssClass = label.CssClass;
            }
        }
        public override void CollectCustomProperties(List<JsonPropertyInfo> jsonPropertiesInfo) {
            base.CollectCustomProperties(jsonPropertiesInfo);
            // The lambda reads OnClientCustomizeText when the entry is evaluated, not when the
            // list is built, so a later change to the handler text still reaches the JSON. The
            // third argument is the script from GetDefaultCustomizeTextScript.
            jsonPropertiesInfo.Add(new JsonPropertyInfo("customizeText", () => new JSONScriptValue(OnClientCustomizeText), GetDefaultCustomizeTextScript()));
        }
        /// <summary>
        /// Virtual, so a derived label can give customizeText a different default script. Here the
        /// default is an empty script.
        /// </summary>
        protected virtual JSONScriptValue GetDefaultCustomizeTextScript() {
            return new JSONScriptValue("");
        }
        protected override IStateManager[] GetStateManagedObjects() {
            // Reading Format here creates it if needed, so the format's state is always tracked
            // together with this object's own state.
            return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), new IStateManager[] { Format });
        }
        #endregion
        #region IClientCustomModifier Members
        /// <summary>
        /// eventName is ignored, so every client handler on a scale label receives its argument
        /// under the name scaleValue.
        /// </summary>
        string IClientCustomModifier.GetClientHandlerArgumentName(string eventName) {
            return "scaleValue";
        }
        #endregion
    }

    /// <summary>
    /// Scale marker settings. The marker's label text handler and label format are sent to the
    /// client nested under one label object rather than at top level.
    /// </summary>
    public class BootstrapRangeSelectorScaleMarker : JsonProperties, IClientCustomModifier {
        internal const string DefaultCustomizeLabelText = "";
        internal const int DefaultSeparatorHeight = 33;
        internal const int DefaultTextLeftIndent = 7;
        internal const int DefaultTextTopIndent = 11;
        internal const int DefaultTopIndent = 10;

        /// <summary>
        /// Backing field for LabelFormat, filled on the first read of that property.
        /// </summary>
        BootstrapUIWidgetFormat labelFormat;

        public BootstrapRangeSelectorScaleMarker() : base() { }

        #region Properties
        [
        AutoFormatDisable, DefaultValue(DefaultCustomizeLabelText), LocalizableAttribute(false),
        NotifyParentProperty(true),
        Editor("DevExpress.Web.Bootstrap.Design.ClientSideCustomizationEventEditor, DevExpress.Web.Bootstrap.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))
        ]
        public string OnClientCustomizeLabelText {
            get { return GetStringProperty("OnClientCustomizeLabelText", DefaultCustomizeLabelText); }
            set { SetStringProperty("OnClientCustomizeLabelText", DefaultCustomizeLabelText, value); }
        }
        [
        AutoFormatEnable, DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty)
        ]
        public BootstrapUIWidgetFormat LabelFormat {
            get {
                // Created once on first read, the same way as Format on the label class.
                if(labelFormat == null) labelFormat = new BootstrapUIWidgetFormat();
                return labelFormat;
            }
        }
        [
        AutoFormatDisable,
        DefaultValue(DefaultSeparatorHeight),
        NotifyParentProperty(true),
        JsonBasicProperty
        ]
        public int SeparatorHeight {
            get { return GetIntProperty("SeparatorHeight", DefaultSeparatorHeight); }
            set {
                // Same non-negative guard as every other integer setter. The marker's four integer
                // sizes are SeparatorHeight (default 33), TextLeftIndent (7), TextTopIndent (11)
                // and TopIndent (10).
                CommonUtils.CheckNegativeValue(value, "SeparatorHeight");
                SetIntProperty("SeparatorHeight", DefaultSeparatorHeight, value);
            }
        }
        [
        AutoFormatDisable,
        DefaultValue(DefaultTextLeftIndent),
        NotifyParentProperty(true),
        JsonBasicProperty
        ]
        public int TextLeftIndent {
            get { return GetIntProperty("TextLeftIndent", DefaultTextLeftIndent); }
            set {
                CommonUtils.CheckNegativeValue(value, "TextLeftIndent");
                SetIntProperty("TextLeftIndent", DefaultTextLeftIndent, value);
            }
        }
        [
        AutoFormatDisable,
        DefaultValue(DefaultTextTopIndent),
        NotifyParentProperty(true),
        JsonBasicProperty
        ]
        public int TextTopIndent {
            get { return GetIntProperty("TextTopIndent", DefaultTextTopIndent); }
            set {
                CommonUtils.CheckNegativeValue(value, "TextTopIndent");
                SetIntProperty("TextTopIndent", DefaultTextTopIndent, value);
            }
        }
        [
        AutoFormatDisable,
        DefaultValue(DefaultTopIndent),
        NotifyParentProperty(true),
        JsonBasicProperty
        ]
        public int TopIndent {
            get { return GetIntProperty("TopIndent", DefaultTopIndent); }
            set {
                CommonUtils.CheckNegativeValue(value, "TopIndent");
                SetIntProperty("TopIndent", DefaultTopIndent, value);
            }
        }
        [
        AutoFormatDisable,
        DefaultValue(true),
        NotifyParentProperty(true),
        JsonBasicProperty
        ]
        public bool Visible {
            get { return GetBoolProperty("Visible", true); }
            set { SetBoolProperty("Visible", true, value); }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Copies through setters, so the integer guards run again. LabelFormat is filled with
        /// LabelFormat.Assign because the property has no setter.
        /// </summary>
        public override void Assign(PropertiesBase source) {
            base.Assign(source);
            BootstrapRangeSelectorScaleMarker marker = source as BootstrapRangeSelectorScaleMarker;
            if(marker != null) {
                OnClientCustomizeLabelText = marker.OnClientCustomizeLabelText;
                LabelFormat.Assign(marker.LabelFormat);
                SeparatorHeight = marker.SeparatorHeight;
                TextLeftIndent = marker.TextLeftIndent;
                TextTopIndent = marker.TextTopIndent;
                TopIndent = marker.TopIndent;
                Visible = marker.Visible;
            }
        }
        public override void CollectCustomProperties(List<JsonPropertyInfo> jsonPropertiesInfo) {
            base.CollectCustomProperties(jsonPropertiesInfo);
            // LabelFormat carries no JsonBasicProperty attribute. It is written here through its
            // JsonCollector, next to customizeText, inside a nested "label" entry. The
            // customizeText lambda reads the handler text at evaluation time.
            jsonPropertiesInfo.Add(new JsonPropertyInfo("label", new JsonNestedProperties(new List<JsonPropertyInfo>() {
                new JsonPropertyInfo("customizeText", () => new JSONScriptValue(OnClientCustomizeLabelText), GetDefaultCustomizeLabelTextScript()),
                new JsonPropertyInfo("format", LabelFormat.JsonCollector)
            })));
        }
        /// <summary>
        /// Virtual hook for the default label-text script. Here it is empty, as on the scale label.
        /// </summary>
        protected virtual JSONScriptValue GetDefaultCustomizeLabelTextScript() {
            return new JSONScriptValue("");
        }
        protected override IStateManager[] GetStateManagedObjects() {
            // Listing LabelFormat makes its getter run, so the label format always exists once
            // view state is gathered.
            return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), new IStateManager[] { LabelFormat });
        }
        #endregion
        #region IClientCustomModifier Members
        /// <summary>
        /// eventName is ignored, so all marker handlers receive their argument under the name
        /// markerValue.
        /// </summary>
        string IClientCustomModifier.GetClientHandlerArgumentName(string eventName) {
            return "markerValue";
        }
        #endregion
    }
}
