/*
 * Covers pieces that work apart from rendering. These include reading and writing colour lists,
 * turning bound table rows into client JSON, range checks on card column spans, and the licence
 * provider's response. Each test builds its subject directly, with null or bare owners, and checks
 * one result or exception.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using DevExpress.Web;
using DevExpress.Web.Bootstrap;
using DevExpress.Web.Bootstrap.Internal;
using Xunit;

namespace Tests {
	public class HtmlColorListConverterTests {
		[Fact]
		public void ReadsNamedHexAndRgbColoursAndDropsEmptyEntries() {
			// Commas inside rgb(...) and rgba(...) do not split entries, and the empty entry
			// between ",," is dropped, which leaves four colours.
			var colors = (Color[])new HtmlColorListConverter().ConvertFrom(null, null, "red, #00ff00,, rgb(1, 2, 3), rgba(4,5,6,0.5)");
			Assert.Equal(4, colors.Length);
			// Red is compared by ToArgb because Color equality also takes into account whether a
			// colour is named.
			Assert.Equal(Color.Red.ToArgb(), colors[0].ToArgb());
			Assert.Equal(Color.FromArgb(0, 255, 0), colors[1]);
			Assert.Equal(Color.FromArgb(1, 2, 3), colors[2]);
			// An alpha of 0.5 becomes 128 out of 255.
			Assert.Equal(Color.FromArgb(128, 4, 5, 6), colors[3]);
		}

		[Fact]
		public void WritesNamesAndLowercaseHtmlColours() {
			var converter = new HtmlColorListConverter();
			var colors = new[] { Color.Red, Color.FromArgb(0x1a, 0x2b, 0x3c) };
			// A named colour is written by its name and others as lowercase #rrggbb, joined with
			// ", ". Converting to string[] gives the same entries without joining them.
			Assert.Equal("Red, #1a2b3c", converter.ConvertTo(null, null, colors, typeof(string)));
			Assert.Equal(new[] { "Red", "#1a2b3c" }, (string[])converter.ConvertTo(null, null, colors, typeof(string[])));
		}
	}

	public class WidgetDataHelperTests {
		[Fact]
		public void TableRowsBecomeObjectsWithEncodedStringsAndScriptDates() {
			var table = new DataTable();
			table.Columns.Add("name", typeof(string));
			table.Columns.Add("day", typeof(DateTime));
			table.Rows.Add("z", DateTime.UtcNow);
			// This date is one second after the Unix epoch, so it is written as new Date(1000).
			table.Rows.Add("<b>", new DateTime(1970, 1, 1, 0, 0, 1, DateTimeKind.Utc));
			table.Rows.Add("skip", DateTime.UtcNow);
			var helper = new BootstrapWidgetDataHelper(new ASPxDataWebControl());
			// A view's filter and sort decide the rows and their order.
			helper.PerformDataBinding(new DataView(table, "name <> 'skip'", "name", DataViewRowState.CurrentRows));
			// "<b>" is HTML-encoded, and the sort by name puts it before "z". The row with the
			// current time is checked only by its prefix, since its date changes on every run.
			string json = helper.JsonData.JSScript;
			Assert.StartsWith("[{\"name\":\"&lt;b&gt;\",\"day\":(new Date(1000)).toJSON()},{\"name\":\"z\"", json);
			Assert.DoesNotContain("skip", json);
		}
	}

	public class EarlySettingsTests {
		[Fact]
		public void CardColumnSpansAcceptZeroToTwelve() {
			var settings = new BootstrapCardViewLayoutSettings(null) { CardColSpanMd = 12 };
			Assert.Equal(12, settings.CardColSpanMd);
			// Allowed spans run from 0 through 12 inclusive, so both 13 and -1 are rejected.
			Assert.Throws<ArgumentOutOfRangeException>(() => settings.CardColSpanMd = 13);
			Assert.Throws<ArgumentOutOfRangeException>(() => settings.CardColSpanXs = -1);
		}

		[Fact]
		public void LicenceProviderGrantsNoLicence() {
			var provider = new BootstrapLicenseProvider();
			// With allowExceptions false the provider returns null, and with true it throws
			// LicenseException.
			Assert.Null(provider.GetLicense(null, typeof(BootstrapCardViewLayoutSettings), null, false));
			Assert.Throws<LicenseException>(() => provider.GetLicense(null, typeof(BootstrapCardViewLayoutSettings), null, true));
		}
	}
}
