using System;
using System.Collections;
using System.ComponentModel;
using System.Web.UI;
using DevExpress.Utils;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// A Bootstrap combo box: a form-control input with a drop-down button whose drop-down window
	/// is a Bootstrap list box of the combo box's items; a posted value selects its item.
	/// </summary>
	[
	DXWebToolboxItem(true),
	LicenseProvider(typeof(BootstrapLicenseProvider)),
	ToolboxTabName("DX.17.2: Bootstrap Controls")
	]
	public class BootstrapComboBox : ASPxComboBox, ISimpleRenderControl, IBootstrapEditorCssClassesOwner {
		protected internal const string BSComboBoxScriptResourceName = "DevExpress.Web.Bootstrap.Scripts.ComboBox.js";
		BootstrapComboBoxCssClasses cssClasses;
		public BootstrapComboBox() {
			LicenseUtils.ValidateLicense(typeof(BootstrapComboBox));
		}
		/// <summary>
		/// Used when another control (a grid's edit form, a card view, a form layout) makes this editor
		/// for itself, with the given settings or, when null, its own: the owner checks the licence.
		/// </summary>
		public BootstrapComboBox(ASPxWebControl ownerControl, BootstrapComboBoxProperties properties)
			: base(ownerControl, properties) {
		}
		protected override Type GetLicenseType() {
			return typeof(BootstrapComboBox);
		}
		[Category("Appearance"), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), AutoFormatEnable]
		public virtual BootstrapComboBoxCssClasses CssClasses {
			get {
				if(cssClasses == null)
					cssClasses = new BootstrapComboBoxCssClasses(this);
				return cssClasses;
			}
		}
		protected internal new BootstrapComboBoxProperties Properties {
			get { return (BootstrapComboBoxProperties)base.Properties; }
		}
		protected override EditPropertiesBase CreateProperties() {
			return new BootstrapComboBoxProperties(this);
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
		[Category("Data"), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), AutoFormatDisable, MergableProperty(false)]
		public new BootstrapListEditItemCollection Items {
			get { return Properties.Items; }
		}
		[Category("Data"), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), AutoFormatDisable, MergableProperty(false)]
		public BootstrapListBoxFieldCollection Fields {
			get { return Properties.Fields; }
		}
		[DefaultValue(""), Category("Data"), Localizable(false), AutoFormatDisable]
		public string IconCssClassField {
			get { return Properties.IconCssClassField; }
			set { Properties.IconCssClassField = value; }
		}
		[Category("Buttons"), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), AutoFormatDisable, MergableProperty(false)]
		public new BootstrapEditButtonCollection Buttons {
			get { return Properties.Buttons; }
		}
		/// <summary>
		/// The drop-down list is a Bootstrap list box made for this combo box with its list
		/// settings (the combo box's items and fields), so it has no licence check of its own.
		/// </summary>
		protected internal override ASPxListBox CreateListBox() {
			BootstrapListBox listBox = new BootstrapListBox(this, Properties.ListBoxProperties);
			listBox.ParentSkinOwner = this;
			return listBox;
		}
		/// <summary>
		/// Readies the drop-down list: its id, the combo box's encoding and a single selection.
		/// </summary>
		protected internal void PrepareListBox(BootstrapListBox listBox) {
			listBox.ID = "DDD_L";
			listBox.EncodeHtml = EncodeHtml;
			listBox.SelectionMode = ListEditSelectionMode.Single;
			listBox.Enabled = Enabled;
			listBox.ClientEnabled = ClientEnabled;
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
			RegisterIncludeScript(typeof(BootstrapComboBox), BSComboBoxScriptResourceName);
		}
		/// <summary>
		/// All markup comes from one BootstrapComboBoxControl: the caption, the input group, the feedback and the drop-down list.
		/// </summary>
		protected override void CreateControlHierarchy() {
			Controls.Add(new BootstrapComboBoxControl(this));
		}
		/// <summary>
		/// Left empty so the base styles are not applied over the Bootstrap rendering.
		/// </summary>
		protected override void PrepareControlHierarchy() {
		}
		protected override string GetClientObjectClassName() {
			return "dx.BootstrapClientComboBox";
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
