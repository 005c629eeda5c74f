// Stand-in for the outside web-control framework: the calendar area (ASPxCalendar and its settings,
// styles and images, the month views it shows and the texts of its buttons), the date editor
// (ASPxDateEdit, its calendar and time section settings) and the time editor's settings.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Utils;
using DevExpress.Web.Internal;

namespace DevExpress.Web {
	public enum EditFormat { Date, DateTime, Time, Custom, General }

	// Calendar styles: they only store what is set.
	public partial class CalendarElementStyle : AppearanceItemStyle { }
	public partial class CalendarHeaderFooterStyle : AppearanceStyle { }
	public partial class CalendarFastNavStyle : AppearanceStyle { }
	public partial class CalendarFastNavItemStyle : AppearanceItemStyle { }
	public partial class LoadingDivStyle : AppearanceStyle { }
	public partial class DateEditTimeSectionCellStyle : AppearanceStyle { }

	// The settings of a calendar: the date range, the layout of its month views (Rows x Columns,
	// the first day of a week), what it shows and highlights, its fast navigation, styles and
	// images.
	public partial class CalendarProperties : EditProperties {
		CalendarFastNavProperties fastNavProperties;
		CalendarElementStyle dayHeaderStyle, weekNumberStyle, dayStyle, daySelectedStyle, dayOtherMonthStyle,
			dayWeekendStyle, dayOutOfRangeStyle, dayDisabledStyle, todayStyle, fastNavItemAreaStyle, fastNavMonthAreaStyle, fastNavYearAreaStyle;
		CalendarHeaderFooterStyle headerStyle, footerStyle, fastNavFooterStyle, fastNavHeaderStyle;
		CalendarFastNavStyle fastNavStyle;
		CalendarFastNavItemStyle fastNavItemStyle, fastNavItemOtherPeriodStyle, fastNavMonthStyle, fastNavYearStyle;
		EditButtonStyle buttonStyle;
		Paddings monthGridPaddings;
		ImagePropertiesEx prevYearImage, prevMonthImage, nextYearImage, nextMonthImage;
		ImageProperties fastNavPrevPeriodImage, fastNavNextPeriodImage, fastNavPrevYearImage, fastNavNextYearImage,
			fastNavHeaderBackElementImage, fastNavHeaderBackElementRtlImage, loadingPanelImage;
		public CalendarProperties() { }
		public CalendarProperties(IPropertiesOwner owner) : base(owner) { }

		// The range of dates that may be selected; DateTime.MinValue means no limit.
		public DateTime MinDate {
			get { return (DateTime)GetObjectProperty("MinDate", DateTime.MinValue); }
			set { SetObjectProperty("MinDate", DateTime.MinValue, value); Changed(); }
		}
		public DateTime MaxDate {
			get { return (DateTime)GetObjectProperty("MaxDate", DateTime.MinValue); }
			set { SetObjectProperty("MaxDate", DateTime.MinValue, value); Changed(); }
		}
		// The month views: Columns views in a row, Rows rows of them, consecutive months.
		public int Columns {
			get { return GetIntProperty("Columns", 1); }
			set { CommonUtils.CheckNegativeOrZeroValue(value, "Columns"); SetIntProperty("Columns", 1, value); Changed(); }
		}
		public int Rows {
			get { return GetIntProperty("Rows", 1); }
			set { CommonUtils.CheckNegativeOrZeroValue(value, "Rows"); SetIntProperty("Rows", 1, value); Changed(); }
		}
		public FirstDayOfWeek FirstDayOfWeek {
			get { return (FirstDayOfWeek)GetEnumProperty("FirstDayOfWeek", FirstDayOfWeek.Default); }
			set { SetEnumProperty("FirstDayOfWeek", FirstDayOfWeek.Default, value); Changed(); }
		}
		public DayNameFormat DayNameFormat {
			get { return (DayNameFormat)GetEnumProperty("DayNameFormat", DayNameFormat.Shortest); }
			set { SetEnumProperty("DayNameFormat", DayNameFormat.Shortest, value); Changed(); }
		}
		public bool HighlightWeekends {
			get { return GetBoolProperty("HighlightWeekends", true); }
			set { SetBoolProperty("HighlightWeekends", true, value); Changed(); }
		}
		public bool HighlightToday {
			get { return GetBoolProperty("HighlightToday", true); }
			set { SetBoolProperty("HighlightToday", true, value); Changed(); }
		}
		public bool ShowClearButton {
			get { return GetBoolProperty("ShowClearButton", true); }
			set { SetBoolProperty("ShowClearButton", true, value); Changed(); }
		}
		public bool ShowTodayButton {
			get { return GetBoolProperty("ShowTodayButton", true); }
			set { SetBoolProperty("ShowTodayButton", true, value); Changed(); }
		}
		public bool ShowDayHeaders {
			get { return GetBoolProperty("ShowDayHeaders", true); }
			set { SetBoolProperty("ShowDayHeaders", true, value); Changed(); }
		}
		public bool ShowHeader {
			get { return GetBoolProperty("ShowHeader", true); }
			set { SetBoolProperty("ShowHeader", true, value); Changed(); }
		}
		public bool ShowWeekNumbers {
			get { return GetBoolProperty("ShowWeekNumbers", true); }
			set { SetBoolProperty("ShowWeekNumbers", true, value); Changed(); }
		}
		public bool ShowShadow {
			get { return GetBoolProperty("ShowShadow", true); }
			set { SetBoolProperty("ShowShadow", true, value); Changed(); }
		}
		public bool EnableYearNavigation {
			get { return GetBoolProperty("EnableYearNavigation", true); }
			set { SetBoolProperty("EnableYearNavigation", true, value); Changed(); }
		}
		// The footer shows when one of its buttons is visible.
		protected internal virtual bool HasVisibleButtons() {
			return ShowTodayButton || ShowClearButton;
		}

