/*
 * Models a polar-chart stacked bar series. It keeps two scalar settings in the inherited property
 * store: MinBarSize, which defaults to 0 and is checked for negatives on set, and Stack, which
 * defaults to "default". It has no child settings objects and does not override
 * GetStateManagedObjects. Assign copies both values after the base data, and
 * CollectCustomProperties tags the JSON with PolarChartSeriesType.StackedBar.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {

    public class BootstrapPolarChartStackedBarSeries : BootstrapPolarChartSeriesBase {
        internal const int DefaultMinBarSize = 0;
        internal const string DefaultStack = "default";
        static JsonPropertyValueGetter PolarStackedBarSeriesTypeGetter = new JsonPropertyValueGetter(() => { return PolarChartSeriesType.StackedBar; });

        public BootstrapPolarChartStackedBarSeries() {
        }
        public BootstrapPolarChartStackedBarSeries(IDataSourceViewSchemaAccessor owner)
            : base(owner) {
        }

        [NotifyParentProperty(true), JsonBasicProperty, DefaultValue(DefaultMinBarSize), AutoFormatDisable]
        [Category("Settings")]
        public int MinBarSize {
            get { return GetIntProperty("MinBarSize", DefaultMinBarSize); }
            set {
                CommonUtils.CheckNegativeValue(value, "MinBarSize");
                SetIntProperty("MinBarSize", DefaultMinBarSize, value);
            }
        }
        [NotifyParentProperty(true), JsonBasicProperty, DefaultValue(DefaultStack), LocalizableAttribute(false), AutoFormatDisable]
        [Category("Layout")]
        public string Stack {
            // Reads "default" when nothing is stored; the same constant is handed to the setter
            // and to the DefaultValue attribute.
            get { return GetStringProperty("Stack", DefaultStack); }
            set { SetStringProperty("Stack", DefaultStack, value); }
        }

        public override void Assign(CollectionItem source) {
            base.Assign(source);

            BootstrapPolarChartStackedBarSeries stackedBarSeries = source as BootstrapPolarChartStackedBarSeries;
            if(stackedBarSeries != null) {
                // Both values are copied through their setters, so MinBarSize goes through the
                // negative check again and Stack takes the source string as it is.
                this.MinBarSize = stackedBarSeries.MinBarSize;
                this.Stack = stackedBarSeries.Stack;
            }
        }
        public override void CollectCustomProperties(List<JsonPropertyInfo> jsonPropertiesInfo) {
            base.CollectCustomProperties(jsonPropertiesInfo);
            jsonPropertiesInfo.Add(new JsonPropertyInfo("type", PolarStackedBarSeriesTypeGetter));
        }
    }
}
