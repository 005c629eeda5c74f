/*
 * Defines a general chart series whose kind is picked at run time by its Type property, rather
 * than being fixed by the class. It carries every data-field name, the bar and stack settings,
 * point settings and value error bar settings that the typed series classes (line, bubble,
 * financial and others) divide among themselves. Scalar settings are read and written through the
 * base class's property store by string key and default. The two nested settings objects are
 * created lazily with this series as owner. Assign copies all of them, CollectCustomProperties
 * adds the reduction level as a nested JSON object, and GetStateManagedObjects adds the nested
 * settings to the base list.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.Design;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
    public class BootstrapChartSeries : BootstrapChartSeriesBase, IBootstrapChartPointSeries, IBootstrapChartUncertaintySeries {
        /// <summary>
        /// Default data-field names. Each must stay equal to the literal in the matching
        /// DefaultValue attribute below, because those attributes repeat the text instead of using
        /// the constant. For example, DefaultValueField "val" pairs with DefaultValue("val") on
        /// ValueField.
        /// </summary>
        internal const string DefaultLowValueField = "low";
        internal const string DefaultHighValueField = "high";
        internal const string DefaultOpenValueField = "open";
        internal const string DefaultSizeField = "size";
        internal const string DefaultCloseValueField = "close";
        internal const string DefaultValueField = "val";
        internal const string DefaultRangeValue1Field = "val1";
        internal const string DefaultRangeValue2Field = "val2";
        /// <summary>
        /// Zero defaults for CornerRadius and MinBarSize sit at the lower edge of what their
        /// setters accept, since each setter runs CheckNegativeValue on the incoming value.
        /// </summary>
        internal const int DefaultCornerRadius = 0;
        internal const SeriesType DefaultType = SeriesType.Line;
        /// <summary>
        /// Close is also the value passed alongside the nested "level" JSON entry in
        /// CollectCustomProperties, so the two should change together.
        /// </summary>
        internal const FinancialChartReductionLevel DefaultReductionLevel = FinancialChartReductionLevel.Close;
        internal const string DefaultStack = "default";
        internal const int DefaultMinBarSize = 0;

        /// <summary>
        /// Both are null until Point or ValueErrorBar is first read, then kept for the life of the
        /// series; Assign copies into these instances instead of replacing them.
        /// </summary>
        private BootstrapChartPointSettings pointSettings;
        private BootstrapChartValueErrorBarSettings valueErrorBarSettings;

        public BootstrapChartSeries() {
        }
        public BootstrapChartSeries(IDataSourceViewSchemaAccessor owner) : base(owner) {
        }

        [JsonBasicProperty]
        [AutoFormatDisable, NotifyParentProperty(true), Category("Data"), DefaultValue("val"), Localizable(false)]
        [TypeConverter(typeof(DataSourceViewSchemaConverter))]
        public string ValueField {
            // Getter and setter pass the same key and default. A typo in either key would split
            // the property into two separately stored values.
            get { return GetStringProperty("ValueField", DefaultValueField); }
            set { SetStringProperty("ValueField", DefaultValueField, value); }
        }
        [JsonBasicProperty]
        [AutoFormatDisable, NotifyParentProperty(true), Category("Data"), DefaultValue("close"), Localizable(false)]
        [TypeConverter(typeof(DataSourceViewSchemaConverter))]
        public string CloseValueField {
            get { return GetStringProperty("CloseValueField", DefaultCloseValueField); }
            set { SetStringProperty("CloseValueField", DefaultCloseValueField, value); }
        }
        [JsonBasicProperty]
        [AutoFormatDisable, NotifyParentProperty(true), Category("Appearance"), DefaultValue(DefaultCornerRadius)]
        public int CornerRadius {
            get { return GetIntProperty("CornerRadius", DefaultCornerRadius); }
            set {
                // The negative check runs before SetIntProperty, so it sees the value before
                // anything is written. Assign also goes through this setter, so copied values are
                // checked too.
                CommonUtils.CheckNegativeValue(value, "CornerRadius");
                SetIntProperty("CornerRadius", DefaultCornerRadius, value);
            }
        }
        [JsonBasicProperty]
        [AutoFormatDisable, NotifyParentProperty(true), Category("Data"), DefaultValue("high"), Localizable(false)]
        [TypeConverter(typeof(DataSourceViewSchemaConverter))]
        public string HighValueField {
            get { return GetStringProperty("HighValueField", DefaultHighValueField); }
            set { SetStringProperty("HighValueField", DefaultHighValueField, value); }
        }
        [JsonBasicProperty]
        [AutoFormatDisable, NotifyParentProperty(true), Category("Data"), DefaultValue("low"), Localizable(false)]
        [TypeConverter(typeof(DataSourceViewSchemaConverter))]
        public string LowValueField {
            get { return GetStringProperty("LowValueField", DefaultLowValueField); }
            set { SetStringProperty("LowValueField", DefaultLowValueField, value); }
        }
        [JsonBasicProperty]
        [AutoFormatDisable, NotifyParentProperty(true), Category("Data"), DefaultValue("open"), Localizable(false)]
        [TypeConverter(typeof(DataSourceViewSchemaConverter))]
        public string OpenValueField {
            get { return GetStringProperty("OpenValueField", DefaultOpenValueField); }
            set { SetStringProperty("OpenValueField", DefaultOpenValueField, value); }
        }
        [JsonBasicProperty]
        [AutoFormatDisable, NotifyParentProperty(true), Category("Data"), DefaultValue("size"), Localizable(false)]
        [TypeConverter(typeof(DataSourceViewSchemaConverter))]
        public string SizeField {
            get { return GetStringProperty("SizeField", DefaultSizeField); }
            set { SetStringProperty("SizeField", DefaultSizeField, value); }
        }
        [JsonBasicProperty]
        [AutoFormatDisable, NotifyParentProperty(true), Category("Data"), DefaultValue("val1"), Localizable(false)]
        [TypeConverter(typeof(DataSourceViewSchemaConverter))]
        public string RangeValue1Field {
            get { return GetStringProperty("RangeValue1Field", DefaultRangeValue1Field); }
            set { SetStringProperty("RangeValue1Field", DefaultRangeValue1Field, value); }
        }
        [JsonBasicProperty]
        [AutoFormatDisable, NotifyParentProperty(true), Category("Data"), DefaultValue("val2"), Localizable(false)]
        [TypeConverter(typeof(DataSourceViewSchemaConverter))]
        public string RangeValue2Field {
            get { return GetStringProperty("RangeValue2Field", DefaultRangeValue2Field); }
            set { SetStringProperty("RangeValue2Field", DefaultRangeValue2Field, value); }
        }
        /// <summary>
        /// Unlike the other scalar properties, this one has no JsonBasicProperty attribute; its
        /// value is added to the JSON by CollectCustomProperties under reduction.level instead.
        /// </summary>
        [DefaultValue(DefaultReductionLevel)]
        [AutoFormatDisable, NotifyParentProperty(true), Category("Layout"), Localizable(false)]
        public FinancialChartReductionLevel ReductionLevel {
            get { return (FinancialChartReductionLevel)GetEnumProperty("ReductionLevel", DefaultReductionLevel); }
            set { SetEnumProperty("ReductionLevel", DefaultReductionLevel, value); }
        }
        /// <summary>
        /// Picks the series kind for this general class at run time, whereas each typed series
        /// class fixes its kind with a constant "type" JSON entry.
        /// </summary>
        [JsonBasicProperty]
        [AutoFormatDisable, NotifyParentProperty(true), Category("Misc"), DefaultValue(DefaultType), Localizable(false)]
        public SeriesType Type {
            get { return (SeriesType)GetEnumProperty("Type", DefaultType); }
            set { SetEnumProperty("Type", DefaultType, value); }
        }
        [JsonBasicProperty]
        [AutoFormatDisable, NotifyParentProperty(true), Category("Layout"), DefaultValue(DefaultStack), Localizable(false)]
        public string Stack {
            get { return GetStringProperty("Stack", DefaultStack); }
            set { SetStringProperty("Stack", DefaultStack, value); }
        }
        [JsonBasicProperty]
        [AutoFormatDisable, NotifyParentProperty(true), Category("Settings"), DefaultValue(DefaultMinBarSize)]
        public int MinBarSize {
            get { return GetIntProperty("MinBarSize", DefaultMinBarSize); }
            set {
                // Same ordering as CornerRadius: the check sees the value before the store does.
                CommonUtils.CheckNegativeValue(value, "MinBarSize");
                SetIntProperty("MinBarSize", DefaultMinBarSize, value);
            }
        }
        [JsonBasicProperty]
        [AutoFormatEnable, NotifyParentProperty(true), Category("Settings")]
        [PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BootstrapChartPointSettings Point {
            get {
                // The first read creates the settings with this series as owner, and later reads
                // return the same instance. Callers can therefore set nested values straight
                // through the getter.
                if (pointSettings == null)
                    pointSettings = new BootstrapChartPointSettings(this);
                return pointSettings;
            }
        }
        [JsonBasicProperty]
        [AutoFormatEnable, NotifyParentProperty(true), Category("Settings")]
        [PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BootstrapChartValueErrorBarSettings ValueErrorBar {
            get {
                // Lazy creation as for Point; reading ValueErrorBar in Assign or
                // GetStateManagedObjects is enough to create it.
                if (valueErrorBarSettings == null) {
                    valueErrorBarSettings = new BootstrapChartValueErrorBarSettings(this);
                }
                return valueErrorBarSettings;
            }
        }

        /// <summary>
        /// Base state is copied first, and the fields here only when the source is a
        /// BootstrapChartSeries; for any other CollectionItem they keep their current values.
        /// Scalars go through the public setters, so the negative checks apply. Point and
        /// ValueErrorBar are copied into the existing nested objects of this series.
        /// </summary>
        public override void Assign(CollectionItem source) {
            base.Assign(source);
            var series = source as BootstrapChartSeries;
            if (series != null) {
                ValueField = series.ValueField;
                CloseValueField = series.CloseValueField;
                CornerRadius = series.CornerRadius;
                HighValueField = series.HighValueField;
                LowValueField = series.LowValueField;
                OpenValueField = series.OpenValueField;
                SizeField = series.SizeField;
                RangeValue1Field = series.RangeValue1Field;
                RangeValue2Field = series.RangeValue2Field;
                ReductionLevel = series.ReductionLevel;
                Type = series.Type;
                MinBarSize = series.MinBarSize;
                Stack = series.Stack;
                Point.Assign(series.Point);
                ValueErrorBar.Assign(series.ValueErrorBar);
            }
        }
        public override void CollectCustomProperties(List<JsonPropertyInfo> jsonPropertiesInfo) {
            base.CollectCustomProperties(jsonPropertiesInfo);
            // Produces a nested object shaped as reduction: { level: ... }. The lambda reads
            // ReductionLevel when the JSON is built, not at this call, and Close is passed with it
            // as the value matching DefaultReductionLevel.
            jsonPropertiesInfo.Add(new JsonPropertyInfo("reduction", new JsonNestedProperties(new List<JsonPropertyInfo> {
                new JsonPropertyInfo("level", () => ReductionLevel, FinancialChartReductionLevel.Close)
            })));
        }
        protected override IStateManager[] GetStateManagedObjects() {
            // Reading Point and ValueErrorBar here creates them if absent, so both are always
            // appended after the base's objects in the merged list.
            return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), Point, ValueErrorBar);
        }
    }
}
