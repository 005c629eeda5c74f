/*
 * Models a polar-chart line series. Closed is a flag in the inherited property store that defaults
 * to true, while Point and ValueErrorBar are child settings objects built on first read with this
 * series as owner. Assign copies the base data and then these three settings from another line
 * series. GetStateManagedObjects appends both children to the base list so their view state is
 * saved and reloaded with the series, and CollectCustomProperties finishes with a "type" entry of
 * PolarChartSeriesType.Line.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Security.Permissions;
using System.Web.UI;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
    public class BootstrapPolarChartLineSeries : BootstrapPolarChartSeriesBase {
        private BootstrapChartPointSettings pointSettings;
        /// <summary>
        /// Null until ValueErrorBar is read; the getter is the only place that assigns it.
        /// </summary>
        private BootstrapChartValueErrorBarSettings valueErrorBarSettings;
        static JsonPropertyValueGetter PolarLineSeriesTypeGetter = new JsonPropertyValueGetter(() => { return PolarChartSeriesType.Line; });
        public BootstrapPolarChartLineSeries() {
        }
        public BootstrapPolarChartLineSeries(IDataSourceViewSchemaAccessor owner)
            : base(owner) {
        }

        [NotifyParentProperty(true), JsonBasicProperty, DefaultValue(true), AutoFormatDisable]
        [Category("Appearance")]
        public bool Closed {
            get { return GetBoolProperty("Closed", true); }
            // Uses the same default of true as the getter, so an unset Closed and a Closed of true
            // read the same.
            set { SetBoolProperty("Closed", true, value); }
        }
        [JsonBasicProperty]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content), AutoFormatEnable]
        [NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty)]
        [Category("Settings")]
        public BootstrapChartPointSettings Point {
            get {
                if(pointSettings == null)
                    pointSettings = new BootstrapChartPointSettings(this);

                return pointSettings;
            }
        }
        [JsonBasicProperty]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content), AutoFormatEnable]
        [NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty)]
        [Category("Settings")]
        public BootstrapChartValueErrorBarSettings ValueErrorBar {
            get {
                if(valueErrorBarSettings == null)
                    valueErrorBarSettings = new BootstrapChartValueErrorBarSettings(this);

                return valueErrorBarSettings;
            }
        }

        public override void Assign(CollectionItem source) {
            base.Assign(source);

            // A source of another series type, such as a polar bar series, gets only the base
            // copy, and Closed, Point and ValueErrorBar here stay untouched.
            BootstrapPolarChartLineSeries lineSeries = source as BootstrapPolarChartLineSeries;
            if(lineSeries != null) {
                this.Closed = lineSeries.Closed;
                this.Point.Assign(lineSeries.Point);
                this.ValueErrorBar.Assign(lineSeries.ValueErrorBar);
            }
        }
        public override void CollectCustomProperties(List<JsonPropertyInfo> jsonPropertiesInfo) {
            base.CollectCustomProperties(jsonPropertiesInfo);
            jsonPropertiesInfo.Add(new JsonPropertyInfo("type", PolarLineSeriesTypeGetter));
        }

        #region IStateManager implementation

        protected override IStateManager[] GetStateManagedObjects() {
            // Reading both properties builds any missing child, so both are present in the
            // returned array.
            return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), Point, ValueErrorBar);
        }

        #endregion
    }
}
