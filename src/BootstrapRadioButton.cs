using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// A check box of which one in a group is checked: it renders a radio input; a layout item's
	/// caption label stands for it as for a check box.
	/// </summary>
	public class BootstrapRadioButton : BootstrapCheckBox {
		public BootstrapRadioButton()
			: base(null, null) {
			LicenseUtils.ValidateLicense(typeof(BootstrapRadioButton));
		}
		protected override string InputType { get { return "radio"; } }
	}
}
