using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.Design;
using DevExpress.Web.Bootstrap.Internal;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// Base of the series of BootstrapChart (argument and value axes in panes). A series is drawn
	/// in the pane and against the value axis it names; empty names mean the chart's default pane
	/// and its first value axis.
	/// </summary>
	public abstract class BootstrapChartSeriesBase : BootstrapCoordinateSystemChartSeries {
		internal const string DefaultAxis = "";
		internal const string DefaultPane = "";

		public BootstrapChartSeriesBase() { }
		public BootstrapChartSeriesBase(IDataSourceViewSchemaAccessor owner) : base(owner) { }

		[JsonBasicProperty]
		[AutoFormatDisable, NotifyParentProperty(true), Category("Layout"), DefaultValue(DefaultAxis), Localizable(false)]
		public string Axis {
			get { return GetStringProperty("Axis", DefaultAxis); }
			set { SetStringProperty("Axis", DefaultAxis, value); }
		}
		[JsonBasicProperty]
		[AutoFormatDisable, NotifyParentProperty(true), Category("Layout"), DefaultValue(DefaultPane), Localizable(false)]
		public string Pane {
			get { return GetStringProperty("Pane", DefaultPane); }
			set { SetStringProperty("Pane", DefaultPane, value); }
		}

		public override void Assign(CollectionItem source) {
			base.Assign(source);
			BootstrapChartSeriesBase series = source as BootstrapChartSeriesBase;
			if(series != null) {
				Axis = series.Axis;
				Pane = series.Pane;
			}
		}
	}
}
