/*
 * Holds the legend options of a Bootstrap chart as keyed properties and feeds them into the
 * client-side JSON. Each public property passes the same string key and the same default to its
 * Get and Set helper, and that default also appears in its DefaultValue attribute. Assign copies
 * every option from another instance of this class. CollectCustomProperties adds the two client
 * customization scripts under the names customizeHint and customizeText, because those two
 * properties carry no JsonBasicProperty attribute.
 */
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Web.Bootstrap;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;
namespace DevExpress.Web.Bootstrap {
    /// <summary>
    /// JsonProperties supplies the Get/Set property helpers and the Assign and
    /// CollectCustomProperties overrides used below. IClientCustomModifier is implemented
    /// explicitly, so its method is reachable only through an interface reference.
    /// </summary>
    public class BootstrapChartLegendSettings: JsonProperties, IClientCustomModifier {
        /// <summary>
        /// GetDefaultCustomizeFunctionScript wraps this constant, so it is the default script for
        /// both customizeHint and customizeText.
        /// </summary>
        internal const string DefaultCustomizeFunction = "";
        /// <summary>
        /// Each constant below is used twice: in a DefaultValue attribute and as the default passed
        /// to the matching getter and setter. Editing one constant changes the designer default and
        /// the helper default together.
        /// </summary>
        internal const int DefaultRowCount = 0;
        internal const int DefaultMarkerSize = 20;
        internal const int DefaultColumnCount = 0;
        internal const int DefaultRowItemSpacing = 8;
        internal const int DefaultColumnItemSpacing = 8;
        internal const System.Web.UI.WebControls.Orientation DefaultOrientation = System.Web.UI.WebControls.Orientation.Vertical;
        internal const System.Web.UI.WebControls.VerticalAlign DefaultVerticalAlignment = System.Web.UI.WebControls.VerticalAlign.Top;
        internal const RelativePosition DefaultPosition = RelativePosition.Outside;
        internal const System.Web.UI.WebControls.HorizontalAlign DefaultItemsAlignment = System.Web.UI.WebControls.HorizontalAlign.NotSet;
        internal const System.Web.UI.WebControls.HorizontalAlign DefaultHorizontalAlignment = System.Web.UI.WebControls.HorizontalAlign.Right;
        internal const UIElementPosition DefaultItemTextPosition = UIElementPosition.Right;
        internal const ChartLegendHoverMode DefaultHoverMode = ChartLegendHoverMode.IncludePoints;
        /// <summary>
        /// The owner goes straight to the base. This class has no parameterless constructor, so it
        /// is always built for an owner.
        /// </summary>
        public BootstrapChartLegendSettings(IPropertiesOwner owner) : base(owner) { }
        [JsonBasicProperty]
        [System.ComponentModel.DefaultValue(DefaultColumnCount)]
        [System.ComponentModel.AutoFormatDisable]
        [System.ComponentModel.NotifyParentProperty(true)]
        public int ColumnCount {
            get { return GetIntProperty("ColumnCount", DefaultColumnCount); }
            set {
                // The value passes CommonUtils.CheckNegativeValue before SetIntProperty, so an
                // exception raised by the check leaves the stored value untouched. RowCount,
                // ColumnItemSpacing and RowItemSpacing follow the same pattern.
                CommonUtils.CheckNegativeValue(value, "ColumnCount");
                SetIntProperty("ColumnCount", DefaultColumnCount, value);
            }
        }
        [System.ComponentModel.NotifyParentProperty(true)]
        [System.ComponentModel.DefaultValue(DefaultColumnItemSpacing)]
        [JsonBasicProperty]
        [System.ComponentModel.AutoFormatDisable]
        public int ColumnItemSpacing {
            get { return GetIntProperty("ColumnItemSpacing", DefaultColumnItemSpacing); }
            set {
                CommonUtils.CheckNegativeValue(value, "ColumnItemSpacing");
                SetIntProperty("ColumnItemSpacing", DefaultColumnItemSpacing, value);
            }
        }
        [System.ComponentModel.DefaultValue(DefaultHoverMode)]
        [JsonBasicProperty]
        [System.ComponentModel.Localizable(false)]
        [System.ComponentModel.NotifyParentProperty(true)]
        [System.ComponentModel.AutoFormatDisable]
        public ChartLegendHoverMode HoverMode {
            // GetEnumProperty's result is cast back to ChartLegendHoverMode. The setter uses the
            // same key and default, so both accessors must change together if the key is renamed.
            get { return (ChartLegendHoverMode)GetEnumProperty("HoverMode", DefaultHoverMode); }
            set { SetEnumProperty("HoverMode", DefaultHoverMode, value); }
        }
        [System.ComponentModel.DefaultValue(DefaultItemsAlignment)]
        [JsonBasicProperty]
        [System.ComponentModel.Localizable(false)]
        [System.ComponentModel.NotifyParentProperty(true)]
        [System.ComponentModel.AutoFormatDisable]
        public System.Web.UI.WebControls.HorizontalAlign ItemsAlignment {
            get {
                return
                    (System.Web.UI.WebControls.HorizontalAlign)GetEnumProperty("ItemsAlignment",
                        DefaultItemsAlignment);
            }
            set { SetEnumProperty("ItemsAlignment", DefaultItemsAlignment, value); }
        }
        [System.ComponentModel.DefaultValue(DefaultItemTextPosition)]
        [JsonBasicProperty]
        [System.ComponentModel.Localizable(false)]
        [System.ComponentModel.NotifyParentProperty(true)]
        [System.ComponentModel.AutoFormatDisable]
        public UIElementPosition ItemTextPosition {
            get { return (UIElementPosition)GetEnumProperty("ItemTextPosition", DefaultItemTextPosition); }
            set { SetEnumProperty("ItemTextPosition", DefaultItemTextPosition, value); }
        }
        [System.ComponentModel.DefaultValue(DefaultMarkerSize)]
        [JsonBasicProperty]
        [System.ComponentModel.AutoFormatDisable]
        [System.ComponentModel.NotifyParentProperty(true)]
        public int MarkerSize {
            get { return GetIntProperty("MarkerSize", DefaultMarkerSize); }
            set {
                // MarkerSize is the only legend property checked with CheckNegativeOrZeroValue
                // rather than CheckNegativeValue. Its default is 20.
                CommonUtils.CheckNegativeOrZeroValue(value, "MarkerSize");
                SetIntProperty("MarkerSize", DefaultMarkerSize, value);
            }
        }
        [System.ComponentModel.DefaultValue(DefaultOrientation)]
        [JsonBasicProperty]
        [System.ComponentModel.Localizable(false)]
        [System.ComponentModel.NotifyParentProperty(true)]
        [System.ComponentModel.AutoFormatDisable]
        public System.Web.UI.WebControls.Orientation Orientation {
            get { return (System.Web.UI.WebControls.Orientation)GetEnumProperty("Orientation", DefaultOrientation); }
            set { SetEnumProperty("Orientation", DefaultOrientation, value); }
        }
        [System.ComponentModel.DefaultValue(DefaultPosition)]
        [JsonBasicProperty]
        [System.ComponentModel.Localizable(false)]
        [System.ComponentModel.NotifyParentProperty(true)]
        [System.ComponentModel.AutoFormatDisable]
        public RelativePosition Position {
            get { return (RelativePosition)GetEnumProperty("Position", DefaultPosition); }
            set { SetEnumProperty("Position", DefaultPosition, value); }
        }
        [System.ComponentModel.DefaultValue(DefaultRowCount)]
        [JsonBasicProperty]
        [System.ComponentModel.AutoFormatDisable]
        [System.ComponentModel.NotifyParentProperty(true)]
        public int RowCount {
            get { return GetIntProperty("RowCount", DefaultRowCount); }
            set {
                CommonUtils.CheckNegativeValue(value, "RowCount");
                SetIntProperty("RowCount", DefaultRowCount, value);
            }
        }
        [System.ComponentModel.DefaultValue(DefaultRowItemSpacing)]
        [JsonBasicProperty]
        [System.ComponentModel.AutoFormatDisable]
        [System.ComponentModel.NotifyParentProperty(true)]
        public int RowItemSpacing {
            get { return GetIntProperty("RowItemSpacing", DefaultRowItemSpacing); }
            set {
                CommonUtils.CheckNegativeValue(value, "RowItemSpacing");
                SetIntProperty("RowItemSpacing", DefaultRowItemSpacing, value);
            }
        }
    
