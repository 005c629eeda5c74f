/*
 * Popup edit form adaptivity settings for the grid whose Mode defaults to Always. The constructor
 * sets DefaultMode, and the DefaultValue attribute on Mode repeats Always so that serialization
 * treats it as the default.
 */
using System.ComponentModel;
using System.Web.UI;

namespace DevExpress.Web.Bootstrap {
	public class BootstrapGridPopupEditFormAdaptivitySettings : GridEditFormPopupControlAdaptivitySettings {
		public BootstrapGridPopupEditFormAdaptivitySettings(IPropertiesOwner owner) : base(owner) {
            DefaultMode = PopupControlAdaptivityMode.Always;
		}
        [NotifyParentProperty(true), DefaultValue(PopupControlAdaptivityMode.Always), AutoFormatDisable]
        public new PopupControlAdaptivityMode Mode { get { return base.Mode; } set { base.Mode = value; } }
	}
}
