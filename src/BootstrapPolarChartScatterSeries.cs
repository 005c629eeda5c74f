/*
 * Models a polar-chart scatter series, which carries point and value-error-bar settings but no
 * Closed flag. Both settings objects are created lazily by their getters and owned by this series.
 * Assign copies them after the base data, and GetStateManagedObjects merges them into the base
 * list so that view state covers them. CollectCustomProperties appends the "type" entry with
 * PolarChartSeriesType.Scatter after the inherited entries.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Security.Permissions;
using System.Web.UI;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
    public class BootstrapPolarChartScatterSeries : BootstrapPolarChartSeriesBase, IBootstrapChartPointSeries, IBootstrapChartUncertaintySeries {
        private BootstrapChartPointSettings pointSettings;
        private BootstrapChartValueErrorBarSettings valueErrorBarSettings;
        /// <summary>
        /// Static and shared by all scatter series; the lambda returns the same enum value for
        /// every instance.
        /// </summary>
        static JsonPropertyValueGetter PolarScatterSeriesTypeGetter = new JsonPropertyValueGetter(() => { return PolarChartSeriesType.Scatter; });

        public BootstrapPolarChartScatterSeries() {
        }
        public BootstrapPolarChartScatterSeries(IDataSourceViewSchemaAccessor owner)
            : base(owner) {
        }

        [JsonBasicProperty]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content), AutoFormatEnable]
        [NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty)]
        [Category("Settings")]
        public BootstrapChartPointSettings Point {
            get {
                // Because of lazy creation, a series whose Point is never read holds no point
                // settings object until this getter runs.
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

            BootstrapPolarChartScatterSeries scatterSeries = source as BootstrapPolarChartScatterSeries;
            if(scatterSeries != null) {
                this.Point.Assign(scatterSeries.Point);
                // Each child copies itself through its own Assign, so the children here stay the
                // same objects and only their values change.
                this.ValueErrorBar.Assign(scatterSeries.ValueErrorBar);
            }
        }
        public override void CollectCustomProperties(List<JsonPropertyInfo> jsonPropertiesInfo) {
            base.CollectCustomProperties(jsonPropertiesInfo);
            jsonPropertiesInfo.Add(new JsonPropertyInfo("type", PolarScatterSeriesTypeGetter));
        }

        #region IStateManager implementation

        protected override IStateManager[] GetStateManagedObjects() {
            return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), Point, ValueErrorBar);
        }

        #endregion
    }
}
