/*
 * Renders Bootstrap chart controls to HTML and checks both the markup and the client script
 * embedded in it. Each test builds a chart with the three-row data from Rows, renders it, and
 * inspects the result. Render captures the HTML. Client pulls one "dxo.name = value;" script line
 * out of it and parses the value as JSON. Options and At then walk the parsed dictionaries and
 * arrays by key or index. Decode turns the base64 text used for storeData and url back into
 * readable strings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;
using System.Web.UI;
using DevExpress.Web.Bootstrap;
using Xunit;

namespace Tests {
	public class ChartTests {
		/// <summary>
		/// The returned string holds the whole control output, including the script block that
		/// Client searches. The helpers below therefore always work on this text and never on the
		/// control itself.
		/// </summary>
		internal static string Render(Control control) {
			var writer = new StringWriter();
			control.RenderControl(new HtmlTextWriter(writer));
			return writer.ToString();
		}
		// A property of the client object script ("dxo.name = value;"), parsed from JSON.
		internal static object Client(string markup, string name) {
			// Multiline lets ^ and $ match at each line, so the property must sit alone on its own
			// line. The greedy group takes everything up to the last semicolon on that line. The
			// name is joined into the pattern as regex text.
			Match match = Regex.Match(markup, @"^dxo\." + name + @" = (.*);$", RegexOptions.Multiline);
			// A missing property yields null, which tests use to assert that something was not
			// sent. JavaScriptSerializer turns JSON objects into Dictionary<string, object> and
			// arrays into object[], which is what the casts in Options and At rely on.
			return match.Success ? new JavaScriptSerializer().DeserializeObject(match.Groups[1].Value) : null;
		}
		/// <summary>
		/// If initOptions is absent, the cast of null gives null, and the caller's first index then
		/// fails the test.
		/// </summary>
		internal static Dictionary<string, object> Options(string markup) {
			return (Dictionary<string, object>)Client(markup, "initOptions");
		}
		/// <summary>
		/// Integer steps index an array and all other steps are dictionary keys. For example,
		/// At(options, "valueAxis", 0) reads options["valueAxis"] and then element 0. A missing key
		/// throws KeyNotFoundException, and the final value must be an object.
		/// </summary>
		internal static Dictionary<string, object> At(object value, params object[] path) {
			foreach(object step in path)
				value = step is int ? ((object[])value)[(int)step] : ((Dictionary<string, object>)value)[(string)step];
			return (Dictionary<string, object>)value;
		}
		static string Decode(object base64) {
			return Encoding.UTF8.GetString(Convert.FromBase64String((string)base64));
		}
		/// <summary>
		/// Anonymous objects keep their declared property order, which is why their JSON must match
		/// RowsJson text for text.
		/// </summary>
		static object[] Rows() {
			return new object[] { new { arg = "A", v1 = 1, v2 = 2 }, new { arg = "B", v1 = 3, v2 = 4 }, new { arg = "C", v1 = 5, v2 = 6 } };
		}
		/// <summary>
		/// The expected storeData is compared as exact text, so property order and the lack of
		/// whitespace both matter.
		/// </summary>
		const string RowsJson = "[{\"arg\":\"A\",\"v1\":1,\"v2\":2},{\"arg\":\"B\",\"v1\":3,\"v2\":4},{\"arg\":\"C\",\"v1\":5,\"v2\":6}]";

		[Fact]
		public void ChartSendsItsSeriesTitleAndBoundRows() {
			var chart = Behind.Create<BootstrapChart>();
			chart.ID = "chart";
			chart.DataSource = Rows();
			chart.SeriesCollection.Add(new BootstrapChartSeries { Name = "S1", ValueField = "v1" });
			chart.SeriesCollection.Add(new BootstrapChartSeries { Name = "S2", ValueField = "v2", Type = SeriesType.Bar });
			chart.TitleText = "Sales";
			string markup = Render(chart);

			Assert.StartsWith("<div class=\"dxbs-chart\" id=\"chart\">", markup);
			Assert.Contains("<div class=\"dxbs-widget-container\">", markup);
			Assert.Contains("var dxo = new dx.BootstrapClientChart('chart');", markup);
			var options = Options(markup);
			var series = (object[])options["series"];
			Assert.Equal(2, series.Length);
			// S1 leaves Type unset, so no "type" key is sent, while S2's Bar is written in
			// lowercase as "bar".
			Assert.Equal(new Dictionary<string, object> { { "name", "S1" }, { "valueField", "v1" } }, At(series, 0));
			Assert.Equal(new Dictionary<string, object> { { "name", "S2" }, { "valueField", "v2" }, { "type", "bar" } }, At(series, 1));
			Assert.Equal("Sales", At(options, "title")["text"]);
			// Because DataSource is set, the rows travel in storeData and url is left out.
			Assert.Equal(RowsJson, Decode(Client(markup, "storeData")));
			Assert.Null(Client(markup, "url"));
		}

		[Fact]
		public void AxesLegendAndPaletteAreSentAndDefaultsLeftOut() {
			var chart = Behind.Create<BootstrapChart>();
			chart.ID = "chart";
			chart.DataSource = Rows();
			chart.ArgumentAxis.TitleText = "Month";
			chart.ValueAxisCollection.Add(new BootstrapChartValueAxis { Name = "money" });
			chart.SettingsLegend.Visible = false;
			chart.Palette = VizPalette.Soft;
			chart.EncodeHtml = false;
			var options = Options(Render(chart));

			// Only the four settings changed from their defaults appear. Neither EncodeHtml nor
			// the data source shows up in initOptions. The keys are sorted so the check does not
			// depend on dictionary order.
			Assert.Equal(new[] { "argumentAxis", "legend", "palette", "valueAxis" }, Sorted(options.Keys));
			Assert.Equal("Month", At(options, "argumentAxis", "title")["text"]);
			Assert.Equal(new Dictionary<string, object> { { "name", "money" } }, At(options, "valueAxis", 0));
			Assert.Equal(false, At(options, "legend")["visible"]);
			Assert.Equal("soft", options["palette"]);
		}
		static string[] Sorted(IEnumerable<string> keys) {
			var list = new List<string>(keys);
			// Ordinal sorting puts uppercase before lowercase, but all the expected keys here
			// start in lowercase.
			list.Sort(StringComparer.Ordinal);
			return list.ToArray();
		}

		[Fact]
		public void PieChartSendsItsSeries() {
			var pie = Behind.Create<BootstrapPieChart>();
			pie.ID = "pie";
			pie.DataSource = Rows();
			pie.SeriesCollection.Add(new BootstrapPieChartSeries { Name = "S1", ValueField = "v1" });
			pie.Type = PieChartType.Doughnut;
			string markup = Render(pie);

			// The pie chart reuses the dxbs-chart wrapper class but gets its own client class.
			// Doughnut is sent as a top-level "type", not per series.
			Assert.StartsWith("<div class=\"dxbs-chart\" id=\"pie\">", markup);
			Assert.Contains("var dxo = new dx.BootstrapClientPieChart('pie');", markup);
			var options = Options(markup);
			Assert.Equal(new Dictionary<string, object> { { "name", "S1" }, { "valueField", "v1" } }, At(options, "series", 0));
			Assert.Equal("doughnut", options["type"]);
			Assert.Equal(RowsJson, Decode(Client(markup, "storeData")));
		}

		[Fact]
		public void PolarChartSendsItsSeries() {
			var polar = Behind.Create<BootstrapPolarChart>();
			polar.ID = "polar";
			polar.DataSource = Rows();
			polar.SeriesCollection.Add(new BootstrapPolarChartSeries { Name = "S1", ValueField = "v1" });
			polar.SeriesCollection.Add(new BootstrapPolarChartSeries { Name = "S2", ValueField = "v2", Type = PolarChartSeriesType.Bar });
			string markup = Render(polar);

			Assert.Contains("var dxo = new dx.BootstrapClientPolarChart('polar');", markup);
			var series = (object[])Options(markup)["series"];
			Assert.Equal(new Dictionary<string, object> { { "name", "S1" }, { "valueField", "v1" } }, At(series, 0));
			Assert.Equal(new Dictionary<string, object> { { "name", "S2" }, { "valueField", "v2" }, { "type", "bar" } }, At(series, 1));
			Assert.Equal(RowsJson, Decode(Client(markup, "storeData")));
		}

		[Fact]
		public void ExportButtonAndMenuOfferOnlyTheKnownFormats() {
			var chart = Behind.Create<BootstrapChart>();
			chart.ID = "chart";
			chart.DataSource = Rows();
			chart.SettingsExport.Enabled = true;
			chart.SettingsExport.Formats = new[] { "png", "BMP", null, "Svg" };
			string markup = Render(chart);

			// The setter keeps only known formats, matched regardless of case but kept in their
			// given case. "BMP" and null are dropped, while "png" and "Svg" stay.
			Assert.Equal(new[] { "png", "Svg" }, chart.SettingsExport.Formats);
			Assert.Contains("<span class=\"btn btn-default dxbs-export-btn\" data-toggle=\"widget-export\">", markup);
			// Print comes first, then a separator, then one item per kept format, labelled with
			// its own case plus " file".
			Assert.Contains("<li><a><span>Print</span></a></li><li class=\"separator divider\"></li><li><a><span>png file</span></a></li><li><a><span>Svg file</span></a></li>", markup);
			Assert.DoesNotContain("BMP", markup);
			// With no title set, the widget container carries the notitle class.
			Assert.Contains("<div class=\"dxbs-widget-container dxbs-widget-export-notitle\">", markup);
			Assert.Equal(new object[] { "png", "Svg" }, (object[])At(Options(markup), "export")["formats"]);
		}

		[Fact]
		public void ExportMenuOffersEveryFormatWhenNoneIsKnown() {
			var chart = Behind.Create<BootstrapChart>();
			chart.ID = "chart";
			chart.DataSource = Rows();
			chart.TitleText = "T";
			chart.SettingsExport.Enabled = true;
			chart.SettingsExport.PrintingEnabled = false;
			chart.SettingsExport.Formats = new[] { "BMP" };
			string markup = Render(chart);

			// No known format remains, so Formats ends up empty.
			Assert.Empty(chart.SettingsExport.Formats);
			// With an empty list the menu offers all five formats in this fixed order. Turning
			// printing off removes the Print item.
			Assert.Contains("<li><a><span>PNG file</span></a></li><li><a><span>PDF file</span></a></li><li><a><span>JPEG file</span></a></li><li><a><span>SVG file</span></a></li><li><a><span>GIF file</span></a></li>", markup);
			Assert.DoesNotContain("Print", markup);
			// A title is set here, so the button takes the title class and the container has no
			// notitle class.
			Assert.Contains("dxbs-export-btn dxbs-export-btn-title", markup);
			Assert.DoesNotContain("export-notitle", markup);
			// Because the list is empty, the whole "export" option is left out.
			Assert.False(Options(markup).ContainsKey("export"));
		}

		[Fact]
		public void DataReaderRowsAreSentAndTheUrlOnlyWithoutData() {
			var table = new DataTable();
			table.Columns.Add("arg", typeof(string));
			table.Columns.Add("v1", typeof(int));
			table.Rows.Add("A", 1);
			table.Rows.Add("B", 3);
			var chart = Behind.Create<BootstrapChart>();
			chart.ID = "chart";
			chart.DataSource = table.CreateDataReader();
			chart.DataSourceUrl = "~/data.json";
			string markup = Render(chart);
			// Reader rows are written in column order, just like the anonymous objects.
			Assert.Equal("[{\"arg\":\"A\",\"v1\":1},{\"arg\":\"B\",\"v1\":3}]", Decode(Client(markup, "storeData")));
			// Since data is present, url is not sent even though DataSourceUrl is set.
			Assert.Null(Client(markup, "url"));

			chart = Behind.Create<BootstrapChart>();
			chart.ID = "chart";
			chart.DataSourceUrl = "~/data.json";
			markup = Render(chart);
			// With no data source, the url is sent instead, and "~/" is resolved to the root path.
			Assert.Equal("/data.json", Decode(Client(markup, "url")));
			Assert.Null(Client(markup, "storeData"));
		}

		[Fact]
		public void SeriesClassesLineUpWithTheSeries() {
			var chart = Behind.Create<BootstrapChart>();
			chart.ID = "chart";
			chart.DataSource = Rows();
			chart.SeriesCollection.Add(new BootstrapChartSeries { ValueField = "v1" });
			chart.SeriesCollection.Add(new BootstrapChartSeries { ValueField = "v2", CssClass = "second", LegendMarkerCssClass = "marker" });
			var classes = At(Options(Render(chart)), "cssClasses");

			// Each array has one entry per series in series order, with "" for a series without a
			// class, so an index picks out the matching series.
			Assert.Equal(new object[] { "", "second" }, classes["seriesElements"]);
			Assert.Equal(new object[] { "", "marker" }, classes["legendMarkers"]);
			// A key that no series sets is left out entirely.
			Assert.False(classes.ContainsKey("seriesLabelTexts"));
		}

		[Fact]
		public void CustomPaletteReplacesTheNamedOneAndPanesBecomeObjects() {
			var chart = Behind.Create<BootstrapChart>();
			chart.ID = "chart";
			chart.DataSource = Rows();
			chart.Palette = VizPalette.Soft;
			chart.CustomPalette = new[] { Color.Red, Color.FromArgb(0x12, 0x34, 0x56) };
			chart.Panes = new[] { "top", "bottom" };
			chart.DefaultPane = "bottom";
			var options = Options(Render(chart));

			// CustomPalette takes the place of the named Soft palette. A named colour is written
			// by its name and any other colour as #rrggbb.
			Assert.Equal(new object[] { "Red", "#123456" }, options["palette"]);
			// Each pane name becomes an object with a single "name" key.
			Assert.Equal(new object[] { new Dictionary<string, object> { { "name", "top" } }, new Dictionary<string, object> { { "name", "bottom" } } }, options["panes"]);
			Assert.Equal("bottom", options["defaultPane"]);
		}

		[Fact]
		public void FinancialSeriesSendTheirTypeFieldsAndReductionLevel() {
			var chart = Behind.Create<BootstrapChart>();
			chart.ID = "chart";
			chart.DataSource = Rows();
			chart.SeriesCollection.Add(new BootstrapChartStockSeries { OpenValueField = "o", ReductionLevel = FinancialChartReductionLevel.Open });
			chart.SeriesCollection.Add(new BootstrapChartCandleStickSeries { CloseValueField = "c", Axis = "money", Pane = "top" });
			var series = (object[])Options(Render(chart))["series"];

			// The series class decides "type" ("stock", "candleStick"). The reduction level is
			// nested as reduction.level, and only the fields actually set are sent.
			Assert.Equal(new Dictionary<string, object> { { "openValueField", "o" }, { "reduction", new Dictionary<string, object> { { "level", "open" } } }, { "type", "stock" } }, At(series, 0));
			Assert.Equal(new Dictionary<string, object> { { "closeValueField", "c" }, { "axis", "money" }, { "pane", "top" }, { "type", "candleStick" } }, At(series, 1));
		}
	}
}
