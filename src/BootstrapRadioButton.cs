using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// A check box of which one in a group is checked; a layout item's caption label stands for it
	/// as for a check box.
	/// </summary>
	public class BootstrapRadioButton : BootstrapCheckBox {
		public BootstrapRadioButton() {
			LicenseUtils.ValidateLicense(typeof(BootstrapRadioButton));
		}
	}
}
