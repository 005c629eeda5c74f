/*
 * Describes a stacked spline-area chart series; it reuses the area-series base and only
 * contributes a "type" entry to the JSON property list.
 */
using System.Collections.Generic;
using System.Web.UI;
using DevExpress.Web.Bootstrap.Internal;

namespace DevExpress.Web.Bootstrap {
    public class BootstrapChartStackedSplineAreaSeries : BootstrapChartAreaSeriesBase {
        /// <summary>
        /// One getter shared by all instances; it ignores the series state and always yields
        /// SeriesType.StackedSplineArea.
        /// </summary>
        static JsonPropertyValueGetter StackedSplineAreaSeriesTypeGetter = new JsonPropertyValueGetter(() => { return SeriesType.StackedSplineArea; });
        public BootstrapChartStackedSplineAreaSeries() {
        }
        public BootstrapChartStackedSplineAreaSeries(IDataSourceViewSchemaAccessor owner)
            : base(owner) {
        }
        public override void CollectCustomProperties(List<JsonPropertyInfo> jsonPropertiesInfo) {
            base.CollectCustomProperties(jsonPropertiesInfo);
            jsonPropertiesInfo.Add(new JsonPropertyInfo("type", StackedSplineAreaSeriesTypeGetter));
        }
    }
}
