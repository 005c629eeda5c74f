/*
 * Holds the settings for a chart's argument axis, layered on the shared axis settings. It
 * overrides the default division factor (50) and position (Bottom) through the GetDefault hooks,
 * which the base getters and setters consult. ArgumentType is a public view of the base's
 * AxisValueType, so setting it reconverts stored axis values. Assign copies the base settings
 * first and then this axis's own settings, and CollectCustomProperties adds an "argumentType"
 * entry computed from the axis value type.
 */
namespace DevExpress.Web.Bootstrap {
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using DevExpress.Utils;
    using DevExpress.Web.Bootstrap.Internal;
    using DevExpress.Web.Bootstrap;
    using DevExpress.Web.Internal;

    public class BootstrapChartArgumentAxis : BootstrapChartAxisSettings, IArgumentAxis {
        /// <summary>
        /// These replace the base defaults of 30 and Left, but only through the
        /// GetDefaultAxisDivisionFactor and GetDefaultPosition overrides below; the constants alone
        /// change nothing at runtime.
        /// </summary>
        internal const int DefaultArgumentAxisDivisionFactor = 50;
        internal const UIElementPosition DefaultArgumentAxisPosition = UIElementPosition.Bottom;
        internal const ArgumentAxisHoverMode DefaultHoverMode = ArgumentAxisHoverMode.None;
        public BootstrapChartArgumentAxis() { }
        [
        DefaultValue(typeof(object)),
        DevExpressWebBootstrapLocalizedDescription("BootstrapChartArgumentAxisArgumentType"),
        TypeConverter(typeof(ChartAxisValueTypeTypeConverter)),
        AutoFormatDisable(),
        NotifyParentProperty(true),
        Category("Misc")
        ]
        public Type ArgumentType {
            get {
                // Backed by the protected AxisValueType, so assigning a type here also runs
                // RefreshValues, converting existing constant-line, strip, min and max values to
                // the new type.
                return AxisValueType;
            }
            set {
                AxisValueType = value;
            }
        }
        [
        Category("Layout"),
        AutoFormatDisable(),
        DevExpressWebBootstrapLocalizedDescription("BootstrapChartArgumentAxisAxisDivisionFactor"),
        DefaultValue(DefaultArgumentAxisDivisionFactor),
        NotifyParentProperty(true),
        JsonBasicProperty()
        ]
        public override int AxisDivisionFactor {
            get { return base.AxisDivisionFactor; }
            set { base.AxisDivisionFactor = value; }
        }
        [
        AutoFormatDisable(),
        DevExpressWebBootstrapLocalizedDescription("BootstrapChartArgumentAxisCategories"),
        TypeConverter(typeof(StringListConverter)),
        Category("Misc"),
        Localizable(false),
        NotifyParentProperty(true),
        JsonBasicProperty()
        ]
        public string[] Categories {
            // When nothing is stored, a new empty array from GetDefaultCategories is returned, so
            // callers get an empty array rather than null.
            get { return (string[])GetObjectProperty("Categories", GetDefaultCategories()); }
            set {
                // The store is skipped when CommonUtils.AreEqualsArrays reports the new array
                // equal to the current one.
                if(!CommonUtils.AreEqualsArrays(Categories, value))
                    SetObjectProperty("Categories", GetDefaultCategories(), value);
            }
        }
        [DefaultValue(DefaultHoverMode), DevExpressWebBootstrapLocalizedDescription("BootstrapChartArgumentAxisHoverMode"), Localizable(false), AutoFormatDisable()]
        [Category("Appearance")]
        [NotifyParentProperty(true)]
        [JsonBasicProperty()]
        public ArgumentAxisHoverMode HoverMode {
            get {
                return (ArgumentAxisHoverMode)GetEnumProperty("HoverMode", DefaultHoverMode);
            }
            set {
                SetEnumProperty("HoverMode", DefaultHoverMode, value);
            }
        }
        [
        Category("Layout"),
        AutoFormatDisable(),
        NotifyParentProperty(true),
        DefaultValue(DefaultArgumentAxisPosition),
        Localizable(false),
        JsonBasicProperty(),
        DevExpressWebBootstrapLocalizedDescription("BootstrapChartArgumentAxisPosition")
        ]
        public override UIElementPosition Position {
            get { return base.Position; }
            set { base.Position = value; }
        }
        [
        DefaultValue(false),
        NotifyParentProperty(true),
        AutoFormatDisable(),
        JsonBasicProperty(),
        Category("Behavior")
        ]
        public bool EndOnTick {
            get { return GetBoolProperty("EndOnTick", false); }
            set { SetBoolProperty("EndOnTick", false, value); }
        }

        /// <summary>
        /// The base Assign runs first and copies the shared axis settings; the argument-axis fields
        /// are copied only when the source is also an argument axis.
        /// </summary>
        public override void Assign(CollectionItem source) {
            base.Assign(source);
            BootstrapChartArgumentAxis src = source as BootstrapChartArgumentAxis;
            if(src != null) {
                ArgumentType = src.ArgumentType;
                AxisDivisionFactor = src.AxisDivisionFactor;
                HoverMode = src.HoverMode;
                Position = src.Position;
                // A new array of the source's length is stored first, and the source items are
                // copied into the array the Categories getter returns, rather than storing the
                // source's array itself.
                Categories = new string[src.Categories.Length];
                EndOnTick = src.EndOnTick;
                src.Categories.CopyTo(Categories, 0);
            }
        }
        /// <summary>
        /// The value is read lazily through the getter, and ChartDataType.Auto is passed as the
        /// default for this entry.
        /// </summary>
        public override void CollectCustomProperties(List<JsonPropertyInfo> jsonPropertiesInfo) {
            base.CollectCustomProperties(jsonPropertiesInfo);
            jsonPropertiesInfo.Add(new JsonPropertyInfo(
                "argumentType",
                new JsonPropertyValueGetter(() => GetJsonAxisValueType()),
                ChartDataType.Auto));
        }

        protected override int GetDefaultAxisDivisionFactor() {
            return DefaultArgumentAxisDivisionFactor;
        }
        protected override UIElementPosition GetDefaultPosition() {
            return DefaultArgumentAxisPosition;
        }

        /// <summary>
        /// Virtual so a subclass can supply other default categories; each call returns a new
        /// array.
        /// </summary>
        protected virtual string[] GetDefaultCategories() {
            return new string[0];
        }
    }
}
