// Stand-in for the outside web-control framework: styles and image settings. They store what is
// set and nothing more; themes and style rendering are not part of the stand-in.
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web {
	public partial class AppearanceStyleBase : Style {
		public AppearanceStyleBase() { }
	}
	public partial class AppearanceStyle : AppearanceStyleBase { }
	public partial class AppearanceItemStyle : AppearanceStyle { }

	// Styles of a framework button: only the base style is used.
	public partial class ButtonControlStyles : PropertiesBase {
		AppearanceStyle style;
		public ButtonControlStyles(IPropertiesOwner owner) : base(owner) { }
		public AppearanceStyle Style { get { return style ?? (style = new AppearanceStyle()); } }
		protected override IStateManager[] GetStateManagedObjects() { return new IStateManager[] { Style }; }
	}

	public partial class SpriteProperties : PropertiesBase {
		public SpriteProperties() { }
		public SpriteProperties(IPropertiesOwner owner) : base(owner) { }
		public string CssClass {
			get { return GetStringProperty("CssClass", string.Empty); }
			set { SetStringProperty("CssClass", string.Empty, value); Changed(); }
		}
		// A class is copied only when the source sets one, as an image copies only its set values.
		public override void Assign(PropertiesBase source) {
			SpriteProperties properties = source as SpriteProperties;
			if(properties != null && properties.CssClass.Length > 0) CssClass = properties.CssClass;
		}
	}

	// An image: a URL, an alternate text, a size and its sprite (a CSS class).
	public partial class ImagePropertiesBase : PropertiesBase {
		SpriteProperties spriteProperties;
		public ImagePropertiesBase() { }
		public ImagePropertiesBase(IPropertiesOwner owner) : base(owner) { }
		public string Url {
			get { return GetStringProperty("Url", string.Empty); }
			set { SetStringProperty("Url", string.Empty, value); Changed(); }
		}
		public string AlternateText {
			get { return GetStringProperty("AlternateText", string.Empty); }
			set { SetStringProperty("AlternateText", string.Empty, value); Changed(); }
		}
		public string ToolTip {
			get { return GetStringProperty("ToolTip", string.Empty); }
			set { SetStringProperty("ToolTip", string.Empty, value); Changed(); }
		}
		public Unit Width {
			get { return GetUnitProperty("Width", Unit.Empty); }
			set { SetUnitProperty("Width", Unit.Empty, value); Changed(); }
		}
		public Unit Height {
			get { return GetUnitProperty("Height", Unit.Empty); }
			set { SetUnitProperty("Height", Unit.Empty, value); Changed(); }
		}
		public SpriteProperties SpriteProperties { get { return spriteProperties ?? (spriteProperties = new SpriteProperties(this.Owner)); } }
		public bool IsEmpty { get { return string.IsNullOrEmpty(Url) && string.IsNullOrEmpty(SpriteProperties.CssClass); } }
		// The sprite (an icon's CSS class) keeps its state with the image's.
		protected override IStateManager[] GetStateManagedObjects() { return new IStateManager[] { SpriteProperties }; }
		public override void Assign(PropertiesBase source) {
			base.Assign(source);
			ImagePropertiesBase image = source as ImagePropertiesBase;
			if(image != null) SpriteProperties.Assign(image.SpriteProperties);
		}
	}
	public partial class ImageProperties : ImagePropertiesBase {
		public ImageProperties() { }
		public ImageProperties(IPropertiesOwner owner) : base(owner) { }
		public ImageProperties(string url) { Url = url; }
	}
	public partial class ImagePropertiesEx : ImageProperties {
		public ImagePropertiesEx() { }
		public ImagePropertiesEx(IPropertiesOwner owner) : base(owner) { }
	}
	public partial class ItemImageProperties : ImageProperties {
		public ItemImageProperties() { }
		public ItemImageProperties(IPropertiesOwner owner) : base(owner) { }
	}
	public partial class ButtonImageProperties : ImageProperties {
		public ButtonImageProperties() { }
		public ButtonImageProperties(IPropertiesOwner owner) : base(owner) { }
	}
}

namespace DevExpress.Web {
	public enum ImagePosition { Left, Right, Top, Bottom }
	public enum AnimationType { Auto, None, Fade, Slide }
	public enum PopupHorizontalAlign { NotSet, LeftSides, RightSides, Center, OutsideLeft, OutsideRight, WindowCenter }
	public enum PopupVerticalAlign { NotSet, TopSides, BottomSides, Middle, Above, Below, WindowCenter }

	// A border side: its colour, style and width.
	public partial class Border {
		public System.Drawing.Color BorderColor { get; set; }
		public BorderStyle BorderStyle { get; set; }
		public Unit BorderWidth { get; set; }
	}
	public partial class BorderWrapper : Border { }
	public partial class BackgroundImage {
		public string ImageUrl { get; set; }
	}
	// Paddings or margins of an element, each side on its own.
	public partial class Paddings {
		public Paddings() { }
		public Paddings(Unit padding) { Padding = padding; }
		public Unit Padding { get; set; }
		public Unit PaddingLeft { get; set; }
		public Unit PaddingTop { get; set; }
		public Unit PaddingRight { get; set; }
		public Unit PaddingBottom { get; set; }
		public bool IsEmpty { get { return Padding.IsEmpty && PaddingLeft.IsEmpty && PaddingTop.IsEmpty && PaddingRight.IsEmpty && PaddingBottom.IsEmpty; } }
	}
	public partial class DisabledStyle : AppearanceStyleBase { }
	public partial class LoadingPanelStyle : AppearanceStyle { }
	public partial class HelpTextStyle : AppearanceStyleBase { }

	// The styles and images of a control, stored and handed on.
	public partial class StylesBase : PropertiesBase {
		public StylesBase() { }
		public StylesBase(IPropertiesOwner owner) : base(owner) { }
	}
	public partial class ImagesBase : PropertiesBase {
		public ImagesBase() { }
		public ImagesBase(IPropertiesOwner owner) : base(owner) { }
	}

	// The loading panel a control shows during a callback.
	public partial class SettingsLoadingPanel : PropertiesBase {
		public SettingsLoadingPanel(IPropertiesOwner owner) : base(owner) { }
		public bool Enabled {
			get { return GetBoolProperty("Enabled", true); }
			set { SetBoolProperty("Enabled", true, value); Changed(); }
		}
		public string Text {
			get { return GetStringProperty("Text", "Loading&hellip;"); }
			set { SetStringProperty("Text", "Loading&hellip;", value); Changed(); }
		}
		public bool ShowImage {
			get { return GetBoolProperty("ShowImage", true); }
			set { SetBoolProperty("ShowImage", true, value); Changed(); }
		}
		public ImagePosition ImagePosition {
			get { return (ImagePosition)GetEnumProperty("ImagePosition", ImagePosition.Left); }
			set { SetEnumProperty("ImagePosition", ImagePosition.Left, value); Changed(); }
		}
		public int Delay {
			get { return GetIntProperty("Delay", 300); }
			set { SetIntProperty("Delay", 300, value); Changed(); }
		}
	}
}
