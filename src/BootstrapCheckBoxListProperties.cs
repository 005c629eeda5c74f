using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// The settings of a Bootstrap check box list: Bootstrap items (made by the Bootstrap editors
	/// factory) and Bootstrap caption and validation settings.
	/// </summary>
	public class BootstrapCheckBoxListProperties : CheckBoxListProperties {
		public BootstrapCheckBoxListProperties() : base() { }
		public BootstrapCheckBoxListProperties(IPropertiesOwner owner) : base(owner) { }
		public new BootstrapListEditItemCollection Items {
			get { return (BootstrapListEditItemCollection)base.Items; }
		}
		public new BootstrapEditorValidationSettings ValidationSettings {
			get { return (BootstrapEditorValidationSettings)base.ValidationSettings; }
		}
		protected internal new BootstrapEditorCaptionSettings CaptionSettings {
			get { return (BootstrapEditorCaptionSettings)CaptionSettingsInternal; }
		}
		protected override ValidationSettings CreateValidationSettings() {
			return BootstrapEditorValidationSettings.CreateBootstrapValidationSettings(Owner);
		}
		protected override CaptionSettingsBase CreateCaptionSettings() {
			return new BootstrapEditorCaptionSettings(this);
		}
		protected override EditorsFactory CreateEditorsFactory() {
			return new Internal.BootstrapEditorsFactory();
		}
	}
}
