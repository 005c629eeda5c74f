using System.ComponentModel;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// A custom button of a Bootstrap editor; its icon is a CSS class (kept in the image's sprite
	/// class) rather than an image file.
	/// </summary>
	public class BootstrapEditButton : EditButton {
		public BootstrapEditButton() : base() { }
		public BootstrapEditButton(string text) : base(text) { }
		[DefaultValue(""), NotifyParentProperty(true), Localizable(false), AutoFormatDisable]
		public string IconCssClass {
			get { return Image.SpriteProperties.CssClass; }
			set { Image.SpriteProperties.CssClass = value; }
		}
		[DefaultValue(""), NotifyParentProperty(true), Localizable(false), AutoFormatDisable]
		public string CssClass {
			get { return GetStringProperty("CssClass", string.Empty); }
			set { SetStringProperty("CssClass", string.Empty, value); Changed(); }
		}
	}
}