        /// <summary>
        /// This property is separate from ItemsAlignment, although both are HorizontalAlign values.
        /// This one defaults to Right, while ItemsAlignment defaults to NotSet.
        /// </summary>
        [System.ComponentModel.DefaultValue(DefaultHorizontalAlignment)]
        [JsonBasicProperty]
        [System.ComponentModel.Localizable(false)]
        [System.ComponentModel.AutoFormatDisable]
        [System.ComponentModel.NotifyParentProperty(true)]
        public System.Web.UI.WebControls.HorizontalAlign HorizontalAlignment {
            get {
                return
                    (System.Web.UI.WebControls.HorizontalAlign)GetEnumProperty("HorizontalAlignment",
                        DefaultHorizontalAlignment);
            }
            set { SetEnumProperty("HorizontalAlignment", DefaultHorizontalAlignment, value); }
        }
        [System.ComponentModel.DefaultValue(DefaultVerticalAlignment)]
        [JsonBasicProperty]
        [System.ComponentModel.Localizable(false)]
        [System.ComponentModel.AutoFormatDisable]
        [System.ComponentModel.NotifyParentProperty(true)]
        public System.Web.UI.WebControls.VerticalAlign VerticalAlignment {
            get {
                return
                    (System.Web.UI.WebControls.VerticalAlign)GetEnumProperty("VerticalAlignment",
                        DefaultVerticalAlignment);
            }
            set { SetEnumProperty("VerticalAlignment", DefaultVerticalAlignment, value); }
        }
        [System.ComponentModel.AutoFormatDisable]
        [System.ComponentModel.DefaultValue(true)]
        [JsonBasicProperty]
        [System.ComponentModel.NotifyParentProperty(true)]
        public bool Visible {
            // Visible uses the literal true as its default in the getter, the setter and the
            // attribute instead of a named constant, so all three must be changed together.
            get { return GetBoolProperty("Visible", true); }
            set { SetBoolProperty("Visible", true, value); }
        }
        /// <summary>
        /// Neither this property nor OnClientCustomizeText has JsonBasicProperty. They reach the
        /// client only through the entries added in CollectCustomProperties. The Editor attribute
        /// names its design-time editor type as a string qualified with the design assembly name.
        /// </summary>
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.Editor("DevExpress.Web.Bootstrap.Design.ClientSideCustomizationEventEditor, " + AssemblyInfo.SRAssemblyBootstrapDesign, typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Localizable(false)]
        [System.ComponentModel.AutoFormatDisable]
        [System.ComponentModel.NotifyParentProperty(true)]
        public string OnClientCustomizeHint {
            get { return GetStringProperty("OnClientCustomizeHint", ""); }
            set { SetStringProperty("OnClientCustomizeHint", "", value); }
        }
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.Editor("DevExpress.Web.Bootstrap.Design.ClientSideCustomizationEventEditor, " + AssemblyInfo.SRAssemblyBootstrapDesign, typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Localizable(false)]
        [System.ComponentModel.AutoFormatDisable]
        [System.ComponentModel.NotifyParentProperty(true)]
        public string OnClientCustomizeText {
            get { return GetStringProperty("OnClientCustomizeText", ""); }
            set { SetStringProperty("OnClientCustomizeText", "", value); }
        }
        /// <summary>
        /// base.Assign runs first, and then each option is copied through the public setters, so
        /// the negative-value checks run again on the copied numbers. A source of any other type
        /// gets only the base copy. A property added to this class is not copied unless it is also
        /// listed here.
        /// </summary>
        public override void Assign(PropertiesBase source) {
            base.Assign(source);
            var src = source as BootstrapChartLegendSettings;
            if (src != null) {
                ColumnCount = src.ColumnCount;
                ColumnItemSpacing = src.ColumnItemSpacing;
                HoverMode = src.HoverMode;
                ItemsAlignment = src.ItemsAlignment;
                ItemTextPosition = src.ItemTextPosition;
                MarkerSize = src.MarkerSize;
                Orientation = src.Orientation;
                Position = src.Position;
                RowCount = src.RowCount;
                RowItemSpacing = src.RowItemSpacing;
                HorizontalAlignment = src.HorizontalAlignment;
                VerticalAlignment = src.VerticalAlignment;
                Visible = src.Visible;
                OnClientCustomizeHint = src.OnClientCustomizeHint;
                OnClientCustomizeText = src.OnClientCustomizeText;
            }
        }
        /// <summary>
        /// Adds the two script entries after the base entries. Each lambda reads its property when
        /// it is invoked, not when the entry is built, so a script assigned later is still picked
        /// up. GetDefaultCustomizeFunctionScript is called once per entry, so each entry gets its
        /// own default object.
        /// </summary>
        public override void CollectCustomProperties(List<JsonPropertyInfo> jsonPropertiesInfo) {
            base.CollectCustomProperties(jsonPropertiesInfo);
            jsonPropertiesInfo.Add(new JsonPropertyInfo("customizeHint",
                () => new JSONScriptValue(OnClientCustomizeHint), GetDefaultCustomizeFunctionScript()));
            jsonPropertiesInfo.Add(new JsonPropertyInfo("customizeText",
                () => new JSONScriptValue(OnClientCustomizeText), GetDefaultCustomizeFunctionScript()));
        }
        /// <summary>
        /// This method is virtual, so a subclass can supply another default for customizeHint and
        /// customizeText at once. This version wraps DefaultCustomizeFunction.
        /// </summary>
        protected virtual JSONScriptValue GetDefaultCustomizeFunctionScript() {
            return new JSONScriptValue(BootstrapChartLegendSettings.DefaultCustomizeFunction);
        }
        /// <summary>
        /// Returns "seriesInfo" for every event, because eventName is not read.
        /// </summary>
        string IClientCustomModifier.GetClientHandlerArgumentName(string eventName) {
            return "seriesInfo";
        }
    }
}
