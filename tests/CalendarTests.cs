using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web.UI;
using DevExpress.Web;
using DevExpress.Web.Bootstrap;
using Xunit;

namespace Tests {
	public class CalendarTests {
		static string Render(Control control) {
			var writer = new StringWriter();
			control.RenderControl(new HtmlTextWriter(writer));
			return writer.ToString();
		}
		static BootstrapCalendar Create() {
			var calendar = Behind.Create<BootstrapCalendar>();
			calendar.ID = "cal";
			return calendar;
		}
		static string DayCell(string html, int day, string monthTableId) {
			string table = Regex.Match(html, "<table id=\"" + monthTableId + "\".*?</table>", RegexOptions.Singleline).Value;
			return Regex.Match(table, "<td class=\"dxbs-calendar-day[^\"]*\">" + day + "</td>").Value;
		}

		[Fact]
		public void RendersRowsTimesColumnsMonthsFromTheVisibleDate() {
			var calendar = Create();
			calendar.Columns = 3;
			calendar.Rows = 2;
			calendar.VisibleDate = new DateTime(2024, 1, 15);
			calendar.SelectedDate = new DateTime(2024, 2, 6);
			string html = Render(calendar);
			string[] titles = Regex.Matches(html, "<span class=\"dxbs-calendar-title\">([^<]*)</span>").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
			Assert.Equal(new[] { "January 2024", "February 2024", "March 2024", "April 2024", "May 2024", "June 2024" }, titles);
			Assert.Equal(2, Regex.Matches(html, "<div class=\"calendar-row\">").Count);
			Assert.Contains("<table id=\"cal_mt1_2\" class=\"dxbs-calendar-month\">", html);
			Assert.Equal(6, Regex.Matches(html, "<th class=\"dxbs-calendar-day-header\">Su</th>").Count);
			// January 2024 begins on a Monday in week 1; the 6th is a Saturday.
			Assert.Contains("<td class=\"dxbs-calendar-week-number\">1</td><td class=\"dxbs-calendar-day dxbs-calendar-other-month dxbs-calendar-weekend\">31</td><td class=\"dxbs-calendar-day\">1</td>", html);
			Assert.Equal("<td class=\"dxbs-calendar-day dxbs-calendar-weekend\">6</td>", DayCell(html, 6, "cal_mt0_0"));
			Assert.Equal("<td class=\"dxbs-calendar-day dxbs-calendar-selected active\">6</td>", DayCell(html, 6, "cal_mt0_1"));
			Assert.Contains("<button id=\"cal_BT\" class=\"btn btn-default dxbs-calendar-today-btn\" type=\"button\">Today</button>", html);
			Assert.Contains("<button id=\"cal_BC\" class=\"btn btn-default dxbs-calendar-clear-btn\" type=\"button\">Clear</button>", html);
			Assert.Contains("new dx.BootstrapClientCalendar('cal')", html);
			Assert.Contains("dxo.columns = 3;", html);
			Assert.Contains("dxo.rows = 2;", html);
			Assert.Contains("dxo.visibleDate = new Date(2024,0,1,0,0,0,0);", html);
			Assert.Contains("dxo.selectedDate = new Date(2024,1,6,0,0,0,0);", html);
			Assert.Contains("dxo.cssClasses = {};", html);
		}

		[Fact]
		public void MarksTodayAndTheDaysOutsideTheRange() {
			DateTime today = DateTime.Today;
			var calendar = Create();
			calendar.VisibleDate = today;
			calendar.MinDate = today;
			calendar.MaxDate = today;
			calendar.CssClasses.Today = "my-today";
			string html = Render(calendar);
			Assert.Matches("<td class=\"dxbs-calendar-day[^\"]* dxbs-calendar-today my-today\">" + today.Day + "</td>", html);
			Assert.DoesNotContain("dxbs-calendar-out-of-range\">" + today.Day + "<", html);
			int other = today.Day == 1 ? 2 : 1;
			Assert.Contains("dxbs-calendar-out-of-range", DayCell(html, other, "cal_mt0_0"));
			Assert.Contains("dxo.cssClasses = {\"dt\":\"my-today\"};", html);
		}

		[Fact]
		public void PopupFastNavigationListsMonthsAndYearsOfTheVisibleDecade() {
			var calendar = Create();
			calendar.VisibleDate = new DateTime(2024, 3, 1);
			calendar.FastNavProperties.DisplayMode = FastNavigationDisplayMode.Popup;
			string html = Render(calendar);
			Assert.Contains("<div id=\"cal_FN\" class=\"dxbs-calendar-fast-nav dropdown-menu\" style=\"display:none;\">", html);
			Assert.Contains("<span id=\"cal_FNM3\" class=\"dxbs-calendar-fast-nav-item active\">Mar</span>", html);
			Assert.Contains("<span>2020-2029</span>", html);
			Assert.Contains("<span id=\"cal_FNY2024\" class=\"dxbs-calendar-fast-nav-item active\">2024</span>", html);
			Assert.Contains("dxo.fastNavDisplayMode = \"Popup\";", html);
		}

		[Fact]
		public void APostedDateIsSelectedOnlyWithinMinAndMaxDate() {
			var calendar = Create();
			calendar.MinDate = new DateTime(2024, 1, 10);
			calendar.MaxDate = new DateTime(2024, 1, 20);
			var handler = (IPostBackDataHandler)calendar;
			Assert.True(handler.LoadPostData("cal", new NameValueCollection { { "cal", "2024-01-15" } }));
			Assert.Equal(new DateTime(2024, 1, 15), calendar.SelectedDate);
			Assert.False(handler.LoadPostData("cal", new NameValueCollection { { "cal", "2024-01-21" } }));
			Assert.False(handler.LoadPostData("cal", new NameValueCollection { { "cal", "2024-01-09" } }));
			Assert.Equal(new DateTime(2024, 1, 15), calendar.SelectedDate);
			Assert.True(handler.LoadPostData("cal", new NameValueCollection { { "cal", "2024-01-20" } }));
			Assert.Equal(new DateTime(2024, 1, 20), calendar.SelectedDate);
		}

		[Fact]
		public void ReadOnlyCalendarHasNoFooterButtons() {
			var calendar = Create();
			calendar.ReadOnly = true;
			Assert.DoesNotContain("dxbs-calendar-footer", Render(calendar));
		}
	}
}
