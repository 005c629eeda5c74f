// Stand-in for the outside web-control framework: editor properties, their caption settings and
// styles, and the calendar's fast navigation settings.
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web {
	public enum FastNavigationDisplayMode { Popup, InplaceMonthList }
	public enum EditorCaptionPosition { NotSet, Left, Right, Top, Bottom }

	public partial class EditStyleBase : AppearanceStyle { }
	public partial class EditorRootStyle : AppearanceStyleBase { }
	public partial class EditorCaptionStyle : AppearanceStyleBase { }
	public partial class EditorCaptionCellStyle : AppearanceStyleBase { }

	// The caption of an editor: its position and whether the editor's colon is shown.
	public partial class CaptionSettingsBase : PropertiesBase {
		public CaptionSettingsBase(IPropertiesOwner owner) : base(owner) { }
		public EditorCaptionPosition Position {
			get { return (EditorCaptionPosition)GetEnumProperty("Position", EditorCaptionPosition.NotSet); }
			set { SetEnumProperty("Position", EditorCaptionPosition.NotSet, value); Changed(); }
		}
	}
	public partial class EditorCaptionSettingsBase : CaptionSettingsBase {
		public EditorCaptionSettingsBase(IPropertiesOwner owner) : base(owner) { }
	}

	// The settings of an editor, shared by the editor control and the columns and layout items
	// that create it.
	public partial class EditPropertiesBase : PropertiesBase, IPropertiesOwner {
		EditStyleBase style;
		EditorRootStyle rootStyle;
		EditorCaptionStyle captionStyle;
		EditorCaptionCellStyle captionCellStyle;
		CaptionSettingsBase captionSettings;
		public EditPropertiesBase() { }
		public EditPropertiesBase(IPropertiesOwner owner) : base(owner) { }
		void IPropertiesOwner.Changed(PropertiesBase properties) { Changed(); }
		public virtual string CssFilePath {
			get { return GetStringProperty("CssFilePath", string.Empty); }
			set { SetStringProperty("CssFilePath", string.Empty, value); Changed(); }
		}
		public virtual string CssPostfix {
			get { return GetStringProperty("CssPostfix", string.Empty); }
			set { SetStringProperty("CssPostfix", string.Empty, value); Changed(); }
		}
		public EditStyleBase Style { get { return style ?? (style = new EditStyleBase()); } }
		public EditorRootStyle RootStyle { get { return rootStyle ?? (rootStyle = new EditorRootStyle()); } }
		public EditorCaptionStyle CaptionStyle { get { return captionStyle ?? (captionStyle = new EditorCaptionStyle()); } }
		public EditorCaptionCellStyle CaptionCellStyle { get { return captionCellStyle ?? (captionCellStyle = new EditorCaptionCellStyle()); } }
		public string Caption {
			get { return GetStringProperty("Caption", string.Empty); }
			set { SetStringProperty("Caption", string.Empty, value); Changed(); }
		}
		protected internal CaptionSettingsBase CaptionSettingsInternal { get { return captionSettings ?? (captionSettings = CreateCaptionSettings()); } }
		public EditorCaptionSettingsBase CaptionSettings { get { return CaptionSettingsInternal as EditorCaptionSettingsBase; } }
		protected virtual CaptionSettingsBase CreateCaptionSettings() { return new EditorCaptionSettingsBase(this); }
	}

	public partial class ImageEditPropertiesBase : EditPropertiesBase {
		ImageProperties emptyImage;
		public ImageEditPropertiesBase() { }
		public ImageEditPropertiesBase(IPropertiesOwner owner) : base(owner) { }
		public ImageProperties EmptyImage { get { return emptyImage ?? (emptyImage = new ImageProperties(this)); } }
	}
	public partial class ImageEditProperties : ImageEditPropertiesBase {
		public ImageEditProperties() { }
		public ImageEditProperties(IPropertiesOwner owner) : base(owner) { }
		public string SpriteCssClass {
			get { return GetStringProperty("SpriteCssClass", string.Empty); }
			set { SetStringProperty("SpriteCssClass", string.Empty, value); Changed(); }
		}
		public Unit SpriteLeft {
			get { return GetUnitProperty("SpriteLeft", Unit.Empty); }
			set { SetUnitProperty("SpriteLeft", Unit.Empty, value); Changed(); }
		}
		public Unit SpriteTop {
			get { return GetUnitProperty("SpriteTop", Unit.Empty); }
			set { SetUnitProperty("SpriteTop", Unit.Empty, value); Changed(); }
		}
	}

	// How the calendar's month and year are picked.
	public partial class CalendarFastNavProperties : PropertiesBase {
		public CalendarFastNavProperties() { }
		public CalendarFastNavProperties(IPropertiesOwner owner) : base(owner) { }
		public virtual FastNavigationDisplayMode DisplayMode {
			get { return (FastNavigationDisplayMode)GetEnumProperty("DisplayMode", GetDefaultDisplayMode()); }
			set { SetEnumProperty("DisplayMode", GetDefaultDisplayMode(), value); Changed(); }
		}
		protected virtual FastNavigationDisplayMode GetDefaultDisplayMode() { return FastNavigationDisplayMode.Popup; }
		public bool Enabled {
			get { return GetBoolProperty("Enabled", true); }
			set { SetBoolProperty("Enabled", true, value); Changed(); }
		}
		public bool EnablePopupAnimation {
			get { return GetBoolProperty("EnablePopupAnimation", true); }
			set { SetBoolProperty("EnablePopupAnimation", true, value); Changed(); }
		}
	}
}
