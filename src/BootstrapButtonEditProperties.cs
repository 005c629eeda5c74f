/*
 * Supplies the settings of a button editor with Bootstrap variants of each settings object. The
 * base calls the Create overrides to build validation, help text, caption, button, clear button
 * and factory objects, and the new properties cast those objects back to the Bootstrap types. The
 * casts hold only while every Create override returns a Bootstrap type, so a subclass that
 * overrides one must keep to that.
 */
using System.ComponentModel;
using System.Web.UI;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// The settings of a Bootstrap button editor (the "ButtonEdit" column and layout item editor):
	/// Bootstrap validation, help text and caption settings, and Bootstrap buttons.
	/// </summary>
	public class BootstrapButtonEditProperties : ButtonEditProperties {
		public BootstrapButtonEditProperties() : base() { }
		public BootstrapButtonEditProperties(IPropertiesOwner owner) : base(owner) { }
		/// <summary>
		/// A direct cast of the object CreateValidationSettings made, which is built from Owner
		/// rather than from this properties object.
		/// </summary>
		public new BootstrapEditorValidationSettings ValidationSettings {
			get { return (BootstrapEditorValidationSettings)base.ValidationSettings; }
		}
		public new BootstrapTextEditHelpSettings HelpTextSettings {
			get { return (BootstrapTextEditHelpSettings)base.HelpTextSettings; }
		}
		public new BootstrapEditButtonCollection Buttons {
			get { return (BootstrapEditButtonCollection)base.Buttons; }
		}
		public new BootstrapClearButton ClearButton {
			get { return (BootstrapClearButton)base.ClearButton; }
		}
		/// <summary>
		/// Reads CaptionSettingsInternal, and is protected internal, so only this assembly and
		/// subclasses see the caption settings here.
		/// </summary>
		protected internal new BootstrapEditorCaptionSettings CaptionSettings {
			get { return (BootstrapEditorCaptionSettings)CaptionSettingsInternal; }
		}
		protected override ValidationSettings CreateValidationSettings() {
			return BootstrapEditorValidationSettings.CreateBootstrapValidationSettings(Owner);
		}
		protected override TextEditHelpTextSettings CreateHelpTextSettings() {
			return new BootstrapTextEditHelpSettings(this);
		}
		protected override CaptionSettingsBase CreateCaptionSettings() {
			return new BootstrapEditorCaptionSettings(this);
		}
		protected override EditButtonCollection CreateButtons() {
			return new BootstrapEditButtonCollection(this);
		}
		protected override ClearButton CreateClearButton() {
			return new BootstrapClearButton(this);
		}
		/// <summary>
		/// Replaces the base's default factory with the Bootstrap one.
		/// </summary>
		protected override EditorsFactory CreateEditorsFactory() {
			return new Internal.BootstrapEditorsFactory();
		}
	}
}
