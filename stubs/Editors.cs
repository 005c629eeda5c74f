// Stand-in for the outside web-control framework: the editor base hierarchy (ASPxEditBase, ASPxEdit,
// the text, button, drop-down, memo, check box and hyperlink editors), editor properties, their
// caption, validation and help text settings, edit buttons, editor styles, the editors factory and
// the display controls of grid cells, and the calendar's fast navigation settings.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Utils;
using DevExpress.Web.Internal;

namespace DevExpress.Web {
	public enum FastNavigationDisplayMode { Popup, InplaceMonthList }
	public enum EditorCaptionPosition { NotSet, Left, Right, Top, Bottom }
	public enum EditorInplaceMode { StandAlone, Inplace, EditForm }
	public enum DataSecurityMode { Default, Strict }
	public enum ErrorDisplayMode { ImageWithText, ImageWithTooltip, Text, None }
	public enum ErrorTextPosition { Right, Left, Top, Bottom }
	public enum Display { None, Static, Dynamic }
	public enum HelpTextPosition { Auto, Right, Left, Top, Bottom }
	public enum HelpTextHorizontalAlign { Auto, Left, Right, Center }
	public enum HelpTextVerticalAlign { Auto, Top, Middle, Bottom }
	public enum HelpTextDisplayMode { Inline, Popup }
	public enum EditorRequiredMarkMode { Auto, Required, Optional, Hidden }
	public enum CustomButtonsPosition { Near, Far }
	public enum ButtonsPosition { Right, Left }
	public enum ClearButtonDisplayMode { Auto, Always, Never, OnHover }

	// Editor styles: they store what is set.
	public partial class EditStyleBase : AppearanceStyle { }
	public partial class EditorRootStyle : AppearanceStyleBase { }
	public partial class EditorCaptionStyle : AppearanceStyleBase { }
	public partial class EditorCaptionCellStyle : AppearanceStyleBase { }
	public partial class EditorDecorationStyle : AppearanceStyleBase { }
	public partial class ReadOnlyStyle : EditorDecorationStyle { }
	public partial class MaskHintStyle : AppearanceStyle { }
	public partial class ErrorFrameStyle : AppearanceStyleBase {
	}
	public partial class ButtonStyle : AppearanceStyle { }
	public partial class EditButtonStyle : ButtonStyle { }
	public partial class DropDownWindowStyle : AppearanceStyle { }
	public partial class ProgressBarStyle : AppearanceStyle { }
	public partial class ProgressBarIndicatorStyle : AppearanceStyle { }
	// The outer spacing of an element, each side on its own.
	public partial class Margins {
		public Margins() { }
		public Margins(Unit margin) { Margin = margin; }
		public Unit Margin { get; set; }
		public Unit MarginLeft { get; set; }
		public Unit MarginTop { get; set; }
		public Unit MarginRight { get; set; }
		public Unit MarginBottom { get; set; }
		public bool IsEmpty { get { return Margin.IsEmpty && MarginLeft.IsEmpty && MarginTop.IsEmpty && MarginRight.IsEmpty && MarginBottom.IsEmpty; } }
	}

	// The caption of an editor: its position, colon and required/optional marks.
	public partial class CaptionSettingsBase : PropertiesBase {
		public CaptionSettingsBase(IPropertiesOwner owner) : base(owner) { }
		public EditorCaptionPosition Position {
			get { return GetObjectProperty("Position", null) is EditorCaptionPosition ? (EditorCaptionPosition)GetObjectProperty("Position", null) : EditorCaptionPosition.NotSet; }
			set { SetEnumProperty("Position", EditorCaptionPosition.NotSet, value); Changed(); }
		}
		protected internal bool ShowColonInternal {
			get { return GetBoolProperty("ShowColon", true); }
			set { SetBoolProperty("ShowColon", true, value); Changed(); }
		}
		protected internal string RequiredMarkInternal {
			get { return GetStringProperty("RequiredMark", "*"); }
			set { SetStringProperty("RequiredMark", "*", value); Changed(); }
		}
		protected internal string OptionalMarkInternal {
			get { return GetStringProperty("OptionalMark", "(optional)"); }
			set { SetStringProperty("OptionalMark", "(optional)", value); Changed(); }
		}
		protected internal EditorRequiredMarkMode RequiredMarkDisplayModeInternal {
			get { return (EditorRequiredMarkMode)GetEnumProperty("RequiredMarkDisplayMode", EditorRequiredMarkMode.Auto); }
			set { SetEnumProperty("RequiredMarkDisplayMode", EditorRequiredMarkMode.Auto, value); Changed(); }
		}
		public override void Assign(PropertiesBase source) {
			base.Assign(source);
		}
	}
	public partial class EditorCaptionSettingsBase : CaptionSettingsBase {
		public EditorCaptionSettingsBase(IPropertiesOwner owner) : base(owner) { }
		public bool ShowColon { get { return ShowColonInternal; } set { ShowColonInternal = value; } }
	}
	public partial class EditorCaptionSettings : EditorCaptionSettingsBase {
		public EditorCaptionSettings(IPropertiesOwner owner) : base(owner) { }
		public string RequiredMark { get { return RequiredMarkInternal; } set { RequiredMarkInternal = value; } }
		public string OptionalMark { get { return OptionalMarkInternal; } set { OptionalMarkInternal = value; } }
		public EditorRequiredMarkMode RequiredMarkDisplayMode { get { return RequiredMarkDisplayModeInternal; } set { RequiredMarkDisplayModeInternal = value; } }
	}

	// Validation of an editor's value: required field and regular expression rules, how an error
	// is shown, and the validation group.
	public partial class RequiredFieldValidationPattern : PropertiesBase {
		public RequiredFieldValidationPattern(IPropertiesOwner owner) : base(owner) { }
		public bool IsRequired {
			get { return GetBoolProperty("IsRequired", false); }
			set { SetBoolProperty("IsRequired", false, value); Changed(); }
		}
		public string ErrorText {
			get { return GetStringProperty("ErrorText", "The field is required."); }
			set { SetStringProperty("ErrorText", "The field is required.", value); Changed(); }
		}
	}
	public partial class RegularExpressionValidationPattern : PropertiesBase {
		public RegularExpressionValidationPattern(IPropertiesOwner owner) : base(owner) { }
		public string ValidationExpression {
			get { return GetStringProperty("ValidationExpression", string.Empty); }
			set { SetStringProperty("ValidationExpression", string.Empty, value); Changed(); }
		}
		public string ErrorText {
			get { return GetStringProperty("ErrorText", "Invalid value."); }
			set { SetStringProperty("ErrorText", "Invalid value.", value); Changed(); }
		}
	}
	public partial class ValidationSettings : PropertiesBase, IPropertiesOwner {
		ImageProperties errorImage;
		ErrorFrameStyle errorFrameStyle;
		RequiredFieldValidationPattern requiredField;
		RegularExpressionValidationPattern regularExpression;
		public ValidationSettings(IPropertiesOwner owner) : base(owner) { }
		void IPropertiesOwner.Changed(PropertiesBase properties) { Changed(); }
		protected static ValidationSettings CreateBinaryImageValdationSettings(ASPxBinaryImage owner) {
			return new BinaryImageValidationSettings(owner);
		}
		public virtual ErrorDisplayMode ErrorDisplayMode {
			get { return (ErrorDisplayMode)GetEnumProperty("ErrorDisplayMode", ErrorDisplayMode.ImageWithText); }
			set { SetEnumProperty("ErrorDisplayMode", ErrorDisplayMode.ImageWithText, value); Changed(); }
		}
		public Display Display {
			get { return (Display)GetEnumProperty("Display", Display.Static); }
			set { SetEnumProperty("Display", Display.Static, value); Changed(); }
		}
		public ErrorTextPosition ErrorTextPosition {
			get { return (ErrorTextPosition)GetEnumProperty("ErrorTextPosition", ErrorTextPosition.Right); }
			set { SetEnumProperty("ErrorTextPosition", ErrorTextPosition.Right, value); Changed(); }
		}
		public string ErrorText {
			get { return GetStringProperty("ErrorText", "Invalid value"); }
			set { SetStringProperty("ErrorText", "Invalid value", value); Changed(); }
		}
		public string ValidationGroup {
			get { return GetStringProperty("ValidationGroup", string.Empty); }
			set { SetStringProperty("ValidationGroup", string.Empty, value); Changed(); }
		}
		public bool CausesValidation {
			get { return GetBoolProperty("CausesValidation", false); }
			set { SetBoolProperty("CausesValidation", false, value); Changed(); }
		}
		public bool EnableCustomValidation {
			get { return GetBoolProperty("EnableCustomValidation", false); }
			set { SetBoolProperty("EnableCustomValidation", false, value); Changed(); }
		}
		public bool SetFocusOnError {
			get { return GetBoolProperty("SetFocusOnError", false); }
			set { SetBoolProperty("SetFocusOnError", false, value); Changed(); }
		}
		public ImageProperties ErrorImage { get { return errorImage ?? (errorImage = new ImageProperties(this)); } }
		public ErrorFrameStyle ErrorFrameStyle { get { return errorFrameStyle ?? (errorFrameStyle = new ErrorFrameStyle()); } }
		public RequiredFieldValidationPattern RequiredField { get { return requiredField ?? (requiredField = new RequiredFieldValidationPattern(this)); } }
		public RegularExpressionValidationPattern RegularExpression { get { return regularExpression ?? (regularExpression = new RegularExpressionValidationPattern(this)); } }
		// The row of a grid whose editor this is; -1 outside a grid's edit row.
		internal virtual int EditingRowVisibleIndex { get { return -1; } set { } }
		// The key under which the error text of an editor is kept between requests.
		protected virtual string GetErrorTextContextKey(ASPxEdit owner) {
			return owner != null ? "dxErrorText_" + owner.UniqueID : "dxErrorText";
		}
		// Whether any rule can make the value invalid.
		public bool HasRules {
			get { return RequiredField.IsRequired || !string.IsNullOrEmpty(RegularExpression.ValidationExpression) || EnableCustomValidation; }
		}
		public override void Assign(PropertiesBase source) {
			base.Assign(source);
			ValidationSettings settings = source as ValidationSettings;
			if(settings != null) {
				RequiredField.Assign(settings.RequiredField);
				RegularExpression.Assign(settings.RegularExpression);
				ErrorImage.Assign(settings.ErrorImage);
			}
		}
		protected override IStateManager[] GetStateManagedObjects() {
			return new IStateManager[] { RequiredField, RegularExpression, ErrorImage };
		}
	}
	public partial class ValidationEventArgs : EventArgs {
		public ValidationEventArgs(object value, bool isValid, string errorText) {
			Value = value;
			IsValid = isValid;
			ErrorText = errorText;
		}
		public object Value { get; set; }
		public bool IsValid { get; set; }
		public string ErrorText { get; set; }
	}

