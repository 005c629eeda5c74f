using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// The settings of a Bootstrap check box (the "CheckBox" column and layout item editor):
	/// Bootstrap validation and caption settings; in a grid cell the value shows as a Bootstrap
	/// check box.
	/// </summary>
	public class BootstrapCheckBoxProperties : CheckBoxProperties {
		public BootstrapCheckBoxProperties() : base() { }
		public BootstrapCheckBoxProperties(IPropertiesOwner owner) : base(owner) { }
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
