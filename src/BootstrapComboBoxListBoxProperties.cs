using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// The settings of a Bootstrap combo box's drop-down list: it lists the combo box's items
	/// and fields, with Bootstrap caption and validation settings.
	/// </summary>
	public class BootstrapComboBoxListBoxProperties : ComboBoxListBoxProperties {
		public BootstrapComboBoxListBoxProperties(IPropertiesOwner owner) : base(owner) { }
		protected internal new BootstrapEditorCaptionSettings CaptionSettings {
			get { return (BootstrapEditorCaptionSettings)CaptionSettingsInternal; }
		}
		public new BootstrapEditorValidationSettings ValidationSettings {
			get { return (BootstrapEditorValidationSettings)base.ValidationSettings; }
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