	// The help text shown beside an editor.
	public partial class TextEditHelpTextSettings : PropertiesBase {
		Margins popupMargins;
		public TextEditHelpTextSettings(IPropertiesOwner owner) : base(owner) { }
		public Margins PopupMargins { get { return popupMargins ?? (popupMargins = new Margins()); } set { popupMargins = value; Changed(); } }
		public HelpTextPosition Position {
			get { return (HelpTextPosition)GetEnumProperty("Position", HelpTextPosition.Auto); }
			set { SetEnumProperty("Position", HelpTextPosition.Auto, value); Changed(); }
		}
		public HelpTextHorizontalAlign HorizontalAlign {
			get { return (HelpTextHorizontalAlign)GetEnumProperty("HorizontalAlign", HelpTextHorizontalAlign.Auto); }
			set { SetEnumProperty("HorizontalAlign", HelpTextHorizontalAlign.Auto, value); Changed(); }
		}
		public HelpTextVerticalAlign VerticalAlign {
			get { return (HelpTextVerticalAlign)GetEnumProperty("VerticalAlign", HelpTextVerticalAlign.Auto); }
			set { SetEnumProperty("VerticalAlign", HelpTextVerticalAlign.Auto, value); Changed(); }
		}
		public HelpTextDisplayMode DisplayMode {
			get { return (HelpTextDisplayMode)GetEnumProperty("DisplayMode", HelpTextDisplayMode.Inline); }
			set { SetEnumProperty("DisplayMode", HelpTextDisplayMode.Inline, value); Changed(); }
		}
	}

	// Client-side events of editors.
	public partial class EditClientSideEventsBase : CallbackClientSideEventsBase {
		public EditClientSideEventsBase() { }
		public EditClientSideEventsBase(IPropertiesOwner owner) : base(owner) { }
		public string GotFocus { get { return GetEventHandler("GotFocus"); } set { SetEventHandler("GotFocus", value); } }
		public string LostFocus { get { return GetEventHandler("LostFocus"); } set { SetEventHandler("LostFocus", value); } }
		protected override void AddEventNames(List<string> names) {
			base.AddEventNames(names);
			names.AddRange(new[] { "GotFocus", "LostFocus" });
		}
	}
	public partial class TextEditClientSideEvents : EditClientSideEvents {
		public TextEditClientSideEvents() { }
		public TextEditClientSideEvents(IPropertiesOwner owner) : base(owner) { }
		public string KeyDown { get { return GetEventHandler("KeyDown"); } set { SetEventHandler("KeyDown", value); } }
		public string KeyPress { get { return GetEventHandler("KeyPress"); } set { SetEventHandler("KeyPress", value); } }
		public string KeyUp { get { return GetEventHandler("KeyUp"); } set { SetEventHandler("KeyUp", value); } }
		public string TextChanged { get { return GetEventHandler("TextChanged"); } set { SetEventHandler("TextChanged", value); } }
		protected override void AddEventNames(List<string> names) {
			base.AddEventNames(names);
			names.AddRange(new[] { "KeyDown", "KeyPress", "KeyUp", "TextChanged" });
		}
	}
	public partial class ButtonEditClientSideEvents : TextEditClientSideEvents {
		public ButtonEditClientSideEvents() { }
		public ButtonEditClientSideEvents(IPropertiesOwner owner) : base(owner) { }
		public string ButtonClick { get { return GetEventHandler("ButtonClick"); } set { SetEventHandler("ButtonClick", value); } }
		protected override void AddEventNames(List<string> names) {
			base.AddEventNames(names);
			names.Add("ButtonClick");
		}
	}
	public partial class DropDownEditClientSideEvents : ButtonEditClientSideEvents {
		public DropDownEditClientSideEvents() { }
		public DropDownEditClientSideEvents(IPropertiesOwner owner) : base(owner) { }
		public string DropDown { get { return GetEventHandler("DropDown"); } set { SetEventHandler("DropDown", value); } }
		public string CloseUp { get { return GetEventHandler("CloseUp"); } set { SetEventHandler("CloseUp", value); } }
		protected override void AddEventNames(List<string> names) {
			base.AddEventNames(names);
			names.AddRange(new[] { "DropDown", "CloseUp" });
		}
	}
	public partial class CheckBoxClientSideEvents : EditClientSideEvents {
		public CheckBoxClientSideEvents() { }
		public CheckBoxClientSideEvents(IPropertiesOwner owner) : base(owner) { }
		public string CheckedChanged { get { return GetEventHandler("CheckedChanged"); } set { SetEventHandler("CheckedChanged", value); } }
		protected override void AddEventNames(List<string> names) {
			base.AddEventNames(names);
			names.Add("CheckedChanged");
		}
	}
	public partial class StaticEditClientSideEvents : EditClientSideEventsBase {
		public StaticEditClientSideEvents() { }
		public StaticEditClientSideEvents(IPropertiesOwner owner) : base(owner) { }
		public string Click { get { return GetEventHandler("Click"); } set { SetEventHandler("Click", value); } }
		protected override void AddEventNames(List<string> names) {
			base.AddEventNames(names);
			names.Add("Click");
		}
	}

	// A button beside an editor's input.
	public partial class EditButton : CollectionItem {
		ButtonImageProperties image;
		IPropertiesOwner propertiesOwner;
		public EditButton() { }
		public EditButton(string text) { Text = text; }
		protected EditButton(IPropertiesOwner owner) { propertiesOwner = owner; }
		public string Text {
			get { return GetStringProperty("Text", string.Empty); }
			set { SetStringProperty("Text", string.Empty, value); Changed(); }
		}
		public string ToolTip {
			get { return GetStringProperty("ToolTip", string.Empty); }
			set { SetStringProperty("ToolTip", string.Empty, value); Changed(); }
		}
		public virtual bool Visible {
			get { return GetBoolProperty("Visible", true); }
			set { SetBoolProperty("Visible", true, value); Changed(); }
		}
		public bool Enabled {
			get { return GetBoolProperty("Enabled", true); }
			set { SetBoolProperty("Enabled", true, value); Changed(); }
		}
		public bool ClientVisible {
			get { return GetBoolProperty("ClientVisible", true); }
			set { SetBoolProperty("ClientVisible", true, value); Changed(); }
		}
		public ButtonsPosition Position {
			get { return (ButtonsPosition)GetEnumProperty("Position", GetDefaultPosition()); }
			set { SetEnumProperty("Position", GetDefaultPosition(), value); Changed(); }
		}
		protected virtual ButtonsPosition GetDefaultPosition() { return ButtonsPosition.Right; }
		public Unit Width {
			get { return GetUnitProperty("Width", Unit.Empty); }
			set { SetUnitProperty("Width", Unit.Empty, value); Changed(); }
		}
		public ButtonImageProperties Image { get { return image ?? (image = new ButtonImageProperties()); } }
		protected internal override void Changed() {
			base.Changed();
			if(propertiesOwner != null) propertiesOwner.Changed(null);
		}
		public override void Assign(CollectionItem source) {
			base.Assign(source);
			EditButton button = source as EditButton;
			if(button != null) Image.Assign(button.Image);
		}
		public override string ToString() { return string.IsNullOrEmpty(Text) ? GetType().Name : Text; }
	}
	public partial class EditButtonCollection : Collection<EditButton> {
		public EditButtonCollection() { }
		public EditButtonCollection(IPropertiesOwner owner) { PropertiesOwner = owner; }
		public IPropertiesOwner PropertiesOwner { get; private set; }
		public EditButton Add(string text) {
			EditButton button = CreateButton();
			button.Text = text;
			Add(button);
			return button;
		}
		protected virtual EditButton CreateButton() { return new EditButton(); }
		protected override void OnChanged() {
			base.OnChanged();
			if(PropertiesOwner != null) PropertiesOwner.Changed(null);
		}
	}
	public partial class ClearButton : EditButton {
		public ClearButton() { }
		public ClearButton(IPropertiesOwner owner) : base(owner) { }
		public ClearButtonDisplayMode DisplayMode {
			get { return (ClearButtonDisplayMode)GetEnumProperty("DisplayMode", ClearButtonDisplayMode.Auto); }
			set { SetEnumProperty("DisplayMode", ClearButtonDisplayMode.Auto, value); Changed(); }
		}
	}
	public partial class DropDownButton : EditButton {
		public DropDownButton() { }
		public DropDownButton(IPropertiesOwner owner) : base(owner) { }
	}

	// The settings of an editor, shared by the editor control and the columns and layout items
	// that create it.
	public partial class EditPropertiesBase : PropertiesBase, IPropertiesOwner {
		EditStyleBase style;
		EditorRootStyle rootStyle;
		EditorCaptionStyle captionStyle;
		EditorCaptionCellStyle captionCellStyle;
		CaptionSettingsBase captionSettings;
		EditClientSideEventsBase clientSideEvents;
		EditorsFactory editorsFactory;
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
		public bool EncodeHtml {
			get { return GetBoolProperty("EncodeHtml", true); }
			set { SetBoolProperty("EncodeHtml", true, value); Changed(); }
		}
		public string DisplayFormatString {
			get { return GetStringProperty("DisplayFormatString", string.Empty); }
			set { SetStringProperty("DisplayFormatString", string.Empty, value); Changed(); }
		}
		public string NullDisplayText {
			get { return GetStringProperty("NullDisplayText", string.Empty); }
			set { SetStringProperty("NullDisplayText", string.Empty, value); Changed(); }
		}
		public bool EnableClientSideAPI {
			get { return GetBoolProperty("EnableClientSideAPI", false); }
			set { SetBoolProperty("EnableClientSideAPI", false, value); Changed(); }
		}
		public string ClientInstanceName {
			get { return GetStringProperty("ClientInstanceName", string.Empty); }
			set { SetStringProperty("ClientInstanceName", string.Empty, value); Changed(); }
		}
		protected internal CaptionSettingsBase CaptionSettingsInternal { get { return captionSettings ?? (captionSettings = CreateCaptionSettings()); } }
		public EditorCaptionSettingsBase CaptionSettings { get { return CaptionSettingsInternal as EditorCaptionSettingsBase; } }
		protected virtual CaptionSettingsBase CreateCaptionSettings() { return new EditorCaptionSettingsBase(this); }
		public EditClientSideEventsBase ClientSideEvents { get { return clientSideEvents ?? (clientSideEvents = CreateClientSideEvents()); } }
		protected virtual EditClientSideEventsBase CreateClientSideEvents() { return new EditClientSideEventsBase(this); }
		// The factory that makes the editors and display controls of these settings.
		protected internal EditorsFactory EditorsFactory { get { return editorsFactory ?? (editorsFactory = CreateEditorsFactory()); } }
		protected virtual EditorsFactory CreateEditorsFactory() { return new EditorsFactory(); }

