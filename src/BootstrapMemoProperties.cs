/*
 * Swaps the memo editor's validation, help text and caption settings, and its editors factory, for
 * Bootstrap versions through the base class's factory methods. The typed properties cast the base
 * objects back, which holds because the overrides below build them.
 */
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// The settings of a Bootstrap memo (the "Memo" column and layout item editor): Bootstrap
	/// validation, help text and caption settings.
	/// </summary>
	public class BootstrapMemoProperties : MemoProperties {
		public BootstrapMemoProperties() : base() { }
		public BootstrapMemoProperties(IPropertiesOwner owner) : base(owner) { }
		public new BootstrapEditorValidationSettings ValidationSettings {
			get { return (BootstrapEditorValidationSettings)base.ValidationSettings; }
		}
		public new BootstrapTextEditHelpSettings HelpTextSettings {
			get { return (BootstrapTextEditHelpSettings)base.HelpTextSettings; }
		}
		protected internal new BootstrapEditorCaptionSettings CaptionSettings {
			get { return (BootstrapEditorCaptionSettings)CaptionSettingsInternal; }
		}
		protected override ValidationSettings CreateValidationSettings() {
			// The validation settings are built for the properties' owner, not for these
			// properties.
			return BootstrapEditorValidationSettings.CreateBootstrapValidationSettings(Owner);
		}
		protected override TextEditHelpTextSettings CreateHelpTextSettings() {
			return new BootstrapTextEditHelpSettings(this);
		}
		protected override CaptionSettingsBase CreateCaptionSettings() {
			return new BootstrapEditorCaptionSettings(this);
		}
		protected override EditorsFactory CreateEditorsFactory() {
			// Editors made from these properties come from the Bootstrap editors factory.
			return new Internal.BootstrapEditorsFactory();
		}
	}
}
