using System;
using System.Collections;
using System.ComponentModel;
using System.Web.UI;
using DevExpress.Utils;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// A Bootstrap tag box: a form-control container with a label for each tag and a text input
	/// whose drop-down list offers the items; posted tags replace the tags.
	/// </summary>
	[
	DXWebToolboxItem(true),
	LicenseProvider(typeof(BootstrapLicenseProvider)),
	ToolboxTabName("DX.17.2: Bootstrap Controls")
	]
	public class BootstrapTagBox : ASPxTokenBox, ISimpleRenderControl, IBootstrapEditorCssClassesOwner {
		protected internal const string BSTagBoxScriptResourceName = "DevExpress.Web.Bootstrap.Scripts.TagBox.js";
		BootstrapTagBoxCssClasses cssClasses;
		public BootstrapTagBox() {
			LicenseUtils.ValidateLicense(typeof(BootstrapTagBox));
		}
		/// <summary>
		/// Used when another control (a grid's edit form, a card view, a form layout) makes this editor
		/// for itself, with the given settings or, when null, its own: the owner checks the licence.
		/// </summary>
		public BootstrapTagBox(ASPxWebControl ownerControl, BootstrapTagBoxProperties properties)
			: base(ownerControl, properties) {
		}
		protected override Type GetLicenseType() {
			return typeof(BootstrapTagBox);
		}
		[Category("Appearance"), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), AutoFormatEnable]
		public virtual BootstrapTagBoxCssClasses CssClasses {
			get {
				if(cssClasses == null)
					cssClasses = new BootstrapTagBoxCssClasses(this);
				return cssClasses;
			}
		}
		protected internal new BootstrapTagBoxProperties Properties {
			get { return (BootstrapTagBoxProperties)base.Properties; }
		}
		protected override EditPropertiesBase CreateProperties() {
			return new BootstrapTagBoxProperties(this);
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
		[Category("Data"), AutoFormatDisable, TypeConverter(typeof(BootstrapTagCollectionConverter))]
		public BootstrapTagCollection Tags {
			get { return Properties.Tags; }
			set { Properties.Tags = value; }
		}
		[DefaultValue(true), Category("Behavior"), AutoFormatDisable]
		public bool AllowCustomTags {
			get { return Properties.AllowCustomTags; }
			set { Properties.AllowCustomTags = value; }
		}
		[Category("Appearance"), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), AutoFormatEnable]
		public BootstrapTagBoxBootstrapSpecificSettings SettingsBootstrap {
			get { return Properties.SettingsBootstrap; }
		}
		/// <summary>
		/// The drop-down list is a Bootstrap list box made for this tag box with its list settings,
		/// so it has no licence check of its own.
		/// </summary>
		protected internal override ASPxListBox CreateListBox() {
			BootstrapListBox listBox = new BootstrapListBox(this, Properties.ListBoxProperties);
			listBox.ParentSkinOwner = this;
			return listBox;
		}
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
			RegisterIncludeScript(typeof(BootstrapTagBox), BSTagBoxScriptResourceName);
		}
		/// <summary>
		/// All markup comes from one BootstrapTagBoxControl: the caption, the tags, the input and the drop-down list.
		/// </summary>
		protected override void CreateControlHierarchy() {
			Controls.Add(new BootstrapTagBoxControl(this));
		}
		/// <summary>
		/// Left empty so the base styles are not applied over the Bootstrap rendering.
		/// </summary>
		protected override void PrepareControlHierarchy() {
		}
		protected override string GetClientObjectClassName() {
			return "dx.BootstrapClientTagBox";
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
