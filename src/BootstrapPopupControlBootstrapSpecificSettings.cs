using System.ComponentModel;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// The size of the popup's modal dialog. None leaves the width to the popup control; the
	/// others size the dialog by its Bootstrap class (Normal is the dialog's default width).
	/// </summary>
	public enum BootstrapPopupControlSizing { None, Small, Normal, Large }
	/// <summary>
	/// Popup control options that only apply to Bootstrap rendering; changes are reported to the
	/// owner control through Changed.
	/// </summary>
	public class BootstrapPopupControlBootstrapSpecificSettings : PropertiesBase {
		public BootstrapPopupControlBootstrapSpecificSettings(IPropertiesOwner owner)
			: base(owner) {
		}
		[AutoFormatEnable, NotifyParentProperty(true), Category("Appearance"), DefaultValue(BootstrapPopupControlSizing.None)]
		public BootstrapPopupControlSizing Sizing {
			get { return (BootstrapPopupControlSizing)GetEnumProperty("Sizing", BootstrapPopupControlSizing.None); }
			set {
				SetEnumProperty("Sizing", BootstrapPopupControlSizing.None, value);
				Changed();
			}
		}
		public override void Assign(PropertiesBase source) {
			base.Assign(source);
			BootstrapPopupControlBootstrapSpecificSettings src = source as BootstrapPopupControlBootstrapSpecificSettings;
			if(src != null)
				Sizing = src.Sizing;
		}
	}
}
