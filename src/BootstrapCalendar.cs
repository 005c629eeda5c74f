/*
 * A Bootstrap-styled calendar editor that reuses the ASPxCalendar engine and changes how it is
 * configured, rendered and scripted. Calendar behaviour settings stay visible and forward to the
 * base class. The older theme, colour, border, image and style members still forward to the base
 * class too, but designers, IntelliSense and markup serialization no longer show them. Rendering
 * is handed to a single BootstrapCalendarControl child, and the client side gets Bootstrap system
 * CSS, Bootstrap scripts, loading-panel settings and a "cssClasses" map built from CssClasses.
 * CssClasses is created lazily and joins the base view-state objects, so its values survive
 * postbacks.
 */
namespace DevExpress.Web.Bootstrap {
	using System;
	using System.Drawing;
	using System.Collections;
	using DevExpress.Web;
	using System.ComponentModel;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using DevExpress.Web.Internal;
	using DevExpress.Utils;
	using System.Web;
	using DevExpress.Web.Bootstrap.Internal;

	[
	LicenseProvider(typeof(BootstrapLicenseProvider))
	]
	[
	DXWebToolboxItem(true),
	Designer("DevExpress.Web.Bootstrap.Design.BootstrapCalendarDesigner, DevExpress.Web.Bootstrap.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a"),
	ToolboxTabName("DX.17.2: Bootstrap Controls")
	]
	public class BootstrapCalendar : ASPxCalendar, ISimpleRenderControl, IBootstrapEditorCssClassesOwner {
		/// <summary>
		/// The manifest name of the client script embedded for this control.
		/// RegisterEditorIncludeScripts registers it using BootstrapCalendar as the key type, so
		/// renaming the resource means changing this constant to match.
		/// </summary>
		protected internal const string BSCalendarScriptResourceName = "DevExpress.Web.Bootstrap.Scripts.Calendar.js";
		/// <summary>
		/// This is the backing field for CssClasses. It stays null until the property is first
		/// read, and after that the same instance is reused for the life of the control.
		/// </summary>
		BootstrapCalendarCssClasses cssClasses;
		#region ctors
		/// <summary>
		/// Only the parameterless constructor runs license validation for BootstrapCalendar before
		/// the control is used on its own.
		/// </summary>
		public BootstrapCalendar() : base() {
			LicenseUtils.ValidateLicense(typeof(BootstrapCalendar));
		}
		/// <summary>
		/// This constructor is for a calendar hosted inside another DevExpress control. It passes
		/// the owner to the base class and does nothing else.
		/// </summary>
		public BootstrapCalendar(ASPxWebControl ownerControl) : base(ownerControl) {
		}
		#endregion

		#region issue fixes