		// The editor these settings make (for a grid column or a layout item): the factory creates
		// the control and it takes a copy of these settings.
		public ASPxEditBase CreateEdit(CreateEditControlArgs args, bool isInternal) { return CreateEdit(args, isInternal, null); }
		public virtual ASPxEditBase CreateEdit(CreateEditControlArgs args, bool isInternal, EditorsFactory factory) {
			ASPxEditBase edit = CreateEditInstance(factory ?? EditorsFactory);
			if(edit == null) return null;
			edit.Properties.Assign(this);
			if(args != null) {
				edit.InplaceMode = args.InplaceMode;
				edit.Value = args.EditValue;
			}
			return edit;
		}
		protected internal virtual ASPxEditBase CreateEditInstance(EditorsFactory factory) { return factory.CreateTextBox(); }
		// The read-only control of a grid cell: the display text, or a control that the factory makes.
		public Control CreateDisplayControl(CreateDisplayControlArgs args) { return CreateDisplayControl(args, null); }
		public Control CreateDisplayControl(CreateDisplayControlArgs args, EditorsFactory factory) {
			return CreateDisplayControlInstance(args, factory ?? EditorsFactory);
		}
		protected virtual Control CreateDisplayControlInstance(CreateDisplayControlArgs args, EditorsFactory factory) {
			return new LiteralControl(GetDisplayTextForRender(args, factory));
		}
		protected virtual string GetDisplayTextForRender(CreateDisplayControlArgs args, EditorsFactory factory) {
			string text = GetDisplayText(args, factory);
			return RenderUtils.CheckEmptyRenderText(EncodeHtml ? HtmlConvertor.EncodeHtml(text) : text);
		}
		protected virtual string GetDisplayText(CreateDisplayControlArgs args, EditorsFactory factory) {
			return GetDisplayText(args != null ? args.EditValue : null);
		}
		public virtual string GetDisplayText(object value) {
			if(value == null || value is DBNull) return NullDisplayText;
			if(!string.IsNullOrEmpty(DisplayFormatString))
				return string.Format(CultureInfo.CurrentCulture, DisplayFormatString, value);
			return Convert.ToString(value, CultureInfo.CurrentCulture);
		}
		public override void Assign(PropertiesBase source) {
			base.Assign(source);
			EditPropertiesBase properties = source as EditPropertiesBase;
			if(properties != null) {
				CaptionSettingsInternal.Assign(properties.CaptionSettingsInternal);
				ClientSideEvents.Assign(properties.ClientSideEvents);
			}
		}
		protected override IStateManager[] GetStateManagedObjects() {
			return new IStateManager[] { CaptionSettingsInternal, ClientSideEvents };
		}
	}

	// The settings of an editor that has a value to validate.
	public partial class EditProperties : EditPropertiesBase {
		ValidationSettings validationSettings;
		EditorDecorationStyle invalidStyle;
		EditorDecorationStyle focusedStyle;
		ReadOnlyStyle readOnlyStyle;
		public EditProperties() { }
		public EditProperties(IPropertiesOwner owner) : base(owner) { }
		public ValidationSettings ValidationSettings { get { return validationSettings ?? (validationSettings = CreateValidationSettings()); } }
		protected virtual ValidationSettings CreateValidationSettings() { return new ValidationSettings(Owner ?? this); }
		public new EditorCaptionSettings CaptionSettings { get { return CaptionSettingsInternal as EditorCaptionSettings; } }
		protected override CaptionSettingsBase CreateCaptionSettings() { return new EditorCaptionSettings(this); }
		protected override EditClientSideEventsBase CreateClientSideEvents() { return new EditClientSideEvents(this); }
		public EditorDecorationStyle InvalidStyle { get { return invalidStyle ?? (invalidStyle = new EditorDecorationStyle()); } }
		public virtual EditorDecorationStyle FocusedStyle { get { return focusedStyle ?? (focusedStyle = new EditorDecorationStyle()); } }
		public ReadOnlyStyle ReadOnlyStyle { get { return readOnlyStyle ?? (readOnlyStyle = new ReadOnlyStyle()); } }
		public virtual bool EnableFocusedStyle {
			get { return GetBoolProperty("EnableFocusedStyle", true); }
			set { SetBoolProperty("EnableFocusedStyle", true, value); Changed(); }
		}
		public override void Assign(PropertiesBase source) {
			base.Assign(source);
			EditProperties properties = source as EditProperties;
			if(properties != null) ValidationSettings.Assign(properties.ValidationSettings);
		}
		protected override IStateManager[] GetStateManagedObjects() {
			List<IStateManager> list = new List<IStateManager>(base.GetStateManagedObjects() ?? new IStateManager[0]);
			list.Add(ValidationSettings);
			return list.ToArray();
		}
	}

	// A text editor's settings: the null text, the help text and the text's length.
	public partial class TextEditProperties : EditProperties {
		TextEditHelpTextSettings helpTextSettings;
		HelpTextStyle helpTextStyle;
		EditorDecorationStyle nullTextStyle;
		public TextEditProperties() { }
		public TextEditProperties(IPropertiesOwner owner) : base(owner) { }
		public string NullText {
			get { return GetStringProperty("NullText", string.Empty); }
			set { SetStringProperty("NullText", string.Empty, value); Changed(); }
		}
		public int MaxLength {
			get { return GetIntProperty("MaxLength", 0); }
			set { SetIntProperty("MaxLength", 0, value); Changed(); }
		}
		public bool Password {
			get { return GetBoolProperty("Password", false); }
			set { SetBoolProperty("Password", false, value); Changed(); }
		}
		public string HelpText {
			get { return GetStringProperty("HelpText", string.Empty); }
			set { SetStringProperty("HelpText", string.Empty, value); Changed(); }
		}
		public Unit Height {
			get { return GetUnitProperty("Height", Unit.Empty); }
			set { SetUnitProperty("Height", Unit.Empty, value); Changed(); }
		}
		public Unit Width {
			get { return GetUnitProperty("Width", Unit.Empty); }
			set { SetUnitProperty("Width", Unit.Empty, value); Changed(); }
		}
		public bool Native {
			get { return GetBoolProperty("Native", false); }
			set { SetBoolProperty("Native", false, value); Changed(); }
		}
		public TextEditHelpTextSettings HelpTextSettings { get { return helpTextSettings ?? (helpTextSettings = CreateHelpTextSettings()); } }
		protected virtual TextEditHelpTextSettings CreateHelpTextSettings() { return new TextEditHelpTextSettings(this); }
		public HelpTextStyle HelpTextStyle { get { return helpTextStyle ?? (helpTextStyle = new HelpTextStyle()); } }
		public virtual EditorDecorationStyle NullTextStyle { get { return nullTextStyle ?? (nullTextStyle = new EditorDecorationStyle()); } }
		protected override EditClientSideEventsBase CreateClientSideEvents() { return new TextEditClientSideEvents(this); }
		public override void Assign(PropertiesBase source) {
			base.Assign(source);
			TextEditProperties properties = source as TextEditProperties;
			if(properties != null) HelpTextSettings.Assign(properties.HelpTextSettings);
		}
		protected override IStateManager[] GetStateManagedObjects() {
			List<IStateManager> list = new List<IStateManager>(base.GetStateManagedObjects() ?? new IStateManager[0]);
			list.Add(HelpTextSettings);
			return list.ToArray();
		}
	}
	public partial class TextBoxPropertiesBase : TextEditProperties {
		MaskHintStyle maskHintStyle;
		public TextBoxPropertiesBase() { }
		public TextBoxPropertiesBase(IPropertiesOwner owner) : base(owner) { }
		public int Size {
			get { return GetIntProperty("Size", 20); }
			set { SetIntProperty("Size", 20, value); Changed(); }
		}
		public MaskHintStyle MaskHintStyle { get { return maskHintStyle ?? (maskHintStyle = new MaskHintStyle()); } }
	}
	public partial class TextBoxProperties : TextBoxPropertiesBase {
		public TextBoxProperties() { }
		public TextBoxProperties(IPropertiesOwner owner) : base(owner) { }
		protected internal override ASPxEditBase CreateEditInstance(EditorsFactory factory) { return factory.CreateTextBox(); }
	}
	public partial class MemoProperties : TextEditProperties {
		public MemoProperties() { }
		public MemoProperties(IPropertiesOwner owner) : base(owner) { }
		public int Rows {
			get { return GetIntProperty("Rows", 0); }
			set { CommonUtils.CheckNegativeValue(value, "Rows"); SetIntProperty("Rows", 0, value); Changed(); }
		}
		public int Columns {
			get { return GetIntProperty("Columns", 0); }
			set { CommonUtils.CheckNegativeValue(value, "Columns"); SetIntProperty("Columns", 0, value); Changed(); }
		}
		protected internal override ASPxEditBase CreateEditInstance(EditorsFactory factory) { return factory.CreateMemo(); }
	}

