using System.Web.UI;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// The button that opens a Bootstrap editor's drop-down window: an edit button with the
	/// drop-down icon that toggles the window.
	/// </summary>
	public class BootstrapDropDownButtonControl : BootstrapEditButtonControl {
		public BootstrapDropDownButtonControl(DropDownButton button, BootstrapButtonEditCssClasses cssClasses, bool encodeHtml, ITemplate buttonTemplate)
			: base(button, cssClasses, encodeHtml, buttonTemplate) {
		}
		protected override string DefaultIconCssClassKey { get { return "IconDropDownButton"; } }
		protected override Internal.BootstrapIcon DefaultIcon { get { return Internal.BootstrapIcon.AngleDown; } }
		protected override void PrepareControlHierarchy() {
			base.PrepareControlHierarchy();
			Internal.BootstrapRenderUtils.SetRenderElement(this, Internal.BootstrapRenderElement.DropDownToggle);
		}
	}
}
