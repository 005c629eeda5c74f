using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.Design;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// Base of the series of charts with an argument and a value axis (the chart and the polar
	/// chart). It adds the class of the series' legend marker, which the chart sends for all its
	/// series together under cssClasses.legendMarkers.
	/// </summary>
	public abstract class BootstrapCoordinateSystemChartSeries : BootstrapChartCommonSeriesBase {
		public BootstrapCoordinateSystemChartSeries() { }
		public BootstrapCoordinateSystemChartSeries(IDataSourceViewSchemaAccessor owner) : base(owner) { }

		[AutoFormatEnable, NotifyParentProperty(true), Category("Appearance"), DefaultValue(""), Localizable(false)]
		public virtual string LegendMarkerCssClass {
			get { return GetStringProperty("LegendMarkerCssClass", ""); }
			set { SetStringProperty("LegendMarkerCssClass", "", value); }
		}

		public override void Assign(CollectionItem source) {
			base.Assign(source);
			BootstrapCoordinateSystemChartSeries series = source as BootstrapCoordinateSystemChartSeries;
			if(series != null)
				LegendMarkerCssClass = series.LegendMarkerCssClass;
		}
	}
}
