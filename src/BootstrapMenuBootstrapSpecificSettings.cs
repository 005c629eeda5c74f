using System.ComponentModel;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// Menu options that only apply to Bootstrap rendering; changes are reported to the owner
	/// control through Changed.
	/// </summary>
	public class BootstrapMenuBootstrapSpecificSettings : PropertiesBase {
		public BootstrapMenuBootstrapSpecificSettings(IPropertiesOwner owner)
			: base(owner) {
		}
		/// <summary>
		/// In navbar mode the main menu renders as a navbar-nav list and is always horizontal.
		/// </summary>
		[AutoFormatEnable, NotifyParentProperty(true), Category("Appearance"), DefaultValue(false)]
		public bool NavbarMode {
			get { return GetBoolProperty("NavbarMode", false); }
			set {
				SetBoolProperty("NavbarMode", false, value);
				Changed();
			}
		}
		public override void Assign(PropertiesBase source) {
			base.Assign(source);
			BootstrapMenuBootstrapSpecificSettings src = source as BootstrapMenuBootstrapSpecificSettings;
			if(src != null)
				NavbarMode = src.NavbarMode;
		}
	}
}
