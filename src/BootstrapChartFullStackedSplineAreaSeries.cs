/*
 * Describes a full-stacked spline-area chart series: it inherits the area-series settings and,
 * when the series is turned into JSON, appends a fixed "type" entry set to
 * SeriesType.FullStackedSplineArea.
 */
using System.Collections.Generic;
using System.Web.UI;
using DevExpress.Web.Bootstrap.Internal;

namespace DevExpress.Web.Bootstrap {
    public class BootstrapChartFullStackedSplineAreaSeries : BootstrapChartAreaSeriesBase {
        internal const string DefaultStack = "default";
        static JsonPropertyValueGetter FullStackedSplineAreaSeriesTypeGetter = new JsonPropertyValueGetter(() => { return SeriesType.FullStackedSplineArea; });
        public BootstrapChartFullStackedSplineAreaSeries() {
        }
        public BootstrapChartFullStackedSplineAreaSeries(IDataSourceViewSchemaAccessor owner)
            : base(owner) {
        }
        public override void CollectCustomProperties(List<JsonPropertyInfo> jsonPropertiesInfo) {
            base.CollectCustomProperties(jsonPropertiesInfo);
            // Added after the base class has collected its entries, so the "type" entry follows
            // the inherited properties in the list.
            jsonPropertiesInfo.Add(new JsonPropertyInfo("type", FullStackedSplineAreaSeriesTypeGetter));
        }
    }
}