		public CalendarFastNavProperties FastNavProperties { get { return fastNavProperties ?? (fastNavProperties = CreateFastNavProperties()); } }
		protected virtual CalendarFastNavProperties CreateFastNavProperties() { return new CalendarFastNavProperties(this); }

		public CalendarElementStyle DayHeaderStyle { get { return dayHeaderStyle ?? (dayHeaderStyle = new CalendarElementStyle()); } }
		public CalendarElementStyle WeekNumberStyle { get { return weekNumberStyle ?? (weekNumberStyle = new CalendarElementStyle()); } }
		public CalendarElementStyle DayStyle { get { return dayStyle ?? (dayStyle = new CalendarElementStyle()); } }
		public CalendarElementStyle DaySelectedStyle { get { return daySelectedStyle ?? (daySelectedStyle = new CalendarElementStyle()); } }
		public CalendarElementStyle DayOtherMonthStyle { get { return dayOtherMonthStyle ?? (dayOtherMonthStyle = new CalendarElementStyle()); } }
		public CalendarElementStyle DayWeekendStyle { get { return dayWeekendStyle ?? (dayWeekendStyle = new CalendarElementStyle()); } }
		public CalendarElementStyle DayOutOfRangeStyle { get { return dayOutOfRangeStyle ?? (dayOutOfRangeStyle = new CalendarElementStyle()); } }
		public CalendarElementStyle DayDisabledStyle { get { return dayDisabledStyle ?? (dayDisabledStyle = new CalendarElementStyle()); } }
		public CalendarElementStyle TodayStyle { get { return todayStyle ?? (todayStyle = new CalendarElementStyle()); } }
		public EditButtonStyle ButtonStyle { get { return buttonStyle ?? (buttonStyle = new EditButtonStyle()); } }
		public CalendarHeaderFooterStyle HeaderStyle { get { return headerStyle ?? (headerStyle = new CalendarHeaderFooterStyle()); } }
		public CalendarHeaderFooterStyle FooterStyle { get { return footerStyle ?? (footerStyle = new CalendarHeaderFooterStyle()); } }
		public CalendarFastNavStyle FastNavStyle { get { return fastNavStyle ?? (fastNavStyle = new CalendarFastNavStyle()); } }
		public CalendarElementStyle FastNavItemAreaStyle { get { return fastNavItemAreaStyle ?? (fastNavItemAreaStyle = new CalendarElementStyle()); } }
		public CalendarElementStyle FastNavMonthAreaStyle { get { return fastNavMonthAreaStyle ?? (fastNavMonthAreaStyle = new CalendarElementStyle()); } }
		public CalendarElementStyle FastNavYearAreaStyle { get { return fastNavYearAreaStyle ?? (fastNavYearAreaStyle = new CalendarElementStyle()); } }
		public CalendarFastNavItemStyle FastNavItemStyle { get { return fastNavItemStyle ?? (fastNavItemStyle = new CalendarFastNavItemStyle()); } }
		public CalendarFastNavItemStyle FastNavItemOtherPeriodStyle { get { return fastNavItemOtherPeriodStyle ?? (fastNavItemOtherPeriodStyle = new CalendarFastNavItemStyle()); } }
		public CalendarFastNavItemStyle FastNavMonthStyle { get { return fastNavMonthStyle ?? (fastNavMonthStyle = new CalendarFastNavItemStyle()); } }
		public CalendarFastNavItemStyle FastNavYearStyle { get { return fastNavYearStyle ?? (fastNavYearStyle = new CalendarFastNavItemStyle()); } }
		public CalendarHeaderFooterStyle FastNavFooterStyle { get { return fastNavFooterStyle ?? (fastNavFooterStyle = new CalendarHeaderFooterStyle()); } }
		public CalendarHeaderFooterStyle FastNavHeaderStyle { get { return fastNavHeaderStyle ?? (fastNavHeaderStyle = new CalendarHeaderFooterStyle()); } }
		public Paddings MonthGridPaddings { get { return monthGridPaddings ?? (monthGridPaddings = new Paddings()); } }

		public ImagePropertiesEx PrevYearImage { get { return prevYearImage ?? (prevYearImage = new ImagePropertiesEx(this)); } }
		public ImagePropertiesEx PrevMonthImage { get { return prevMonthImage ?? (prevMonthImage = new ImagePropertiesEx(this)); } }
		public ImagePropertiesEx NextYearImage { get { return nextYearImage ?? (nextYearImage = new ImagePropertiesEx(this)); } }
		public ImagePropertiesEx NextMonthImage { get { return nextMonthImage ?? (nextMonthImage = new ImagePropertiesEx(this)); } }
		public ImageProperties FastNavPrevPeriodImage { get { return fastNavPrevPeriodImage ?? (fastNavPrevPeriodImage = new ImageProperties(this)); } }
		public ImageProperties FastNavNextPeriodImage { get { return fastNavNextPeriodImage ?? (fastNavNextPeriodImage = new ImageProperties(this)); } }
		public ImageProperties FastNavPrevYearImage { get { return fastNavPrevYearImage ?? (fastNavPrevYearImage = new ImageProperties(this)); } }
		public ImageProperties FastNavNextYearImage { get { return fastNavNextYearImage ?? (fastNavNextYearImage = new ImageProperties(this)); } }
		public ImageProperties FastNavHeaderBackElementImage { get { return fastNavHeaderBackElementImage ?? (fastNavHeaderBackElementImage = new ImageProperties(this)); } }
		public ImageProperties FastNavHeaderBackElementRtlImage { get { return fastNavHeaderBackElementRtlImage ?? (fastNavHeaderBackElementRtlImage = new ImageProperties(this)); } }
		public ImageProperties LoadingPanelImage { get { return loadingPanelImage ?? (loadingPanelImage = new ImageProperties(this)); } }