	// Settings of an editor with buttons: the custom buttons, the clear button and their styles.
	public partial class ButtonEditPropertiesBase : TextBoxPropertiesBase {
		EditButtonCollection buttons;
		ClearButton clearButton;
		EditButtonStyle buttonStyle;
		EditButtonStyle clearButtonStyle;
		ButtonImageProperties buttonEditEllipsisImage;
		public ButtonEditPropertiesBase() { }
		public ButtonEditPropertiesBase(IPropertiesOwner owner) : base(owner) { }
		public EditButtonCollection Buttons { get { return buttons ?? (buttons = CreateButtons()); } }
		protected virtual EditButtonCollection CreateButtons() { return new EditButtonCollection(this); }
		public ClearButton ClearButton { get { return clearButton ?? (clearButton = CreateClearButton()); } }
		protected virtual ClearButton CreateClearButton() { return new ClearButton(this); }
		public EditButtonStyle ButtonStyle { get { return buttonStyle ?? (buttonStyle = new EditButtonStyle()); } }
		public EditButtonStyle ClearButtonStyle { get { return clearButtonStyle ?? (clearButtonStyle = new EditButtonStyle()); } }
		public ButtonImageProperties ButtonEditEllipsisImage { get { return buttonEditEllipsisImage ?? (buttonEditEllipsisImage = new ButtonImageProperties(this)); } }
		public CustomButtonsPosition CustomButtonsPosition {
			get { return (CustomButtonsPosition)GetEnumProperty("CustomButtonsPosition", CustomButtonsPosition.Near); }
			set { SetEnumProperty("CustomButtonsPosition", CustomButtonsPosition.Near, value); Changed(); }
		}
		public int Spacing {
			get { return GetIntProperty("Spacing", 0); }
			set { SetIntProperty("Spacing", 0, value); Changed(); }
		}
		public bool ForceShowClearButtonAlways {
			get { return GetBoolProperty("ForceShowClearButtonAlways", false); }
			set { SetBoolProperty("ForceShowClearButtonAlways", false, value); Changed(); }
		}
		// The clear button shows when it is forced, or when its display mode (Always or OnHover)
		// asks for it and it is visible; Auto and Never show none.
		protected internal virtual bool IsClearButtonVisible() {
			if(ForceShowClearButtonAlways) return true;
			switch(ClearButton.DisplayMode) {
				case ClearButtonDisplayMode.Always:
				case ClearButtonDisplayMode.OnHover:
					return ClearButton.Visible;
				case ClearButtonDisplayMode.Never:
					return false;
			}
			return false;
		}
		protected override EditClientSideEventsBase CreateClientSideEvents() { return new ButtonEditClientSideEvents(this); }
		public override void Assign(PropertiesBase source) {
			base.Assign(source);
			ButtonEditPropertiesBase properties = source as ButtonEditPropertiesBase;
			if(properties != null) {
				Buttons.Assign(properties.Buttons);
				ClearButton.Assign(properties.ClearButton);
			}
		}
		protected override IStateManager[] GetStateManagedObjects() {
			List<IStateManager> list = new List<IStateManager>(base.GetStateManagedObjects() ?? new IStateManager[0]);
			list.Add(Buttons);
			list.Add(ClearButton);
			return list.ToArray();
		}
	}
	public partial class ButtonEditProperties : ButtonEditPropertiesBase {
		public ButtonEditProperties() { }
		public ButtonEditProperties(IPropertiesOwner owner) : base(owner) { }
		protected internal override ASPxEditBase CreateEditInstance(EditorsFactory factory) { return factory.CreateButtonEdit(); }
	}
	// Settings of an editor with a drop-down window.
	public partial class DropDownEditPropertiesBase : ButtonEditPropertiesBase {
		DropDownButton dropDownButton;
		DropDownWindowStyle dropDownWindowStyle;
		public DropDownEditPropertiesBase() { }
		public DropDownEditPropertiesBase(IPropertiesOwner owner) : base(owner) { }
		public DropDownButton DropDownButton { get { return dropDownButton ?? (dropDownButton = CreateDropDownButton()); } }
		protected virtual DropDownButton CreateDropDownButton() { return new DropDownButton(this); }
		public DropDownWindowStyle DropDownWindowStyle { get { return dropDownWindowStyle ?? (dropDownWindowStyle = new DropDownWindowStyle()); } }
		public AnimationType AnimationType {
			get { return (AnimationType)GetEnumProperty("AnimationType", AnimationType.Auto); }
			set { SetEnumProperty("AnimationType", AnimationType.Auto, value); Changed(); }
		}
		public PopupHorizontalAlign PopupHorizontalAlign {
			get { return (PopupHorizontalAlign)GetEnumProperty("PopupHorizontalAlign", PopupHorizontalAlign.LeftSides); }
			set { SetEnumProperty("PopupHorizontalAlign", PopupHorizontalAlign.LeftSides, value); Changed(); }
		}
		public PopupVerticalAlign PopupVerticalAlign {
			get { return (PopupVerticalAlign)GetEnumProperty("PopupVerticalAlign", PopupVerticalAlign.Below); }
			set { SetEnumProperty("PopupVerticalAlign", PopupVerticalAlign.Below, value); Changed(); }
		}
		public DefaultBoolean RenderIFrameForPopupElements {
			get { return (DefaultBoolean)GetEnumProperty("RenderIFrameForPopupElements", DefaultBoolean.Default); }
			set { SetEnumProperty("RenderIFrameForPopupElements", DefaultBoolean.Default, value); Changed(); }
		}
		public bool ShowShadow {
			get { return GetBoolProperty("ShowShadow", true); }
			set { SetBoolProperty("ShowShadow", true, value); Changed(); }
		}
		public Unit DropDownWindowHeight {
			get { return GetUnitProperty("DropDownWindowHeight", Unit.Empty); }
			set { SetUnitProperty("DropDownWindowHeight", Unit.Empty, value); Changed(); }
		}
		public Unit DropDownWindowWidth {
			get { return GetUnitProperty("DropDownWindowWidth", Unit.Empty); }
			set { SetUnitProperty("DropDownWindowWidth", Unit.Empty, value); Changed(); }
		}
		protected override EditClientSideEventsBase CreateClientSideEvents() { return new DropDownEditClientSideEvents(this); }
		public override void Assign(PropertiesBase source) {
			base.Assign(source);
			DropDownEditPropertiesBase properties = source as DropDownEditPropertiesBase;
			if(properties != null) DropDownButton.Assign(properties.DropDownButton);
		}
		protected override IStateManager[] GetStateManagedObjects() {
			List<IStateManager> list = new List<IStateManager>(base.GetStateManagedObjects() ?? new IStateManager[0]);
			list.Add(DropDownButton);
			return list.ToArray();
		}
	}
	public partial class DropDownEditProperties : DropDownEditPropertiesBase {
		public DropDownEditProperties() { }
		public DropDownEditProperties(IPropertiesOwner owner) : base(owner) { }
		protected internal override ASPxEditBase CreateEditInstance(EditorsFactory factory) { return factory.CreateDropDownEdit(); }
	}

	// A check box's settings: the values that stand for checked, unchecked and grayed.
	public partial class CheckBoxProperties : EditProperties {
		public CheckBoxProperties() { }
		public CheckBoxProperties(IPropertiesOwner owner) : base(owner) { }
		public object ValueChecked {
			get { return GetObjectProperty("ValueChecked", true); }
			set { SetObjectProperty("ValueChecked", true, value); Changed(); }
		}
		public object ValueUnchecked {
			get { return GetObjectProperty("ValueUnchecked", false); }
			set { SetObjectProperty("ValueUnchecked", false, value); Changed(); }
		}
		public object ValueGrayed {
			get { return GetObjectProperty("ValueGrayed", null); }
			set { SetObjectProperty("ValueGrayed", null, value); Changed(); }
		}
		public Type ValueType {
			get { return (Type)GetObjectProperty("ValueType", typeof(bool)); }
			set { SetObjectProperty("ValueType", typeof(bool), value); Changed(); }
		}
		public bool AllowGrayed {
			get { return GetBoolProperty("AllowGrayed", false); }
			set { SetBoolProperty("AllowGrayed", false, value); Changed(); }
		}
		public bool AllowGrayedByClick {
			get { return GetBoolProperty("AllowGrayedByClick", true); }
			set { SetBoolProperty("AllowGrayedByClick", true, value); Changed(); }
		}
		public string DisplayTextChecked {
			get { return GetStringProperty("DisplayTextChecked", "Checked"); }
			set { SetStringProperty("DisplayTextChecked", "Checked", value); Changed(); }
		}
		public string DisplayTextUnchecked {
			get { return GetStringProperty("DisplayTextUnchecked", "Unchecked"); }
			set { SetStringProperty("DisplayTextUnchecked", "Unchecked", value); Changed(); }
		}
		public string DisplayTextGrayed {
			get { return GetStringProperty("DisplayTextGrayed", string.Empty); }
			set { SetStringProperty("DisplayTextGrayed", string.Empty, value); Changed(); }
		}
		// The check state a value stands for.
		public CheckState GetCheckState(object value) {
			if(ValuesEqual(value, ValueChecked)) return CheckState.Checked;
			if(ValuesEqual(value, ValueUnchecked)) return CheckState.Unchecked;
			if(AllowGrayed) return CheckState.Indeterminate;
			if(value is bool) return (bool)value ? CheckState.Checked : CheckState.Unchecked;
			return CheckState.Unchecked;
		}
		public object GetValue(CheckState state) {
			switch(state) {
				case CheckState.Checked: return ValueChecked;
				case CheckState.Unchecked: return ValueUnchecked;
			}
			return ValueGrayed;
		}
		static bool ValuesEqual(object value, object stateValue) {
			if(Equals(value, stateValue)) return true;
			if(value == null || stateValue == null || value is DBNull) return false;
			return string.Equals(CommonUtils.ValueToString(value), CommonUtils.ValueToString(stateValue), StringComparison.OrdinalIgnoreCase);
		}
		public override string GetDisplayText(object value) {
			switch(GetCheckState(value)) {
				case CheckState.Checked: return DisplayTextChecked;
				case CheckState.Unchecked: return DisplayTextUnchecked;
			}
			return DisplayTextGrayed;
		}
		protected override EditClientSideEventsBase CreateClientSideEvents() { return new CheckBoxClientSideEvents(this); }
		protected override Control CreateDisplayControlInstance(CreateDisplayControlArgs args, EditorsFactory factory) {
			return factory.CreateCheckEditDisplayControl(this, args);
		}
		protected internal override ASPxEditBase CreateEditInstance(EditorsFactory factory) { return factory.CreateCheckBox(); }
	}

