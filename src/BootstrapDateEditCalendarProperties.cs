/*
 * Configures the calendar of a Bootstrap date editor by extending DateEditCalendarProperties, with
 * all values still stored by the base class. Several boolean options are redeclared with a default
 * of true for the designer and serializer. A lazily created set of CSS classes is added; Assign
 * copies it and GetStateManagedObjects adds it to view-state tracking. The factory overrides make
 * the base build Bootstrap-specific fast-navigation, validation and caption settings, and the
 * typed properties cast those objects back. Most inherited style and image properties stay
 * readable but are hidden from the designer, code completion and serialization.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
#region BootstrapDateEditCalendarProperties
	/// <summary>
	/// Changes only what callers and designers see, plus the CSS classes; every other value is read
	/// from and written to the base class.
	/// </summary>
	public class BootstrapDateEditCalendarProperties : DateEditCalendarProperties {
		/// <summary>
		/// Stays null until CssClasses is first read, so an instance whose CSS classes are never
		/// touched does not create one.
		/// </summary>
		BootstrapDateEditCalendarCssClasses cssClasses;
		/// <summary>
		/// Calls the base without an owner; the owner-taking overload below is the one that
		/// supplies Owner, which CreateValidationSettings reads.
		/// </summary>
		public BootstrapDateEditCalendarProperties() : base() { }
		/// <summary>
		/// Passes the owner to the base, which exposes it as Owner for CreateValidationSettings.
		/// </summary>
		public BootstrapDateEditCalendarProperties(IPropertiesOwner owner) : base(owner) { }
		/// <summary>
		/// Redeclared with new only to attach different attributes; get and set go straight to the
		/// base, so a reference typed as the base class reads the same value. DefaultValue(true)
		/// only tells the designer and serializer when the value can be left out; it does not set
		/// the starting value, which still comes from the base.
		/// </summary>
		[ NotifyParentProperty(true),
		DefaultValue(true),
		AutoFormatDisable,
		DevExpressWebBootstrapLocalizedDescription("BootstrapDateEditCalendarPropertiesHighlightWeekends")]
		public new bool HighlightWeekends {
			get { return base.HighlightWeekends; }
			set { base.HighlightWeekends = value; }
		}
		/// <summary>
		/// Same pass-through as HighlightWeekends: the attributes change, the value is stored in
		/// the base.
		/// </summary>
		[ NotifyParentProperty(true),
		DefaultValue(true),
		AutoFormatDisable,
		DevExpressWebBootstrapLocalizedDescription("BootstrapDateEditCalendarPropertiesHighlightToday")]
		public new bool HighlightToday {
			get { return base.HighlightToday; }
			set { base.HighlightToday = value; }
		}
		/// <summary>
		/// Pass-through to the base clear-button flag, with true declared as the value the designer
		/// leaves out.
		/// </summary>
		[ NotifyParentProperty(true),
		DefaultValue(true),
		AutoFormatDisable,
		DevExpressWebBootstrapLocalizedDescription("BootstrapDateEditCalendarPropertiesShowClearButton")]
		public new bool ShowClearButton {
			get { return base.ShowClearButton; }
			set { base.ShowClearButton = value; }
		}
		/// <summary>
		/// Pass-through to the base day-header flag, with the same attributes as the other
		/// redeclared booleans.
		/// </summary>
		[ NotifyParentProperty(true),
		DefaultValue(true),
		AutoFormatDisable,
		DevExpressWebBootstrapLocalizedDescription("BootstrapDateEditCalendarPropertiesShowDayHeaders")]
		public new bool ShowDayHeaders {
			get { return base.ShowDayHeaders; }
			set { base.ShowDayHeaders = value; }
		}
		/// <summary>
		/// Pass-through to the base header flag; nothing is stored here.
		/// </summary>
		[ NotifyParentProperty(true),
		DefaultValue(true),
		AutoFormatDisable,
		DevExpressWebBootstrapLocalizedDescription("BootstrapDateEditCalendarPropertiesShowHeader")]
		public new bool ShowHeader {
			get { return base.ShowHeader; }
			set { base.ShowHeader = value; }
		}
		/// <summary>
		/// Pass-through to the base today-button flag.
		/// </summary>
		[ NotifyParentProperty(true),
		DefaultValue(true),
		AutoFormatDisable,
		DevExpressWebBootstrapLocalizedDescription("BootstrapDateEditCalendarPropertiesShowTodayButton")]
		public new bool ShowTodayButton {
			get { return base.ShowTodayButton; }
			set { base.ShowTodayButton = value; }
		}
		/// <summary>
		/// Pass-through to the base week-number flag, the last of the redeclared booleans.
		/// </summary>
		[ NotifyParentProperty(true),
		DefaultValue(true),
		AutoFormatDisable,
		DevExpressWebBootstrapLocalizedDescription("BootstrapDateEditCalendarPropertiesShowWeekNumbers")]
		public new bool ShowWeekNumbers {
			get { return base.ShowWeekNumbers; }
			set { base.ShowWeekNumbers = value; }
		}
		/// <summary>
		/// Read-only, so markup and the designer fill the existing object's contents as an inner
		/// property instead of replacing it. It is the only property here marked AutoFormatEnable,
		/// so auto-format may change it while the flags above are excluded.
		/// </summary>
		[ NotifyParentProperty(true),
		PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		AutoFormatEnable,
		DevExpressWebBootstrapLocalizedDescription("BootstrapDateEditCalendarPropertiesCssClasses")]
		public new BootstrapDateEditCalendarCssClasses CssClasses {
			get {
				// Creates the instance on first read and returns the same one afterwards. Edits
				// made through this property therefore persist, and Assign and
				// GetStateManagedObjects work on that same object.
				if(cssClasses == null)
					cssClasses = new BootstrapDateEditCalendarCssClasses();
				return cssClasses;
			}
		}
		/// <summary>
		/// The cast holds because CreateFastNavProperties below returns a
		/// BootstrapCalendarFastNavProperties. If the base ever got its object another way, reading
		/// this property would throw InvalidCastException.
		/// </summary>
		[ NotifyParentProperty(true),
		PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		AutoFormatDisable,
		DevExpressWebBootstrapLocalizedDescription("BootstrapDateEditCalendarPropertiesFastNavProperties")]
		public new BootstrapCalendarFastNavProperties FastNavProperties { get { return (BootstrapCalendarFastNavProperties)base.FastNavProperties; } }
		/// <summary>
		/// Hidden from the property grid, code completion and serialization. The cast depends on
		/// CreateValidationSettings returning the Bootstrap type.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new BootstrapEditorValidationSettings ValidationSettings { get { return (BootstrapEditorValidationSettings)base.ValidationSettings; } }
		/// <summary>
		/// Protected internal and hidden. It reads CaptionSettingsInternal, which holds the object
		/// from CreateCaptionSettings, hence the cast to BootstrapEditorCaptionSettings.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected new internal BootstrapEditorCaptionSettings CaptionSettings { get { return (BootstrapEditorCaptionSettings)base.CaptionSettingsInternal; } }
		/// <summary>
		/// The base copy runs first, then the CSS classes. If the source is not a
		/// BootstrapDateEditCalendarProperties, only the base values are copied and this instance
		/// keeps its own CSS classes.
		/// </summary>
		public override void Assign(PropertiesBase source) {
			base.Assign(source);
			// The as cast yields null for a source of any other type, which skips the CSS-class
			// copy instead of throwing.
			BootstrapDateEditCalendarProperties calendarProps = source as BootstrapDateEditCalendarProperties;
			if(calendarProps != null) {
				// Reading CssClasses on both sides creates their instances if needed, so the copy
				// works even when neither side has used CSS classes yet.
				CssClasses.Assign(calendarProps.CssClasses);
			}
		}
		/// <summary>
		/// The base gets the Bootstrap fast-navigation type, with this instance as its owner. The
		/// FastNavProperties cast above relies on this.
		/// </summary>
		protected override CalendarFastNavProperties CreateFastNavProperties() {
			return new BootstrapCalendarFastNavProperties(this);
		}
		/// <summary>
		/// Uses the static Bootstrap factory with the owner given at construction. The
		/// ValidationSettings cast relies on this.
		/// </summary>
		protected override ValidationSettings CreateValidationSettings() {
			return BootstrapEditorValidationSettings.CreateBootstrapValidationSettings(Owner);
		}
		/// <summary>
		/// Supplies the object that the CaptionSettings property casts back to
		/// BootstrapEditorCaptionSettings.
		/// </summary>
		protected override CaptionSettingsBase CreateCaptionSettings() {
			return new BootstrapEditorCaptionSettings(this);
		}
		#region Hidden Properties
		/// <summary>
		/// Each property in this region only returns the base value, but its attributes hide it
		/// from the designer, code completion and serialization. Most are getter-only with new;
		/// EnableFocusedStyle and FocusedStyle use override.
		/// </summary>
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		PersistenceMode(PersistenceMode.Attribute)]
		public new EditStyleBase Style { get { return base.Style; } }
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		PersistenceMode(PersistenceMode.Attribute)]
		public new EditorDecorationStyle InvalidStyle { get { return base.InvalidStyle; } }
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		PersistenceMode(PersistenceMode.Attribute)]
		public new ReadOnlyStyle ReadOnlyStyle { get { return base.ReadOnlyStyle; } }
		/// <summary>
		/// Declared with override instead of new, so calls through a base reference reach this
		/// member; get and set still pass straight to the base.
		/// </summary>
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		PersistenceMode(PersistenceMode.Attribute)]
		public override bool EnableFocusedStyle { get { return base.EnableFocusedStyle; } set { base.EnableFocusedStyle = value; } }
		/// <summary>
		/// Also an override; it returns the base style object unchanged and only adds the hiding
		/// attributes.
		/// </summary>
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		PersistenceMode(PersistenceMode.Attribute)]
		public override EditorDecorationStyle FocusedStyle { get { return base.FocusedStyle; } }
		/// <summary>
		/// Day-header style, hidden; the returned object is the base's own and can still be changed
		/// in code.
		/// </summary>
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		PersistenceMode(PersistenceMode.Attribute)]
		public new CalendarElementStyle DayHeaderStyle { get { return base.DayHeaderStyle; } }
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		PersistenceMode(PersistenceMode.Attribute)]
		public new CalendarElementStyle WeekNumberStyle { get { return base.WeekNumberStyle; } }
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		PersistenceMode(PersistenceMode.Attribute)]
		public new CalendarElementStyle DayStyle { get { return base.DayStyle; } }
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		PersistenceMode(PersistenceMode.Attribute)]
		public new CalendarElementStyle DaySelectedStyle { get { return base.DaySelectedStyle; } }
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		PersistenceMode(PersistenceMode.Attribute)]
		public new CalendarElementStyle DayOtherMonthStyle { get { return base.DayOtherMonthStyle; } }
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		PersistenceMode(PersistenceMode.Attribute)]
		public new CalendarElementStyle DayWeekendStyle { get { return base.DayWeekendStyle; } }
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		PersistenceMode(PersistenceMode.Attribute)]
		public new CalendarElementStyle DayOutOfRangeStyle { get { return base.DayOutOfRangeStyle; } }
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		PersistenceMode(PersistenceMode.Attribute)]
		public new CalendarElementStyle DayDisabledStyle { get { return base.DayDisabledStyle; } }
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		PersistenceMode(PersistenceMode.Attribute)]
		public new CalendarElementStyle TodayStyle { get { return base.TodayStyle; } }
		/// <summary>
		/// Edit-button style, hidden like the other style properties.
		/// </summary>
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		PersistenceMode(PersistenceMode.Attribute)]
		public new EditButtonStyle ButtonStyle { get { return base.ButtonStyle; } }
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		PersistenceMode(PersistenceMode.Attribute)]
		public new CalendarHeaderFooterStyle HeaderStyle { get { return base.HeaderStyle; } }
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		PersistenceMode(PersistenceMode.Attribute)]
		public new CalendarHeaderFooterStyle FooterStyle { get { return base.FooterStyle; } }
		/// <summary>
		/// Hidden fast-navigation style; the related area, item and header/footer styles that
		/// follow use the same pattern.
		/// </summary>
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		PersistenceMode(PersistenceMode.Attribute)]
		public new CalendarFastNavStyle FastNavStyle { get { return base.FastNavStyle; } }
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		PersistenceMode(PersistenceMode.Attribute)]
		public new CalendarElementStyle FastNavItemAreaStyle { get { return base.FastNavItemAreaStyle; } }
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		PersistenceMode(PersistenceMode.Attribute)]
		public new CalendarElementStyle FastNavMonthAreaStyle { get { return base.FastNavMonthAreaStyle; } }
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		PersistenceMode(PersistenceMode.Attribute)]
		public new CalendarElementStyle FastNavYearAreaStyle { get { return base.FastNavYearAreaStyle; } }
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		PersistenceMode(PersistenceMode.Attribute)]
		public new CalendarFastNavItemStyle FastNavItemStyle { get { return base.FastNavItemStyle; } }
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		PersistenceMode(PersistenceMode.Attribute)]
		public new CalendarFastNavItemStyle FastNavItemOtherPeriodStyle { get { return base.FastNavItemOtherPeriodStyle; } }
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		PersistenceMode(PersistenceMode.Attribute)]
		public new CalendarFastNavItemStyle FastNavMonthStyle { get { return base.FastNavMonthStyle; } }
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		PersistenceMode(PersistenceMode.Attribute)]
		public new CalendarFastNavItemStyle FastNavYearStyle { get { return base.FastNavYearStyle; } }
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		PersistenceMode(PersistenceMode.Attribute)]
		public new CalendarHeaderFooterStyle FastNavFooterStyle { get { return base.FastNavFooterStyle; } }
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		PersistenceMode(PersistenceMode.Attribute)]
		public new CalendarHeaderFooterStyle FastNavHeaderStyle { get { return base.FastNavHeaderStyle; } }
		/// <summary>
		/// Month-grid paddings are hidden too. The value is the base object, not a copy made here.
		/// </summary>
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		PersistenceMode(PersistenceMode.Attribute)]
		public new Paddings MonthGridPaddings { get { return base.MonthGridPaddings; } }
		/// <summary>
		/// The year and month arrow images and the fast-navigation images below are hidden in the
		/// same way. Each returns the base image properties.
		/// </summary>
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		PersistenceMode(PersistenceMode.Attribute)]
		public new ImagePropertiesEx PrevYearImage { get { return base.PrevYearImage; } }
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		PersistenceMode(PersistenceMode.Attribute)]
		public new ImagePropertiesEx PrevMonthImage { get { return base.PrevMonthImage; } }
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		PersistenceMode(PersistenceMode.Attribute)]
		public new ImagePropertiesEx NextYearImage { get { return base.NextYearImage; } }
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		PersistenceMode(PersistenceMode.Attribute)]
		public new ImagePropertiesEx NextMonthImage { get { return base.NextMonthImage; } }
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		PersistenceMode(PersistenceMode.Attribute)]
		public new ImageProperties FastNavNextPeriodImage { get { return base.FastNavNextPeriodImage; } }
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		PersistenceMode(PersistenceMode.Attribute)]
		public new ImageProperties FastNavPrevPeriodImage { get { return base.FastNavPrevPeriodImage; } }
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		PersistenceMode(PersistenceMode.Attribute)]
		public new ImageProperties FastNavHeaderBackElementImage { get { return base.FastNavHeaderBackElementImage; } }
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		PersistenceMode(PersistenceMode.Attribute)]
		public new ImageProperties FastNavHeaderBackElementRtlImage { get { return base.FastNavHeaderBackElementRtlImage; } }
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		PersistenceMode(PersistenceMode.Attribute)]
		public new ImageProperties FastNavPrevYearImage { get { return base.FastNavPrevYearImage; } }
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		PersistenceMode(PersistenceMode.Attribute)]
		public new ImageProperties FastNavNextYearImage { get { return base.FastNavNextYearImage; } }
		/// <summary>
		/// Loading-panel image, the last hidden member; it is read straight from the base.
		/// </summary>
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		PersistenceMode(PersistenceMode.Attribute)]
		public new ImageProperties LoadingPanelImage { get { return base.LoadingPanelImage; } }
		#endregion
		/// <summary>
		/// Adds CssClasses to the base's state-managed objects so its contents are tracked and
		/// restored with view state. Reading CssClasses here creates it if it does not exist yet,
		/// so it is always in the merged array.
		/// </summary>
		protected override IStateManager[] GetStateManagedObjects() {
			return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), new IStateManager[] { CssClasses });
		}
	}
	#endregion
}