		public override void Assign(PropertiesBase source) {
			base.Assign(source);
			CalendarProperties properties = source as CalendarProperties;
			if(properties != null)
				FastNavProperties.Assign(properties.FastNavProperties);
		}
		protected override IStateManager[] GetStateManagedObjects() {
			List<IStateManager> list = new List<IStateManager>(base.GetStateManagedObjects() ?? new IStateManager[0]);
			list.Add(FastNavProperties);
			return list.ToArray();
		}
	}

	// The calendar of a date editor's drop-down window.
	public partial class DateEditCalendarProperties : CalendarProperties {
		public DateEditCalendarProperties() { }
		public DateEditCalendarProperties(IPropertiesOwner owner) : base(owner) { }
	}

	// A calendar: the selected date, the month it shows first (VisibleDate) and the settings of its
	// Properties. The month views, footer and fast navigation are rendered by the controls that
	// derive from it; it reads a date posted under its name into SelectedDate.
	public partial class ASPxCalendar : ASPxEdit {
		static readonly object EventSelectionChanged = new object();
		protected internal const string CalendarScriptResourceName = "DevExpress.Web.Scripts.Editors.Calendar.js";
		protected internal const string PopupUtilsScriptResourceName = "DevExpress.Web.Scripts.PopupUtils.js";
		ICalendarTimeSectionOwner timeSectionOwner;
		SettingsLoadingPanel settingsLoadingPanel;
		LoadingDivStyle loadingDivStyle;
		public ASPxCalendar() { }
		public ASPxCalendar(ASPxWebControl ownerControl) : base(ownerControl) { }

		protected internal new CalendarProperties Properties { get { return (CalendarProperties)base.Properties; } }
		protected override EditPropertiesBase CreateProperties() { return new CalendarProperties(this); }

		// The selected date: the value of the editor; DateTime.MinValue when nothing is selected.
		[Bindable(true)]
		public DateTime SelectedDate {
			get { object value = Value; return value is DateTime ? (DateTime)value : DateTime.MinValue; }
			set { Value = value == DateTime.MinValue ? null : (object)value; }
		}
		protected override void SetValue(object value) {
			base.SetValue(ConvertToDate(value));
			LayoutChanged();
		}
		// The month of the first view; DateTime.MinValue shows the month of the selected date, or
		// of today when nothing is selected.
		public DateTime VisibleDate {
			get { return (DateTime)GetObjectProperty("VisibleDate", DateTime.MinValue); }
			set { SetObjectProperty("VisibleDate", DateTime.MinValue, value); LayoutChanged(); }
		}
		public event EventHandler SelectionChanged {
			add { Events.AddHandler(EventSelectionChanged, value); }
			remove { Events.RemoveHandler(EventSelectionChanged, value); }
		}
		protected virtual void OnSelectionChanged(EventArgs e) {
			EventHandler handler = (EventHandler)Events[EventSelectionChanged];
			if(handler != null) handler(this, e);
		}

		public DateTime MinDate { get { return Properties.MinDate; } set { Properties.MinDate = value; } }
		public DateTime MaxDate { get { return Properties.MaxDate; } set { Properties.MaxDate = value; } }
		public int Columns { get { return Properties.Columns; } set { Properties.Columns = value; } }
		public int Rows { get { return Properties.Rows; } set { Properties.Rows = value; } }
		public FirstDayOfWeek FirstDayOfWeek { get { return Properties.FirstDayOfWeek; } set { Properties.FirstDayOfWeek = value; } }
		public DayNameFormat DayNameFormat { get { return Properties.DayNameFormat; } set { Properties.DayNameFormat = value; } }
		public bool HighlightWeekends { get { return Properties.HighlightWeekends; } set { Properties.HighlightWeekends = value; } }
		public bool HighlightToday { get { return Properties.HighlightToday; } set { Properties.HighlightToday = value; } }
		public bool ShowClearButton { get { return Properties.ShowClearButton; } set { Properties.ShowClearButton = value; } }
		public bool ShowTodayButton { get { return Properties.ShowTodayButton; } set { Properties.ShowTodayButton = value; } }
		public bool ShowDayHeaders { get { return Properties.ShowDayHeaders; } set { Properties.ShowDayHeaders = value; } }
		public bool ShowHeader { get { return Properties.ShowHeader; } set { Properties.ShowHeader = value; } }
		public bool ShowWeekNumbers { get { return Properties.ShowWeekNumbers; } set { Properties.ShowWeekNumbers = value; } }
		public bool ShowShadow { get { return Properties.ShowShadow; } set { Properties.ShowShadow = value; } }
		public bool EnableYearNavigation { get { return Properties.EnableYearNavigation; } set { Properties.EnableYearNavigation = value; } }
		public CalendarFastNavProperties FastNavProperties { get { return Properties.FastNavProperties; } }
		public DefaultBoolean RenderIFrameForPopupElements {
			get { return (DefaultBoolean)GetEnumProperty("RenderIFrameForPopupElements", DefaultBoolean.Default); }
			set { SetEnumProperty("RenderIFrameForPopupElements", DefaultBoolean.Default, value); }
		}

