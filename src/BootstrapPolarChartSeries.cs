/*
 * Describes one polar chart series on top of the shared polar series base. It covers the series
 * type, its stack, its minimum bar size, whether its line is closed, and nested point and value
 * error bar settings. Scalar options are stored by name with a default. Point and ValueErrorBar
 * are created lazily with this series as their owner. Assign copies all of these from another
 * series, and GetStateManagedObjects adds the two nested objects to view state tracking.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.Design;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
    public class BootstrapPolarChartSeries : BootstrapPolarChartSeriesBase, IBootstrapChartPointSeries, IBootstrapChartUncertaintySeries {
        /// <summary>
        /// The DefaultValue attributes below reuse these constants, so the designer and the
        /// property store agree on which value counts as unset.
        /// </summary>
        internal const PolarChartSeriesType DefaultType = PolarChartSeriesType.Scatter;
        internal const string DefaultStack = "default";
        internal const int DefaultMinBarSize = 0;

        private BootstrapChartPointSettings pointSettings;
        private BootstrapChartValueErrorBarSettings valueErrorBarSettings;

        public BootstrapPolarChartSeries() { }
        /// <summary>
        /// Passes the schema accessor to the base. The parameterless constructor leaves the owner
        /// to the base.
        /// </summary>
        public BootstrapPolarChartSeries(IDataSourceViewSchemaAccessor owner) : base(owner) { }

        [JsonBasicProperty]
        [AutoFormatDisable, NotifyParentProperty(true), Category("Appearance"), DefaultValue(true)]
        public bool Closed {
            // The default is true, so a series that never set Closed reads as closed.
            get { return GetBoolProperty("Closed", true); }
            set { SetBoolProperty("Closed", true, value); }
        }
        [JsonBasicProperty]
        [AutoFormatDisable, NotifyParentProperty(true), Category("Misc"), DefaultValue(DefaultType), Localizable(false)]
        public PolarChartSeriesType Type {
            get { return (PolarChartSeriesType)GetEnumProperty("Type", DefaultType); }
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
                // The value is checked with CommonUtils.CheckNegativeValue before SetIntProperty
                // runs. The default of 0 is the smallest value that passes the check.
                CommonUtils.CheckNegativeValue(value, "MinBarSize");
                SetIntProperty("MinBarSize", DefaultMinBarSize, value);
            }
        }
        [JsonBasicProperty]
        [AutoFormatEnable, NotifyParentProperty(true), Category("Settings")]
        [PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BootstrapChartPointSettings Point {
            get {
                // Created on first read with this series as owner, so Point never returns null.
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
                if (valueErrorBarSettings == null) {
                    valueErrorBarSettings = new BootstrapChartValueErrorBarSettings(this);
                }
                return valueErrorBarSettings;
            }
        }
        
        /// <summary>
        /// The base copy runs first. The series values are copied only when the source is also a
        /// BootstrapPolarChartSeries. MinBarSize goes through its setter, so the negative check
        /// runs again. Point and ValueErrorBar are merged into this series' own objects through
        /// their Assign methods.
        /// </summary>
        public override void Assign(CollectionItem source) {
            base.Assign(source);
            var series = source as BootstrapPolarChartSeries;
            if(series != null) {
                Closed = series.Closed;
                Type = series.Type;
                MinBarSize = series.MinBarSize;
                Stack = series.Stack;
                Point.Assign(series.Point);
                ValueErrorBar.Assign(series.ValueErrorBar);
            }
        }

        protected override IStateManager[] GetStateManagedObjects() {
            // Appends Point and ValueErrorBar to the base state-managed objects. Reading them here
            // creates them if they were not used yet.
            return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), Point, ValueErrorBar);
        }
    }
}