	// A hyperlink's settings: the text, the URL (or the fields that give them) and an image.
	public partial class HyperLinkProperties : EditPropertiesBase {
		public HyperLinkProperties() { }
		public HyperLinkProperties(IPropertiesOwner owner) : base(owner) { }
		public string Text {
			get { return GetStringProperty("Text", string.Empty); }
			set { SetStringProperty("Text", string.Empty, value); Changed(); }
		}
		public string TextField {
			get { return GetStringProperty("TextField", string.Empty); }
			set { SetStringProperty("TextField", string.Empty, value); Changed(); }
		}
		public string TextFormatString {
			get { return GetStringProperty("TextFormatString", string.Empty); }
			set { SetStringProperty("TextFormatString", string.Empty, value); Changed(); }
		}
		public string NavigateUrlFormatString {
			get { return GetStringProperty("NavigateUrlFormatString", "{0}"); }
			set { SetStringProperty("NavigateUrlFormatString", "{0}", value); Changed(); }
		}
		public string Target {
			get { return GetStringProperty("Target", string.Empty); }
			set { SetStringProperty("Target", string.Empty, value); Changed(); }
		}
		public string ImageUrl {
			get { return GetStringProperty("ImageUrl", string.Empty); }
			set { SetStringProperty("ImageUrl", string.Empty, value); Changed(); }
		}
		public string ImageUrlField {
			get { return GetStringProperty("ImageUrlField", string.Empty); }
			set { SetStringProperty("ImageUrlField", string.Empty, value); Changed(); }
		}
		public Unit ImageHeight {
			get { return GetUnitProperty("ImageHeight", Unit.Empty); }
			set { SetUnitProperty("ImageHeight", Unit.Empty, value); Changed(); }
		}
		public Unit ImageWidth {
			get { return GetUnitProperty("ImageWidth", Unit.Empty); }
			set { SetUnitProperty("ImageWidth", Unit.Empty, value); Changed(); }
		}
		// In a cell, the URL itself is shown when no text is given.
		protected virtual bool ShowEditValueAsDisplayText { get { return string.IsNullOrEmpty(Text) && string.IsNullOrEmpty(TextField); } }
		public string GetNavigateUrl(object value) {
			string url = CommonUtils.ValueToString(value);
			return string.IsNullOrEmpty(url) ? string.Empty : string.Format(CultureInfo.InvariantCulture, NavigateUrlFormatString, url);
		}
		protected override string GetDisplayText(CreateDisplayControlArgs args, EditorsFactory factory) {
			object value = args != null ? args.EditValue : null;
			string text = Text;
			if(!string.IsNullOrEmpty(TextField) && args != null && args.ValueProvider != null)
				text = CommonUtils.ValueToString(args.ValueProvider.GetValue(TextField));
			if(string.IsNullOrEmpty(text) && ShowEditValueAsDisplayText)
				text = CommonUtils.ValueToString(value);
			if(!string.IsNullOrEmpty(TextFormatString) && !string.IsNullOrEmpty(text))
				text = string.Format(CultureInfo.CurrentCulture, TextFormatString, text);
			return text;
		}
		protected override string GetDisplayTextForRender(CreateDisplayControlArgs args, EditorsFactory factory) {
			string text = GetDisplayText(args, factory);
			return EncodeHtml ? HtmlConvertor.EncodeHtml(text) : text;
		}
		protected override Control CreateDisplayControlInstance(CreateDisplayControlArgs args, EditorsFactory factory) {
			HyperLinkDisplayControl control = factory.CreateHyperLinkDisplayControl();
			object value = args != null ? args.EditValue : null;
			control.Text = GetDisplayTextForRender(args, factory);
			control.NavigateUrl = GetNavigateUrl(value);
			control.Target = Target;
			string imageUrl = ImageUrl;
			if(!string.IsNullOrEmpty(ImageUrlField) && args != null && args.ValueProvider != null)
				imageUrl = CommonUtils.ValueToString(args.ValueProvider.GetValue(ImageUrlField));
			control.ImageUrl = imageUrl;
			control.ImageWidth = ImageWidth;
			control.ImageHeight = ImageHeight;
			return control;
		}
		protected override EditClientSideEventsBase CreateClientSideEvents() { return new StaticEditClientSideEvents(this); }
		protected internal override ASPxEditBase CreateEditInstance(EditorsFactory factory) { return factory.CreateHyperLink(); }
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

	// What a properties object needs to make an editor or a display control for a cell.
	public partial class CreateEditControlArgs {
		public CreateEditControlArgs(object editValue, Type dataType, ImagesBase images, StylesBase styles, ASPxWebControl skinOwner, EditorInplaceMode inplaceMode, bool allowNull) {
			EditValue = editValue;
			DataType = dataType;
			Images = images;
			Styles = styles;
			SkinOwner = skinOwner;
			InplaceMode = inplaceMode;
			AllowNull = allowNull;
		}
		public object EditValue { get; set; }
		public Type DataType { get; set; }
		public ImagesBase Images { get; set; }
		public StylesBase Styles { get; set; }
		public ASPxWebControl SkinOwner { get; set; }
		public EditorInplaceMode InplaceMode { get; set; }
		public bool AllowNull { get; set; }
	}
	public partial class CreateDisplayControlArgs {
		public CreateDisplayControlArgs(object editValue, Type dataType, ImagesBase images, StylesBase styles, ASPxWebControl skinOwner) {
			EditValue = editValue;
			DataType = dataType;
			Images = images;
			Styles = styles;
			SkinOwner = skinOwner;
		}
		public CreateDisplayControlArgs(object editValue, Type dataType, ImagesBase images, StylesBase styles, ASPxWebControl skinOwner, IValueProvider valueProvider)
			: this(editValue, dataType, images, styles, skinOwner) {
			ValueProvider = valueProvider;
		}
		public object EditValue { get; set; }
		public Type DataType { get; set; }
		public ImagesBase Images { get; set; }
		public StylesBase Styles { get; set; }
		public ASPxWebControl SkinOwner { get; set; }
		public IValueProvider ValueProvider { get; set; }
		public string DisplayText { get; set; }
	}

	// Makes the editors that properties describe and the controls that show their values; a
	// factory of a control (a grid) makes them for that owner.
	public partial class EditorsFactory {
		public EditorsFactory() { }
		public EditorsFactory(ASPxWebControl owner) { Owner = owner; }
		public ASPxWebControl Owner { get; private set; }
		public virtual ASPxEditBase CreateTextBox() { return new ASPxTextBox(); }
		public virtual ASPxEditBase CreateMemo() { return new ASPxMemo(); }
		public virtual ASPxEditBase CreateButtonEdit() { return new ASPxButtonEdit(); }
		public virtual ASPxEditBase CreateDropDownEdit() { return new ASPxDropDownEdit(); }
		public virtual ASPxEditBase CreateComboBox() { return new ASPxComboBox(); }
		public virtual ASPxEditBase CreateListBox() { return new ASPxListBox(); }
		public virtual ASPxEditBase CreateCheckBox() { return new ASPxCheckBox(); }
		public virtual ASPxEditBase CreateHyperLink() { return new ASPxHyperLink(); }
		public virtual ASPxEditBase CreateBinaryImage() { return new ASPxBinaryImage(); }
		public virtual ASPxEditBase CreateTokenBox() { return new ASPxTokenBox(); }
		public virtual ASPxEditBase CreateCheckBoxList() { return new ASPxCheckBoxList(); }
		public virtual Control CreateCheckEditDisplayControl(CheckBoxProperties properties, CreateDisplayControlArgs args) {
			return new CheckEditDisplayControl(properties, args);
		}
		public virtual HyperLinkDisplayControl CreateHyperLinkDisplayControl() { return new HyperLinkDisplayControl(); }
	}
}

// The filtering namespace that the list box render imports although nothing it uses lives there.
namespace DevExpress.Data.Filtering { internal static class EditorsNamespaceMarker { } }

// The editor helpers namespace that the project's editor settings import.
namespace DevExpress.Web.Bootstrap.EditorHelpers { internal static class NamespaceMarker { } }

namespace DevExpress.Web.Internal {
	// A control that a caption label points at: the client id of its focusable element.
	public interface IAssociatedControlID {
		string ClientID();
	}
	// Gives the values of a data row by field name.
	public interface IValueProvider {
		object GetValue(string fieldName);
	}

	// Editor helpers of the framework's utility classes.
	public static partial class CommonUtils {
		// Throws when a value is smaller than the one it must reach (a page size below the rows).
		public static void CheckGreaterOrEqual(int value, int minValue, string name, string minName) {
			if(value < minValue)
				throw new ArgumentOutOfRangeException(name, value, string.Format("{0} must be greater than or equal to {1}.", name, minName));
		}
	}
	public static partial class ViewStateUtils {
		// The state-managed objects of several lists, one after the other; nulls are skipped
		// when asked.
		public static IStateManager[] GetMergedStateManagedObjects(bool skipNulls, params IStateManager[][] lists) {
			List<IStateManager> result = new List<IStateManager>();
			foreach(IStateManager[] list in lists ?? new IStateManager[0][]) {
				if(list == null) continue;
				foreach(IStateManager item in list)
					if(item != null || !skipNulls) result.Add(item);
			}
			return result.ToArray();
		}
	}
	public partial class BrowserInfo {
		public bool IsSafari { get; set; }
	}
	public partial class BrowserPlatformInfo {
		public bool IsMacOSMobile { get; set; }
	}
	public static partial class AccessibilityUtils {
		public const string ListBoxDescriptionText = "List box";
		// The role and checked state that assistive technologies read for a check box.
		public static Dictionary<string, string> CreateCheckBoxAttributes(string role, CheckState state) {
			Dictionary<string, string> attributes = new Dictionary<string, string>();
			attributes["role"] = role;
			attributes["aria-checked"] = state == CheckState.Checked ? "true" : (state == CheckState.Unchecked ? "false" : "mixed");
			return attributes;
		}
	}
	public static partial class RenderUtils {
		// Copies the attributes of a control onto the one that renders it; without an id of its
		// own (withoutID) the destination keeps its id.
		public static void AssignAttributes(WebControl source, WebControl destination, bool withoutID) {
			if(!withoutID) {
				AssignAttributes(source, destination);
				return;
			}
			string id = destination.ID;
			string idAttribute = destination.Attributes["id"];
			AssignAttributes(source, destination);
			destination.ID = id;
			if(idAttribute == null) destination.Attributes.Remove("id"); else destination.Attributes["id"] = idAttribute;
		}
		// An input element of the given type, id and name.
		public static void PrepareInput(WebControl input, string type, string id, string name) {
			SetStringAttribute(input, "type", type);
			SetStringAttribute(input, "id", id);
			SetStringAttribute(input, "name", name);
		}
		// A text area's size in columns and rows (0 leaves it unset).
		public static void PrepareTextArea(WebControl textArea, int columns, int rows) {
			SetAttribute(textArea, "cols", columns, 0);
			SetAttribute(textArea, "rows", rows, 0);
		}
	}

