namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// The default window of a Bootstrap popup control: its settings are the popup control's, and
	/// its parts take the popup control's CSS classes.
	/// </summary>
	public class BootstrapDefaultPopupWindow : DefaultPopupWindow, Internal.IBootstrapPopupCssClassesOwner {
		public BootstrapDefaultPopupWindow(BootstrapPopupControl popupControl)
			: base(popupControl) {
		}
		public new BootstrapPopupControl PopupControl { get { return (BootstrapPopupControl)base.PopupControl; } }
		public BootstrapPopupControlCssClasses CssClasses { get { return PopupControl.CssClasses; } }
		public BootstrapPopupControlSizing Sizing { get { return PopupControl.SettingsBootstrap.Sizing; } }
	}
}