		public CalendarElementStyle DayHeaderStyle { get { return Properties.DayHeaderStyle; } }
		public CalendarElementStyle WeekNumberStyle { get { return Properties.WeekNumberStyle; } }
		public CalendarElementStyle DayStyle { get { return Properties.DayStyle; } }
		public CalendarElementStyle DaySelectedStyle { get { return Properties.DaySelectedStyle; } }
		public CalendarElementStyle DayOtherMonthStyle { get { return Properties.DayOtherMonthStyle; } }
		public CalendarElementStyle DayWeekendStyle { get { return Properties.DayWeekendStyle; } }
		public CalendarElementStyle DayOutOfRangeStyle { get { return Properties.DayOutOfRangeStyle; } }
		public CalendarElementStyle DayDisabledStyle { get { return Properties.DayDisabledStyle; } }
		public CalendarElementStyle TodayStyle { get { return Properties.TodayStyle; } }
		public EditButtonStyle ButtonStyle { get { return Properties.ButtonStyle; } }
		public CalendarHeaderFooterStyle HeaderStyle { get { return Properties.HeaderStyle; } }
		public CalendarHeaderFooterStyle FooterStyle { get { return Properties.FooterStyle; } }
		public CalendarFastNavStyle FastNavStyle { get { return Properties.FastNavStyle; } }
		public CalendarElementStyle FastNavItemAreaStyle { get { return Properties.FastNavItemAreaStyle; } }
		public CalendarElementStyle FastNavMonthAreaStyle { get { return Properties.FastNavMonthAreaStyle; } }
		public CalendarElementStyle FastNavYearAreaStyle { get { return Properties.FastNavYearAreaStyle; } }
		public CalendarFastNavItemStyle FastNavItemStyle { get { return Properties.FastNavItemStyle; } }
		public CalendarFastNavItemStyle FastNavItemOtherPeriodStyle { get { return Properties.FastNavItemOtherPeriodStyle; } }
		public CalendarFastNavItemStyle FastNavMonthStyle { get { return Properties.FastNavMonthStyle; } }
		public CalendarFastNavItemStyle FastNavYearStyle { get { return Properties.FastNavYearStyle; } }
		public CalendarHeaderFooterStyle FastNavFooterStyle { get { return Properties.FastNavFooterStyle; } }
		public CalendarHeaderFooterStyle FastNavHeaderStyle { get { return Properties.FastNavHeaderStyle; } }
		public Paddings MonthGridPaddings { get { return Properties.MonthGridPaddings; } }
		public ImagePropertiesEx PrevYearImage { get { return Properties.PrevYearImage; } }
		public ImagePropertiesEx PrevMonthImage { get { return Properties.PrevMonthImage; } }
		public ImagePropertiesEx NextYearImage { get { return Properties.NextYearImage; } }
		public ImagePropertiesEx NextMonthImage { get { return Properties.NextMonthImage; } }
		public ImageProperties FastNavPrevPeriodImage { get { return Properties.FastNavPrevPeriodImage; } }
		public ImageProperties FastNavNextPeriodImage { get { return Properties.FastNavNextPeriodImage; } }
		public ImageProperties FastNavPrevYearImage { get { return Properties.FastNavPrevYearImage; } }
		public ImageProperties FastNavNextYearImage { get { return Properties.FastNavNextYearImage; } }
		public ImageProperties FastNavHeaderBackElementImage { get { return Properties.FastNavHeaderBackElementImage; } }
		public ImageProperties FastNavHeaderBackElementRtlImage { get { return Properties.FastNavHeaderBackElementRtlImage; } }
		public LoadingDivStyle LoadingDivStyle { get { return loadingDivStyle ?? (loadingDivStyle = new LoadingDivStyle()); } }
		public SettingsLoadingPanel SettingsLoadingPanel { get { return settingsLoadingPanel ?? (settingsLoadingPanel = new SettingsLoadingPanel(this)); } }

		public string ImageFolder {
			get { return GetStringProperty("ImageFolder", string.Empty); }
			set { SetStringProperty("ImageFolder", string.Empty, value); }
		}
		public string SpriteCssFilePath {
			get { return GetStringProperty("SpriteCssFilePath", string.Empty); }
			set { SetStringProperty("SpriteCssFilePath", string.Empty, value); }
		}
		public string SpriteImageUrl {
			get { return GetStringProperty("SpriteImageUrl", string.Empty); }
			set { SetStringProperty("SpriteImageUrl", string.Empty, value); }
		}
		// A text as the calendar writes it: encoded unless EncodeHtml is off.
		public string HtmlEncode(string text) { return EncodeHtml ? HtmlConvertor.EncodeHtml(text) : text; }

		// A calendar made by a date editor for its drop-down window.
		protected internal bool IsDateEditCalendar { get { return OwnerControl is ASPxDateEdit; } }
		// What shows the time section under the month views: set by the owner, or the owner itself.
		protected internal ICalendarTimeSectionOwner TimeSectionOwner {
			get { return timeSectionOwner ?? OwnerControl as ICalendarTimeSectionOwner; }
			set { timeSectionOwner = value; }
		}
		protected internal bool IsFastNavEnabled() {
			return FastNavProperties.Enabled && ShowHeader;
		}

