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
	/// A spin editor rendered with Bootstrap markup: an input with the number and the increment
	/// and decrement buttons beside it.
	/// </summary>
	[
	LicenseProvider(typeof(BootstrapLicenseProvider))
	]
	public class BootstrapSpinEdit : ASPxSpinEdit, ISimpleRenderControl, IBootstrapEditorCssClassesOwner {
		protected internal const string BSSpinEditScriptResourceName = "DevExpress.Web.Bootstrap.Scripts.SpinEdit.js";
		BootstrapSpinEditCssClasses cssClasses;
		/// <summary>
		/// Only the parameterless constructor validates the license.
		/// </summary>
		public BootstrapSpinEdit() : base() {
			LicenseUtils.ValidateLicense(typeof(BootstrapSpinEdit));
		}
		/// <summary>
		/// Used when another control (a grid's edit form, a card view, a form layout) makes this editor
		/// for itself, with the given settings or, when null, its own: the owner checks the licence.
		/// </summary>
		public BootstrapSpinEdit(ASPxWebControl ownerControl, BootstrapSpinEditProperties properties)
			: base(ownerControl, properties) {
		}
		protected override Type GetLicenseType() {
			return typeof(BootstrapSpinEdit);
		}
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[AutoFormatEnable]
		[Category("Appearance")]
		public BootstrapSpinEditCssClasses CssClasses {
			get {
				if(cssClasses == null)
					cssClasses = new BootstrapSpinEditCssClasses(this);
				return cssClasses;
			}
		}
		/// <summary>
		/// The cast holds because CreateProperties always returns BootstrapSpinEditProperties.
		/// </summary>
		protected internal new BootstrapSpinEditProperties Properties { get { return (BootstrapSpinEditProperties)base.Properties; } }
		protected override EditPropertiesBase CreateProperties() {
			return new BootstrapSpinEditProperties(this);
		}
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[AutoFormatEnable]
		[Category("Settings")]
		public new BootstrapSpinButtons SpinButtons { get { return Properties.SpinButtons; } }
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[AutoFormatEnable]
		[Category("Settings")]
		public new BootstrapEditorCaptionSettings CaptionSettings { get { return Properties.CaptionSettings; } }
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[AutoFormatEnable]
		[Category("Validation")]
		public new BootstrapEditorValidationSettings ValidationSettings { get { return Properties.ValidationSettings; } }
		protected internal new string GetActualCaption() {
			return base.GetActualCaption();
		}
		protected internal string GetRequiredMark() {
			return base.ShowRequiredMark() ? CaptionSettings.RequiredMark : "";
		}
		protected internal string GetOptionalMark() {
			return base.ShowOptionalMark() ? CaptionSettings.OptionalMark : "";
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
		public override void RegisterEditorIncludeScripts() {
			base.RegisterEditorIncludeScripts();
			BootstrapRenderUtils.RegisterBaseScripts(Page);
			RegisterIncludeScript(typeof(BootstrapSpinEdit), BSSpinEditScriptResourceName);
		}
		protected override void GetCreateClientObjectProperties(IDictionary properties) {
			base.GetCreateClientObjectProperties(properties);
			properties.Add("cssClasses", CssClasses.GetClientCssClasses());
		}
		protected override string GetClientObjectClassName() {
			return "dx.BootstrapClientSpinEdit";
		}
		/// <summary>
		/// The whole markup comes from one BootstrapSpinEditControl.
		/// </summary>
		protected override void CreateControlHierarchy() {
			Controls.Add(new BootstrapSpinEditControl(this));
		}
		protected override void PrepareControlHierarchy() {
		}
		protected override IStateManager[] GetStateManagedObjects() {
			return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), new IStateManager[] { CssClasses });
		}
		BootstrapEditorCssClassesBase IBootstrapEditorCssClassesOwner.CssClasses {
			get { return CssClasses; }
		}
	}
}
