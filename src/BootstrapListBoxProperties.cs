using System.ComponentModel;
using System.Web.UI;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// The settings of a stand-alone Bootstrap list box. Items and fields are made by the
	/// Bootstrap editors factory, so they are Bootstrap items and fields; custom values are not
	/// accepted unless AllowCustomValues is set, and five rows are shown by default.
	/// </summary>
	public class BootstrapListBoxProperties : ListBoxProperties {
		public BootstrapListBoxProperties() : base() { }
		public BootstrapListBoxProperties(IPropertiesOwner owner) : base(owner) { }
		public new BootstrapListEditItemCollection Items {
			get { return (BootstrapListEditItemCollection)base.Items; }
		}
		public BootstrapListBoxFieldCollection Fields {
			get { return (BootstrapListBoxFieldCollection)Columns; }
		}
		[DefaultValue(false), AutoFormatDisable, NotifyParentProperty(true)]
		public bool AllowCustomValues {
			get { return DataSecurityMode == DataSecurityMode.Default; }
			set { DataSecurityMode = value ? DataSecurityMode.Default : DataSecurityMode.Strict; }
		}
		public new BootstrapEditorValidationSettings ValidationSettings {
			get { return (BootstrapEditorValidationSettings)base.ValidationSettings; }
		}
		protected internal new BootstrapEditorCaptionSettings CaptionSettings {
			get { return (BootstrapEditorCaptionSettings)CaptionSettingsInternal; }
		}
		protected override DataSecurityMode GetDefaultDataSecurityMode() {
			return DataSecurityMode.Strict;
		}
		protected override int GetDefaultRows() {
			return 5;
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
