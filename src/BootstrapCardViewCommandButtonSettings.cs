/*
 * Card view command button settings for Bootstrap rendering. They hide the inherited image and
 * style objects from designers and code completion. In their place they expose two plain strings
 * that write straight through to those objects: IconCssClass into the image's sprite CSS class,
 * and CssClass into the button style's CSS class. A search-panel subclass fixes its render mode
 * default at Button.
 */
using DevExpress.Web.Internal;
using System.ComponentModel;
using System.Web.UI;

namespace DevExpress.Web.Bootstrap {
	public class BootstrapCardViewCommandButtonSettings : CardViewCommandButtonSettings {
		public BootstrapCardViewCommandButtonSettings(ASPxCardView grid) : base(grid) { }
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ImageProperties Image { get { return base.Image; } }
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ButtonControlStyles Styles { get { return base.Styles; } }
		[NotifyParentProperty(true), DefaultValue(""), AutoFormatDisable, Localizable(false)]
		public string IconCssClass {
			// There is no separate storage: reads and writes go through the inherited Image, so
			// this value and Image.SpriteProperties.CssClass are always the same string.
			get { return Image.SpriteProperties.CssClass; }
			set { Image.SpriteProperties.CssClass = value; }
		}
		[NotifyParentProperty(true), DefaultValue(""), AutoFormatDisable, Localizable(false)]
		public string CssClass {
			get { return Styles.Style.CssClass; }
			set { Styles.Style.CssClass = value; }
		}
	}
	public class BootstrapCardViewSearchPanelCommandButtonSettings : BootstrapCardViewCommandButtonSettings {
		public BootstrapCardViewSearchPanelCommandButtonSettings(ASPxCardView grid) : base(grid) { }
		[DefaultValue(GridCommandButtonRenderMode.Button), NotifyParentProperty(true)]
		public new GridCommandButtonRenderMode RenderMode { get { return base.RenderMode; } set { base.RenderMode = value; } }
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new GridCommandButtonRenderMode ButtonType { get { return GridCommandButtonRenderMode.Button; } set {; } }
		protected override GridCommandButtonRenderMode DefaultButtonRenderMode { get { return GridCommandButtonRenderMode.Button; } }
	}
}
