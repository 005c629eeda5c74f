using System;
using System.Collections;
using System.ComponentModel;
using System.Web.UI;
using DevExpress.Utils;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// A Bootstrap text box: a form-control input with an optional caption, help text and
	/// error frame; a posted text changes its value.
	/// </summary>
	[
	DXWebToolboxItem(true),
	LicenseProvider(typeof(BootstrapLicenseProvider)),
	ToolboxTabName("DX.17.2: Bootstrap Controls")
	]
	public class BootstrapTextBox : ASPxTextBox, ISimpleRenderControl, IBootstrapEditorCssClassesOwner {
		protected internal const string BSTextBoxScriptResourceName = "DevExpress.Web.Bootstrap.Scripts.TextBox.js";
		BootstrapEditorCssClasses cssClasses;
		public BootstrapTextBox() {
			LicenseUtils.ValidateLicense(typeof(BootstrapTextBox));
		}
		/// <summary>
		/// Used when another control (a grid's edit form, a card view, a form layout) makes this editor
		/// for itself, with the given settings or, when null, its own: the owner checks the licence.
		/// </summary>
		public BootstrapTextBox(ASPxWebControl ownerControl, BootstrapTextBoxProperties properties)
			: base(ownerControl, properties) {
		}
		protected override Type GetLicenseType() {
			return typeof(BootstrapTextBox);
		}
		[Category("Appearance"), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), AutoFormatEnable]
		public virtual BootstrapEditorCssClasses CssClasses {
			get {
				if(cssClasses == null)
					cssClasses = new BootstrapEditorCssClasses(this);
				return cssClasses;
			}
		}
		protected internal new BootstrapTextBoxProperties Properties {
			get { return (BootstrapTextBoxProperties)base.Properties; }
		}
		protected override EditPropertiesBase CreateProperties() {
			return new BootstrapTextBoxProperties(this);
		}
		[Category("Settings"), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), AutoFormatEnable]
		public new BootstrapEditorCaptionSettings CaptionSettings {
			get { return Properties.CaptionSettings; }
		}
		[Category("Validation"), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), AutoFormatEnable]
		public new BootstrapEditorValidationSettings ValidationSettings {
			get { return (BootstrapEditorValidationSettings)base.ValidationSettings; }
		}
		[Category("Settings"), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), AutoFormatEnable]
		public new BootstrapTextEditHelpSettings HelpTextSettings {
			get { return Properties.HelpTextSettings; }
		}

		#region Captions
		protected internal new string GetActualCaption() {
			return base.GetActualCaption();
		}
		/// <summary>
		/// The marks are empty strings when the base decides not to show them.
		/// </summary>
		protected internal string GetRequiredMark() {
			if(!base.ShowRequiredMark()) return "";
			return CaptionSettings.RequiredMark;
		}
		protected internal string GetOptionalMark() {
			if(!base.ShowOptionalMark()) return "";
			return CaptionSettings.OptionalMark;
		}
		#endregion

		public override void RegisterStyleSheets() {
			BootstrapRenderUtils.RegisterSystemCss(Page, DesignMode);
		}
		protected override bool IsStateIncludeScriptEnabled() {
			return IsScriptEnabled();
		}
		/// <summary>
		/// The base scripts go first, then the shared Bootstrap scripts, then the editor's own.
		/// </summary>
		public override void RegisterEditorIncludeScripts() {
			base.RegisterEditorIncludeScripts();
			BootstrapRenderUtils.RegisterBaseScripts(Page);
			RegisterIncludeScript(typeof(BootstrapTextBox), BSTextBoxScriptResourceName);
		}
		/// <summary>
		/// All markup comes from one BootstrapTextBoxControl: the caption, the input and the feedback.
		/// </summary>
		protected override void CreateControlHierarchy() {
			Controls.Add(new BootstrapTextBoxControl(this));
		}
		/// <summary>
		/// Left empty so the base styles are not applied over the Bootstrap rendering.
		/// </summary>
		protected override void PrepareControlHierarchy() {
		}
		protected override string GetClientObjectClassName() {
			return "dx.BootstrapClientTextBox";
		}
		protected override void GetCreateClientObjectProperties(IDictionary properties) {
			base.GetCreateClientObjectProperties(properties);
			properties.Add("cssClasses", CssClasses.GetClientCssClasses());
		}
		protected override void GetCreateClientObjectStateStyleProperties(IDictionary properties) {
		}
		protected override IStateManager[] GetStateManagedObjects() {
			return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), new IStateManager[] { CssClasses });
		}
		BootstrapEditorCssClassesBase IBootstrapEditorCssClassesOwner.CssClasses {
			get { return CssClasses; }
		}
	}
}
