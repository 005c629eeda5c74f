/*
 * Holds the options of the range selector slider marker and builds its client JSON. Scalar options
 * live in the keyed store of JsonProperties. The number format is a separate object, created
 * lazily. That object takes part in view state through GetStateManagedObjects and is copied with
 * its own Assign. CollectCustomProperties adds a "customizeText" entry holding the client handler
 * script, and the IClientCustomModifier member names that handler's argument. The three size
 * options pass through CommonUtils.CheckNegativeValue before they are stored.
 */
namespace DevExpress.Web.Bootstrap {
    using DevExpress.Web.Bootstrap.Internal;
    using DevExpress.Web.Internal;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Web.UI;

    public class BootstrapRangeSelectorSliderMarker : JsonProperties, IClientCustomModifier {
        internal const string DefaultCustomizeText = "";
        /// <summary>
        /// These padding and height constants also serve as the DefaultValue attributes and as the
        /// getter and setter defaults below, so changing one constant changes all of its uses.
        /// </summary>
        internal const int DefaultPaddingLeftRight = 4;
        internal const int DefaultPaddingTopBottom = 2;
        internal const int DefaultPlaceholderHeight = 0;
        /// <summary>
        /// Backing field for Format; stays null until the getter first runs and is kept outside the
        /// keyed property store.
        /// </summary>
        BootstrapUIWidgetFormat format;
        public BootstrapRangeSelectorSliderMarker(IPropertiesOwner owner) : base(owner) { }
        [
        AutoFormatDisable,
        DefaultValue(""),
        Editor("DevExpress.Web.Bootstrap.Design.ClientSideCustomizationEventEditor, DevExpress.Web.Bootstrap.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor)),
        Localizable(false),
        NotifyParentProperty(true),
        ]
        public string OnClientCustomizeText {
            get { return GetStringProperty("OnClientCustomizeText", ""); }
            set { SetStringProperty("OnClientCustomizeText", "", value); }
        }
        [
        AutoFormatEnable,
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        JsonBasicProperty,
        NotifyParentProperty(true),
        PersistenceMode(PersistenceMode.InnerProperty)
        ]
        public BootstrapUIWidgetFormat Format {
            // Created on first read, so the getter never returns null and Assign and
            // GetStateManagedObjects can use it without null checks.
            get {
                if(format == null)
                    format = new BootstrapUIWidgetFormat();
                return format;
            }
        }
        [
        AutoFormatDisable,
        DefaultValue(DefaultPaddingLeftRight),
        JsonBasicProperty,
        NotifyParentProperty(true),
        ]
        public int PaddingLeftRight {
            get { return GetIntProperty("PaddingLeftRight", DefaultPaddingLeftRight); }
            set {
                // The check runs before SetIntProperty, so the value is only stored after the
                // check returns.
                CommonUtils.CheckNegativeValue(value, "PaddingLeftRight");
                SetIntProperty("PaddingLeftRight", DefaultPaddingLeftRight, value);
            }
        }
        [
        AutoFormatDisable,
        DefaultValue(DefaultPaddingTopBottom),
        JsonBasicProperty,
        NotifyParentProperty(true),
        ]
        public int PaddingTopBottom {
            get { return GetIntProperty("PaddingTopBottom", DefaultPaddingTopBottom); }
            set {
                CommonUtils.CheckNegativeValue(value, "PaddingTopBottom");
                SetIntProperty("PaddingTopBottom", DefaultPaddingTopBottom, value);
            }
        }
        [
        AutoFormatDisable,
        DefaultValue(DefaultPlaceholderHeight),
        JsonBasicProperty,
        NotifyParentProperty(true),
        ]
        public int PlaceholderHeight {
            get { return GetIntProperty("PlaceholderHeight", DefaultPlaceholderHeight); }
            set {
                CommonUtils.CheckNegativeValue(value, "PlaceholderHeight");
                SetIntProperty("PlaceholderHeight", DefaultPlaceholderHeight, value);
            }
        }
        [
        AutoFormatDisable,
        DefaultValue(true),
        JsonBasicProperty,
        NotifyParentProperty(true),
        ]
        public bool Visible {
            get { return GetBoolProperty("Visible", true); }
            set { SetBoolProperty("Visible", true, value); }
        }
        [
        AutoFormatEnable,
        DefaultValue(""),
        Localizable(false),
        NotifyParentProperty(true),
        ]
        public string PolygonCssClass {
            get { return GetStringProperty("PolygonCssClass", ""); }
            set { SetStringProperty("PolygonCssClass", "", value); }
        }
        [
        AutoFormatEnable,
        DefaultValue(""),
        Localizable(false),
        NotifyParentProperty(true),
        ]
        public string TextCssClass {
            get { return GetStringProperty("TextCssClass", ""); }
            set { SetStringProperty("TextCssClass", "", value); }
        }

        public override void Assign(PropertiesBase source) {
            base.Assign(source);
            var src = source as BootstrapRangeSelectorSliderMarker;
            if(src != null) {
                OnClientCustomizeText = src.OnClientCustomizeText;
                // Format has no setter, so the source format's content is copied into this
                // instance's own object rather than replacing the reference; both getters create
                // their objects if needed.
                Format.Assign(src.Format);
                // Copying through the setters runs the negative-value checks again on the copied
                // sizes.
                PaddingLeftRight = src.PaddingLeftRight;
                PaddingTopBottom = src.PaddingTopBottom;
                PlaceholderHeight = src.PlaceholderHeight;
                Visible = src.Visible;
                PolygonCssClass = src.PolygonCssClass;
                TextCssClass = src.TextCssClass;
            }
        }
        public override void CollectCustomProperties(List<JsonPropertyInfo> jsonPropertiesInfo) {
            base.CollectCustomProperties(jsonPropertiesInfo);
            // The handler text is wrapped in a JSONScriptValue, and the default it is compared
            // against comes from the virtual GetDefaultCustomizeTextScript rather than a fixed
            // value.
            jsonPropertiesInfo.Add(new JsonPropertyInfo("customizeText", delegate { return new JSONScriptValue( OnClientCustomizeText); }, GetDefaultCustomizeTextScript()));
        }
        /// <summary>
        /// Overridable hook, so a subclass can supply another default; this version wraps the empty
        /// DefaultCustomizeText.
        /// </summary>
        protected virtual JSONScriptValue GetDefaultCustomizeTextScript() {
            return new JSONScriptValue( DefaultCustomizeText);
        }
        protected override IStateManager[] GetStateManagedObjects() {
            // Adds Format to the objects reported by the base, so its view state is tracked, saved
            // and loaded along with this marker's own.
            return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), new IStateManager[] { Format });
        }

        #region IClientCustomModifier Members

        /// <summary>
        /// Returns "scaleValue" whatever eventName is passed, so every client handler on this
        /// marker gets its argument under that one name.
        /// </summary>
        string IClientCustomModifier.GetClientHandlerArgumentName(string eventName) {
            return "scaleValue";
        }

        #endregion
    }
}
