using System;
using System.Collections;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Utils;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// A Bootstrap check box: a check element with its label text, an optional caption and error
	/// frame; a posted check state changes its value.
	/// </summary>
	[
	DXWebToolboxItem(true),
	LicenseProvider(typeof(BootstrapLicenseProvider)),
	ToolboxTabName("DX.17.2: Bootstrap Controls")
	]
	public class BootstrapCheckBox : ASPxCheckBox, ISimpleRenderControl, IBootstrapEditorCssClassesOwner, IBSInternalCheckBoxOwner {
		protected internal const string BSCheckBoxScriptResourceName = "DevExpress.Web.Bootstrap.Scripts.CheckBox.js";
		BootstrapCheckBoxCssClasses cssClasses;
		public BootstrapCheckBox() {
			LicenseUtils.ValidateLicense(typeof(BootstrapCheckBox));
		}
		/// <summary>
		/// Used when another control (a grid's edit form, a card view, a form layout) makes this editor
		/// for itself, with the given settings or, when null, its own: the owner checks the licence.
		/// </summary>
		public BootstrapCheckBox(ASPxWebControl ownerControl, BootstrapCheckBoxProperties properties)
			: base(ownerControl, properties) {
		}
		protected override Type GetLicenseType() {
			return typeof(BootstrapCheckBox);
		}
		[Category("Appearance"), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), AutoFormatEnable]
		public virtual BootstrapCheckBoxCssClasses CssClasses {
			get {
				if(cssClasses == null)
					cssClasses = new BootstrapCheckBoxCssClasses(this);
				return cssClasses;
			}
		}
		protected internal new BootstrapCheckBoxProperties Properties {
			get { return (BootstrapCheckBoxProperties)base.Properties; }
		}
		protected override EditPropertiesBase CreateProperties() {
			return new BootstrapCheckBoxProperties(this);
		}
		[Category("Settings"), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), AutoFormatEnable]
		public new BootstrapEditorCaptionSettings CaptionSettings {
			get { return Properties.CaptionSettings; }
		}
		[Category("Validation"), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), AutoFormatEnable]
		public new BootstrapEditorValidationSettings ValidationSettings {
			get { return (BootstrapEditorValidationSettings)base.ValidationSettings; }
		}
		BootstrapCheckboxAndRadioBootstrapSpecificSettings settingsBootstrap;
		[Category("Settings"), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), AutoFormatEnable]
		public BootstrapCheckboxAndRadioBootstrapSpecificSettings SettingsBootstrap {
			get {
				if(settingsBootstrap == null)
					settingsBootstrap = new BootstrapCheckboxAndRadioBootstrapSpecificSettings(this);
				return settingsBootstrap;
			}
		}
		/// <summary>
		/// With an empty text the label text is left out (a check box in a grid cell).
		/// </summary>
		[DefaultValue(false), Category("Appearance"), AutoFormatDisable]
		public bool HideTextOnEmptyLabel {
			get { return GetBoolProperty("HideTextOnEmptyLabel", false); }
			set { SetBoolProperty("HideTextOnEmptyLabel", false, value); }
		}
		/// <summary>
		/// Set for a check box that renders one item of a check box list.
		/// </summary>
		protected internal bool UsingInsideList { get; set; }
		protected WebControl RootControl { get; private set; }
		protected BootstrapInternalCheckBoxControl CheckBoxControl { get; private set; }
		protected BootstrapEditCaptionControl CaptionControl { get; private set; }
		protected WebControl FeedbackControl { get; private set; }
		protected override void ClearControlFields() {
			base.ClearControlFields();
			RootControl = null;
			CheckBoxControl = null;
			CaptionControl = null;
			FeedbackControl = null;
		}
		string IBSInternalCheckBoxOwner.LabelText { get { return HtmlEncode(Text); } }
		CheckState IBSInternalCheckBoxOwner.CheckState { get { return CheckState; } }
		string IBSInternalCheckBoxOwner.InputID { get { return GetAssociatedControlID(); } }
		string IBSInternalCheckBoxOwner.InputType { get { return InputType; } }
		protected virtual string InputType { get { return "checkbox"; } }
		bool IBSInternalCheckBoxOwner.Enabled { get { return IsEnabled(); } }
		bool IBSInternalCheckBoxOwner.InlineMode { get { return SettingsBootstrap.InlineMode; } }
		bool IBSInternalCheckBoxOwner.HideText { get { return HideTextOnEmptyLabel && string.IsNullOrEmpty(Text); } }
		ASPxEdit IBSInternalCheckBoxOwner.CheckEdit { get { return this; } }
		string IBSInternalCheckBoxOwner.Icon { get { return null; } }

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
			RegisterIncludeScript(typeof(BootstrapCheckBox), BSCheckBoxScriptResourceName);
		}
		/// <summary>
		/// The check element alone, or, with a caption or an error frame, a div that holds the caption, the check element and the feedback.
		/// </summary>
		protected override void CreateControlHierarchy() {
			bool hasCaption = !string.IsNullOrEmpty(Caption);
			CheckBoxControl = new BootstrapInternalCheckBoxControl(this);
			if(!hasCaption && !IsErrorFrameRequired) {
				Controls.Add(CheckBoxControl);
				return;
			}
			RootControl = RenderUtils.CreateDiv();
			Controls.Add(RootControl);
			if(hasCaption)
				CaptionControl = new BootstrapEditCaptionControl(HtmlEncode(GetActualCaption()), GetAssociatedControlID(), CaptionSettings.Hidden, HtmlEncode(GetRequiredMark()), HtmlEncode(GetOptionalMark()));
			bool isCaptionBefore = CaptionSettings.Position == BootstrapCaptionPosition.Before;
			if(CaptionControl != null && isCaptionBefore)
				RootControl.Controls.Add(CaptionControl);
			RootControl.Controls.Add(CheckBoxControl);
			if(IsErrorFrameRequired) {
				FeedbackControl = RenderUtils.CreateWebControl(HtmlTextWriterTag.Span);
				FeedbackControl.Controls.Add(new BootstrapEditErrorImageControl(this));
				RootControl.Controls.Add(FeedbackControl);
			}
			if(CaptionControl != null && !isCaptionBefore)
				RootControl.Controls.Add(CaptionControl);
		}
		/// <summary>
		/// The editor's id, classes and attributes go to the outermost element; the check box
		/// classes come from CssClasses, and an invalid value marks the error state.
		/// </summary>
		protected override void PrepareControlHierarchy() {
			WebControl root = RootControl ?? CheckBoxControl;
			RenderUtils.AssignAttributes(this, root);
			RenderUtils.AppendDefaultDXClassName(root, CssClasses.GetControlCssClassForRender("CheckBox"));
			RenderUtils.SetVisibility(root, IsClientVisible(), true);
			if(CaptionControl != null)
				RenderUtils.AppendDefaultDXClassName(CaptionControl, CssClasses.GetCssClassForRender("Caption"));
			if(FeedbackControl != null) {
				BootstrapRenderUtils.SetRenderElement(FeedbackControl, BootstrapRenderElement.FormControlFeedback);
				RenderUtils.AppendDefaultDXClassName(RootControl, "dxbs-edit-error-frame");
				BootstrapRenderUtils.SetRenderState(RootControl, BootstrapRenderState.HasFeedback);
				if((DesignMode && ShowErrorFrame) || !IsValid) {
					if(BootstrapRenderUtils.BootstrapMode > BootstrapMode.Bootstrap3)
						BootstrapRenderUtils.SetRenderElement(FeedbackControl, BootstrapRenderElement.InvalidFeedback);
					else
						BootstrapRenderUtils.SetRenderState(RootControl, BootstrapRenderState.HasError);
				}
			}
		}
		protected override string GetClientObjectClassName() {
			return "dx.BootstrapClientCheckBox";
		}
		protected override void GetCreateClientObjectProperties(IDictionary properties) {
			base.GetCreateClientObjectProperties(properties);
			properties.Add("cssClasses", CssClasses.GetClientCssClasses());
		}
		protected override void GetCreateClientObjectStateStyleProperties(IDictionary properties) {
		}
		protected override IStateManager[] GetStateManagedObjects() {
			return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), new IStateManager[] { CssClasses, SettingsBootstrap });
		}
		BootstrapEditorCssClassesBase IBootstrapEditorCssClassesOwner.CssClasses {
			get { return CssClasses; }
		}
	}
}