	// Shows a check value in a grid cell: the check state of the value, rendered as a check
	// box control (CreateInternalCheckboxControl) inside a span.
	public partial class CheckEditDisplayControl : ASPxInternalWebControl {
		public CheckEditDisplayControl(CheckBoxProperties properties, CreateDisplayControlArgs args) : base(HtmlTextWriterTag.Span) {
			Properties = properties;
			Args = args;
			SkinOwner = args != null ? args.SkinOwner : null;
			CheckState = properties != null ? properties.GetCheckState(args != null ? args.EditValue : null) : CheckState.Unchecked;
		}
		protected CheckBoxProperties Properties { get; private set; }
		protected CreateDisplayControlArgs Args { get; private set; }
		protected internal ASPxWebControl SkinOwner { get; private set; }
		public CheckState CheckState { get; set; }
		public Control CheckBoxControl { get; private set; }
		protected override bool HasRootTag() { return true; }
		protected override void ClearControlFields() { CheckBoxControl = null; }
		protected override void CreateControlHierarchy() {
			CheckBoxControl = CreateInternalCheckboxControl();
			if(CheckBoxControl != null) Controls.Add(CheckBoxControl);
		}
		/// <summary>
		/// In this stub the check appears as a native disabled check box input, unlike the library,
		/// which draws a cell's check as a span styled with its check box image classes.
		/// </summary>
		protected virtual Control CreateInternalCheckboxControl() {
			WebControl input = RenderUtils.CreateWebControl(HtmlTextWriterTag.Input);
			input.Attributes["type"] = "checkbox";
			if(CheckState == CheckState.Checked) input.Attributes["checked"] = "checked";
			input.Attributes["disabled"] = "disabled";
			return input;
		}
		protected override void PrepareControlHierarchy() {
			if(Properties != null && !string.IsNullOrEmpty(Properties.GetDisplayText(Properties.GetValue(CheckState))))
				ToolTip = Properties.GetDisplayText(Properties.GetValue(CheckState));
		}
	}

	// Shows a link in a grid cell: an anchor with the text (or an image) and the URL.
	public partial class HyperLinkDisplayControl : ASPxInternalWebControl {
		public HyperLinkDisplayControl() { }
		public string Text { get; set; }
		public string NavigateUrl { get; set; }
		public string Target { get; set; }
		public string ImageUrl { get; set; }
		public string ImageAltText { get; set; }
		public Unit ImageWidth { get; set; }
		public Unit ImageHeight { get; set; }
		// The style applied to the link; null leaves the link unstyled.
		public new AppearanceStyleBase ControlStyle { get; set; }
		protected HyperLink HyperLink { get; private set; }
		protected WebControl ActualHyperLink { get { return HyperLink; } }
		protected Image Image { get; private set; }
		protected virtual bool IsImageLink() { return !string.IsNullOrEmpty(ImageUrl); }
		protected bool IsEnabled() { return Enabled; }
		protected override void ClearControlFields() {
			HyperLink = null;
			Image = null;
		}
		protected override void CreateControlHierarchy() {
			HyperLink = new HyperLink();
			Controls.Add(HyperLink);
			if(IsImageLink()) {
				Image = new Image();
				HyperLink.Controls.Add(Image);
			}
		}
		protected override void PrepareControlHierarchy() {
			if(HyperLink == null) return;
			if(ControlStyle != null) HyperLink.ApplyStyle(ControlStyle);
			if(Image != null) {
				Image.ImageUrl = ImageUrl;
				Image.AlternateText = ImageAltText ?? string.Empty;
				if(!ImageWidth.IsEmpty) Image.Width = ImageWidth;
				if(!ImageHeight.IsEmpty) Image.Height = ImageHeight;
			} else if(HyperLink.Controls.Count == 0)
				HyperLink.Text = Text;
			if(IsEnabled() && !string.IsNullOrEmpty(NavigateUrl))
				HyperLink.NavigateUrl = NavigateUrl;
			if(!string.IsNullOrEmpty(Target)) HyperLink.Target = Target;
			if(!string.IsNullOrEmpty(ToolTip)) HyperLink.ToolTip = ToolTip;
			if(!IsEnabled()) HyperLink.Enabled = false;
		}
	}
}

namespace DevExpress.Web {
	// The base of every editor: its settings object (Properties, made by CreateProperties or
	// handed over by an owner control), its value, its caption, and the value read back from the
	// posted form.
	public abstract partial class ASPxEditBase : ASPxDataWebControl, IAssociatedControlID {
		protected static readonly object EventValueChanged = new object();
		EditPropertiesBase properties;
		protected ASPxEditBase() { }
		protected ASPxEditBase(ASPxWebControl ownerControl) { OwnerControl = ownerControl; }
		protected ASPxEditBase(ASPxWebControl ownerControl, EditPropertiesBase properties) {
			OwnerControl = ownerControl;
			this.properties = properties;
		}
		// The control that made this editor for itself (a combo box for its list), or null.
		protected internal ASPxWebControl OwnerControl { get; private set; }
		protected internal EditPropertiesBase Properties { get { return properties ?? (properties = CreateProperties()); } }
		protected virtual EditPropertiesBase CreateProperties() { return new EditPropertiesBase(this); }
		// The settings are kept in view state with the control.
		protected override IStateManager[] GetStateManagedObjects() {
			return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), Properties);
		}

		// The value: kept in view state; the typed editors turn it into text, a check state or
		// selected items.
		[Bindable(true), DefaultValue(null)]
		public virtual object Value { get { return GetValue(); } set { SetValue(value); } }
		protected virtual object GetValue() { return GetObjectProperty("Value", null); }
		protected virtual void SetValue(object value) { SetObjectProperty("Value", null, value); }
		public event EventHandler ValueChanged {
			add { Events.AddHandler(EventValueChanged, value); }
			remove { Events.RemoveHandler(EventValueChanged, value); }
		}
		protected virtual void OnValueChanged(EventArgs e) {
			EventHandler handler = (EventHandler)Events[EventValueChanged];
			if(handler != null) handler(this, e);
		}
		protected internal void RaiseValueChanged() { OnValueChanged(EventArgs.Empty); }

		public string Caption { get { return Properties.Caption; } set { Properties.Caption = value; } }
		public EditorCaptionStyle CaptionStyle { get { return Properties.CaptionStyle; } }
		public EditorCaptionCellStyle CaptionCellStyle { get { return Properties.CaptionCellStyle; } }
		public EditorRootStyle RootStyle { get { return Properties.RootStyle; } }
		public EditorInplaceMode InplaceMode {
			get { return (EditorInplaceMode)GetEnumProperty("InplaceMode", EditorInplaceMode.StandAlone); }
			set { SetEnumProperty("InplaceMode", EditorInplaceMode.StandAlone, value); }
		}
		public virtual bool ReadOnly {
			get { return GetBoolProperty("ReadOnly", false); }
			set { SetBoolProperty("ReadOnly", false, value); LayoutChanged(); }
		}
		public new bool EncodeHtml {
			get { return Properties.EncodeHtml; }
			set { base.EncodeHtml = value; Properties.EncodeHtml = value; }
		}
		public bool EnableClientSideAPI {
			get { return Properties.EnableClientSideAPI; }
			set { Properties.EnableClientSideAPI = value; }
		}
		public string ClientInstanceName {
			get { return ClientInstanceNameInternal; }
			set { ClientInstanceNameInternal = value; }
		}
		public string DisplayFormatString { get { return Properties.DisplayFormatString; } set { Properties.DisplayFormatString = value; } }
		// The control whose styles and images this editor takes (a grid for its filter editors, a
		// combo box for its list); null for a stand-alone editor.
		public ASPxWebControl ParentSkinOwner { get; set; }
		// Image and sprite locations: stored only; the stand-in has no themes.
		public string ImageFolder {
			get { return GetStringProperty("ImageFolder", string.Empty); }
			set { SetStringProperty("ImageFolder", string.Empty, value); }
		}
		public string SpriteCssFilePath {
			get { return GetStringProperty("SpriteCssFilePath", string.Empty); }
			set { SetStringProperty("SpriteCssFilePath", string.Empty, value); }
		}
		public string SpriteImageUrl {
			get { return GetStringProperty("SpriteImageUrl", string.Empty); }
			set { SetStringProperty("SpriteImageUrl", string.Empty, value); }
		}
		public override bool IsClientSideAPIEnabled() { return EnableClientSideAPI || !string.IsNullOrEmpty(ClientInstanceName); }
		// The client raises no ValueChanged while the value is still being changed.
		protected internal bool ClientValueChangedLocked {
			get { return GetBoolProperty("ClientValueChangedLocked", false); }
			set { SetBoolProperty("ClientValueChangedLocked", false, value); }
		}

		public EditClientSideEventsBase GetClientSideEvents() { return Properties.ClientSideEvents; }
		protected override ClientSideEventsBase CreateClientSideEvents() { return Properties.ClientSideEvents; }
		// The display text of the value, as a grid cell or a read-only view shows it.
		public virtual string GetDisplayText() { return Properties.GetDisplayText(Value); }

