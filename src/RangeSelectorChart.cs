/*
 * Holds the chart drawn inside a range selector, plus that chart's value axis, as property sets
 * serialized to client JSON. BootstrapRangeSelectorChart keeps scalar layout values and five
 * nested settings objects. Each nested object is created on first read, and each is included in
 * Assign and in view state. BootstrapRangeSelectorChartValueAxis stores minimum and maximum values
 * that are converted to its ValueType whenever they are set. Setting ValueType converts the values
 * already stored. GetJsonValueType maps ValueType to the client's data type name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Web.UI;
using DevExpress.Web.Design;
using DevExpress.Web.Internal;
using DevExpress.Web.Bootstrap.Internal;

namespace DevExpress.Web.Bootstrap {
    /// <summary>
    /// Chart settings for a range selector. The schema accessor calls are passed straight to the
    /// owner given to the constructor.
    /// </summary>
    public class BootstrapRangeSelectorChart : JsonProperties, IDesignTimePropertiesOwner, IDataSourceViewSchemaAccessor {
        /// <summary>
        /// The three defaults are fractions: bar width and bottom indent start at 0, and top indent
        /// starts at 0.1.
        /// </summary>
        internal readonly static decimal DefaultMinBarWidth = 0m;
        internal readonly static decimal DefaultBottomIndent = 0m;
        internal readonly static decimal DefaultTopIndent = 0.1m;

        internal const VizPalette DefaultPalette = VizPalette.Default;

        BootstrapChartCommonSeries commonSeriesSettings;
        BootstrapChartDataPrepareSettings dataPrepareSettings;
        BootstrapChartSeriesCollection series;
        BootstrapChartSeriesTemplateSettings seriesTemplateSettings;
        BootstrapRangeSelectorChartValueAxis valueAxisSettings;

        public BootstrapRangeSelectorChart(IPropertiesOwner owner) : base(owner) { }

        #region Properties
        /// <summary>
        /// The 0 to 1 range is declared only by the Range attribute. The setter passes the value
        /// straight to SetDecimalProperty.
        /// </summary>
        [
        AutoFormatDisable, DefaultValue(typeof(decimal), "0"),
        Range(typeof(decimal), "0", "1"),
        NotifyParentProperty(true),
        JsonBasicProperty
        ]
        public decimal BarWidth {
            get { return GetDecimalProperty("BarWidth", DefaultMinBarWidth);  }
            set { SetDecimalProperty("BarWidth", DefaultMinBarWidth, value);  }
        }
        [
        AutoFormatDisable, DefaultValue(typeof(decimal), "0"),
        NotifyParentProperty(true),
        JsonBasicProperty,
        Range(typeof(decimal), "0", "1"),
        ]
        public decimal BottomIndent {
            get { return GetDecimalProperty("BottomIndent", DefaultBottomIndent); }
            set { SetDecimalProperty("BottomIndent", DefaultBottomIndent, value); }
        }

        [
        AutoFormatDisable,
        DefaultValue(typeof(decimal), "0.1"),
        NotifyParentProperty(true),
        JsonBasicProperty,
        Range(typeof(decimal), "0", "1")
        ]
        public decimal TopIndent {
            get { return GetDecimalProperty("TopIndent", DefaultTopIndent); }
            set { SetDecimalProperty("TopIndent", DefaultTopIndent, value); }
        }
        [
        AutoFormatDisable, DefaultValue(true),
        NotifyParentProperty(true),
        JsonBasicProperty
        ]
        public bool EqualBarWidth {
            get { return GetBoolProperty("EqualBarWidth", true); }
            set { SetBoolProperty("EqualBarWidth", true, value); }
        }
        [
        AutoFormatDisable, DefaultValue(false),
        NotifyParentProperty(true),
        JsonBasicProperty
        ]
        public bool NegativesAsZeroes {
            get { return GetBoolProperty("NegativesAsZeroes", false); }
            set { SetBoolProperty("NegativesAsZeroes", false, value); }
        }
        [
        AutoFormatDisable,
        DefaultValue(DefaultPalette),
        NotifyParentProperty(true),
        JsonBasicProperty
        ]
        public VizPalette Palette {
            get { return (VizPalette)GetEnumProperty("Palette", DefaultPalette); }
            set { SetEnumProperty("Palette", DefaultPalette, value); }
        }
        [
        AutoFormatDisable,
        DefaultValue(false),
        NotifyParentProperty(true),
        JsonBasicProperty
        ]
        public bool UseAggregation {
            get { return GetBoolProperty("UseAggregation", false); }
            set { SetBoolProperty("UseAggregation", false, value); }
        }
        /// <summary>
        /// The string passed to JsonBasicProperty names the JSON key, so the client sees
        /// commonSeriesSettings rather than the property name.
        /// </summary>
        [ 
        AutoFormatEnable,
        JsonBasicProperty("commonSeriesSettings"),
        NotifyParentProperty(true),
        PersistenceMode(PersistenceMode.InnerProperty), 
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BootstrapChartCommonSeries SettingsCommonSeries {
            get {
                // Common series settings are given this chart as their owner. The data-prepare and
                // series-template settings, and the series collection, are given the chart's Owner
                // instead.
                if(commonSeriesSettings == null)
                    commonSeriesSettings = new BootstrapChartCommonSeries(this);
                return commonSeriesSettings;
            }
        }
        [
        AutoFormatEnable,
        JsonBasicProperty("dataPrepareSettings"),
        NotifyParentProperty(true),
        PersistenceMode(PersistenceMode.InnerProperty),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BootstrapChartDataPrepareSettings SettingsDataPrepare {
            get {
                if(dataPrepareSettings == null)
                    dataPrepareSettings = new BootstrapChartDataPrepareSettings((IPropertiesOwner)Owner);
                return dataPrepareSettings;
            }
        }
        [
        AutoFormatEnable, MergableProperty(false),
        NotifyParentProperty(true),
        JsonBasicProperty("series"),
        PersistenceMode(PersistenceMode.InnerProperty), 
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BootstrapChartSeriesCollection SeriesCollection {
            get {
                if(series == null)
                    series = new BootstrapChartSeriesCollection(Owner);
                return series;
            }
        }
        [
        AutoFormatDisable,
        JsonBasicProperty("seriesTemplate"),
        NotifyParentProperty(true),
        PersistenceMode(PersistenceMode.InnerProperty),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BootstrapChartSeriesTemplateSettings SettingsSeriesTemplate {
            get {
                if(seriesTemplateSettings == null)
                    seriesTemplateSettings = new BootstrapChartSeriesTemplateSettings((IPropertiesOwner)Owner);
                return seriesTemplateSettings;
            }
        }
        [
        AutoFormatDisable,
        JsonBasicProperty,
        NotifyParentProperty(true),
         PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BootstrapRangeSelectorChartValueAxis ValueAxis {
            get {
                if(valueAxisSettings == null)
                    valueAxisSettings = new BootstrapRangeSelectorChartValueAxis();
                return valueAxisSettings;
            }
        }

        /// <summary>
        /// Hides the inherited Owner and exposes it as object. The attributes keep it out of the
        /// property grid, IntelliSense and designer serialization.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object Owner {
            get { return base.Owner; }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Scalar values are copied first and the nested objects afterwards. Each nested object is
        /// filled with its own Assign, so this chart keeps its own instances.
        /// </summary>
        public override void Assign(PropertiesBase source) {
            base.Assign(source);
            BootstrapRangeSelectorChart chart = source as BootstrapRangeSelectorChart;
            if(chart != null) {
                BarWidth = chart.BarWidth;
                BottomIndent = chart.BottomIndent;
                TopIndent = chart.TopIndent;
                EqualBarWidth = chart.EqualBarWidth;
                NegativesAsZeroes = chart.NegativesAsZeroes;
                Palette = chart.Palette;
                UseAggregation = chart.UseAggregation;

                SeriesCollection.Assign(chart.SeriesCollection);
                SettingsCommonSeries.Assign(chart.SettingsCommonSeries);
                SettingsDataPrepare.Assign(chart.SettingsDataPrepare);
                SettingsSeriesTemplate.Assign(chart.SettingsSeriesTemplate);
                ValueAxis.Assign(chart.ValueAxis);
            }
        }

        protected override IStateManager[] GetStateManagedObjects() {
            // Each getter in the array creates its object if needed, so after this call none of
            // the five nested settings objects is null.
            return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), 
            new IStateManager[] { SettingsCommonSeries, SettingsDataPrepare, SettingsSeriesTemplate, SeriesCollection, ValueAxis });
        }
        #endregion

        /// <summary>
        /// Both accessors forward to the owner. The explicit cast throws InvalidCastException if
        /// the owner does not implement IDataSourceViewSchemaAccessor.
        /// </summary>
        object IDataSourceViewSchemaAccessor.DataSourceViewSchema {
            get { return ((IDataSourceViewSchemaAccessor)Owner).DataSourceViewSchema; }
            set { ((IDataSourceViewSchemaAccessor)Owner).DataSourceViewSchema = value; }
        }
    }
    /// <summary>
    /// Value axis of the range selector chart. Its bounds are stored already converted to
    /// ValueType.
    /// </summary>
    [ControlBuilder(typeof(BootstrapChartAxisBuilder))]
    public class BootstrapRangeSelectorChartValueAxis : JsonProperties {
        /// <summary>
        /// A null bound means no value has been set. The null is also what the serialization
        /// attributes report as the default.
        /// </summary>
        internal const object DefaultMaxValue = null;
        internal const object DefaultMinValue = null;
        internal const int DefaultLogarithmBase = 10;
        internal const RangeSelectorChartAxisScaleType DefaultType = RangeSelectorChartAxisScaleType.Auto;

        public BootstrapRangeSelectorChartValueAxis() : base() { }

        #region Properties
        [
        TypeConverterAttribute(typeof(StringToObjectTypeConverter)),
        AutoFormatDisable, DefaultValue(null),
        NotifyParentProperty(true),
        JsonBasicProperty("max")
        ]
        public virtual object MaxValue {
            get { return GetObjectProperty("MaxValue", DefaultMaxValue); }
            // The value is converted before it is stored. With ValueType left at object, it is
            // stored unchanged.
            set { SetObjectProperty("MaxValue", DefaultMaxValue, ConvertValueInternal(value)); }
        }
        [
        TypeConverterAttribute(typeof(StringToObjectTypeConverter)),
        AutoFormatDisable, DefaultValue(null),
        NotifyParentProperty(true),
        JsonBasicProperty("min")
        ]
        public virtual object MinValue {
            get { return GetObjectProperty("MinValue", DefaultMinValue); }
            set { SetObjectProperty("MinValue", DefaultMinValue, ConvertValueInternal(value)); }
        }
        /// <summary>
        /// Base 10 by default. The lower limit of 2 comes only from the Range attribute; the setter
        /// does not check it.
        /// </summary>
        [
        AutoFormatDisable, DefaultValue(DefaultLogarithmBase),
        NotifyParentProperty(true),
        JsonBasicProperty,
        Range(2, Int32.MaxValue)
        ]
        public int LogarithmBase {
            get { return GetIntProperty("LogarithmBase", DefaultLogarithmBase); }
            set { SetIntProperty("LogarithmBase", DefaultLogarithmBase, value); }
        }
        [
        AutoFormatDisable,
        DefaultValue(false),
        NotifyParentProperty(true),
        JsonBasicProperty
        ]
        public bool Inverted {
            get { return GetBoolProperty("Inverted", false); }
            set { SetBoolProperty("Inverted", false, value); }
        }
        [
        AutoFormatDisable, Localizable(false),
        DefaultValue(DefaultType),
        NotifyParentProperty(true),
        JsonBasicProperty
        ]
        public RangeSelectorChartAxisScaleType Type {
            get { return (RangeSelectorChartAxisScaleType)GetEnumProperty("Type", DefaultType); }
            set { SetEnumProperty("Type", DefaultType, value);
            }
        }
        [
        AutoFormatDisable,
        Browsable(false),
        DefaultValue(typeof(object)),
        NotifyParentProperty(true),
        TypeConverter(typeof(ChartAxisValueTypeTypeConverter))
        ]
        public Type ValueType {
            // typeof(object) is the default and turns conversion off in ConvertValueInternal.
            get { return (Type)GetObjectProperty("ValueType", typeof(object)); }
            set {
                SetObjectProperty("ValueType", typeof(object), value);
                // Stored bounds are converted again right after the type changes. For example, a
                // MaxValue of "100" set while ValueType was object goes through conversion to the
                // new type, such as int.
                RefreshValues();
            }
        }
        #endregion 
        #region Shadow methods
        /// <summary>
        /// The getter always returns an empty string, equal to its DefaultValue. The setter
        /// converts the text with CommonUtils.ConvertToType using the ValueType current at that
        /// moment.
        /// </summary>
        [AutoFormatDisable, Localizable(false), Browsable(false), DefaultValue(""), NotifyParentProperty(true)]
        public string MaxValueString {
            get { return string.Empty; }
            set { MaxValue = CommonUtils.ConvertToType(value, ValueType, false); }
        }
        [AutoFormatDisable, Localizable(false), Browsable(false), DefaultValue(""), NotifyParentProperty(true)]
        public string MinValueString {
            get { return string.Empty; }
            set { MinValue = CommonUtils.ConvertToType(value, ValueType, false); }
        }
        #endregion
        #region Methods
        /// <summary>
        /// MaxValue and MinValue are copied before ValueType, so they are first converted with this
        /// axis's old type. Assigning ValueType afterwards runs RefreshValues, which converts them
        /// again to the copied type.
        /// </summary>
        public override void Assign(PropertiesBase source) {
            base.Assign(source);
            BootstrapRangeSelectorChartValueAxis valueAxis = source as BootstrapRangeSelectorChartValueAxis;
            if(valueAxis != null) {
                MaxValue = valueAxis.MaxValue;
                MinValue = valueAxis.MinValue;
                LogarithmBase = valueAxis.LogarithmBase;
                Inverted = valueAxis.Inverted;
                Type = valueAxis.Type;
                ValueType = valueAxis.ValueType;
            }
        }
        public override void CollectCustomProperties(List<JsonPropertyInfo> jsonPropertiesInfo) {
            base.CollectCustomProperties(jsonPropertiesInfo);
            // valueType is computed when the entry is evaluated, and ChartDataType.Auto is given
            // as its default.
            jsonPropertiesInfo.Add(new JsonPropertyInfo("valueType", () => GetJsonValueType(), ChartDataType.Auto));
        }
        /// <summary>
        /// decimal, int and double map to Numeric, string maps to String, and DateTime maps to
        /// DateTime. Any other type, including the default object, gives Auto.
        /// </summary>
        protected internal ChartDataType GetJsonValueType() {
            if(ValueType == typeof(decimal) || ValueType == typeof(int) || ValueType == typeof(double)) {
                return ChartDataType.Numeric;
            }
            if(ValueType == typeof(string)) {
                return ChartDataType.String;
            }
            if(ValueType == typeof(DateTime)) {
                return ChartDataType.DateTime;
            }
            return ChartDataType.Auto;
        }
        protected internal void ConvertMaxValue() {
            // A null bound is left as it is, since there is nothing to convert.
            if(MaxValue == null) return;
            object newMaxValue = ConvertValueInternal(MaxValue);
            // The property is reassigned only when conversion changed the value. The reassignment
            // goes through the setter, which converts once more.
            if(!MaxValue.Equals(newMaxValue)) {
                MaxValue = newMaxValue;
            }
        }
        protected internal void ConvertMinValue() {
            if(MinValue == null) return;
            object newMinValue = ConvertValueInternal(MinValue);
            if(!MinValue.Equals(newMinValue)) {
                MinValue = newMinValue;
            }
        }
        protected internal object ConvertValueInternal(object value) {
            // The last argument is the class name, passed to CommonUtils.GetConvertedArgumentValue
            // along with the value and ValueType.
            return ValueType != typeof(object) ? CommonUtils.GetConvertedArgumentValue(value, ValueType, "BootstrapRangeSelectorChartValueAxis") : value;
        }
        /// <summary>
        /// Converts the maximum before the minimum. Each is skipped when null or already of the
        /// converted value.
        /// </summary>
        protected void RefreshValues() {
            ConvertMaxValue();
            ConvertMinValue();
        }
        #endregion
    }
}
namespace DevExpress.Web.Bootstrap.Internal {
    /// <summary>
    /// Type converter that offers exactly five value types: object, Double, Decimal, String and
    /// DateTime.
    /// </summary>
    public class RangeSelectorScaleValueTypeTypeConverter : TypeTypeConverter {
        protected override Type[] GetSupportedTypes() {
            return new Type[] { typeof(object), typeof(Double), typeof(Decimal), typeof(String), typeof(DateTime) };
        }
    }
}
