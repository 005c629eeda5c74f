/*
 * Models a polar-chart bar series with a minimum bar size and a value error bar. MinBarSize sits
 * in the inherited property store with a default of 0 and is checked for negatives on every set.
 * The error-bar settings object is created lazily and joined to the base state-managed objects, so
 * its view state travels with the series. Assign chains to the base and then copies both settings,
 * and CollectCustomProperties tags the JSON with PolarChartSeriesType.Bar.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Security.Permissions;
using System.Web.UI;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;
using DevExpress.Web.Resources;

namespace DevExpress.Web.Bootstrap {
    public class BootstrapPolarChartBarSeries : BootstrapPolarChartSeriesBase, IBootstrapChartUncertaintySeries {
        internal const int DefaultMinBarSize = 0;
        private BootstrapChartValueErrorBarSettings valueErrorBarSettings;
        static JsonPropertyValueGetter PolarBarSeriesTypeGetter = new JsonPropertyValueGetter(() => { return PolarChartSeriesType.Bar; });

        public BootstrapPolarChartBarSeries() {
        }
        public BootstrapPolarChartBarSeries(IDataSourceViewSchemaAccessor owner)
            : base(owner) {
        }

        [NotifyParentProperty(true), JsonBasicProperty, DefaultValue(DefaultMinBarSize), AutoFormatDisable]
        [Category("Settings")]
        public int MinBarSize {
            get { return GetIntProperty("MinBarSize", DefaultMinBarSize); }
            set {
                // The check comes before SetIntProperty, so a value like -5 is handed to
                // CommonUtils.CheckNegativeValue before anything reaches the property store.
                CommonUtils.CheckNegativeValue(value, "MinBarSize");
                SetIntProperty("MinBarSize", DefaultMinBarSize, value);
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

            BootstrapPolarChartBarSeries barSeries = source as BootstrapPolarChartBarSeries;
            if(barSeries != null) {
                // Goes through the MinBarSize setter, so the copied value passes the same negative
                // check.
                this.MinBarSize = barSeries.MinBarSize;
                this.ValueErrorBar.Assign(barSeries.ValueErrorBar);
            }
        }
        public override void CollectCustomProperties(List<JsonPropertyInfo> jsonPropertiesInfo) {
            base.CollectCustomProperties(jsonPropertiesInfo);
            jsonPropertiesInfo.Add(new JsonPropertyInfo("type", PolarBarSeriesTypeGetter));
        }

        #region IStateManager implementation

        protected override IStateManager[] GetStateManagedObjects() {
            // Only ValueErrorBar is added, because this series has no point settings.
            return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), ValueErrorBar);
        }

        #endregion
    }
}