		// Scripts: the editor's own include scripts are registered by RegisterEditorIncludeScripts.
		public virtual void RegisterEditorIncludeScripts() { }
		protected override void RegisterIncludeScripts() {
			base.RegisterIncludeScripts();
			RegisterEditorIncludeScripts();
		}
		protected virtual void GetCreateClientObjectStateStyleProperties(IDictionary properties) { }
		protected virtual void PrepareControlStyleCore(AppearanceStyleBase style) {
			if(style != null && !string.IsNullOrEmpty(CssClass)) style.CssClass = RenderUtils.CombineCssClasses(style.CssClass, CssClass);
		}
		// The style of the editor's root element, as PrepareControlStyleCore makes it.
		protected internal AppearanceStyleBase GetControlStyle() {
			AppearanceStyleBase style = new AppearanceStyleBase();
			PrepareControlStyleCore(style);
			return style;
		}
		// Settings that render controls set while the editor renders (a list box that a combo
		// box readies) do not reset the hierarchy that is being written.
		bool rendering;
		public override void LayoutChanged() {
			if(!rendering) base.LayoutChanged();
		}
		protected override void Render(HtmlTextWriter writer) {
			rendering = true;
			try {
				base.Render(writer);
			} finally {
				rendering = false;
			}
		}
		// Checks the settings before the control renders.
		protected internal virtual void ValidateProperties() { }
		protected override void EnsurePreRender() {
			base.EnsurePreRender();
			ValidateProperties();
		}