		// The range of selectable dates with its open ends filled in.
		protected internal DateTime EffectiveMinDate { get { return MinDate.Date; } }
		protected internal DateTime EffectiveMaxDate { get { return MaxDate == DateTime.MinValue ? DateTime.MaxValue.Date : MaxDate.Date; } }
		protected internal bool IsDateInRange(DateTime date) {
			return date.Date >= EffectiveMinDate && date.Date <= EffectiveMaxDate;
		}
		// The first day of the month that the first view shows: VisibleDate, else the selected
		// date, else today, moved into the range of selectable dates.
		protected internal DateTime EffectiveVisibleDate {
			get {
				DateTime date = VisibleDate != DateTime.MinValue ? VisibleDate : (SelectedDate != DateTime.MinValue ? SelectedDate : DateTime.Today);
				if(date < EffectiveMinDate) date = EffectiveMinDate;
				if(date > EffectiveMaxDate) date = EffectiveMaxDate;
				return new DateTime(date.Year, date.Month, 1);
			}
		}
		protected internal bool IsDateSelected(DateTime date) {
			return SelectedDate != DateTime.MinValue && SelectedDate.Date == date.Date;
		}
		protected internal bool IsToday(DateTime date) { return date.Date == DateTime.Today; }
		protected internal bool IsWeekend(DateTime date) { return date.DayOfWeek == DayOfWeek.Saturday || date.DayOfWeek == DayOfWeek.Sunday; }
		protected internal DayOfWeek GetFirstDayOfWeek() {
			if(FirstDayOfWeek == FirstDayOfWeek.Default)
				return CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
			return (DayOfWeek)(int)FirstDayOfWeek;
		}
		// The week of the year a date falls in, counted by the culture's rule from the calendar's
		// first day of a week.
		protected internal int GetWeekNumber(DateTime date) {
			CultureInfo culture = CultureInfo.CurrentCulture;
			return culture.Calendar.GetWeekOfYear(date, culture.DateTimeFormat.CalendarWeekRule, GetFirstDayOfWeek());
		}
		protected internal string GetDayName(DayOfWeek day) {
			DateTimeFormatInfo format = CultureInfo.CurrentCulture.DateTimeFormat;
			switch(DayNameFormat) {
				case DayNameFormat.Full: return format.GetDayName(day);
				case DayNameFormat.Short: return format.GetAbbreviatedDayName(day);
				case DayNameFormat.FirstLetter: return format.GetDayName(day).Substring(0, 1);
				case DayNameFormat.FirstTwoLetters: {
					string name = format.GetDayName(day);
					return name.Length > 2 ? name.Substring(0, 2) : name;
				}
			}
			return format.GetShortestDayName(day);
		}
		protected internal string GetMonthYearText(DateTime month) {
			return month.ToString("MMMM yyyy", CultureInfo.CurrentCulture);
		}
		protected internal string GetMonthName(int month, bool abbreviated) {
			DateTimeFormatInfo format = CultureInfo.CurrentCulture.DateTimeFormat;
			return abbreviated ? format.GetAbbreviatedMonthName(month) : format.GetMonthName(month);
		}

