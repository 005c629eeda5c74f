/*
 * Models a polar-chart area series whose settings are serialized to JSON for the client chart. The
 * Closed flag lives in the inherited property store, while the point and value-error-bar settings
 * are child objects created on first access. Assign copies the base data, then Closed and both
 * children. GetStateManagedObjects adds the children to the base list so that their view state is
 * tracked and restored with the series, and CollectCustomProperties fixes the "type" entry to
 * PolarChartSeriesType.Area.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Security.Permissions;
using System.Web.UI;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
    public class BootstrapPolarChartAreaSeries : BootstrapPolarChartSeriesBase, IBootstrapChartPointSeries, IBootstrapChartUncertaintySeries {
        /// <summary>
        /// Stays null until Point is read; every reader goes through the getter, which creates it
        /// with this series as owner.
        /// </summary>
        private BootstrapChartPointSettings pointSettings;
        private BootstrapChartValueErrorBarSettings valueErrorBarSettings;
        static JsonPropertyValueGetter PolarAreaSeriesTypeGetter = new JsonPropertyValueGetter(() => { return PolarChartSeriesType.Area; });

        public BootstrapPolarChartAreaSeries() {
        }
        public BootstrapPolarChartAreaSeries(IDataSourceViewSchemaAccessor owner)
            : base(owner) {
        }
        [NotifyParentProperty(true), JsonBasicProperty, DefaultValue(true), AutoFormatDisable]
        [Category("Appearance")]
        public bool Closed {
            // The getter, the setter and the DefaultValue attribute all use true as the default,
            // so they agree on what counts as unset.
            get { return GetBoolProperty("Closed", true); }
            set { SetBoolProperty("Closed", true, value); }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content), AutoFormatEnable]
        [JsonBasicProperty]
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

            BootstrapPolarChartAreaSeries areaSeries = source as BootstrapPolarChartAreaSeries;
            if(areaSeries != null) {
                this.Closed = areaSeries.Closed;
                // Reading Point and ValueErrorBar on both sides creates any missing child, so the
                // copy happens even when neither series had touched them before.
                this.Point.Assign(areaSeries.Point);
                this.ValueErrorBar.Assign(areaSeries.ValueErrorBar);
            }
        }
        public override void CollectCustomProperties(List<JsonPropertyInfo> jsonPropertiesInfo) {
            base.CollectCustomProperties(jsonPropertiesInfo);
            jsonPropertiesInfo.Add(new JsonPropertyInfo("type", PolarAreaSeriesTypeGetter));
        }

        #region IStateManager implementation

        protected override IStateManager[] GetStateManagedObjects() {
            // Point and ValueErrorBar are read here, so this call also creates both children if
            // they do not exist yet.
            return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), Point, ValueErrorBar);
        }

        #endregion
    }
}