		/// <summary>
		/// Returns this Bootstrap type instead of the base calendar type, so the license checks
		/// done through the base class look up the Bootstrap license.
		/// </summary>
		protected override System.Type GetLicenseType() {
			return typeof(BootstrapCalendar);
		}
		#endregion
		#region Properties
		#region General
		/// <summary>
		/// MinDate and MaxDate are redeclared with "new" only to attach Bootstrap metadata: an
		/// empty default, a localized description and a category. The value is stored and checked
		/// by the base class, so the range rules are the same as in ASPxCalendar.
		/// </summary>
		[DefaultValue(typeof(DateTime), "")]
		[global::DevExpressWebBootstrapLocalizedDescription("BootstrapCalendarMinDate")]
		[AutoFormatDisable]
		[Category("Misc")]
		public new System.DateTime MinDate {
			get { return base.MinDate; }
			set { base.MinDate = value; }
		}
		[DefaultValue(typeof(DateTime), "")]
		[global::DevExpressWebBootstrapLocalizedDescription("BootstrapCalendarMaxDate")]
		[AutoFormatDisable]
		[Category("Misc")]
		public new System.DateTime MaxDate {
			get { return base.MaxDate; }
			set { base.MaxDate = value; }
		}
		/// <summary>
		/// The Boolean display switches from here down to ShowWeekNumbers each declare a default of
		/// true for the designer and for serialization. Storage and rendering effects stay in the
		/// base class. Because they are hidden with "new" rather than overridden, code holding an
		/// ASPxCalendar reference sees the base metadata but the same values.
		/// </summary>
		[DefaultValue(true)]
		[global::DevExpressWebBootstrapLocalizedDescription("BootstrapCalendarHighlightWeekends")]
		[AutoFormatDisable]
		[Category("Appearance")]
		public new bool HighlightWeekends {
			get { return base.HighlightWeekends; }
			set { base.HighlightWeekends = value; }
		}
		[DefaultValue(true)]
		[global::DevExpressWebBootstrapLocalizedDescription("BootstrapCalendarHighlightToday")]
		[AutoFormatDisable]
		[Category("Appearance")]
		public new bool HighlightToday {
			get { return base.HighlightToday; }
			set { base.HighlightToday = value; }
		}
		[DefaultValue(true)]
		[global::DevExpressWebBootstrapLocalizedDescription("BootstrapCalendarShowClearButton")]
		[AutoFormatDisable]
		[Category("Appearance")]
		public new bool ShowClearButton {
			get { return base.ShowClearButton; }
			set { base.ShowClearButton = value; }
		}
		[DefaultValue(true)]
		[global::DevExpressWebBootstrapLocalizedDescription("BootstrapCalendarShowDayHeaders")]
		[AutoFormatDisable]
		[Category("Appearance")]
		public new bool ShowDayHeaders {
			get { return base.ShowDayHeaders; }
			set { base.ShowDayHeaders = value; }
		}
		[DefaultValue(true)]
		[global::DevExpressWebBootstrapLocalizedDescription("BootstrapCalendarShowHeader")]
		[AutoFormatDisable]
		[Category("Appearance")]
		public new bool ShowHeader {
			get { return base.ShowHeader; }
			set { base.ShowHeader = value; }
		}
		[DefaultValue(true)]
		[global::DevExpressWebBootstrapLocalizedDescription("BootstrapCalendarShowTodayButton")]
		[AutoFormatDisable]
		[Category("Appearance")]
		public new bool ShowTodayButton {
			get { return base.ShowTodayButton; }
			set { base.ShowTodayButton = value; }
		}
		[DefaultValue(true)]
		[global::DevExpressWebBootstrapLocalizedDescription("BootstrapCalendarShowWeekNumbers")]
		[AutoFormatDisable]
		[Category("Appearance")]
		public new bool ShowWeekNumbers {
			get { return base.ShowWeekNumbers; }
			set { base.ShowWeekNumbers = value; }
		}
		/// <summary>
		/// The cast assumes the base validation settings object is a
		/// BootstrapEditorValidationSettings. If any other type were returned, reading this
		/// property would throw InvalidCastException.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[AutoFormatEnable]
		[global::DevExpressWebBootstrapLocalizedDescription("BootstrapCalendarValidationSettings")]
		[Category("Validation")]
		new public BootstrapEditorValidationSettings ValidationSettings { get { return (BootstrapEditorValidationSettings)base.ValidationSettings; } }
		/// <summary>
		/// Caption settings come from the Bootstrap properties object created in CreateProperties,
		/// not from the base class. GetRequiredMark and GetOptionalMark read their marks from here.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[global::DevExpressWebBootstrapLocalizedDescription("BootstrapCalendarCaptionSettings")]
		[AutoFormatEnable]
		[Category("Settings")]
		public BootstrapEditorCaptionSettings CaptionSettings { get { return Properties.CaptionSettings; } }
		/// <summary>
		/// Like ValidationSettings, this cast depends on the base class holding a
		/// BootstrapCalendarFastNavProperties instance for the month and year navigation view.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[global::DevExpressWebBootstrapLocalizedDescription("BootstrapCalendarFastNavProperties")]
		[AutoFormatDisable]
		[Category("Settings")]
		public new BootstrapCalendarFastNavProperties FastNavProperties { get { return (BootstrapCalendarFastNavProperties)base.FastNavProperties; } }
		/// <summary>
		/// Created on first read and bound to this control. Client scripts receive these classes
		/// through GetCreateClientObjectProperties, and they are saved in view state because
		/// GetStateManagedObjects includes this instance.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[AutoFormatEnable]
		[global::DevExpressWebBootstrapLocalizedDescription("BootstrapCalendarCssClasses")]
		[Category("Appearance")]
		public BootstrapCalendarCssClasses CssClasses {
			get {
				if (cssClasses == null)
					cssClasses = new BootstrapCalendarCssClasses(this);
				return cssClasses;
			}
		}
		#endregion

