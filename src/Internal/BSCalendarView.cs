/*
 * Builds one month view of a calendar from its CalendarViewInfo, which gives the view's row and
 * column, its visible date and the date of each grid cell. CreateControlHierarchy builds the
 * header when the calendar shows headers, then the month table. It keeps references to the header
 * parts and lists of header, week-number and day cells, pairing each day cell with its date.
 * PrepareControlHierarchy walks these to add classes, and PrepareDayCell decides a day's classes
 * and states from that date. The constructor calls ClearControlFields so the lists exist before
 * creation.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// One month view of a Bootstrap calendar: a header with the month and year (and the previous
	/// buttons in the first view, the next buttons in the last view of the first row), then the
	/// month grid: a row of day headers and six weeks of days, each week led by its number.
	/// </summary>
	public class BSCalendarView : ASPxInternalWebControl {
		public BSCalendarView(CalendarViewInfo viewInfo) {
			ViewInfo = viewInfo;
			ClearControlFields();
		}
		protected CalendarViewInfo ViewInfo { get; private set; }
		protected BootstrapCalendar Calendar { get { return (BootstrapCalendar)ViewInfo.Calendar; } }
		protected BootstrapCalendarCssClasses CssClasses { get { return Calendar.CssClasses; } }
		protected WebControl Header { get; private set; }
		protected WebControl Title { get; private set; }
		protected WebControl PrevYearButton { get; private set; }
		protected WebControl PrevMonthButton { get; private set; }
		protected WebControl NextMonthButton { get; private set; }
		protected WebControl NextYearButton { get; private set; }
		protected WebControl MonthGrid { get; private set; }
		protected List<WebControl> DayHeaderCells { get; private set; }
		protected List<WebControl> WeekNumberCells { get; private set; }
		protected List<KeyValuePair<WebControl, DateTime>> DayCells { get; private set; }

		protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Div; } }
		protected override bool HasRootTag() {
			return true;
		}
		protected override void ClearControlFields() {
			Header = null;
			Title = null;
			PrevYearButton = null;
			PrevMonthButton = null;
			NextMonthButton = null;
			NextYearButton = null;
			MonthGrid = null;
			DayHeaderCells = new List<WebControl>();
			WeekNumberCells = new List<WebControl>();
			DayCells = new List<KeyValuePair<WebControl, DateTime>>();
		}
		protected override void CreateControlHierarchy() {
			// IDs come from the grid position: the view in row 0, column 1 is V0_1 and its table
			// is mt0_1.
			ID = "V" + ViewInfo.RowIndex + "_" + ViewInfo.ColumnIndex;
			// Without a header, Header and its parts stay null and PrepareControlHierarchy skips
			// them.
			if(Calendar.ShowHeader)
				CreateHeader();
			CreateMonthGrid();
		}
		protected void CreateHeader() {
			Header = RenderUtils.CreateDiv();
			Controls.Add(Header);
			// The previous buttons lead the first view, the next buttons close the last view of
			// the first row; the year buttons only show with year navigation.
			if(ViewInfo.IsFirstView) {
				if(Calendar.EnableYearNavigation)
					PrevYearButton = CreateHeaderButton("PYC");
				PrevMonthButton = CreateHeaderButton("PMC");
			}
			// All header parts are appended to Header in turn, giving the order previous year,
			// previous month, title, next month, next year.
			Title = RenderUtils.CreateSpan();
			Title.Controls.Add(RenderUtils.CreateLiteralControl(Calendar.HtmlEncode(Calendar.GetMonthYearText(ViewInfo.VisibleDate))));
			Header.Controls.Add(Title);
			if(ViewInfo.IsLastViewInFirstRow) {
				NextMonthButton = CreateHeaderButton("NMC");
				if(Calendar.EnableYearNavigation)
					NextYearButton = CreateHeaderButton("NYC");
			}
		}
		protected WebControl CreateHeaderButton(string id) {
			WebControl button = BootstrapRenderUtils.CreateLinkButtonControl();
			button.ID = id;
			// The button holds only an icon, and its icon class is set during preparation.
			button.Controls.Add(BootstrapRenderUtils.CreateIconControl());
			Header.Controls.Add(button);
			return button;
		}
		protected void CreateMonthGrid() {
			MonthGrid = RenderUtils.CreateWebControl(HtmlTextWriterTag.Table);
			MonthGrid.ID = "mt" + ViewInfo.RowIndex + "_" + ViewInfo.ColumnIndex;
			Controls.Add(MonthGrid);
			// Day headers are optional. When shown, the header row gets the corner cell only when
			// week numbers show, matching the body rows that then lead with a week-number cell.
			if(Calendar.ShowDayHeaders) {
				WebControl head = RenderUtils.CreateWebControl(HtmlTextWriterTag.Thead);
				MonthGrid.Controls.Add(head);
				WebControl headerRow = RenderUtils.CreateWebControl(HtmlTextWriterTag.Tr);
				head.Controls.Add(headerRow);
				// An empty corner heads the column of week numbers.
				if(Calendar.ShowWeekNumbers)
					headerRow.Controls.Add(RenderUtils.CreateWebControl(HtmlTextWriterTag.Th));
				for(int dayIndex = 0; dayIndex < CalendarViewInfo.DaysInWeek; dayIndex++) {
					WebControl cell = RenderUtils.CreateWebControl(HtmlTextWriterTag.Th);
					// Each column's name comes from the day of week the view info maps to its
					// index, and it is HTML-encoded.
					cell.Controls.Add(RenderUtils.CreateLiteralControl(Calendar.HtmlEncode(Calendar.GetDayName(ViewInfo.GetDayOfWeek(dayIndex)))));
					headerRow.Controls.Add(cell);
					DayHeaderCells.Add(cell);
				}
			}
			WebControl body = RenderUtils.CreateWebControl(HtmlTextWriterTag.Tbody);
			MonthGrid.Controls.Add(body);
			// Every week row is built in full: a week-number cell when shown, then one cell per
			// day.
			for(int weekIndex = 0; weekIndex < CalendarViewInfo.WeekCount; weekIndex++) {
				WebControl row = RenderUtils.CreateWebControl(HtmlTextWriterTag.Tr);
				body.Controls.Add(row);
				if(Calendar.ShowWeekNumbers) {
					WebControl weekNumberCell = RenderUtils.CreateWebControl(HtmlTextWriterTag.Td);
					weekNumberCell.Controls.Add(RenderUtils.CreateLiteralControl(ViewInfo.GetWeekNumber(weekIndex).ToString()));
					row.Controls.Add(weekNumberCell);
					WeekNumberCells.Add(weekNumberCell);
				}
				for(int dayIndex = 0; dayIndex < CalendarViewInfo.DaysInWeek; dayIndex++) {
					WebControl cell = RenderUtils.CreateWebControl(HtmlTextWriterTag.Td);
					row.Controls.Add(cell);
					// Cells past the last date a DateTime holds stay empty.
					DateTime? date = ViewInfo.GetDate(weekIndex, dayIndex);
					// A cell with no date holds a non-breaking space and is left out of DayCells,
					// so preparation gives it no day classes or states.
					if(!date.HasValue) {
						cell.Controls.Add(RenderUtils.CreateLiteralControl("&nbsp;"));
						continue;
					}
					cell.Controls.Add(RenderUtils.CreateLiteralControl(date.Value.Day.ToString()));
					// The cell is paired with its date so PrepareDayCell can judge it without
					// asking the view info again.
					DayCells.Add(new KeyValuePair<WebControl, DateTime>(cell, date.Value));
				}
			}
		}

		protected override void PrepareControlHierarchy() {
			RenderUtils.AppendDefaultDXClassName(this, "dxbs-calendar-view");
			// Header is null when headers are off, and then Title and all buttons are null too.
			if(Header != null) {
				RenderUtils.AppendDefaultDXClassName(Header, "dxbs-calendar-header");
				RenderUtils.AppendDefaultDXClassName(Header, CssClasses.GetCssClassForRender("CalendarHeader"));
				RenderUtils.AppendDefaultDXClassName(Title, "dxbs-calendar-title");
				// Each button is passed even if this view did not create it, since
				// PrepareHeaderButton returns on null.
				PrepareHeaderButton(PrevYearButton, "dxbs-calendar-prev-year", "IconPrevYear", BootstrapIcon.Backward);
				PrepareHeaderButton(PrevMonthButton, "dxbs-calendar-prev-month", "IconPrevMonth", BootstrapIcon.AngleLeft);
				PrepareHeaderButton(NextMonthButton, "dxbs-calendar-next-month", "IconNextMonth", BootstrapIcon.AngleRight);
				PrepareHeaderButton(NextYearButton, "dxbs-calendar-next-year", "IconNextYear", BootstrapIcon.Forward);
			}
			RenderUtils.AppendDefaultDXClassName(MonthGrid, "dxbs-calendar-month");
			RenderUtils.AppendDefaultDXClassName(MonthGrid, CssClasses.GetCssClassForRender("CalendarMonthGrid"));
			foreach(WebControl cell in DayHeaderCells) {
				RenderUtils.AppendDefaultDXClassName(cell, "dxbs-calendar-day-header");
				RenderUtils.AppendDefaultDXClassName(cell, CssClasses.GetCssClassForRender("CalendarDayHeader"));
			}
			foreach(WebControl cell in WeekNumberCells) {
				RenderUtils.AppendDefaultDXClassName(cell, "dxbs-calendar-week-number");
				RenderUtils.AppendDefaultDXClassName(cell, CssClasses.GetCssClassForRender("CalendarWeekNumber"));
			}
			foreach(KeyValuePair<WebControl, DateTime> dayCell in DayCells)
				PrepareDayCell(dayCell.Key, dayCell.Value);
		}
		protected void PrepareHeaderButton(WebControl button, string systemCssClass, string iconKey, BootstrapIcon defaultIcon) {
			// Views other than the first lack the previous buttons, and views other than the last
			// of the first row lack the next buttons, so null is expected here.
			if(button == null) return;
			RenderUtils.AppendDefaultDXClassName(button, systemCssClass);
			RenderUtils.AppendDefaultDXClassName(button, CssClasses.GetCssClassForRender("CalendarButton"));
			string iconCssClass = CssClasses.GetIconCssClassForRender(iconKey);
			if(string.IsNullOrEmpty(iconCssClass))
				iconCssClass = BootstrapIconCssClasses.GetCssClass(defaultIcon);
			BootstrapRenderUtils.PrepareIconControl(button, iconCssClass, Calendar.IsAccessibilityCompliantRender());
			// A read-only calendar still pages through months; a disabled one does not.
			if(!Calendar.IsEnabled())
				RenderUtils.SetStringAttribute(button, "disabled", "disabled");
		}
		/// <summary>
		/// A day takes the day class, then the class of each mark that applies: a day of another
		/// month, a weekend day, a day out of the MinDate-MaxDate range, today and the selected day.
		/// </summary>
		protected void PrepareDayCell(WebControl cell, DateTime date) {
			RenderUtils.AppendDefaultDXClassName(cell, "dxbs-calendar-day");
			RenderUtils.AppendDefaultDXClassName(cell, CssClasses.GetCalendarDayCssClass());
			if(ViewInfo.IsOtherMonth(date)) {
				RenderUtils.AppendDefaultDXClassName(cell, "dxbs-calendar-other-month");
				RenderUtils.AppendDefaultDXClassName(cell, CssClasses.GetCalendarDayOtherMonthCssClass());
			}
			if(Calendar.HighlightWeekends && Calendar.IsWeekend(date)) {
				RenderUtils.AppendDefaultDXClassName(cell, "dxbs-calendar-weekend");
				RenderUtils.AppendDefaultDXClassName(cell, CssClasses.GetCalendarDayWeekEndCssClass());
			}
			// Out of range and disabled exclude each other: a day outside MinDate-MaxDate takes
			// only the out-of-range class, while an in-range day of a disabled calendar takes the
			// disabled class and the Disabled state.
			if(!Calendar.IsDateInRange(date)) {
				RenderUtils.AppendDefaultDXClassName(cell, "dxbs-calendar-out-of-range");
				RenderUtils.AppendDefaultDXClassName(cell, CssClasses.GetCalendarDayOutOfRangeCssClass());
			}
			else if(!Calendar.IsEnabled()) {
				RenderUtils.AppendDefaultDXClassName(cell, CssClasses.GetCalendarDayDisabledCssClass());
				BootstrapRenderUtils.SetRenderState(cell, BootstrapRenderState.Disabled);
			}
			// Marks add up. For example, an in-range day of the next month that IsWeekend reports
			// as weekend, with weekends highlighted on a disabled calendar, gets the day,
			// other-month, weekend and disabled classes.
			if(Calendar.HighlightToday && Calendar.IsToday(date)) {
				RenderUtils.AppendDefaultDXClassName(cell, "dxbs-calendar-today");
				RenderUtils.AppendDefaultDXClassName(cell, CssClasses.GetCalendarTodayCssClass());
			}
			if(Calendar.IsDateSelected(date)) {
				RenderUtils.AppendDefaultDXClassName(cell, "dxbs-calendar-selected");
				RenderUtils.AppendDefaultDXClassName(cell, CssClasses.GetCalendarDaySelectedCssClass());
				// Selection adds the Active state on top of its classes, whatever other marks the
				// day has.
				BootstrapRenderUtils.SetRenderState(cell, BootstrapRenderState.Active);
			}
		}
	}
}
