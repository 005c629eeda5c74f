/*
 * Holds the shared scale and tick settings of a chart axis: division factor, logarithm base,
 * ticks, scale type, and the child constant-line, strip and label objects. The child objects are
 * created on first access and take this axis as their owner. They also join the state-managed
 * list, so their state travels with the axis. AxisValueType selects the type that stored values
 * are converted to: setting it runs RefreshValues, which converts constant lines and strips here
 * and min and max in a derived class. Tick intervals are serialized by hand, because their JSON
 * form depends on whether a time unit is set.
 */
namespace DevExpress.Web.Bootstrap {
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Web.UI;
    using DevExpress.Utils;
    using DevExpress.Web.Bootstrap.Internal;
    using DevExpress.Web.Internal;
    using DevExpress.Web.Bootstrap;

    public abstract class BootstrapChartAxisSettingsBase : BootstrapChartCommonAxisSettings {
        internal const int DefaultAxisDivisionFactor = 30;
        internal const int DefaultLogarithmBase = 10;
        internal const int DefaultMinorTickCount = 0;
        internal const decimal DefaultTickInterval = 0;
        internal const VizTimeInterval DefaultTickIntervalUnit = VizTimeInterval.None;
        internal const AxisScaleType DefaultType = AxisScaleType.Auto;
        /// <summary>
        /// Each of these child objects stays null until its property is first read.
        /// </summary>
        BootstrapChartStripCollection stripCollection;
        BootstrapChartConstantLineCollection constantLineCollection;
        BootstrapChartAxisLabelSettings labelSettings;
        public BootstrapChartAxisSettingsBase() { }
        [
        AutoFormatDisable(),
        DefaultValue(DefaultAxisDivisionFactor),
        NotifyParentProperty(true),
        Category("Layout"),
        JsonBasicProperty()
        ]
        public virtual int AxisDivisionFactor {
            get {
                // Both getter and setter use the virtual GetDefaultAxisDivisionFactor, so the
                // argument axis's 50 counts as the default there without overriding this logic.
                return GetIntProperty("AxisDivisionFactor", GetDefaultAxisDivisionFactor());
            }
            set {
                CommonUtils.CheckNegativeOrZeroValue(value, "AxisDivisionFactor");
                SetIntProperty("AxisDivisionFactor", GetDefaultAxisDivisionFactor(), value);
            }
        }
        [
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        Category("Appearance"),
        AutoFormatEnable(),
        DevExpressWebBootstrapLocalizedDescription("BootstrapChartAxisSettingsBaseConstantLineCollection"),
        PersistenceMode(PersistenceMode.InnerProperty),
        NotifyParentProperty(true),
        MergableProperty(false),
        JsonBasicProperty("constantLines")
        ]
        public BootstrapChartConstantLineCollection ConstantLineCollection {
            get {
                // Created lazily with this axis as owner; reading the property always yields a
                // collection, never null.
                if(constantLineCollection == null) {
                    constantLineCollection = new BootstrapChartConstantLineCollection(this);
                }
                return constantLineCollection;
            }
        }
        [JsonBasicProperty()]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [NotifyParentProperty(true)]
        [AutoFormatEnable(), PersistenceMode(PersistenceMode.InnerProperty)]
        [Category("Settings"), DevExpressWebBootstrapLocalizedDescription("BootstrapChartAxisSettingsBaseLabel")]
        public BootstrapChartAxisLabelSettings Label {
            get {
                // Created lazily; a polar subclass hides this property with its own label type,
                // but this instance still exists and is used by the base methods.
                if(labelSettings == null) {
                    labelSettings = new BootstrapChartAxisLabelSettings(this);
                }
                return labelSettings;
            }
        }
        [DefaultValue(DefaultLogarithmBase)]
        [DevExpressWebBootstrapLocalizedDescription("BootstrapChartAxisSettingsBaseLogarithmBase")]
        [Range(2, int.MaxValue)]
        [AutoFormatDisable()]
        [Category("Settings")]
        [NotifyParentProperty(true)]
        [JsonBasicProperty()]
        public int LogarithmBase {
            get {
                return GetIntProperty("LogarithmBase", DefaultLogarithmBase);
            }
            set {
                SetIntProperty("LogarithmBase", DefaultLogarithmBase, value);
            }
        }
        [DefaultValue(DefaultMinorTickCount)]
        [AutoFormatDisable()]
        [Category("Appearance")]
        [NotifyParentProperty(true)]
        [DevExpressWebBootstrapLocalizedDescription("BootstrapChartAxisSettingsBaseMinorTickCount")]
        [JsonBasicProperty()]
        public int MinorTickCount {
            get {
                return GetIntProperty("MinorTickCount", DefaultMinorTickCount);
            }
            set {
                // Validated before storing, so a rejected value leaves the stored count unchanged.
                CommonUtils.CheckNegativeValue(value, "MinorTickCount");
                SetIntProperty("MinorTickCount", DefaultMinorTickCount, value);
            }
        }
        [DefaultValue(DefaultTickIntervalUnit)]
        [DevExpressWebBootstrapLocalizedDescription("BootstrapChartAxisSettingsBaseMinorTickIntervalUnit")]
        [AutoFormatDisable(), Localizable(false)]
        [NotifyParentProperty(true)]
        [Category("Settings")]
        public VizTimeInterval MinorTickIntervalUnit {
            get {
                return (VizTimeInterval)GetEnumProperty("MinorTickIntervalUnit", DefaultTickIntervalUnit);
            }
            set {
                SetEnumProperty("MinorTickIntervalUnit", DefaultTickIntervalUnit, value);
            }
        }
        [Category("Appearance")]
        [DefaultValue(typeof(decimal), "0")]
        [DevExpressWebBootstrapLocalizedDescription("BootstrapChartAxisSettingsBaseMinorTickInterval")]
        [AutoFormatDisable()]
        [NotifyParentProperty(true)]
        public decimal MinorTickInterval {
            get {
                // Not marked for basic JSON output; CollectCustomProperties writes it, together
                // with MinorTickIntervalUnit.
                return GetDecimalProperty("MinorTickInterval", 0);
            }
            set {
                // The decimal is cast to double only for the validation call; the stored value
                // keeps its decimal precision.
                CommonUtils.CheckNegativeValue((double)value, "MinorTickInterval");
                SetDecimalProperty("MinorTickInterval", 0, value);
            }
        }
        [
        Category("Appearance"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        AutoFormatEnable(),
        JsonBasicProperty("strips"),
        PersistenceMode(PersistenceMode.InnerProperty),
        NotifyParentProperty(true),
        MergableProperty(false)
        ]
        public BootstrapChartStripCollection StripCollection {
            get {
                // Created lazily with this axis as owner, like the constant-line collection.
                if(stripCollection == null) {
                    stripCollection = new BootstrapChartStripCollection(this);
                }
                return stripCollection;
            }
        }
        [AutoFormatDisable()]
        [DefaultValue(DefaultTickIntervalUnit)]
        [DevExpressWebBootstrapLocalizedDescription("BootstrapChartAxisSettingsBaseTickIntervalUnit")]
        [Localizable(false)]
        [NotifyParentProperty(true)]
        [Category("Settings")]
        public VizTimeInterval TickIntervalUnit {
            get {
                return (VizTimeInterval)GetEnumProperty("TickIntervalUnit", DefaultTickIntervalUnit);
            }
            set {
                SetEnumProperty("TickIntervalUnit", DefaultTickIntervalUnit, value);
            }
        }
        [
        DefaultValue(typeof(decimal), "0"),
        DevExpressWebBootstrapLocalizedDescription("BootstrapChartAxisSettingsBaseTickInterval"),
        NotifyParentProperty(true),
        AutoFormatDisable(),
        Category("Appearance")
        ]
        public decimal TickInterval {
            get {
                // Not marked for basic JSON output; CollectCustomProperties emits it either as a
                // plain number or nested under the TickIntervalUnit name.
                return GetDecimalProperty("TickInterval", DefaultTickInterval);
            }
            set {
                CommonUtils.CheckNegativeValue((double)value, "TickInterval");
                SetDecimalProperty("TickInterval", DefaultTickInterval, value);
            }
        }
        [DefaultValue(DefaultType), DevExpressWebBootstrapLocalizedDescription("BootstrapChartAxisSettingsBaseType"), Localizable(false), AutoFormatDisable()]
        [Category("Misc")]
        [JsonBasicProperty()]
        [NotifyParentProperty(true)]
        public AxisScaleType Type {
            get {
                return (AxisScaleType)GetEnumProperty("Type", DefaultType);
            }
            set {
                SetEnumProperty("Type", DefaultType, value);
            }
        }

        [AutoFormatDisable(), DefaultValue(typeof(object))]
        [Category("Misc")]
        [NotifyParentProperty(true)]
        [TypeConverter(typeof(ChartAxisValueTypeTypeConverter))]
        [Browsable(false)]
        protected internal Type AxisValueType {
            // Defaults to typeof(object), which the conversion code treats as no target type.
            get { return (Type)GetObjectProperty("AxisValueType", typeof(object)); }
            set {
                // The value is stored before RefreshValues runs, so the conversions use the new
                // type.
                SetObjectProperty("AxisValueType", typeof(object), value);
                RefreshValues();
            }
        }

        /// <summary>
        /// Reading the three properties here creates any children not yet made, so the returned
        /// list always includes them.
        /// </summary>
        protected override IStateManager[] GetStateManagedObjects() {
            return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(),
                new IStateManager[] { StripCollection, ConstantLineCollection, Label });
        }
        /// <summary>
        /// Maps the .NET type to the chart's data type: decimal, int and double give Numeric,
        /// string gives String, and DateTime gives DateTime. Any other type, including the default
        /// object and types such as long or float, gives Auto.
        /// </summary>
        protected internal ChartDataType GetJsonAxisValueType() {
            if(AxisValueType == typeof(decimal) || AxisValueType == typeof(int) || AxisValueType == typeof(double))
                return ChartDataType.Numeric;
            if(AxisValueType == typeof(string)) 
                return ChartDataType.String;
            if(AxisValueType == typeof(DateTime))
                return ChartDataType.DateTime;
            return ChartDataType.Auto;
        }
        /// <summary>
        /// Null values are skipped, so unset constant lines and strip bounds are never passed to a
        /// conversion.
        /// </summary>
        protected virtual void RefreshValues() {
            foreach(BootstrapChartConstantLine item in ConstantLineCollection) {
                if(item.Value != null)
                    item.ConvertValue();
            }
            foreach(BootstrapChartStrip item in StripCollection) {
                if(item.StartValue != null)
                    item.ConvertStartValue();
                if(item.EndValue != null)
                    item.ConvertEndValue();
            }
        }
        /// <summary>
        /// Collections and Label are copied through their own Assign methods rather than by sharing
        /// references. AxisValueType is assigned last, so its RefreshValues call converts the
        /// constant lines and strips that were just copied.
        /// </summary>
        public override void Assign(CollectionItem source) {
            base.Assign(source);
            BootstrapChartAxisSettingsBase src = source as BootstrapChartAxisSettingsBase;
            if(src != null) {
                AxisDivisionFactor = src.AxisDivisionFactor;
                ConstantLineCollection.Assign(src.ConstantLineCollection);
                Label.Assign(src.Label);
                LogarithmBase = src.LogarithmBase;
                MinorTickCount = src.MinorTickCount;
                MinorTickInterval = src.MinorTickInterval;
                MinorTickIntervalUnit = src.MinorTickIntervalUnit;
                StripCollection.Assign(src.StripCollection);
                TickInterval = src.TickInterval;
                TickIntervalUnit = src.TickIntervalUnit;
                Type = src.Type;
                AxisValueType = src.AxisValueType;
            }
        }
        public override void CollectCustomProperties(List<JsonPropertyInfo> jsonPropertiesInfo) {
            base.CollectCustomProperties(jsonPropertiesInfo);
            // With no unit, tickInterval is written as a bare number, with 0 as the default.
            if(TickIntervalUnit == VizTimeInterval.None) {
                jsonPropertiesInfo.Add(new JsonPropertyInfo(
                    "tickInterval",
                    new JsonPropertyValueGetter(() => TickInterval),
                    DefaultTickInterval));
            } else {
                // With a unit, the value is nested under a key built from the unit's enum name
                // plus "s" and run through ToLowerCamelCase; a unit named Week would give a key
                // built from "Weeks".
                jsonPropertiesInfo.Add(
                    new JsonPropertyInfo("tickInterval", new JsonNestedProperties(new List<JsonPropertyInfo>{
                        new JsonPropertyInfo(
                            JsonPropertyInfo.ToLowerCamelCase(TickIntervalUnit.ToString() + "s"),
                            new JsonPropertyValueGetter(() => TickInterval),
                            DefaultTickInterval)
                    })));
            }
            // The minor tick interval follows the same plain-or-nested rule as tickInterval, based
            // on MinorTickIntervalUnit, with 0M as the default.
            if(MinorTickIntervalUnit == VizTimeInterval.None) {
                jsonPropertiesInfo.Add(new JsonPropertyInfo(
                    "minorTickInterval",
                    new JsonPropertyValueGetter(() => MinorTickInterval),
                    0M));
            } else {
                jsonPropertiesInfo.Add(
                    new JsonPropertyInfo("minorTickInterval", new JsonNestedProperties(new List<JsonPropertyInfo>{
                        new JsonPropertyInfo(
                            JsonPropertyInfo.ToLowerCamelCase(MinorTickIntervalUnit.ToString() + "s"),
                            new JsonPropertyValueGetter(() => MinorTickInterval),
                            0M)
                    })));
            }
        }
        /// <summary>
        /// Override hook for the division-factor default; BootstrapChartArgumentAxis returns 50
        /// instead of 30.
        /// </summary>
        protected virtual int GetDefaultAxisDivisionFactor() {
            return DefaultAxisDivisionFactor;
        }
    }