		#region Non browsable styles and other properties
		/// <summary>
		/// From here to the end of the region, theme, CSS file, colour, border, font, image, sprite
		/// and per-element style members are hidden from the property grid, IntelliSense and
		/// designer serialization. Each one still reads or writes the base member, so setting one
		/// in code changes base state. Appearance for this control is expected to come from
		/// CssClasses and Bootstrap CSS instead.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string Theme {
			get { return base.Theme; }
			set { base.Theme = value; }
		}
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string CssFilePath {
			get { return base.CssFilePath; }
			set { base.CssFilePath = value; }
		}
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string CssPostfix {
			get { return base.CssPostfix; }
			set { base.CssPostfix = value; }
		}
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Color BackColor {
			get { return base.BackColor; }
			set { base.BackColor = value; }
		}
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override BackgroundImage BackgroundImage { get { return base.BackgroundImage; } }
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override BorderWrapper Border { get { return base.Border; } }
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Border BorderBottom { get { return base.BorderBottom; } }
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Border BorderLeft { get { return base.BorderLeft; } }
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Border BorderRight { get { return base.BorderRight; } }
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Border BorderTop { get { return base.BorderTop; } }
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Color BorderColor {
			get { return base.BorderColor; }
			set { base.BorderColor = value; }
		}
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override BorderStyle BorderStyle {
			get { return base.BorderStyle; }
			set { base.BorderStyle = value; }
		}
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Unit BorderWidth {
			get { return base.BorderWidth; }
			set { base.BorderWidth = value; }
		}
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override FontInfo Font { get { return base.Font; } }
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Color ForeColor {
			get { return base.ForeColor; }
			set { base.ForeColor = value; }
		}
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Localizable(false)]
		public override string CssClass {
			get { return base.CssClass; }
			set { base.CssClass = value; }
		}
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string Cursor {
			get { return base.Cursor; }
			set { base.Cursor = value; }
		}
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override DisabledStyle DisabledStyle { get { return base.DisabledStyle; } }
		/// <summary>
		/// The caption styles are hidden because caption text and marks are configured through
		/// CaptionSettings and the Bootstrap CSS classes.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new EditorCaptionCellStyle CaptionCellStyle { get { return base.CaptionCellStyle; } }
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new EditorCaptionStyle CaptionStyle { get { return base.CaptionStyle; } }
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override bool EnableFocusedStyle {
			get { return base.EnableFocusedStyle; }
			set { base.EnableFocusedStyle = value; }
		}
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override EditorDecorationStyle FocusedStyle { get { return base.FocusedStyle; } }
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new string ImageFolder {
			get { return base.ImageFolder; }
			set { base.ImageFolder = value; }
		}
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new EditorDecorationStyle InvalidStyle {
			get { return base.InvalidStyle; }
		}
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ReadOnlyStyle ReadOnlyStyle { get { return base.ReadOnlyStyle; } }
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new bool AccessibilityCompliant {
			get { return base.AccessibilityCompliant; }
			set { base.AccessibilityCompliant = value; }
		}
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new DefaultBoolean RightToLeft {
			get { return base.RightToLeft; }
			set { base.RightToLeft = value; }
		}
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new EditorRootStyle RootStyle { get { return base.RootStyle; } }
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new string SpriteCssFilePath {
			get { return base.SpriteCssFilePath; }
			set { base.SpriteCssFilePath = value; }
		}
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new string SpriteImageUrl {
			get { return base.SpriteImageUrl; }
			set { base.SpriteImageUrl = value; }
		}
		/// <summary>
		/// Height is hidden, while the rest of the calendar's layout is left to
		/// BootstrapCalendarControl and the stylesheet.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new Unit Height {
			get { return base.Height; }
			set { base.Height = value; }
		}
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new bool Native {
			get { return base.Native; }
			set { base.Native = value; }
		}
		#endregion
		/// <summary>
		/// ShowShadow and the day, header, footer and fast-navigation styles below follow the same
		/// pattern. They forward to the base and stay out of the designer and markup.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new bool ShowShadow {
			get { return base.ShowShadow; }
			set { base.ShowShadow = value; }
		}
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new CalendarElementStyle DayHeaderStyle { get { return base.DayHeaderStyle; } }
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new CalendarElementStyle WeekNumberStyle { get { return base.WeekNumberStyle; } }
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new CalendarElementStyle DayStyle { get { return base.DayStyle; } }
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new CalendarElementStyle DaySelectedStyle { get { return base.DaySelectedStyle; } }
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new CalendarElementStyle DayOtherMonthStyle { get { return base.DayOtherMonthStyle; } }
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new CalendarElementStyle DayWeekendStyle { get { return base.DayWeekendStyle; } }
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new CalendarElementStyle DayOutOfRangeStyle { get { return base.DayOutOfRangeStyle; } }
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new CalendarElementStyle DayDisabledStyle { get { return base.DayDisabledStyle; } }
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new CalendarElementStyle TodayStyle { get { return base.TodayStyle; } }
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new EditButtonStyle ButtonStyle { get { return base.ButtonStyle; } }
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new CalendarHeaderFooterStyle HeaderStyle { get { return base.HeaderStyle; } }
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new CalendarHeaderFooterStyle FooterStyle { get { return base.FooterStyle; } }
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new CalendarFastNavStyle FastNavStyle { get { return base.FastNavStyle; } }
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new CalendarElementStyle FastNavItemAreaStyle { get { return base.FastNavItemAreaStyle; } }
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new CalendarElementStyle FastNavMonthAreaStyle { get { return base.FastNavMonthAreaStyle; } }
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new CalendarElementStyle FastNavYearAreaStyle { get { return base.FastNavYearAreaStyle; } }
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new CalendarFastNavItemStyle FastNavItemStyle { get { return base.FastNavItemStyle; } }
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new CalendarFastNavItemStyle FastNavItemOtherPeriodStyle { get { return base.FastNavItemOtherPeriodStyle; } }
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new CalendarFastNavItemStyle FastNavMonthStyle { get { return base.FastNavMonthStyle; } }
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new CalendarFastNavItemStyle FastNavYearStyle { get { return base.FastNavYearStyle; } }
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new CalendarHeaderFooterStyle FastNavFooterStyle { get { return base.FastNavFooterStyle; } }
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new CalendarHeaderFooterStyle FastNavHeaderStyle { get { return base.FastNavHeaderStyle; } }
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new Paddings MonthGridPaddings { get { return base.MonthGridPaddings; } }
		/// <summary>
		/// The navigation and loading images are hidden in the same way, including the
		/// right-to-left back-arrow image, but they remain reachable from code.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ImagePropertiesEx PrevYearImage { get { return base.PrevYearImage; } }
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ImagePropertiesEx PrevMonthImage { get { return base.PrevMonthImage; } }
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ImageProperties FastNavPrevPeriodImage { get { return base.FastNavPrevPeriodImage; } }
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ImagePropertiesEx NextYearImage { get { return base.NextYearImage; } }
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ImagePropertiesEx NextMonthImage { get { return base.NextMonthImage; } }
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ImageProperties FastNavNextPeriodImage { get { return base.FastNavNextPeriodImage; } }
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ImageProperties FastNavPrevYearImage { get { return base.FastNavPrevYearImage; } }
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ImageProperties FastNavNextYearImage { get { return base.FastNavNextYearImage; } }
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ImageProperties FastNavHeaderBackElementImage { get { return base.FastNavHeaderBackElementImage; } }
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ImageProperties FastNavHeaderBackElementRtlImage { get { return base.FastNavHeaderBackElementRtlImage; } }
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ImageProperties LoadingPanelImage { get { return base.LoadingPanelImage; } }
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new LoadingDivStyle LoadingDivStyle { get { return base.LoadingDivStyle; } }
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new LoadingPanelStyle LoadingPanelStyle { get { return base.LoadingPanelStyle; } }
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new DefaultBoolean RenderIFrameForPopupElements {
			get { return base.RenderIFrameForPopupElements; }
			set { base.RenderIFrameForPopupElements = value; }
		}
		/// <summary>
		/// ParentImages and ParentStyles normally pass inherited images and styles down from a host
		/// control. Here they are hidden but still forwarded to the base.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ImagesBase ParentImages {
			get { return base.ParentImages; }
			set { base.ParentImages = value; }
		}
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new StylesBase ParentStyles {
			get { return base.ParentStyles; }
			set { base.ParentStyles = value; }
		}
		/// <summary>
		/// This cast is safe while CreateProperties below keeps returning
		/// BootstrapCalendarProperties. Changing that factory would break this property,
		/// CaptionSettings and the mark methods.
		/// </summary>
		protected internal new BootstrapCalendarProperties Properties { get { return (BootstrapCalendarProperties)base.Properties; } }
		#endregion
		#region Methods
		/// <summary>
		/// A factory that the base class calls to create its properties object. Returning the
		/// Bootstrap subclass is what lets Properties, and through it CaptionSettings, be cast
		/// without failing.
		/// </summary>
		protected override EditPropertiesBase CreateProperties() {
			return new BootstrapCalendarProperties(this);
		}

		/// <summary>
		/// Makes the base caption logic visible to other types in this assembly, such as the
		/// rendering control, without changing how the caption is worked out.
		/// </summary>
		protected internal string GetActualCaption() {
			return base.GetActualCaption();
		}
		/// <summary>
		/// Returns an empty string when the base class decides the required mark should not be
		/// shown. Otherwise it returns CaptionSettings.RequiredMark. For example, if
		/// ShowRequiredMark() is false, callers get "" whatever RequiredMark holds.
		/// </summary>
		protected internal string GetRequiredMark() {
			if(!base.ShowRequiredMark())
				return "";
			return CaptionSettings.RequiredMark;
		}
		/// <summary>
		/// Works the same way as GetRequiredMark, but uses the base optional-mark rule and
		/// CaptionSettings.OptionalMark.
		/// </summary>
		protected internal string GetOptionalMark() {
			if(!base.ShowOptionalMark())
				return "";
			return CaptionSettings.OptionalMark;
		}

		#region ISystemCss
		/// <summary>
		/// Replaces the base stylesheet registration with Bootstrap system CSS for the page,
		/// passing DesignMode along. The base method is not called, so theme CSS from the base is
		/// not registered here.
		/// </summary>
		public override void RegisterStyleSheets() {
			BootstrapRenderUtils.RegisterSystemCss(Page, DesignMode);
		}
		#endregion
		#region StyleSheet
		/// <summary>
		/// The control-level style object is a plain AppearanceStyle. This matches the hidden style
		/// members, since appearance is meant to come from CSS classes.
		/// </summary>
		protected override Style CreateControlStyle() {
			return new AppearanceStyle();
		}
		#endregion

		#region IScripts

		/// <summary>
		/// The state include script follows the general script switch, so when scripts are disabled
		/// no state script is included either.
		/// </summary>
		protected override bool IsStateIncludeScriptEnabled() {
			return IsScriptEnabled();
		}

		/// <summary>
		/// Builds the property bag used to create the client object. Base properties are added
		/// first, Bootstrap additions after them.
		/// </summary>
		protected override void GetCreateClientObjectProperties(IDictionary properties) {
			base.GetCreateClientObjectProperties(properties);
			// Loading-panel settings are added only when a loading panel exists and
			// SettingsLoadingPanel.Enabled is true. Whether a loading div exists is passed along
			// so the client knows which elements to expect.
			if(HasLoadingPanel() && SettingsLoadingPanel.Enabled)
				BootstrapRenderUtils.CreateLoadingPanelProperties(properties, SettingsLoadingPanel, HasLoadingDiv());
			// IDictionary.Add throws if the key is already present, so base code must not also add
			// "cssClasses".
			properties.Add("cssClasses", CssClasses.GetClientCssClasses());
		}

		/// <summary>
		/// Registration order: base editor scripts, then popup utilities, then the shared Bootstrap
		/// base scripts, and last the calendar's own embedded script keyed by this type. This way
		/// the calendar script is registered after everything it is listed alongside.
		/// </summary>
		public override void RegisterEditorIncludeScripts() {
			base.RegisterEditorIncludeScripts();
			RegisterPopupUtilsScripts();
			BootstrapRenderUtils.RegisterBaseScripts(Page);
			RegisterIncludeScript(typeof(BootstrapCalendar), BSCalendarScriptResourceName);
		}
		#endregion

		#region Render
		/// <summary>
		/// The whole visual tree is a single BootstrapCalendarControl child that receives this
		/// calendar. Markup changes belong in that class, not here.
		/// </summary>
		protected override void CreateControlHierarchy() {
			Controls.Add(new BootstrapCalendarControl(this));
		}

		/// <summary>
		/// The empty override means the base preparation step does nothing for this control, so
		/// nothing from the base runs here to prepare the child hierarchy.
		/// </summary>
		protected override void PrepareControlHierarchy() {
		}
		#endregion

		#region client
		/// <summary>
		/// The client-side type name the client object is created from. It must match a class
		/// defined in the scripts registered in RegisterEditorIncludeScripts.
		/// </summary>
		protected override string GetClientObjectClassName() {
			return "dx.BootstrapClientCalendar";
		}
		#endregion

		#region state object
		/// <summary>
		/// Adds CssClasses to the base list of view-state objects, so its changes are tracked,
		/// saved and restored with the control. Calling this also creates CssClasses if it was
		/// never read before.
		/// </summary>
		protected override IStateManager[] GetStateManagedObjects() {
			return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), new IStateManager[] { CssClasses });
		}
		#endregion

		#region IBootstrapEditorCssClassesOwner

		/// <summary>
		/// The explicit interface implementation returns the same lazily created CssClasses
		/// instance, so shared Bootstrap editor code and this class always work on one object.
		/// </summary>
		BootstrapEditorCssClassesBase IBootstrapEditorCssClassesOwner.CssClasses {
			get { return CssClasses; }
		}
		#endregion
		#endregion
	}
}
