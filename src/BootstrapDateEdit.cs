namespace DevExpress.Web.Bootstrap {
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using DevExpress.Web;
	using DevExpress.Web.Internal;
	using DevExpress.Web.Bootstrap.Internal;

	/// <summary>
	/// A date editor rendered with Bootstrap markup: an input with the date in its edit format and
	/// a drop-down window that holds a BootstrapCalendar made for this editor.
	/// </summary>
	[
	LicenseProvider(typeof(BootstrapLicenseProvider))
	]
	public class BootstrapDateEdit : ASPxDateEdit, ISimpleRenderControl, IBootstrapEditorCssClassesOwner {
		protected internal const string BSDateEditScriptResourceName = "DevExpress.Web.Bootstrap.Scripts.DateEdit.js";
		BootstrapDateEditCssClasses cssClasses;
		/// <summary>
		/// Only the parameterless constructor validates the license.
		/// </summary>
		public BootstrapDateEdit() : base() {
			LicenseUtils.ValidateLicense(typeof(BootstrapDateEdit));
		}
		/// <summary>
		/// Used when another control (a grid's edit form, a card view, a form layout) makes this editor
		/// for itself, with the given settings or, when null, its own: the owner checks the licence.
		/// </summary>
		public BootstrapDateEdit(ASPxWebControl ownerControl, BootstrapDateEditProperties properties)
			: base(ownerControl, properties) {
		}
		protected override Type GetLicenseType() {
			return typeof(BootstrapDateEdit);
		}

		#region Properties
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[AutoFormatEnable]
		[Category("Settings")]
		public new BootstrapDateEditCalendarProperties CalendarProperties { get { return Properties.CalendarProperties; } }
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[AutoFormatEnable]
		[Category("Settings")]
		public new BootstrapDateEditTimeSectionProperties TimeSectionProperties { get { return Properties.TimeSectionProperties; } }
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[AutoFormatEnable]
		[Category("Validation")]
		public new BootstrapEditorValidationSettings ValidationSettings { get { return Properties.ValidationSettings; } }
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[AutoFormatEnable]
		[Category("Settings")]
		public new BootstrapEditorCaptionSettings CaptionSettings { get { return Properties.CaptionSettings; } }
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[AutoFormatDisable]
		[Category("Settings")]
		public BootstrapClearButton ClearButton { get { return Properties.ClearButton; } }
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[AutoFormatDisable]
		[Category("Settings")]
		public new BootstrapDropDownButton DropDownButton { get { return Properties.DropDownButton; } }
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[AutoFormatDisable]
		[Category("Misc")]
		public new BootstrapEditButtonCollection Buttons { get { return Properties.Buttons; } }
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[AutoFormatEnable]
		[Category("Appearance")]
		public BootstrapDateEditCssClasses CssClasses {
			get {
				if(cssClasses == null)
					cssClasses = new BootstrapDateEditCssClasses(this);
				return cssClasses;
			}
		}
		/// <summary>
		/// The cast holds because CreateProperties always returns BootstrapDateEditProperties.
		/// </summary>
		protected internal new BootstrapDateEditProperties Properties { get { return (BootstrapDateEditProperties)base.Properties; } }
		#endregion

		#region Methods
		protected override EditPropertiesBase CreateProperties() {
			return new BootstrapDateEditProperties(this);
		}
		protected internal new string GetActualCaption() {
			return base.GetActualCaption();
		}
		protected internal string GetRequiredMark() {
			if(!base.ShowRequiredMark())
				return "";
			return CaptionSettings.RequiredMark;
		}
		protected internal string GetOptionalMark() {
			if(!base.ShowOptionalMark())
				return "";
			return CaptionSettings.OptionalMark;
		}
		/// <summary>
		/// The calendar of the drop-down window: made with this editor as its owner, so no license
		/// check is made, and given the calendar settings, CSS classes, date and date range of this
		/// editor.
		/// </summary>
		protected internal virtual BootstrapCalendar CreateCalendar() {
			BootstrapCalendar calendar = new BootstrapCalendar(this);
			calendar.ID = "C";
			calendar.Properties.Assign(CalendarProperties);
			calendar.CssClasses.Assign(CalendarProperties.CssClasses);
			// The date range of the editor wins over that of its calendar settings.
			if(MinDate != DateTime.MinValue)
				calendar.MinDate = MinDate;
			if(MaxDate != DateTime.MinValue)
				calendar.MaxDate = MaxDate;
			calendar.SelectedDate = Date;
			calendar.ReadOnly = ReadOnly;
			calendar.Enabled = Enabled;
			calendar.ClientEnabled = ClientEnabled;
			calendar.EncodeHtml = EncodeHtml;
			return calendar;
		}

		public override void RegisterStyleSheets() {
			BootstrapRenderUtils.RegisterSystemCss(Page, DesignMode);
		}
		protected override Style CreateControlStyle() {
			return new AppearanceStyle();
		}
		protected override bool IsStateIncludeScriptEnabled() {
			return IsScriptEnabled();
		}
		/// <summary>
		/// The base editor scripts first, then the shared Bootstrap scripts, the calendar script of
		/// the drop-down window and the date editor script last.
		/// </summary>
		public override void RegisterEditorIncludeScripts() {
			base.RegisterEditorIncludeScripts();
			BootstrapRenderUtils.RegisterBaseScripts(Page);
			RegisterIncludeScript(typeof(BootstrapCalendar), BootstrapCalendar.BSCalendarScriptResourceName);
			RegisterIncludeScript(typeof(BootstrapDateEdit), BSDateEditScriptResourceName);
		}
		protected override void GetCreateClientObjectProperties(IDictionary properties) {
			base.GetCreateClientObjectProperties(properties);
			properties.Add("cssClasses", CssClasses.GetClientCssClasses());
		}
		protected override string GetClientObjectClassName() {
			return "dx.BootstrapClientDateEdit";
		}
		/// <summary>
		/// The whole markup comes from one BootstrapDateEditControl.
		/// </summary>
		protected override void CreateControlHierarchy() {
			Controls.Add(new BootstrapDateEditControl(this));
		}
		protected override void PrepareControlHierarchy() {
		}
		protected override IStateManager[] GetStateManagedObjects() {
			return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), new IStateManager[] { CssClasses });
		}
		BootstrapEditorCssClassesBase IBootstrapEditorCssClassesOwner.CssClasses {
			get { return CssClasses; }
		}
		#endregion
	}
}