    /// <summary>
    /// A polar axis that swaps in a polar label-settings object while keeping all of the base's
    /// scale and tick behaviour.
    /// </summary>
    public abstract class BootstrapPolarChartAxisSettingsBase : BootstrapChartAxisSettingsBase {
        BootstrapPolarChartAxisLabelSettings labelSettings;
        public BootstrapPolarChartAxisSettingsBase() { }
        [
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        Category("Settings"),
        AutoFormatEnable(),
        PersistenceMode(PersistenceMode.InnerProperty),
        NotifyParentProperty(true),
        JsonBasicProperty()
        ]
        public new BootstrapPolarChartAxisLabelSettings Label {
            // Hides the base Label with its own lazily created instance. Code that holds the axis
            // as the base type still reaches the base label object.
            get {
                if(labelSettings == null) {
                    labelSettings = new BootstrapPolarChartAxisLabelSettings(this);
                }
                return labelSettings;
            }
        }
        /// <summary>
        /// The base list already holds the base Label, and this adds the polar Label, so both label
        /// objects keep state.
        /// </summary>
        protected override IStateManager[] GetStateManagedObjects() {
            return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), 
                new IStateManager[] { Label });
        }
        /// <summary>
        /// The base Assign copies the base label, and this method then copies the polar label from
        /// a polar source.
        /// </summary>
        public override void Assign(CollectionItem source) {
            base.Assign(source);
            BootstrapPolarChartAxisSettingsBase src = source as BootstrapPolarChartAxisSettingsBase;
            if(src != null) {
                Label.Assign(src.Label);
            }
        }
    }
}
