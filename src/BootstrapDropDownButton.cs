using System.ComponentModel;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// The button that opens a Bootstrap editor's drop-down window; its icon is a CSS class.
	/// </summary>
	public class BootstrapDropDownButton : DropDownButton {
		public BootstrapDropDownButton() { }
		public BootstrapDropDownButton(IPropertiesOwner owner) : base(owner) { }
		[DefaultValue(""), NotifyParentProperty(true), Localizable(false), AutoFormatDisable]
		public string IconCssClass {
			get { return Image.SpriteProperties.CssClass; }
			set { Image.SpriteProperties.CssClass = value; }
		}
	}
}