		// A date from a value: a DateTime, or text in the invariant or the current culture's format.
		protected internal static object ConvertToDate(object value) {
			if(value == null || value is DBNull) return null;
			if(value is DateTime) return value;
			string text = value as string;
			if(text != null) {
				DateTime date;
				if(TryParseDate(text, out date)) return date;
				return null;
			}
			return Convert.ToDateTime(value, CultureInfo.InvariantCulture);
		}
		protected internal static bool TryParseDate(string text, out DateTime date) {
			date = DateTime.MinValue;
			if(string.IsNullOrEmpty(text)) return false;
			text = text.Trim();
			return DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out date) ||
				DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out date);
		}

		// Posted data: the date posted under the calendar's name becomes the selected date when it
		// is a date within MinDate and MaxDate; an empty value clears the selection.
		protected override bool LoadPostedValue(string[] posted) {
			if(posted == null) return false;
			string text = posted.Length > 0 ? posted[posted.Length - 1] : null;
			DateTime date;
			object newValue;
			if(string.IsNullOrEmpty(text))
				newValue = null;
			else if(TryParseDate(text, out date) && IsDateInRange(date))
				newValue = date;
			else
				return false;
			if(Equals(newValue, Value)) return false;
			Value = newValue;
			return true;
		}
		protected override void RaisePostDataChangedEvent() {
			base.RaisePostDataChangedEvent();
			OnSelectionChanged(EventArgs.Empty);
		}

		public override void RegisterEditorIncludeScripts() {
			base.RegisterEditorIncludeScripts();
			RegisterIncludeScript(typeof(ASPxCalendar), CalendarScriptResourceName);
		}
		protected void RegisterPopupUtilsScripts() {
			RegisterIncludeScript(typeof(ASPxWebControl), PopupUtilsScriptResourceName);
		}
		// The settings are kept with the control's view state.
		protected override IStateManager[] GetStateManagedObjects() {
			List<IStateManager> list = new List<IStateManager>(base.GetStateManagedObjects() ?? new IStateManager[0]);
			if(!list.Contains(Properties)) list.Add(Properties);
			return list.ToArray();
		}
		protected override string GetClientObjectClassName() { return "ASPxClientCalendar"; }
		protected override void GetCreateClientObjectProperties(IDictionary properties) {
			base.GetCreateClientObjectProperties(properties);
			if(SelectedDate != DateTime.MinValue)
				properties["selectedDate"] = SelectedDate;
			properties["visibleDate"] = EffectiveVisibleDate;
			if(MinDate != DateTime.MinValue)
				properties["minDate"] = MinDate;
			if(MaxDate != DateTime.MinValue)
				properties["maxDate"] = MaxDate;
			properties["firstDayOfWeek"] = (int)GetFirstDayOfWeek();
			if(Columns > 1)
				properties["columns"] = Columns;
			if(Rows > 1)
				properties["rows"] = Rows;
			if(!ShowWeekNumbers)
				properties["showWeekNumbers"] = false;
			if(!ShowDayHeaders)
				properties["showDayHeaders"] = false;
			if(!EnableYearNavigation)
				properties["enableYearNavigation"] = false;
			if(IsFastNavEnabled())
				properties["fastNavDisplayMode"] = FastNavProperties.DisplayMode;
			if(IsDateEditCalendar)
				properties["isDateEditCalendar"] = true;
		}
	}

	// The time section of a date editor's drop-down calendar: the time editor and its cells.
	public partial class DateEditTimeSectionProperties : PropertiesBase {
		DateEditTimeEditProperties timeEditProperties;
		DateEditTimeSectionCellStyle timeEditCellStyle, clockCellStyle;
		ImageProperties clockFaceImage, hourHandImage, minuteHandImage, secondHandImage;
		public DateEditTimeSectionProperties() { }
		public DateEditTimeSectionProperties(IPropertiesOwner owner) : base(owner) { }
		public bool Visible {
			get { return GetBoolProperty("Visible", false); }
			set { SetBoolProperty("Visible", false, value); Changed(); }
		}
		public bool ShowOkButton {
			get { return GetBoolProperty("ShowOkButton", true); }
			set { SetBoolProperty("ShowOkButton", true, value); Changed(); }
		}
		public bool ShowCancelButton {
			get { return GetBoolProperty("ShowCancelButton", true); }
			set { SetBoolProperty("ShowCancelButton", true, value); Changed(); }
		}
		public bool Adaptive {
			get { return GetBoolProperty("Adaptive", false); }
			set { SetBoolProperty("Adaptive", false, value); Changed(); }
		}
		public bool ShowHourHand {
			get { return GetBoolProperty("ShowHourHand", true); }
			set { SetBoolProperty("ShowHourHand", true, value); Changed(); }
		}
		public bool ShowMinuteHand {
			get { return GetBoolProperty("ShowMinuteHand", true); }
			set { SetBoolProperty("ShowMinuteHand", true, value); Changed(); }
		}
		public bool ShowSecondHand {
			get { return GetBoolProperty("ShowSecondHand", false); }
			set { SetBoolProperty("ShowSecondHand", false, value); Changed(); }
		}
		public DateEditTimeEditProperties TimeEditProperties { get { return timeEditProperties ?? (timeEditProperties = CreateTimeEditProperties()); } }
		protected virtual DateEditTimeEditProperties CreateTimeEditProperties() { return new DateEditTimeEditProperties(); }
		public DateEditTimeSectionCellStyle TimeEditCellStyle { get { return timeEditCellStyle ?? (timeEditCellStyle = new DateEditTimeSectionCellStyle()); } }
		public DateEditTimeSectionCellStyle ClockCellStyle { get { return clockCellStyle ?? (clockCellStyle = new DateEditTimeSectionCellStyle()); } }
		public ImageProperties ClockFaceImage { get { return clockFaceImage ?? (clockFaceImage = new ImageProperties()); } }
		public ImageProperties HourHandImage { get { return hourHandImage ?? (hourHandImage = new ImageProperties()); } }
		public ImageProperties MinuteHandImage { get { return minuteHandImage ?? (minuteHandImage = new ImageProperties()); } }
		public ImageProperties SecondHandImage { get { return secondHandImage ?? (secondHandImage = new ImageProperties()); } }
		public override void Assign(PropertiesBase source) {
			base.Assign(source);
			DateEditTimeSectionProperties properties = source as DateEditTimeSectionProperties;
			if(properties != null)
				TimeEditProperties.Assign(properties.TimeEditProperties);
		}
		protected override IStateManager[] GetStateManagedObjects() {
			return new IStateManager[] { TimeEditProperties };
		}
	}
	// The time editor of a date editor's time section.
	public partial class DateEditTimeEditProperties : TimeEditProperties {
		public DateEditTimeEditProperties() { }
		public DateEditTimeEditProperties(IPropertiesOwner owner) : base(owner) { }
	}

	// The settings of a date editor: the range and format of its date, and the calendar and time
	// section of its drop-down window.
	public partial class DateEditProperties : DropDownEditPropertiesBase {
		DateEditCalendarProperties calendarProperties;
		DateEditTimeSectionProperties timeSectionProperties;
		public DateEditProperties() { }
		public DateEditProperties(IPropertiesOwner owner) : base(owner) { }
		public DateEditCalendarProperties CalendarProperties { get { return calendarProperties ?? (calendarProperties = CreateCalendarProperties()); } }
		protected virtual DateEditCalendarProperties CreateCalendarProperties() { return new DateEditCalendarProperties(this); }
		public DateEditTimeSectionProperties TimeSectionProperties { get { return timeSectionProperties ?? (timeSectionProperties = CreateTimeSectionProperties()); } }
		protected virtual DateEditTimeSectionProperties CreateTimeSectionProperties() { return new DateEditTimeSectionProperties(this); }
		public DateTime MinDate {
			get { return (DateTime)GetObjectProperty("MinDate", DateTime.MinValue); }
			set { SetObjectProperty("MinDate", DateTime.MinValue, value); Changed(); }
		}
		public DateTime MaxDate {
			get { return (DateTime)GetObjectProperty("MaxDate", DateTime.MinValue); }
			set { SetObjectProperty("MaxDate", DateTime.MinValue, value); Changed(); }
		}
		public EditFormat EditFormat {
			get { return (EditFormat)GetEnumProperty("EditFormat", EditFormat.Date); }
			set { SetEnumProperty("EditFormat", EditFormat.Date, value); Changed(); }
		}
		public string EditFormatString {
			get { return GetStringProperty("EditFormatString", string.Empty); }
			set { SetStringProperty("EditFormatString", string.Empty, value); Changed(); }
		}
		// The .NET format of the edited text.
		protected internal string GetEditFormatString() {
			switch(EditFormat) {
				case EditFormat.DateTime: return "g";
				case EditFormat.Time: return "t";
				case EditFormat.General: return "G";
				case EditFormat.Custom: return string.IsNullOrEmpty(EditFormatString) ? "d" : EditFormatString;
			}
			return "d";
		}
		protected internal bool IsDateInRange(DateTime date) {
			return date.Date >= MinDate.Date && (MaxDate == DateTime.MinValue || date.Date <= MaxDate.Date);
		}
		// A date shows in the display format, or else in the edit format.
		public override string GetDisplayText(object value) {
			if(value is DateTime) {
				DateTime date = (DateTime)value;
				if(!string.IsNullOrEmpty(DisplayFormatString))
					return string.Format(CultureInfo.CurrentCulture, DisplayFormatString, date);
				return date.ToString(GetEditFormatString(), CultureInfo.CurrentCulture);
			}
			return base.GetDisplayText(value);
		}
		protected internal override ASPxEditBase CreateEditInstance(EditorsFactory factory) { return factory.CreateDateEdit(); }
		public override void Assign(PropertiesBase source) {
			base.Assign(source);
			DateEditProperties properties = source as DateEditProperties;
			if(properties != null) {
				CalendarProperties.Assign(properties.CalendarProperties);
				TimeSectionProperties.Assign(properties.TimeSectionProperties);
			}
		}
		protected override IStateManager[] GetStateManagedObjects() {
			List<IStateManager> list = new List<IStateManager>(base.GetStateManagedObjects() ?? new IStateManager[0]);
			list.Add(CalendarProperties);
			list.Add(TimeSectionProperties);
			return list.ToArray();
		}
	}

	public partial class EditorsFactory {
		public virtual ASPxEditBase CreateDateEdit() { return new ASPxDateEdit(); }
	}

	// A date editor: its value is a date, typed in its input or picked in the calendar of its
	// drop-down window; the time section shows under the calendar when it is visible.
	public partial class ASPxDateEdit : ASPxDropDownEditBase, ICalendarTimeSectionOwner {
		protected internal const string DateEditScriptResourceName = "DevExpress.Web.Scripts.Editors.DateEdit.js";
		public ASPxDateEdit() { }
		public ASPxDateEdit(ASPxWebControl ownerControl) : base(ownerControl) { }
		public ASPxDateEdit(ASPxWebControl ownerControl, EditPropertiesBase properties) : base(ownerControl, properties) { }
		protected internal new DateEditProperties Properties { get { return (DateEditProperties)base.Properties; } }
		protected override EditPropertiesBase CreateProperties() { return new DateEditProperties(this); }

		[Bindable(true)]
		public DateTime Date {
			get { object value = Value; return value is DateTime ? (DateTime)value : DateTime.MinValue; }
			set { Value = value == DateTime.MinValue ? null : (object)value; }
		}
		protected override void SetValue(object value) {
			base.SetValue(ASPxCalendar.ConvertToDate(value));
			LayoutChanged();
		}
		public override string Text {
			get { return GetInputText(); }
			set { Value = value; }
		}
		// A text as the editor writes it: encoded unless EncodeHtml is off.
		public string HtmlEncode(string text) { return EncodeHtml ? HtmlConvertor.EncodeHtml(text) : text; }
		public DateTime MinDate { get { return Properties.MinDate; } set { Properties.MinDate = value; } }
		public DateTime MaxDate { get { return Properties.MaxDate; } set { Properties.MaxDate = value; } }
		public EditFormat EditFormat { get { return Properties.EditFormat; } set { Properties.EditFormat = value; } }
		public string EditFormatString { get { return Properties.EditFormatString; } set { Properties.EditFormatString = value; } }
		public DateEditCalendarProperties CalendarProperties { get { return Properties.CalendarProperties; } }
		public DateEditTimeSectionProperties TimeSectionProperties { get { return Properties.TimeSectionProperties; } }

		bool ICalendarTimeSectionOwner.ShowTimeSection { get { return TimeSectionProperties.Visible; } }
		bool ICalendarTimeSectionOwner.ShowOkButton { get { return TimeSectionProperties.ShowOkButton; } }
		bool ICalendarTimeSectionOwner.ShowCancelButton { get { return TimeSectionProperties.ShowCancelButton; } }

		// The input shows the date in the edit format.
		protected internal override string GetInputText() {
			if(Value is DateTime)
				return ((DateTime)Value).ToString(Properties.GetEditFormatString(), CultureInfo.CurrentCulture);
			return string.Empty;
		}
		// A posted text becomes the date when it is a date within MinDate and MaxDate; an empty
		// text clears the date.
		protected override bool LoadPostedValue(string[] posted) {
			if(posted == null) return false;
			string text = posted.Length > 0 ? posted[posted.Length - 1] : null;
			DateTime date;
			object newValue;
			if(string.IsNullOrEmpty(text))
				newValue = null;
			else if(DateTime.TryParse(text.Trim(), CultureInfo.CurrentCulture, DateTimeStyles.None, out date) && Properties.IsDateInRange(date))
				newValue = date;
			else if(ASPxCalendar.TryParseDate(text, out date) && Properties.IsDateInRange(date))
				newValue = date;
			else
				return false;
			if(Equals(newValue, Value)) return false;
			Value = newValue;
			return true;
		}
		public override void RegisterEditorIncludeScripts() {
			base.RegisterEditorIncludeScripts();
			RegisterIncludeScript(typeof(ASPxCalendar), ASPxCalendar.CalendarScriptResourceName);
			RegisterIncludeScript(typeof(ASPxDateEdit), DateEditScriptResourceName);
		}
		// The settings are kept with the control's view state.
		protected override IStateManager[] GetStateManagedObjects() {
			List<IStateManager> list = new List<IStateManager>(base.GetStateManagedObjects() ?? new IStateManager[0]);
			if(!list.Contains(Properties)) list.Add(Properties);
			return list.ToArray();
		}
		protected override string GetClientObjectClassName() { return "ASPxClientDateEdit"; }
		protected override void GetCreateClientObjectProperties(IDictionary properties) {
			base.GetCreateClientObjectProperties(properties);
			if(Value is DateTime)
				properties["date"] = Value;
			if(MinDate != DateTime.MinValue)
				properties["minDate"] = MinDate;
			if(MaxDate != DateTime.MinValue)
				properties["maxDate"] = MaxDate;
			properties["editFormat"] = Properties.GetEditFormatString();
		}
	}
}

