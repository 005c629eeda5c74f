using System.ComponentModel;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// The clear button of a Bootstrap editor; its icon is a CSS class.
	/// </summary>
	public class BootstrapClearButton : ClearButton {
		public BootstrapClearButton() { }
		public BootstrapClearButton(IPropertiesOwner owner) : base(owner) { }
		[DefaultValue(""), NotifyParentProperty(true), Localizable(false), AutoFormatDisable]
		public string IconCssClass {
			get { return Image.SpriteProperties.CssClass; }
			set { Image.SpriteProperties.CssClass = value; }
		}
	}
}
