/*
 * Exposes the CSS class settings of a Bootstrap calendar as designer-facing properties. Most
 * properties just forward to a base storage member: Control to Calendar, Button to CalendarButton,
 * Day to CalendarDay, and so on. The icon properties re-declare base members with new so they can
 * carry their own attributes. PopulateClientCssClasses fills a dictionary of short keys with the
 * day classes. It adds weekend, today and fast-navigation entries only when the owning calendar
 * enables them. BootstrapDateEditCalendarCssClasses has no owner, so it never adds those optional
 * entries, and it hides Control and Caption from the designer and from serialization.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using DevExpress.Web;
namespace DevExpress.Web.Bootstrap {
	public class BootstrapCalendarCssClasses : BootstrapEditorCssClassesBase {
		public BootstrapCalendarCssClasses(ASPxWebControl control)
			: base(control) {
		}
		/// <summary>
		/// Null when the owner is missing or is not a BootstrapCalendar. PopulateClientCssClasses
		/// checks for that before reading calendar options.
		/// </summary>
		protected BootstrapCalendar CalendarControl {
			get { return OwnerControl as BootstrapCalendar; }
		}
		[DevExpressWebBootstrapLocalizedDescription("BootstrapCalendarCssClassesControl")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[AutoFormatEnable()]
		[Localizable(false)]
		public override string Control {
			get { return Calendar; }
			set { Calendar = value; }
		}
		[DevExpressWebBootstrapLocalizedDescription("BootstrapCalendarCssClassesButton")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[AutoFormatEnable()]
		[Localizable(false)]
		public string Button {
			get { return CalendarButton; }
			set { CalendarButton = value; }
		}
		[DevExpressWebBootstrapLocalizedDescription("BootstrapCalendarCssClassesHeader")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[AutoFormatEnable()]
		[Localizable(false)]
		public string Header {
			get { return CalendarHeader; }
			set { CalendarHeader = value; }
		}
		[DevExpressWebBootstrapLocalizedDescription("BootstrapCalendarCssClassesMonthGrid")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[AutoFormatEnable()]
		[Localizable(false)]
		public string MonthGrid {
			get { return CalendarMonthGrid; }
			set { CalendarMonthGrid = value; }
		}
		[DevExpressWebBootstrapLocalizedDescription("BootstrapCalendarCssClassesFooter")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[AutoFormatEnable()]
		[Localizable(false)]
		public string Footer {
			get { return CalendarFooter; }
			set { CalendarFooter = value; }
		}
		[DevExpressWebBootstrapLocalizedDescription("BootstrapCalendarCssClassesFastNavigation")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[AutoFormatEnable()]
		[Localizable(false)]
		public string FastNavigation {
			get { return CalendarFastNavigation; }
			set { CalendarFastNavigation = value; }
		}
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[AutoFormatEnable()]
		[Localizable(false)]
		public string FastNavHeader {
			get { return CalendarFastNavHeader; }
			set { CalendarFastNavHeader = value; }
		}
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[AutoFormatEnable()]
		[Localizable(false)]
		public string FastNavItem {
			get { return CalendarFastNavItem; }
			set { CalendarFastNavItem = value; }
		}
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[AutoFormatEnable()]
		[Localizable(false)]
		public string FastNavItemOtherPeriod {
			get { return CalendarFastNavItemOtherPeriod; }
			set { CalendarFastNavItemOtherPeriod = value; }
		}
		[DevExpressWebBootstrapLocalizedDescription("BootstrapCalendarCssClassesDayHeader")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[AutoFormatEnable()]
		[Localizable(false)]
		public string DayHeader {
			get { return CalendarDayHeader; }
			set { CalendarDayHeader = value; }
		}
		[DevExpressWebBootstrapLocalizedDescription("BootstrapCalendarCssClassesDay")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[AutoFormatEnable()]
		[Localizable(false)]
		public string Day {
			get { return CalendarDay; }
			set { CalendarDay = value; }
		}
		[DevExpressWebBootstrapLocalizedDescription("BootstrapCalendarCssClassesDayDisabled")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[AutoFormatEnable()]
		[Localizable(false)]
		public string DayDisabled {
			get { return CalendarDayDisabled; }
			set { CalendarDayDisabled = value; }
		}
		[DevExpressWebBootstrapLocalizedDescription("BootstrapCalendarCssClassesDayOtherMonth")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[AutoFormatEnable()]
		[Localizable(false)]
		public string DayOtherMonth {
			get { return CalendarDayOtherMonth; }
			set { CalendarDayOtherMonth = value; }
		}
		[DevExpressWebBootstrapLocalizedDescription("BootstrapCalendarCssClassesDayOutOfRange")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[AutoFormatEnable()]
		[Localizable(false)]
		public string DayOutOfRange {
			get { return CalendarDayOutOfRange; }
			set { CalendarDayOutOfRange = value; }
		}
		[DevExpressWebBootstrapLocalizedDescription("BootstrapCalendarCssClassesDaySelected")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[AutoFormatEnable()]
		[Localizable(false)]
		public string DaySelected {
			get { return CalendarDaySelected; }
			set { CalendarDaySelected = value; }
		}
		[DevExpressWebBootstrapLocalizedDescription("BootstrapCalendarCssClassesDayWeekEnd")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[AutoFormatEnable()]
		[Localizable(false)]
		public string DayWeekEnd {
			get { return CalendarDayWeekEnd; }
			set { CalendarDayWeekEnd = value; }
		}
		[DevExpressWebBootstrapLocalizedDescription("BootstrapCalendarCssClassesToday")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[AutoFormatEnable()]
		[Localizable(false)]
		public string Today {
			get { return CalendarToday; }
			set { CalendarToday = value; }
		}
		[DevExpressWebBootstrapLocalizedDescription("BootstrapCalendarCssClassesWeekNumber")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[AutoFormatEnable()]
		[Localizable(false)]
		public string WeekNumber {
			get { return CalendarWeekNumber; }
			set { CalendarWeekNumber = value; }
		}
		[DevExpressWebBootstrapLocalizedDescription("BootstrapCalendarCssClassesIconPrevYear")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[AutoFormatEnable()]
		[Localizable(false)]
		public new string IconPrevYear {
			get { return base.IconPrevYear; }
			set { base.IconPrevYear = value; }
		}
		[DevExpressWebBootstrapLocalizedDescription("BootstrapCalendarCssClassesIconNextYear")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[AutoFormatEnable()]
		[Localizable(false)]
		public new string IconNextYear {
			get { return base.IconNextYear; }
			set { base.IconNextYear = value; }
		}
		[DevExpressWebBootstrapLocalizedDescription("BootstrapCalendarCssClassesIconPrevMonth")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[AutoFormatEnable()]
		[Localizable(false)]
		public new string IconPrevMonth {
			get { return base.IconPrevMonth; }
			set { base.IconPrevMonth = value; }
		}
		[DevExpressWebBootstrapLocalizedDescription("BootstrapCalendarCssClassesIconNextMonth")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[AutoFormatEnable()]
		[Localizable(false)]
		public new string IconNextMonth {
			get { return base.IconNextMonth; }
			set { base.IconNextMonth = value; }
		}
		[DevExpressWebBootstrapLocalizedDescription("BootstrapCalendarCssClassesIconFastNavPrevPeriod")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[AutoFormatEnable()]
		[Localizable(false)]
		public new string IconFastNavPrevPeriod {
			get { return base.IconFastNavPrevPeriod; }
			set { base.IconFastNavPrevPeriod = value; }
		}
		[DevExpressWebBootstrapLocalizedDescription("BootstrapCalendarCssClassesIconFastNavNextPeriod")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[AutoFormatEnable()]
		[Localizable(false)]
		public new string IconFastNavNextPeriod {
			get { return base.IconFastNavNextPeriod; }
			set { base.IconFastNavNextPeriod = value; }
		}
		[DevExpressWebBootstrapLocalizedDescription("BootstrapCalendarCssClassesIconFastNavPrevYear")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[AutoFormatEnable()]
		[Localizable(false)]
		public new string IconFastNavPrevYear {
			get { return base.IconFastNavPrevYear; }
			set { base.IconFastNavPrevYear = value; }
		}
		[DevExpressWebBootstrapLocalizedDescription("BootstrapCalendarCssClassesIconFastNavNextYear")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[AutoFormatEnable()]
		[Localizable(false)]
		public new string IconFastNavNextYear {
			get { return base.IconFastNavNextYear; }
			set { base.IconFastNavNextYear = value; }
		}
		[DevExpressWebBootstrapLocalizedDescription("BootstrapCalendarCssClassesIconFastNavBack")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[AutoFormatEnable()]
		[Localizable(false)]
		public new string IconFastNavBack {
			get { return base.IconFastNavBack; }
			set { base.IconFastNavBack = value; }
		}
		/// <summary>
		/// The keys "d", "ddd", "da", "do" and "ds" are always added, and the other keys depend on
		/// the owner's options. Dictionary.Add throws on a duplicate key, so the dictionary passed
		/// in must not already hold any of these keys.
		/// </summary>
		protected override void PopulateClientCssClasses(Dictionary<string, string> dictionary) {
			dictionary.Add("d", GetCalendarDayCssClass());
			dictionary.Add("ddd", GetCalendarDayDisabledCssClass());
			dictionary.Add("da", GetCalendarDayOtherMonthCssClass());
			dictionary.Add("do", GetCalendarDayOutOfRangeCssClass());
			dictionary.Add("ds", GetCalendarDaySelectedCssClass());
			// Each optional entry first checks CalendarControl for null. Without an owner, as in
			// the date edit variant, only the five day keys are added.
			if(CalendarControl != null && CalendarControl.HighlightWeekends)
				dictionary.Add("dw", GetCalendarDayWeekEndCssClass());
			if(CalendarControl != null && CalendarControl.HighlightToday)
				dictionary.Add("dt", GetCalendarTodayCssClass());
			// Both fast-navigation item classes are added together, so the client gets either both
			// or neither.
			if(CalendarControl != null && CalendarControl.IsFastNavEnabled()) {
				dictionary.Add("fni", GetCalendarFastNavItemCssClass());
				dictionary.Add("fnia", GetCalendarFastNavItemOtherPeriodCssClass());
			}
		}
	}
	/// <summary>
	/// Passes null as the owner, so CalendarControl is always null here and client classes never
	/// include weekend, today or fast-navigation entries.
	/// </summary>
	public class BootstrapDateEditCalendarCssClasses : BootstrapCalendarCssClasses {
		public BootstrapDateEditCalendarCssClasses()
			: base(null) {
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override string Control {
			get { return base.Control; }
			set { base.Control = value; }
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new string Caption {
			get { return base.Caption; }
			set { base.Caption = value; }
		}
	}
}
