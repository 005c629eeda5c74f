/*
 * Builds the fast navigation popup of a calendar from its CalendarViewInfo, which supplies the
 * calendar and the visible date. CreateControlHierarchy builds the month area, the year header and
 * area, and the footer in that order. It records what it creates in lists: Items for every month
 * and year, OtherPeriodItems for years outside the decade, and SelectedItems for the visible month
 * and year. PrepareControlHierarchy then walks those lists to add classes and states, and the
 * child IDs all start with FN.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// The fast navigation popup of a Bootstrap calendar: the twelve months of the visible year,
	/// then the years of the visible decade with the year before and after it (marked as another
	/// period) between the previous and next period buttons, and the OK and Cancel buttons. It is
	/// hidden until the client opens it; the visible month and year are marked active.
	/// </summary>
	public class BSCalendarFastNav : ASPxInternalWebControl {
		public const int MonthCount = 12;
		public const int YearsInPeriod = 10;
		public BSCalendarFastNav(CalendarViewInfo viewInfo) {
			ViewInfo = viewInfo;
			// ClearControlFields both nulls the parts and gives fresh lists, so calling it here
			// means the lists exist before any creation.
			ClearControlFields();
		}
		protected CalendarViewInfo ViewInfo { get; private set; }
		protected BootstrapCalendar Calendar { get { return (BootstrapCalendar)ViewInfo.Calendar; } }
		protected BootstrapCalendarCssClasses CssClasses { get { return Calendar.CssClasses; } }
		protected WebControl MonthArea { get; private set; }
		protected WebControl YearHeader { get; private set; }
		protected WebControl YearArea { get; private set; }
		protected WebControl PrevPeriodButton { get; private set; }
		protected WebControl NextPeriodButton { get; private set; }
		protected WebControl Footer { get; private set; }
		protected List<WebControl> FooterButtons { get; private set; }
		protected List<WebControl> Items { get; private set; }
		protected List<WebControl> OtherPeriodItems { get; private set; }
		protected List<WebControl> SelectedItems { get; private set; }
		// The first year of the decade that holds the visible year.
		protected int PeriodStartYear { get { return ViewInfo.VisibleDate.Year - ViewInfo.VisibleDate.Year % YearsInPeriod; } }

		protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Div; } }
		protected override bool HasRootTag() {
			return true;
		}
		protected override void ClearControlFields() {
			MonthArea = null;
			YearHeader = null;
			YearArea = null;
			PrevPeriodButton = null;
			NextPeriodButton = null;
			Footer = null;
			FooterButtons = new List<WebControl>();
			Items = new List<WebControl>();
			OtherPeriodItems = new List<WebControl>();
			SelectedItems = new List<WebControl>();
		}
		protected override void CreateControlHierarchy() {
			ID = "FN";
			CreateMonthArea();
			CreateYearArea();
			CreateFooter();
		}
		protected void CreateMonthArea() {
			MonthArea = RenderUtils.CreateDiv();
			MonthArea.ID = "FNM";
			Controls.Add(MonthArea);
			for(int month = 1; month <= MonthCount; month++) {
				// IDs run FNM1 to FNM12 in month order, and only the month equal to the visible
				// month is marked selected.
				WebControl item = CreateItem(MonthArea, "FNM" + month, Calendar.GetMonthName(month, true));
				if(month == ViewInfo.VisibleDate.Month)
					SelectedItems.Add(item);
			}
		}
		protected void CreateYearArea() {
			YearHeader = RenderUtils.CreateDiv();
			Controls.Add(YearHeader);
			// CreatePeriodButton appends to YearHeader, so the header must exist first, and its
			// order comes out as previous button, title, next button.
			PrevPeriodButton = CreatePeriodButton("FNPP");
			WebControl title = RenderUtils.CreateSpan();
			// For a visible year of 2023 the title reads 2020-2029.
			title.Controls.Add(RenderUtils.CreateLiteralControl(string.Format(CultureInfo.InvariantCulture, "{0}-{1}", PeriodStartYear, PeriodStartYear + YearsInPeriod - 1)));
			YearHeader.Controls.Add(title);
			NextPeriodButton = CreatePeriodButton("FNNP");

			YearArea = RenderUtils.CreateDiv();
			YearArea.ID = "FNY";
			Controls.Add(YearArea);
			// The loop runs from one year before the decade to one year after it: for 2023 it
			// makes 2019 to 2030, twelve items, with 2019 and 2030 marked as other period. At the
			// edges, year 1 gives a start of 0 and skips -1 and 0, and year 9999 skips 10000.
			for(int year = PeriodStartYear - 1; year <= PeriodStartYear + YearsInPeriod; year++) {
				// Years out of the DateTime range are not shown.
				if(year < DateTime.MinValue.Year || year > DateTime.MaxValue.Year) continue;
				WebControl item = CreateItem(YearArea, "FNY" + year, year.ToString(CultureInfo.InvariantCulture));
				if(year < PeriodStartYear || year >= PeriodStartYear + YearsInPeriod)
					OtherPeriodItems.Add(item);
				// The visible year always lies inside the decade, so it is never an other-period
				// item.
				if(year == ViewInfo.VisibleDate.Year)
					SelectedItems.Add(item);
			}
		}
		protected WebControl CreateItem(WebControl area, string id, string text) {
			WebControl item = RenderUtils.CreateSpan();
			item.ID = id;
			// Texts are HTML-encoded before they go into the literal, and each item is both added
			// to its area and recorded in Items for preparation.
			item.Controls.Add(RenderUtils.CreateLiteralControl(Calendar.HtmlEncode(text)));
			area.Controls.Add(item);
			Items.Add(item);
			return item;
		}
		protected WebControl CreatePeriodButton(string id) {
			WebControl button = BootstrapRenderUtils.CreateLinkButtonControl();
			button.ID = id;
			button.Controls.Add(BootstrapRenderUtils.CreateIconControl());
			YearHeader.Controls.Add(button);
			return button;
		}
		protected void CreateFooter() {
			Footer = RenderUtils.CreateDiv();
			Controls.Add(Footer);
			// The texts are the OK and Cancel constants of the calendar footer, so both footers
			// show the same words.
			CreateFooterButton("FNBO", BSCalendarFooter.OkButtonText);
			CreateFooterButton("FNBC", BSCalendarFooter.CancelButtonText);
		}
		protected void CreateFooterButton(string id, string text) {
			WebControl button = BootstrapRenderUtils.CreateDefaultButtonControl();
			button.ID = id;
			button.Controls.Add(RenderUtils.CreateLiteralControl(Calendar.HtmlEncode(text)));
			Footer.Controls.Add(button);
			FooterButtons.Add(button);
		}

		protected override void PrepareControlHierarchy() {
			RenderUtils.AppendDefaultDXClassName(this, "dxbs-calendar-fast-nav");
			RenderUtils.AppendDefaultDXClassName(this, CssClasses.GetCssClassForRender("CalendarFastNavigation"));
			BootstrapRenderUtils.SetRenderElement(this, BootstrapRenderElement.DropDownMenu);
			// The popup opens on the client.
			RenderUtils.SetVisibility(this, false, true);
			RenderUtils.AppendDefaultDXClassName(MonthArea, "dxbs-calendar-fast-nav-months");
			RenderUtils.AppendDefaultDXClassName(YearHeader, "dxbs-calendar-fast-nav-header");
			RenderUtils.AppendDefaultDXClassName(YearHeader, CssClasses.GetCssClassForRender("CalendarFastNavHeader"));
			RenderUtils.AppendDefaultDXClassName(YearArea, "dxbs-calendar-fast-nav-years");
			PreparePeriodButton(PrevPeriodButton, "IconFastNavPrevPeriod", BootstrapIcon.AngleLeft);
			PreparePeriodButton(NextPeriodButton, "IconFastNavNextPeriod", BootstrapIcon.AngleRight);
			foreach(WebControl item in Items) {
				RenderUtils.AppendDefaultDXClassName(item, "dxbs-calendar-fast-nav-item");
				RenderUtils.AppendDefaultDXClassName(item, CssClasses.GetCalendarFastNavItemCssClass());
			}
			// Other-period years are also in Items, so they carry both the item classes and the
			// other-period classes.
			foreach(WebControl item in OtherPeriodItems) {
				RenderUtils.AppendDefaultDXClassName(item, "dxbs-calendar-fast-nav-item-other");
				RenderUtils.AppendDefaultDXClassName(item, CssClasses.GetCalendarFastNavItemOtherPeriodCssClass());
			}
			// Both the visible month and the visible year get the Active state.
			foreach(WebControl item in SelectedItems)
				BootstrapRenderUtils.SetRenderState(item, BootstrapRenderState.Active);
			RenderUtils.AppendDefaultDXClassName(Footer, "dxbs-calendar-fast-nav-footer");
			RenderUtils.AppendDefaultDXClassName(Footer, CssClasses.GetCssClassForRender("CalendarFooter"));
			foreach(WebControl button in FooterButtons)
				RenderUtils.AppendDefaultDXClassName(button, CssClasses.GetCssClassForRender("CalendarButton"));
		}
		protected void PreparePeriodButton(WebControl button, string iconKey, BootstrapIcon defaultIcon) {
			RenderUtils.AppendDefaultDXClassName(button, CssClasses.GetCssClassForRender("CalendarButton"));
			string iconCssClass = CssClasses.GetIconCssClassForRender(iconKey);
			// An empty icon class for the key falls back to AngleLeft or AngleRight, as the caller
			// passes.
			if(string.IsNullOrEmpty(iconCssClass))
				iconCssClass = BootstrapIconCssClasses.GetCssClass(defaultIcon);
			BootstrapRenderUtils.PrepareIconControl(button, iconCssClass, Calendar.IsAccessibilityCompliantRender());
		}
	}
}