namespace DevExpress.Web {
	// Render controls are prepared from outside through IWebControl: their child controls are made
	// first when they are not made yet.
	public abstract partial class ASPxWebControlBase : IWebControl {
		void IWebControl.EnsureChildControls() { EnsureChildControls(); }
		void IWebControl.PrepareControlHierarchy() {
			EnsureChildControls();
			PrepareControlHierarchy();
		}
	}
}

namespace DevExpress.Web.Internal {
	// A render control that its owner prepares: its child controls and its hierarchy.
	public interface IWebControl {
		void EnsureChildControls();
		void PrepareControlHierarchy();
	}
	// A control that renders a calendar's month views.
	public interface ICalendarControl {
		WebControl[] GetViewCells();
	}
	// The owner of a calendar's time section (a date editor): whether the section and its OK and
	// Cancel buttons show.
	public interface ICalendarTimeSectionOwner {
		bool ShowTimeSection { get; }
		bool ShowOkButton { get; }
		bool ShowCancelButton { get; }
	}

	// One month view of a calendar: the month, its place among the views (row and column), and the
	// 6 x 7 dates it shows, from the first day of the week that holds the 1st of the month.
	public partial class CalendarViewInfo {
		public const int WeekCount = 6;
		public const int DaysInWeek = 7;
		public CalendarViewInfo(ASPxCalendar calendar)
			: this(calendar, calendar.EffectiveVisibleDate, 0, 0) {
		}
		public CalendarViewInfo(ASPxCalendar calendar, DateTime visibleDate, int rowIndex, int columnIndex) {
			Calendar = calendar;
			VisibleDate = new DateTime(visibleDate.Year, visibleDate.Month, 1);
			RowIndex = rowIndex;
			ColumnIndex = columnIndex;
			FirstDayOfWeek = calendar.GetFirstDayOfWeek();
			int offset = ((int)VisibleDate.DayOfWeek - (int)FirstDayOfWeek + DaysInWeek) % DaysInWeek;
			// The first month of the calendar era has no days before it to show.
			StartOffset = (VisibleDate - DateTime.MinValue).Days < offset ? (VisibleDate - DateTime.MinValue).Days : offset;
		}
		public ASPxCalendar Calendar { get; private set; }
		public DateTime VisibleDate { get; private set; }
		public int RowIndex { get; private set; }
		public int ColumnIndex { get; private set; }
		public DayOfWeek FirstDayOfWeek { get; private set; }
		// How many days of the previous month the first week shows.
		public int StartOffset { get; private set; }
		// The previous buttons are in the first view, the next buttons in the last view of the
		// first row.
		public bool IsFirstView { get { return RowIndex == 0 && ColumnIndex == 0; } }
		public bool IsLastViewInFirstRow { get { return RowIndex == 0 && ColumnIndex == Calendar.Columns - 1; } }
		public DayOfWeek GetDayOfWeek(int dayIndex) {
			return (DayOfWeek)(((int)FirstDayOfWeek + dayIndex) % DaysInWeek);
		}
		// The date in a cell, or null beyond the dates a DateTime holds.
		public DateTime? GetDate(int weekIndex, int dayIndex) {
			long days = (long)weekIndex * DaysInWeek + dayIndex - StartOffset;
			if(days < 0 && (VisibleDate - DateTime.MinValue).TotalDays < -days) return null;
			if(days > 0 && (DateTime.MaxValue.Date - VisibleDate).TotalDays < days) return null;
			return VisibleDate.AddDays(days);
		}
		public bool IsOtherMonth(DateTime date) {
			return date.Year != VisibleDate.Year || date.Month != VisibleDate.Month;
		}
		// The week number of a row: that of its first date in the view's month, or of its first
		// date when the whole row is in another month.
		public int GetWeekNumber(int weekIndex) {
			DateTime? first = null;
			for(int i = 0; i < DaysInWeek; i++) {
				DateTime? date = GetDate(weekIndex, i);
				if(!date.HasValue) continue;
				if(!IsOtherMonth(date.Value)) return Calendar.GetWeekNumber(date.Value);
				if(!first.HasValue) first = date;
			}
			return first.HasValue ? Calendar.GetWeekNumber(first.Value) : 0;
		}
	}

	public static partial class AccessibilityUtils {
		public const string CalendarDescriptionText = "Calendar";
	}
}

// A namespace that the date editor's settings import although nothing they use lives there.
namespace DevExpress.Web.WebResources { internal static class CalendarNamespaceMarker { } }