		// The element a caption label points at: the editor's input.
		protected internal virtual string GetAssociatedControlID() { return ClientID + "_I"; }
		string IAssociatedControlID.ClientID() { return GetAssociatedControlID(); }
		// Whether the input posts its value, the user may type and a disabled input is shown
		// read-only (so that it still posts).
		protected internal virtual bool SendValueToServer { get { return true; } }
		protected internal virtual bool IsUserInputAllowed() { return !ReadOnly; }
		protected internal virtual bool UseReadOnlyForDisabled() { return false; }
	}

	// An editor with a value to validate: the validation settings, the valid state and error
	// text, the caption marks and the posted value.
	public abstract partial class ASPxEdit : ASPxEditBase {
		static readonly object EventValidation = new object();
		protected ASPxEdit() { }
		protected ASPxEdit(ASPxWebControl ownerControl) : base(ownerControl) { }
		protected ASPxEdit(ASPxWebControl ownerControl, EditPropertiesBase properties) : base(ownerControl, properties) { }
		protected internal new EditProperties Properties { get { return (EditProperties)base.Properties; } }
		protected override EditPropertiesBase CreateProperties() { return new EditProperties(this); }
		public ValidationSettings ValidationSettings { get { return Properties.ValidationSettings; } }
		public EditorCaptionSettings CaptionSettings { get { return Properties.CaptionSettings; } }
		public EditorDecorationStyle InvalidStyle { get { return Properties.InvalidStyle; } }
		public virtual EditorDecorationStyle FocusedStyle { get { return Properties.FocusedStyle; } }
		public virtual bool EnableFocusedStyle { get { return Properties.EnableFocusedStyle; } set { Properties.EnableFocusedStyle = value; } }
		public ReadOnlyStyle ReadOnlyStyle { get { return Properties.ReadOnlyStyle; } }

		// Valid until a validation of this request finds otherwise, as a validator is.
		bool isValid = true;
		public bool IsValid {
			get { return isValid; }
			set { isValid = value; }
		}
		public string ErrorText {
			get { return GetStringProperty("ErrorText", ValidationSettings.ErrorText); }
			set { SetStringProperty("ErrorText", ValidationSettings.ErrorText, value); }
		}
		// Shows the error frame at design time.
		public bool ShowErrorFrame {
			get { return GetBoolProperty("ShowErrorFrame", false); }
			set { SetBoolProperty("ShowErrorFrame", false, value); }
		}
		// The error frame is rendered when a validation rule may fail or the value is invalid.
		protected internal virtual bool IsErrorFrameRequired {
			get {
				if(ValidationSettings.Display == Display.None) return false;
				return ValidationSettings.HasRules || ValidationSettings.CausesValidation || !IsValid || (DesignMode && ShowErrorFrame);
			}
		}
		public event EventHandler<ValidationEventArgs> Validation {
			add { Events.AddHandler(EventValidation, value); }
			remove { Events.RemoveHandler(EventValidation, value); }
		}
		protected virtual void OnValidation(ValidationEventArgs e) {
			EventHandler<ValidationEventArgs> handler = (EventHandler<ValidationEventArgs>)Events[EventValidation];
			if(handler != null) handler(this, e);
		}
		protected virtual bool IsValueEmpty(object value) {
			return value == null || value is DBNull || (value is string && ((string)value).Length == 0);
		}
		// Checks the value against the rules (required field, regular expression, then the
		// Validation event) and keeps the result in IsValid and ErrorText.
		public virtual bool Validate() {
			object value = Value;
			bool isValid = true;
			string errorText = string.Empty;
			ValidationSettings settings = ValidationSettings;
			if(settings.RequiredField.IsRequired && IsValueEmpty(value)) {
				isValid = false;
				errorText = settings.RequiredField.ErrorText;
			} else if(!string.IsNullOrEmpty(settings.RegularExpression.ValidationExpression) && !IsValueEmpty(value)) {
				string text = CommonUtils.ValueToString(value);
				Match match = Regex.Match(text, settings.RegularExpression.ValidationExpression);
				if(!match.Success || match.Index != 0 || match.Length != text.Length) {
					isValid = false;
					errorText = settings.RegularExpression.ErrorText;
				}
			}
			ValidationEventArgs e = new ValidationEventArgs(value, isValid, isValid ? string.Empty : errorText);
			OnValidation(e);
			IsValid = e.IsValid;
			ErrorText = e.IsValid ? string.Empty : (string.IsNullOrEmpty(e.ErrorText) ? settings.ErrorText : e.ErrorText);
			return IsValid;
		}

		// The caption with its colon, and whether the required or optional mark goes after it.
		protected internal string GetActualCaption() {
			string caption = Caption ?? string.Empty;
			if(caption.Length > 0 && Properties.CaptionSettingsInternal.ShowColonInternal && !caption.EndsWith(":"))
				caption += ":";
			return caption;
		}
		protected internal virtual bool ShowRequiredMark() {
			EditorRequiredMarkMode mode = Properties.CaptionSettingsInternal.RequiredMarkDisplayModeInternal;
			if(mode == EditorRequiredMarkMode.Hidden || mode == EditorRequiredMarkMode.Optional) return false;
			return ValidationSettings.RequiredField.IsRequired;
		}
		protected internal virtual bool ShowOptionalMark() {
			return Properties.CaptionSettingsInternal.RequiredMarkDisplayModeInternal == EditorRequiredMarkMode.Optional && !ValidationSettings.RequiredField.IsRequired;
		}

		// The editor takes part in the page's validation as a validator of its validation group
		// does: Page.Validate(group), run for the control that posted, checks its rules (when it
		// is shown, enabled and editable) and Page.IsValid reflects them.
		protected override void OnInit(EventArgs e) {
			base.OnInit(e);
			if(Page != null) Page.Validators.Add(new EditValidator(this));
		}
		class EditValidator : BaseValidator {
			readonly ASPxEdit edit;
			public EditValidator(ASPxEdit edit) { this.edit = edit; }
			public override string ValidationGroup { get { return edit.ValidationSettings.ValidationGroup; } }
			protected override bool ControlPropertiesValid() { return true; }
			// An invalid editor's error text is the message a validation summary lists.
			protected override bool EvaluateIsValid() {
				bool isValid = !edit.ValidationSettings.HasRules || !edit.Visible || !edit.IsEnabled() || edit.ReadOnly || edit.Validate();
				ErrorMessage = edit.ErrorText;
				return isValid;
			}
		}
		// Posted data: the value posted under the editor's name replaces the value.
		protected override bool LoadPostData(NameValueCollection postCollection) {
			if(postCollection == null || !IsEnabled() || ReadOnly) return false;
			return LoadPostedValue(GetPostedValues(postCollection));
		}
		protected virtual string[] GetPostedValues(NameValueCollection postCollection) { return postCollection.GetValues(UniqueID); }
		protected virtual bool LoadPostedValue(string[] posted) {
			if(posted == null) return false;
			object newValue = ConvertPostedValue(posted.Length > 0 ? posted[posted.Length - 1] : null);
			if(Equals(newValue, Value)) return false;
			Value = newValue;
			return true;
		}
		protected virtual object ConvertPostedValue(string text) { return text; }
		protected override void RaisePostDataChangedEvent() {
			OnValueChanged(EventArgs.Empty);
		}
		protected override void GetCreateClientObjectProperties(IDictionary properties) {
			base.GetCreateClientObjectProperties(properties);
			if(!IsValid) {
				properties["isValid"] = false;
				properties["errorText"] = ErrorText;
			}
			if(!string.IsNullOrEmpty(ValidationSettings.ValidationGroup))
				properties["validationGroup"] = ValidationSettings.ValidationGroup;
			if(ReadOnly) properties["readOnly"] = true;
			if(ClientValueChangedLocked) properties["lockValueChanged"] = true;
		}
	}

	// A text editor: its value is its text.
	public abstract partial class ASPxTextEdit : ASPxEdit {
		protected ASPxTextEdit() { }
		protected ASPxTextEdit(ASPxWebControl ownerControl) : base(ownerControl) { }
		protected ASPxTextEdit(ASPxWebControl ownerControl, EditPropertiesBase properties) : base(ownerControl, properties) { }
		protected internal new TextEditProperties Properties { get { return (TextEditProperties)base.Properties; } }
		protected override EditPropertiesBase CreateProperties() { return new TextEditProperties(this); }
		[Bindable(true)]
		public virtual string Text {
			get { return CommonUtils.ValueToString(Value); }
			set { Value = value; }
		}
		public string NullText { get { return Properties.NullText; } set { Properties.NullText = value; } }
		public int MaxLength { get { return Properties.MaxLength; } set { Properties.MaxLength = value; } }
		public bool Password { get { return Properties.Password; } set { Properties.Password = value; } }
		public string HelpText { get { return Properties.HelpText; } set { Properties.HelpText = value; } }
		public TextEditHelpTextSettings HelpTextSettings { get { return Properties.HelpTextSettings; } }
		public HelpTextStyle HelpTextStyle { get { return Properties.HelpTextStyle; } }
		public EditorDecorationStyle NullTextStyle { get { return Properties.NullTextStyle; } }
		public bool Native { get { return Properties.Native; } set { Properties.Native = value; } }
		// The text the input shows.
		protected internal virtual string GetInputText() { return Text; }
		protected override object ConvertPostedValue(string text) {
			if(text != null && MaxLength > 0 && text.Length > MaxLength) text = text.Substring(0, MaxLength);
			return string.IsNullOrEmpty(text) ? null : text;
		}
		protected override bool IsValueEmpty(object value) { return base.IsValueEmpty(value) || CommonUtils.ValueToString(value).Length == 0; }
	}
	public abstract partial class ASPxTextBoxBase : ASPxTextEdit {
		protected ASPxTextBoxBase() { }
		protected ASPxTextBoxBase(ASPxWebControl ownerControl) : base(ownerControl) { }
		protected ASPxTextBoxBase(ASPxWebControl ownerControl, EditPropertiesBase properties) : base(ownerControl, properties) { }
		protected internal new TextBoxPropertiesBase Properties { get { return (TextBoxPropertiesBase)base.Properties; } }
		protected override EditPropertiesBase CreateProperties() { return new TextBoxPropertiesBase(this); }
		public int Size { get { return Properties.Size; } set { Properties.Size = value; } }
		public MaskHintStyle MaskHintStyle { get { return Properties.MaskHintStyle; } }
	}
	public partial class ASPxTextBox : ASPxTextBoxBase {
		public ASPxTextBox() { }
		// An editor that an owner control makes for itself, with the given settings (or its own).
		public ASPxTextBox(ASPxWebControl ownerControl, EditPropertiesBase properties) : base(ownerControl, properties) { }
		protected internal new TextBoxProperties Properties { get { return (TextBoxProperties)base.Properties; } }
		protected override EditPropertiesBase CreateProperties() { return new TextBoxProperties(this); }
	}
	public partial class ASPxMemo : ASPxTextEdit {
		public ASPxMemo() { }
		public ASPxMemo(ASPxWebControl ownerControl, EditPropertiesBase properties) : base(ownerControl, properties) { }
		protected internal new MemoProperties Properties { get { return (MemoProperties)base.Properties; } }
		protected override EditPropertiesBase CreateProperties() { return new MemoProperties(this); }
		public int Rows { get { return Properties.Rows; } set { Properties.Rows = value; } }
		public int Columns { get { return Properties.Columns; } set { Properties.Columns = value; } }
		// A length limit is left to the browser's own maxlength attribute.
		protected internal bool MaxLengthScriptNativeImplementation() { return MaxLength > 0; }
	}

	// An editor with buttons beside its input.
	public abstract partial class ASPxButtonEditBase : ASPxTextBoxBase {
		protected ASPxButtonEditBase() { }
		protected ASPxButtonEditBase(ASPxWebControl ownerControl) : base(ownerControl) { }
		protected ASPxButtonEditBase(ASPxWebControl ownerControl, EditPropertiesBase properties) : base(ownerControl, properties) { }
		protected internal new ButtonEditPropertiesBase Properties { get { return (ButtonEditPropertiesBase)base.Properties; } }
		protected override EditPropertiesBase CreateProperties() { return new ButtonEditPropertiesBase(this); }
		public EditButtonCollection Buttons { get { return Properties.Buttons; } }
		public EditButtonStyle ButtonStyle { get { return Properties.ButtonStyle; } }
		public bool ForceShowClearButtonAlways {
			get { return Properties.ForceShowClearButtonAlways; }
			set { Properties.ForceShowClearButtonAlways = value; }
		}
		public virtual ITemplate ButtonTemplate { get; set; }
		protected internal ITemplate GetButtonTemplate() { return ButtonTemplate; }
		// A custom button's element id: "B" and its index.
		protected internal string GetButtonID(EditButton button) { return "B" + Buttons.IndexOf(button); }
		protected internal virtual bool IsButtonEnabled(EditButton button) {
			return button != null && button.Enabled && IsEnabled() && !ReadOnly;
		}
	}
	public partial class ASPxButtonEdit : ASPxButtonEditBase {
		public ASPxButtonEdit() { }
		public ASPxButtonEdit(ASPxWebControl ownerControl, EditPropertiesBase properties) : base(ownerControl, properties) { }
		protected internal new ButtonEditProperties Properties { get { return (ButtonEditProperties)base.Properties; } }
		protected override EditPropertiesBase CreateProperties() { return new ButtonEditProperties(this); }
	}
	// An editor with a drop-down window.
	public abstract partial class ASPxDropDownEditBase : ASPxButtonEditBase {
		protected ASPxDropDownEditBase() { }
		protected ASPxDropDownEditBase(ASPxWebControl ownerControl) : base(ownerControl) { }
		protected ASPxDropDownEditBase(ASPxWebControl ownerControl, EditPropertiesBase properties) : base(ownerControl, properties) { }
		protected internal new DropDownEditPropertiesBase Properties { get { return (DropDownEditPropertiesBase)base.Properties; } }
		protected override EditPropertiesBase CreateProperties() { return new DropDownEditPropertiesBase(this); }
		public DropDownButton DropDownButton { get { return Properties.DropDownButton; } }
		public DropDownWindowStyle DropDownWindowStyle { get { return Properties.DropDownWindowStyle; } }
		// The drop-down window is rendered unless the editor can not open it.
		protected internal virtual bool NeedPopupControl { get { return !DesignMode; } }
	}
	public partial class ASPxDropDownEdit : ASPxDropDownEditBase {
		public ASPxDropDownEdit() { }
		public ASPxDropDownEdit(ASPxWebControl ownerControl, EditPropertiesBase properties) : base(ownerControl, properties) { }
		protected internal new DropDownEditProperties Properties { get { return (DropDownEditProperties)base.Properties; } }
		protected override EditPropertiesBase CreateProperties() { return new DropDownEditProperties(this); }
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public virtual ITemplate DropDownWindowTemplate { get; set; }
		protected internal string GetDropDownWindowTemplateContainerID() { return "DDTC"; }
	}

	// A check box: its value stands for a check state.
	public partial class ASPxCheckBox : ASPxEdit {
		static readonly object EventCheckedChanged = new object();
		public ASPxCheckBox() { }
		public ASPxCheckBox(ASPxWebControl ownerControl, EditPropertiesBase properties) : base(ownerControl, properties) { }
		protected internal new CheckBoxProperties Properties { get { return (CheckBoxProperties)base.Properties; } }
		protected override EditPropertiesBase CreateProperties() { return new CheckBoxProperties(this); }
		public string Text {
			get { return GetStringProperty("Text", string.Empty); }
			set { SetStringProperty("Text", string.Empty, value); LayoutChanged(); }
		}
		public bool AllowGrayed { get { return Properties.AllowGrayed; } set { Properties.AllowGrayed = value; } }
		public bool AllowGrayedByClick { get { return Properties.AllowGrayedByClick; } set { Properties.AllowGrayedByClick = value; } }
		public object ValueChecked { get { return Properties.ValueChecked; } set { Properties.ValueChecked = value; } }
		public object ValueUnchecked { get { return Properties.ValueUnchecked; } set { Properties.ValueUnchecked = value; } }
		public object ValueGrayed { get { return Properties.ValueGrayed; } set { Properties.ValueGrayed = value; } }
		// View state holds no null, so a null value (the grayed one by default) is kept as a flag.
		protected override object GetValue() {
			return GetBoolProperty("ValueIsNull", false) ? null : GetObjectProperty("Value", Properties.ValueUnchecked);
		}
		protected override void SetValue(object value) {
			SetBoolProperty("ValueIsNull", false, value == null);
			base.SetValue(value);
		}
		public CheckState CheckState {
			get { return Properties.GetCheckState(Value); }
			set { Value = Properties.GetValue(value); }
		}
		public bool Checked {
			get { return CheckState == CheckState.Checked; }
			set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
		}
		public event EventHandler CheckedChanged {
			add { Events.AddHandler(EventCheckedChanged, value); }
			remove { Events.RemoveHandler(EventCheckedChanged, value); }
		}
		protected override void OnValueChanged(EventArgs e) {
			base.OnValueChanged(e);
			EventHandler handler = (EventHandler)Events[EventCheckedChanged];
			if(handler != null) handler(this, e);
		}
		// A checked box posts its value; "I" stands for the grayed state, and a box that posts
		// nothing is unchecked.
		protected override bool LoadPostedValue(string[] posted) {
			CheckState state = CheckState.Unchecked;
			string text = posted != null && posted.Length > 0 ? posted[posted.Length - 1] : null;
			if(text != null) {
				if(text == "I" && AllowGrayed) state = CheckState.Indeterminate;
				else if(text != "U" && text != "0" && !string.Equals(text, "false", StringComparison.OrdinalIgnoreCase)) state = CheckState.Checked;
			}
			if(state == CheckState) return false;
			CheckState = state;
			return true;
		}
		protected override bool IsValueEmpty(object value) { return CheckState != CheckState.Checked; }
	}

	// The browser that requests the page, as the render controls of editors see it.
	public partial class ASPxInternalWebControl {
		protected BrowserInfo Browser { get { return RenderUtils.Browser; } }
	}
	// An editor that only shows its value.
	public abstract partial class ASPxStaticEdit : ASPxEditBase {
		protected ASPxStaticEdit() { }
		protected ASPxStaticEdit(ASPxWebControl ownerControl, EditPropertiesBase properties) : base(ownerControl, properties) { }
	}
	// A hyperlink: its value is the URL.
	public partial class ASPxHyperLink : ASPxStaticEdit {
		public ASPxHyperLink() { }
		public ASPxHyperLink(ASPxWebControl ownerControl, EditPropertiesBase properties) : base(ownerControl, properties) { }
		protected internal new HyperLinkProperties Properties { get { return (HyperLinkProperties)base.Properties; } }
		protected override EditPropertiesBase CreateProperties() { return new HyperLinkProperties(this); }
		[Bindable(true)]
		public string Text { get { return Properties.Text; } set { Properties.Text = value; } }
		[Bindable(true)]
		public string NavigateUrl {
			get { return CommonUtils.ValueToString(Value); }
			set { Value = value; }
		}
		public string Target { get { return Properties.Target; } set { Properties.Target = value; } }
		public string ImageUrl { get { return Properties.ImageUrl; } set { Properties.ImageUrl = value; } }
		public Unit ImageWidth { get { return Properties.ImageWidth; } set { Properties.ImageWidth = value; } }
		public Unit ImageHeight { get { return Properties.ImageHeight; } set { Properties.ImageHeight = value; } }
	}
}
