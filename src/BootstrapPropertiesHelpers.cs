/*
 * Defines the Bootstrap versions of editor property objects. The CSS class collections re-expose
 * base class names under Bootstrap names and hide the ones that do not apply from the designer and
 * IntelliSense. BootstrapEditRegistrationInfo maps editor names to properties types, builds that
 * map lazily, and creates properties from a name or a data type. A static factory picks validation
 * settings by owner kind. Caption and help text settings expose or hide base options in the same
 * way.
 */
using System;
using System.Web;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Web;
using DevExpress.Web.Internal;
using System.Globalization;
using DevExpress.Web.Rendering;
using DevExpress.Web.Bootstrap.Internal;
namespace DevExpress.Web.Bootstrap {
	public class BootstrapDropDownEditCssClasses : BootstrapButtonEditCssClasses {
		public BootstrapDropDownEditCssClasses(ASPxWebControl control)
			: base(control) {
		}
		[AutoFormatEnable(), Localizable(false), DevExpressWebBootstrapLocalizedDescription("BootstrapDropDownEditCssClassesControl"), NotifyParentProperty(true), DefaultValue("")]
		public override string Control {
			// Control reads and writes the base DropDownEdit class, so both names address one
			// stored value.
			get { return DropDownEdit; }
			set { DropDownEdit = value; }
		}
		[DefaultValue(""), NotifyParentProperty(true), Localizable(false), DevExpressWebBootstrapLocalizedDescription("BootstrapDropDownEditCssClassesDropDownWindow"), AutoFormatEnable()]
		public new string DropDownWindow {
			get { return base.DropDownWindow; }
			set { base.DropDownWindow = value; }
		}
		[DevExpressWebBootstrapLocalizedDescription("BootstrapDropDownEditCssClassesIconDropDownButton"), AutoFormatEnable(), Localizable(false), NotifyParentProperty(true), DefaultValue("")]
		public new string IconDropDownButton {
			get { return base.IconDropDownButton; }
			set { base.IconDropDownButton = value; }
		}
	}
	public class BootstrapComboBoxCssClasses : BootstrapButtonEditCssClasses {
		public BootstrapComboBoxCssClasses(ASPxWebControl control)
			: base(control) {
		}
		[NotifyParentProperty(true), Localizable(false), DefaultValue(""), AutoFormatEnable(), DevExpressWebBootstrapLocalizedDescription("BootstrapComboBoxCssClassesControl")]
		public string Control {
			// Control is backed by the base ComboBox class, and Item below by ListBoxItem.
			get { return ComboBox; }
			set { ComboBox = value; }
		}
		[NotifyParentProperty(true), DefaultValue(""), AutoFormatEnable(), Localizable(false), DevExpressWebBootstrapLocalizedDescription("BootstrapComboBoxCssClassesListBox")]
		public new string ListBox {
			get { return base.ListBox; }
			set { base.ListBox = value; }
		}
		[NotifyParentProperty(true), DefaultValue(""), AutoFormatEnable(), Localizable(false), DevExpressWebBootstrapLocalizedDescription("BootstrapComboBoxCssClassesItem")]
		public string Item {
			get { return ListBoxItem; }
			set { ListBoxItem = value; }
		}
		[DevExpressWebBootstrapLocalizedDescription("BootstrapComboBoxCssClassesIconDropDownButton"), NotifyParentProperty(true), Localizable(false), AutoFormatEnable(), DefaultValue("")]
		public new string IconDropDownButton {
			get { return base.IconDropDownButton; }
			set { base.IconDropDownButton = value; }
		}
	}
	public class BootstrapTagBoxCssClasses : BootstrapComboBoxCssClasses {
		public BootstrapTagBoxCssClasses(ASPxWebControl control):
			base(control) {
		}
		[DefaultValue(""), NotifyParentProperty(true), AutoFormatEnable(), Localizable(false)]
		public string Control {
			// TagBox classes map onto the base TagBox* members; the button and icon members
			// further down are hidden because they do not apply here.
			get { return TagBox; }
			set { TagBox = value; }
		}
		[AutoFormatEnable(), NotifyParentProperty(true), DefaultValue(""), Localizable(false)]
		public string Input {
			get { return TagBoxInput; }
			set { TagBoxInput = value; }
		}
		[AutoFormatEnable(), Localizable(false), DefaultValue(""), NotifyParentProperty(true)]
		public string Tag {
			get { return TagBoxTag; }
			set { TagBoxTag = value; }
		}
		[NotifyParentProperty(true), Localizable(false), AutoFormatEnable(), DefaultValue("")]
		public string TagRemoveButton {
			get { return TagBoxTagRemoveButton; }
			set { TagBoxTagRemoveButton = value; }
		}
		[DevExpressWebBootstrapLocalizedDescription("BootstrapTagBoxCssClassesIconTagRemoveButton"), Localizable(false), DefaultValue(""), NotifyParentProperty(true), AutoFormatEnable()]
		public new string IconTagRemoveButton {
			get { return base.IconTagRemoveButton; }
			set { base.IconTagRemoveButton = value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public new string Button {
			get { return base.Button; }
			set { base.Button = value; }
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public new string ClearButton {
			get { return base.ClearButton; }
			set { base.ClearButton = value; }
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public new string IconClearButton {
			get { return base.IconClearButton; }
			set { base.IconClearButton = value; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new string IconDropDownButton {
			get { return base.IconDropDownButton; }
			set { base.IconDropDownButton = value; }
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public new string IconEllipsis {
			get { return base.IconEllipsis; }
			set { base.IconEllipsis = value; }
		}
		/// <summary>
		/// Adds tag classes for the client after the base entries. For a BootstrapTagBox, the tag
		/// class gets the label element class plus a suffix from TagRenderOption. Dictionary.Add
		/// throws if the base call already added one of these keys.
		/// </summary>
		protected override void PopulateClientCssClasses(Dictionary<string, string> dictionary) {
			base.PopulateClientCssClasses(dictionary);
			string tagCssClass = GetTagCssClass();
			BootstrapTagBox tagBox = OwnerControl as BootstrapTagBox;
			if(tagBox != null) {
				BootstrapRenderElement bgElement = BootstrapRenderElement.Label;
				BootstrapRenderOption bgOption = tagBox.SettingsBootstrap.TagRenderOption;
				bool isBootstrap3 = BootstrapRenderUtils.BootstrapMode == BootstrapMode.Bootstrap3;
				// Under Bootstrap 3, or with a non-default option, the suffix comes from
				// RenderOptionClassSuffixes. With the Default option in any other mode,
				// "-secondary" is used. For example, Default under Bootstrap 4 gives the label
				// class followed by "-secondary".
				string optionSuffix = (bgOption != BootstrapRenderOption.Default) || isBootstrap3 ? BootstrapRenderUtils.RenderOptionClassSuffixes[bgOption] : "-secondary";
				tagCssClass += " " + BootstrapRenderUtils.RenderElementCssClasses[bgElement] + optionSuffix;
			}
			dictionary.Add("tg", tagCssClass);
			dictionary.Add("tgrmv", GetTagRemoveButtonCssClass());
			dictionary.Add("itgrmv", GetIconTagRemoveButtonCssClass());
		}
	}
	public class BootstrapDateEditCssClasses : BootstrapButtonEditCssClasses {
		public BootstrapDateEditCssClasses(ASPxWebControl control)
			: base(control) {
		}
		[DevExpressWebBootstrapLocalizedDescription("BootstrapDateEditCssClassesControl"), NotifyParentProperty(true), Localizable(false), DefaultValue(""), AutoFormatEnable()]
		public override string Control {
			get { return DateEdit; }
			set { DateEdit = value; }
		}
		[DevExpressWebBootstrapLocalizedDescription("BootstrapDateEditCssClassesCalendar"), NotifyParentProperty(true), DefaultValue(""), AutoFormatEnable(), Localizable(false)]
		public new string Calendar {
			get { return base.Calendar; }
			set { base.Calendar = value; }
		}
		[DefaultValue(""), AutoFormatEnable(), NotifyParentProperty(true), Localizable(false)]
		public string TimeSection {
			// TimeSection is stored in the base DateEditTimeSection class.
			get { return DateEditTimeSection; }
			set { DateEditTimeSection = value; }
		}
		[AutoFormatEnable(), DefaultValue(""), Localizable(false), NotifyParentProperty(true)]
		public string TimeEdit {
			get { return base.TimeEdit; }
			set { base.TimeEdit = value; }
		}
		[DevExpressWebBootstrapLocalizedDescription("BootstrapDateEditCssClassesIconDropDownButton"), DefaultValue(""), AutoFormatEnable(), Localizable(false), NotifyParentProperty(true)]
		public new string IconDropDownButton {
			get { return base.IconDropDownButton; }
			set { base.IconDropDownButton = value; }
		}
	}
	public static class BootstrapEditRegistrationInfo {
		internal const string DefaultEditor = "TextBox";
		/// <summary>
		/// Null until the first read of Editors, which fills it through RegisterEditors and then
		/// reuses the same dictionary.
		/// </summary>
		static Dictionary<string, Type> editors = null;
		public static Dictionary<string, Type> Editors {
			get {
				if(editors == null) {
					editors = RegisterEditors();
				}
				return editors;
			}
		}
		/// <summary>
		/// Returns null for a name that is not registered. Otherwise it instantiates the registered
		/// type through its public parameterless constructor.
		/// </summary>
		public static EditPropertiesBase CreateProperties(string editType) {
			var type = GetEditType(editType);
			if(type == null)
				return null;
			return Activator.CreateInstance(type) as EditPropertiesBase;
		}
		/// <summary>
		/// Nullable wrappers are removed first, so DateTime? maps to DateEdit and bool? to
		/// CheckBox. Every other type, such as int or string, falls back to the TextBox default.
		/// </summary>
		public static EditPropertiesBase CreatePropertiesByDataType(Type type) {
			type = ReflectionUtils.StripNullableType(type);
			if(type == typeof(DateTime))
				return CreateProperties("DateEdit");
			if(type == typeof(bool))
				return CreateProperties("CheckBox");
			return CreateProperties(DefaultEditor);
		}
		static Dictionary<string, Type> RegisterEditors() {
			// The keys are the names accepted by CreateProperties and GetEditType and returned by
			// GetEditName.
			return new Dictionary<string, Type>() {
				{ DefaultEditor, typeof(BootstrapTextBoxProperties) },
				{ "ButtonEdit", typeof(BootstrapButtonEditProperties) },
				{ "CheckBox", typeof(BootstrapCheckBoxProperties)},
				{ "ComboBox", typeof(BootstrapComboBoxProperties)},
				{ "Memo", typeof(BootstrapMemoProperties) },
				{ "DateEdit", typeof(BootstrapDateEditProperties) }
			};
		}
		public static Type GetEditType(string editType) {
			// Unknown names return null rather than throwing, but a null editType throws
			// ArgumentNullException from the dictionary lookup.
			if(!Editors.ContainsKey(editType))
				return null;
			return Editors[editType];
		}
		/// <summary>
		/// Linear search over the registry for an exact runtime type match. A subclass of a
		/// registered type, or null properties, yields an empty string.
		/// </summary>
		public static string GetEditName(EditPropertiesBase properties) {
			if(properties == null)
				return string.Empty;
			foreach(KeyValuePair<string, Type> item in Editors) {
				if(item.Value.Equals(properties.GetType()))
					return item.Key;
			}
			return string.Empty;
		}
	}
	public class BootstrapEditorValidationSettings : ValidationSettings {
		/// <summary>
		/// A BootstrapBinaryImage owner gets its own settings. A stand-alone editor gets plain
		/// settings. Any other owner, including an in-place editor or an owner that is not an
		/// ASPxEdit, gets the grid-mode variant.
		/// </summary>
		protected internal static ValidationSettings CreateBootstrapValidationSettings(IPropertiesOwner owner) {
			var binaryImage = owner as BootstrapBinaryImage;
			if(binaryImage != null)
				return CreateBinaryImageValdationSettings(binaryImage);
			ASPxEdit editor = owner as ASPxEdit;
			bool standAlone = editor != null && editor.InplaceMode == EditorInplaceMode.StandAlone;
			if(standAlone)
				return new BootstrapEditorValidationSettings(owner);
			return new BootstrapGridModeValidationSettings(owner);
		}
		protected internal BootstrapEditorValidationSettings(IPropertiesOwner owner)
			: base(owner) {
		}
		[DefaultValue(""), AutoFormatDisable(), NotifyParentProperty(true), Localizable(false)]
		public string ErrorIconCssClass {
			// Stores the icon class in the error image's sprite CSS class.
			get { return ErrorImage.SpriteProperties.CssClass; }
			set { ErrorImage.SpriteProperties.CssClass = value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override ErrorDisplayMode ErrorDisplayMode {
			// The display mode is fixed to an image with a tooltip, and assignments are ignored.
			get { return ErrorDisplayMode.ImageWithTooltip; }
			set { }
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new Display Display {
			get { return base.Display; }
			set { base.Display = value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ErrorTextPosition ErrorTextPosition {
			get { return base.ErrorTextPosition; }
			set { base.ErrorTextPosition = value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), PersistenceMode(PersistenceMode.Attribute)]
		public new ErrorFrameStyle ErrorFrameStyle { get { return base.ErrorFrameStyle; } }
		[PersistenceMode(PersistenceMode.Attribute), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public new ImageProperties ErrorImage { get { return base.ErrorImage; } }
		private class BootstrapGridModeValidationSettings : BootstrapEditorValidationSettings {
			public BootstrapGridModeValidationSettings(IPropertiesOwner owner)
				: base(owner) {
			}
			internal override int EditingRowVisibleIndex { get; set; }
			/// <summary>
			/// Appends the editing row's visible index so each grid row keeps its own error text.
			/// For example, index 3 turns key K into K_Row3. A negative index leaves the key
			/// unchanged.
			/// </summary>
			protected override string GetErrorTextContextKey(ASPxEdit owner) {
				string key = base.GetErrorTextContextKey(owner);
				if(EditingRowVisibleIndex >= 0)
					key = key + "_Row" + EditingRowVisibleIndex;
				return key;
			}
		}
	}
	public class BootstrapEditorCaptionSettingsBase : CaptionSettingsBase {
		public BootstrapEditorCaptionSettingsBase(IPropertiesOwner owner)
			: base(owner) {
		}
		[DefaultValue(BootstrapCaptionPosition.Before), AutoFormatEnable(), NotifyParentProperty(true), DevExpressWebBootstrapLocalizedDescription("BootstrapEditorCaptionSettingsBasePosition")]
		public new BootstrapCaptionPosition Position {
			// Stored under "Position" with Before as the default, alongside the base Position,
			// which the new keyword hides.
			get { return (BootstrapCaptionPosition)GetEnumProperty("Position", BootstrapCaptionPosition.Before); }
			set { SetEnumProperty("Position", BootstrapCaptionPosition.Before, value); }
		}
		[DefaultValue(true), AutoFormatEnable(), NotifyParentProperty(true)]
		public bool ShowColon {
			get { return ShowColonInternal; }
			set { ShowColonInternal = value; }
		}
		[NotifyParentProperty(true), AutoFormatEnable(), Category("Appearance"), DevExpressWebBootstrapLocalizedDescription("BootstrapEditorCaptionSettingsBaseHidden"), DefaultValue(false)]
		public bool Hidden {
			get { return GetBoolProperty("Hidden", false); }
			set { SetEnumProperty("Hidden", false, value); }
		}
		/// <summary>
		/// The base values are copied first. Hidden and Position are copied only when the source is
		/// also a Bootstrap caption settings object.
		/// </summary>
		public override void Assign(PropertiesBase source) {
			base.Assign(source);
			BootstrapEditorCaptionSettingsBase captionSettings = source as BootstrapEditorCaptionSettingsBase;
			if(captionSettings != null) {
				this.Hidden = captionSettings.Hidden;
				this.Position = captionSettings.Position;
			}
		}
	}
	public class BootstrapEditorCaptionSettings : BootstrapEditorCaptionSettingsBase {
		public BootstrapEditorCaptionSettings(IPropertiesOwner owner)
			: base(owner) {
		}
		[DefaultValue("*"), AutoFormatEnable(), NotifyParentProperty(true), Localizable(true)]
		public string RequiredMark {
			// Caption marks and the display mode map onto the base *Internal members, so these
			// classes only expose them publicly.
			get { return RequiredMarkInternal; }
			set { RequiredMarkInternal = value; }
		}
		[Localizable(true), DefaultValue("(optional)"), AutoFormatEnable(), NotifyParentProperty(true)]
		public string OptionalMark {
			get { return OptionalMarkInternal; }
			set { OptionalMarkInternal = value; }
		}
		[NotifyParentProperty(true), DefaultValue(EditorRequiredMarkMode.Auto), AutoFormatDisable()]
		public EditorRequiredMarkMode RequiredMarkDisplayMode {
			get { return RequiredMarkDisplayModeInternal; }
			set { RequiredMarkDisplayModeInternal = value; }
		}
	}
	/// <summary>
	/// Help text placement and popup margin options are hidden from the designer and IntelliSense
	/// but still pass through to the base settings.
	/// </summary>
	public class BootstrapTextEditHelpSettings : TextEditHelpTextSettings {
		public BootstrapTextEditHelpSettings(IPropertiesOwner owner)
			: base(owner) {
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), PersistenceMode(PersistenceMode.Attribute), EditorBrowsable(EditorBrowsableState.Never)]
		public new Margins PopupMargins {
			get { return base.PopupMargins; }
			set { base.PopupMargins = value; }
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public new HelpTextPosition Position {
			get { return base.Position; }
			set { base.Position = value; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new HelpTextHorizontalAlign HorizontalAlign {
			get { return base.HorizontalAlign; }
			set { base.HorizontalAlign = value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public new HelpTextVerticalAlign VerticalAlign {
			get { return base.VerticalAlign; }
			set { base.VerticalAlign = value; }
		}
	}
}
