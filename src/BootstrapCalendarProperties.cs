/*
 * BootstrapCalendarProperties builds on the general calendar settings and changes how they appear
 * at design time rather than how they behave. Each redeclared property forwards to the base
 * member, so values live in a single store whatever reference type is used. Three factory
 * overrides create Bootstrap-specific FastNav, validation and caption objects. The typed getters
 * cast the base objects to those types. The hide-properties region hides appearance members
 * (styles, images, CSS paths, paddings) from the property grid, IntelliSense and markup
 * persistence, while they stay readable in code.
 */
using System;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Web;
using DevExpress.Web.Internal;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web.Bootstrap {
	using System.ComponentModel;
	/// <summary>
	/// Adds no new state of its own, so it depends on the base class for storage, defaults and
	/// rendering.
	/// </summary>
	public class BootstrapCalendarProperties : CalendarProperties {
		/// <summary>
		/// Creates the properties with no owner, so Owner (used later by CreateValidationSettings)
		/// is whatever the base's parameterless constructor leaves it.
		/// </summary>
		public BootstrapCalendarProperties()
			: base() {
		}
		/// <summary>
		/// The owner is handed straight to the base, and CreateValidationSettings later reads it
		/// back through Owner.
		/// </summary>
		public BootstrapCalendarProperties(IPropertiesOwner owner)
			: base(owner) {
		}
		/// <summary>
		/// Redeclared with new only to attach these attributes; because get and set forward to
		/// base.MinDate, code holding a CalendarProperties reference reads and writes the same
		/// value.
		/// </summary>
		[NotifyParentProperty(true)]
		[AutoFormatDisable]
		[DefaultValue(typeof(DateTime), "")]
		[DevExpressWebBootstrapLocalizedDescription("BootstrapCalendarPropertiesMinDate")]
		public new DateTime MinDate {
			get { return base.MinDate; }
			set { base.MinDate = value; }
		}
		/// <summary>
		/// Forwards to base.MaxDate with no check against MinDate here, so any ordering rule
		/// between the two comes only from the base setter.
		/// </summary>
		[DefaultValue(typeof(DateTime), "")]
		[AutoFormatDisable]
		[NotifyParentProperty(true)]
		[DevExpressWebBootstrapLocalizedDescription("BootstrapCalendarPropertiesMaxDate")]
		public new DateTime MaxDate {
			get { return base.MaxDate; }
			set { base.MaxDate = value; }
		}
		/// <summary>
		/// DefaultValue(true) affects only designer serialization and reset, not the initial value,
		/// which still comes from the base class.
		/// </summary>
		[NotifyParentProperty(true)]
		[AutoFormatDisable]
		[DefaultValue(true)]
		[DevExpressWebBootstrapLocalizedDescription("BootstrapCalendarPropertiesHighlightWeekends")]
		public new bool HighlightWeekends {
			get { return base.HighlightWeekends; }
			set { base.HighlightWeekends = value; }
		}
		/// <summary>
		/// NotifyParentProperty(true) makes a designer change here count as a change to the parent
		/// property object, so the owning control's markup gets refreshed.
		/// </summary>
		[DefaultValue(true)]
		[AutoFormatDisable]
		[NotifyParentProperty(true)]
		[DevExpressWebBootstrapLocalizedDescription("BootstrapCalendarPropertiesHighlightToday")]
		public new bool HighlightToday {
			get { return base.HighlightToday; }
			set { base.HighlightToday = value; }
		}
		/// <summary>
		/// Plain forwarding property; the attribute set differs from HighlightToday only in order,
		/// which has no effect.
		/// </summary>
		[DefaultValue(true)]
		[DevExpressWebBootstrapLocalizedDescription("BootstrapCalendarPropertiesShowClearButton")]
		[AutoFormatDisable]
		[NotifyParentProperty(true)]
		public new bool ShowClearButton {
			get { return base.ShowClearButton; }
			set { base.ShowClearButton = value; }
		}
		/// <summary>
		/// Same forwarding pattern as the other visibility flags; the base decides how the value
		/// affects rendering.
		/// </summary>
		[NotifyParentProperty(true)]
		[AutoFormatDisable]
		[DefaultValue(true)]
		[DevExpressWebBootstrapLocalizedDescription("BootstrapCalendarPropertiesShowDayHeaders")]
		public new bool ShowDayHeaders {
			get { return base.ShowDayHeaders; }
			set { base.ShowDayHeaders = value; }
		}
		/// <summary>
		/// Forwards to base.ShowHeader; hiding the header may also hide navigation that the base
		/// draws inside it, depending on the base renderer.
		/// </summary>
		[NotifyParentProperty(true)]
		[DevExpressWebBootstrapLocalizedDescription("BootstrapCalendarPropertiesShowHeader")]
		[AutoFormatDisable]
		[DefaultValue(true)]
		public new bool ShowHeader {
			get { return base.ShowHeader; }
			set { base.ShowHeader = value; }
		}
		/// <summary>
		/// Same forwarding pattern as the other visibility flags, with the same designer
		/// attributes.
		/// </summary>
		[DefaultValue(true)]
		[DevExpressWebBootstrapLocalizedDescription("BootstrapCalendarPropertiesShowTodayButton")]
		[AutoFormatDisable]
		[NotifyParentProperty(true)]
		public new bool ShowTodayButton {
			get { return base.ShowTodayButton; }
			set { base.ShowTodayButton = value; }
		}
		/// <summary>
		/// Same forwarding pattern as the other visibility flags, with the same designer
		/// attributes.
		/// </summary>
		[NotifyParentProperty(true)]
		[DevExpressWebBootstrapLocalizedDescription("BootstrapCalendarPropertiesShowWeekNumbers")]
		[AutoFormatDisable]
		[DefaultValue(true)]
		public new bool ShowWeekNumbers {
			get { return base.ShowWeekNumbers; }
			set { base.ShowWeekNumbers = value; }
		}
		/// <summary>
		/// Only this member carries AutoFormatEnable, so auto-format schemes may change validation
		/// settings but not the other properties here; InnerProperty plus Content persists it as a
		/// nested markup tag.
		/// </summary>
		[DevExpressWebBootstrapLocalizedDescription("BootstrapCalendarPropertiesValidationSettings")]
		[NotifyParentProperty(true)]
		[AutoFormatEnable]
		[Category("Validation")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new BootstrapEditorValidationSettings ValidationSettings {
			// The cast throws InvalidCastException if the base holds anything other than a
			// BootstrapEditorValidationSettings, so it relies on CreateValidationSettings being
			// the source of that object.
			get { return (BootstrapEditorValidationSettings)base.ValidationSettings; }
		}
		/// <summary>
		/// Read-only like ValidationSettings: the nested object is edited in place and persisted as
		/// an inner tag, never replaced.
		/// </summary>
		[DevExpressWebBootstrapLocalizedDescription("BootstrapCalendarPropertiesFastNavProperties")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[AutoFormatDisable]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotifyParentProperty(true)]
		public new BootstrapCalendarFastNavProperties FastNavProperties {
			// The cast relies on CreateFastNavProperties having produced the instance held by the
			// base.
			get { return (BootstrapCalendarFastNavProperties)base.FastNavProperties; }
		}
		/// <summary>
		/// Hidden from designers and callers outside the assembly or subclasses, and read through
		/// CaptionSettingsInternal instead of a public base member.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		protected internal new BootstrapEditorCaptionSettings CaptionSettings {
			// The cast relies on CreateCaptionSettings having produced this object.
			get { return (BootstrapEditorCaptionSettings)base.CaptionSettingsInternal; }
		}
		/// <summary>
		/// Passes this as the owner, so the FastNav object is tied to these properties, not to the
		/// control.
		/// </summary>
		protected override CalendarFastNavProperties CreateFastNavProperties() {
			return new BootstrapCalendarFastNavProperties(this);
		}
		/// <summary>
		/// Unlike the two sibling factories, this one passes Owner (the control) rather than this,
		/// so a properties object built with the parameterless constructor hands over whatever
		/// Owner the base holds.
		/// </summary>
		protected override ValidationSettings CreateValidationSettings() {
			return BootstrapEditorValidationSettings.CreateBootstrapValidationSettings(Owner);
		}
		/// <summary>
		/// Returns the Bootstrap caption type that the CaptionSettings getter casts to.
		/// </summary>
		protected override CaptionSettingsBase CreateCaptionSettings() {
			return new BootstrapEditorCaptionSettings(this);
		}
		#region hide properties
		/// <summary>
		/// Each member in this region pairs Browsable(false), EditorBrowsable(Never) and
		/// DesignerSerializationVisibility.Hidden: no property grid entry, no IntelliSense, no
		/// markup output, yet code can still use it because every member forwards to the base.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new bool ShowShadow {
			get { return base.ShowShadow; }
			set { base.ShowShadow = value; }
		}
		/// <summary>
		/// Declared override rather than new, so virtual dispatch reaches this member even through
		/// a base-typed reference; it only forwards, so behavior is unchanged.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string CssFilePath {
			get { return base.CssFilePath; }
			set { base.CssFilePath = value; }
		}
		/// <summary>
		/// Override that only forwards, like CssFilePath; it exists to carry the hiding attributes.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override string CssPostfix {
			get { return base.CssPostfix; }
			set { base.CssPostfix = value; }
		}
		/// <summary>
		/// Get-only: the style object is changed through its own members, not replaced.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new EditStyleBase Style { get { return base.Style; } }
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new EditorDecorationStyle InvalidStyle { get { return base.InvalidStyle; } }
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ReadOnlyStyle ReadOnlyStyle { get { return base.ReadOnlyStyle; } }
		/// <summary>
		/// Override that only forwards, so the base still decides whether the focused style is
		/// applied.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override bool EnableFocusedStyle {
			get { return base.EnableFocusedStyle; }
			set { base.EnableFocusedStyle = value; }
		}
		/// <summary>
		/// Override with only a getter, which hides the style from designers without changing what
		/// the base returns.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override EditorDecorationStyle FocusedStyle {
			get { return base.FocusedStyle; }
		}
		/// <summary>
		/// This run of CalendarElementStyle getters hides the per-part day, header and week-number
		/// styles, leaving Bootstrap classes to style those parts.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new CalendarElementStyle DayHeaderStyle { get { return base.DayHeaderStyle; } }
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new CalendarElementStyle WeekNumberStyle { get { return base.WeekNumberStyle; } }
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new CalendarElementStyle DayStyle { get { return base.DayStyle; } }
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new CalendarElementStyle DaySelectedStyle { get { return base.DaySelectedStyle; } }
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new CalendarElementStyle DayOtherMonthStyle { get { return base.DayOtherMonthStyle; } }
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new CalendarElementStyle DayWeekendStyle { get { return base.DayWeekendStyle; } }
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new CalendarElementStyle DayOutOfRangeStyle { get { return base.DayOutOfRangeStyle; } }
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new CalendarElementStyle DayDisabledStyle { get { return base.DayDisabledStyle; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public new CalendarElementStyle TodayStyle { get { return base.TodayStyle; } }
		/// <summary>
		/// Button style is hidden the same way; the returned object is still the base's instance.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new EditButtonStyle ButtonStyle { get { return base.ButtonStyle; } }
		/// <summary>
		/// Header and footer styles are hidden together with the FastNav header and footer styles
		/// further down.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new CalendarHeaderFooterStyle HeaderStyle { get { return base.HeaderStyle; } }
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new CalendarHeaderFooterStyle FooterStyle { get { return base.FooterStyle; } }
		/// <summary>
		/// From here the FastNav popup styles (areas, items, months, years, header, footer) are
		/// hidden, matching the BootstrapCalendarFastNavProperties used for the popup.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new CalendarFastNavStyle FastNavStyle { get { return base.FastNavStyle; } }
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new CalendarElementStyle FastNavItemAreaStyle { get { return base.FastNavItemAreaStyle; } }
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new CalendarElementStyle FastNavMonthAreaStyle { get { return base.FastNavMonthAreaStyle; } }
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new CalendarElementStyle FastNavYearAreaStyle { get { return base.FastNavYearAreaStyle; } }
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new CalendarFastNavItemStyle FastNavItemStyle { get { return base.FastNavItemStyle; } }
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new CalendarFastNavItemStyle FastNavItemOtherPeriodStyle { get { return base.FastNavItemOtherPeriodStyle; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public new CalendarFastNavItemStyle FastNavMonthStyle { get { return base.FastNavMonthStyle; } }
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new CalendarFastNavItemStyle FastNavYearStyle { get { return base.FastNavYearStyle; } }
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new CalendarHeaderFooterStyle FastNavFooterStyle { get { return base.FastNavFooterStyle; } }
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new CalendarHeaderFooterStyle FastNavHeaderStyle { get { return base.FastNavHeaderStyle; } }
		/// <summary>
		/// Paddings are hidden with the styles because they are an appearance setting like them.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new Paddings MonthGridPaddings { get { return base.MonthGridPaddings; } }
		/// <summary>
		/// The navigation images from here down are all hidden; the Prev and Next month and year
		/// images use ImagePropertiesEx, while the FastNav ones use ImageProperties.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ImagePropertiesEx PrevYearImage { get { return base.PrevYearImage; } }
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ImagePropertiesEx PrevMonthImage { get { return base.PrevMonthImage; } }
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new ImageProperties FastNavPrevPeriodImage { get { return base.FastNavPrevPeriodImage; } }
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ImagePropertiesEx NextYearImage { get { return base.NextYearImage; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public new ImagePropertiesEx NextMonthImage { get { return base.NextMonthImage; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new ImageProperties FastNavNextPeriodImage { get { return base.FastNavNextPeriodImage; } }
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ImageProperties FastNavPrevYearImage { get { return base.FastNavPrevYearImage; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public new ImageProperties FastNavNextYearImage { get { return base.FastNavNextYearImage; } }
		/// <summary>
		/// Header back-element images come as a normal and an Rtl pair; both are hidden.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ImageProperties FastNavHeaderBackElementImage { get { return base.FastNavHeaderBackElementImage; } }
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ImageProperties FastNavHeaderBackElementRtlImage { get { return base.FastNavHeaderBackElementRtlImage; } }
		/// <summary>
		/// Last hidden member; it forwards to the base like the rest, so a loading panel image set
		/// in code still reaches the base.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ImageProperties LoadingPanelImage { get { return base.LoadingPanelImage; } }
		#endregion
	}
}
