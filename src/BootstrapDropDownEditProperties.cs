 /*
  * Configures a Bootstrap-styled drop-down editor by extending DropDownEditProperties. Its factory
  * overrides make the base class build Bootstrap variants of the validation, help text, caption,
  * button, clear-button and drop-down-button objects. Matching `new` properties then cast the base
  * values back to those variants. Many inherited styling, sizing and popup members are forwarded
  * unchanged but hidden from the designer, IntelliSense and markup persistence. It adds a single
  * setting of its own, DropDownAutoWidth, which Assign copies between instances of this type.
  */
 using System;
 using System.ComponentModel;
 using System.Web.UI;
 using System.Web.UI.WebControls;
 using DevExpress.Utils;
 using DevExpress.Web.Internal;
 using System.Drawing.Design;
namespace DevExpress.Web.Bootstrap {
	public class BootstrapDropDownEditProperties : DropDownEditProperties {
		/// <summary>
		/// Builds the properties without an owner; every sub-object is still created through the
		/// factory overrides further down.
		/// </summary>
		public BootstrapDropDownEditProperties() : base() { }
		/// <summary>
		/// The owner is passed on to the base, which exposes it as Owner; CreateValidationSettings
		/// reads that Owner.
		/// </summary>
		public BootstrapDropDownEditProperties(IPropertiesOwner owner)
			: base(owner) { }
		/// <summary>
		/// The cast in this getter depends on the object having come from CreateValidationSettings
		/// below; any other runtime type would make the getter throw InvalidCastException.
		/// </summary>
		[DevExpressWebBootstrapLocalizedDescription("BootstrapDropDownEditPropertiesValidationSettings"),
	    Category("Validation"),
	    NotifyParentProperty(true),
	    AutoFormatEnable,
	    PersistenceMode(PersistenceMode.InnerProperty),
	    DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new BootstrapEditorValidationSettings ValidationSettings { get { return (BootstrapEditorValidationSettings)base.ValidationSettings; } }
		/// <summary>
		/// Like ValidationSettings, this cast holds because CreateHelpTextSettings returns a
		/// BootstrapTextEditHelpSettings.
		/// </summary>
		[Category("Settings"),
	    DevExpressWebBootstrapLocalizedDescription("BootstrapDropDownEditPropertiesHelpTextSettings"),
	    NotifyParentProperty(true),
	    AutoFormatEnable,
	    PersistenceMode(PersistenceMode.InnerProperty),
	    DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new BootstrapTextEditHelpSettings HelpTextSettings { get { return (BootstrapTextEditHelpSettings)base.HelpTextSettings; } }
		/// <summary>
		/// MergableProperty(false) stops the designer from editing this collection across several
		/// selected controls at once. The Editor attribute names its design-time editor by an
		/// assembly-qualified string, so the attribute resolves only if that assembly can be
		/// loaded.
		/// </summary>
		[NotifyParentProperty(true),
		DevExpressWebBootstrapLocalizedDescription("BootstrapDropDownEditPropertiesButtons"),
		PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Category("Misc"),
		MergableProperty(false),
		AutoFormatDisable,
		Editor("DevExpress.Web.Bootstrap.Design.BootstrapColumnsPropertiesCommonEditor, DevExpress.Web.Bootstrap.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
		public new BootstrapEditButtonCollection Buttons { get { return (BootstrapEditButtonCollection)base.Buttons; } }
		/// <summary>
		/// The cast matches the type built in CreateClearButton.
		/// </summary>
		[NotifyParentProperty(true),
		DevExpressWebBootstrapLocalizedDescription("BootstrapDropDownEditPropertiesClearButton"),
		PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Category("Settings"),
		MergableProperty(false),
		AutoFormatDisable]
		public new BootstrapClearButton ClearButton { get { return (BootstrapClearButton)base.ClearButton; } }
		/// <summary>
		/// The cast matches the type built in CreateDropDownButton.
		/// </summary>
		[DevExpressWebBootstrapLocalizedDescription("BootstrapDropDownEditPropertiesDropDownButton"),
		NotifyParentProperty(true),
		PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Category("Settings"),
		MergableProperty(false),
		AutoFormatDisable]
		public new BootstrapDropDownButton DropDownButton { get { return (BootstrapDropDownButton)base.DropDownButton; } }
		/// <summary>
		/// DefaultValue(true) must stay equal to the default passed in the getter and setter, or
		/// the designer would persist true as if it were a changed value.
		/// </summary>
		[DevExpressWebBootstrapLocalizedDescription("BootstrapDropDownEditPropertiesDropDownAutoWidth"),
		Category("Layout"),
		DefaultValue(true),
		NotifyParentProperty(true),
		AutoFormatEnable]
		public bool DropDownAutoWidth {
			// Reads the stored flag under the key "DropDownAutoWidth", falling back to true when
			// nothing is stored; the key must match the setter's.
			get { return GetBoolProperty("DropDownAutoWidth", true); }
			// Passes the same key and default as the getter, so reads and writes use one entry.
			set { SetBoolProperty("DropDownAutoWidth", true, value); }
		}
		/// <summary>
		/// Reads CaptionSettingsInternal rather than a public base property; the cast relies on
		/// CreateCaptionSettings.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty),
		AutoFormatEnable,
		NotifyParentProperty(true)]
		protected internal new BootstrapEditorCaptionSettings CaptionSettings { get { return (BootstrapEditorCaptionSettings)base.CaptionSettingsInternal; } }
		/// <summary>
		/// Unlike the other factories, this one is handed the Owner property instead of this
		/// properties object.
		/// </summary>
		protected override ValidationSettings CreateValidationSettings() {
			return BootstrapEditorValidationSettings.CreateBootstrapValidationSettings(Owner);
		}
		/// <summary>
		/// Each factory below passes this, tying the created object to this instance; the casting
		/// properties above depend on these return types.
		/// </summary>
		protected override TextEditHelpTextSettings CreateHelpTextSettings() {
			return new BootstrapTextEditHelpSettings(this);
		}
		protected override CaptionSettingsBase CreateCaptionSettings() {
			return new BootstrapEditorCaptionSettings(this);
		}
		protected override EditButtonCollection CreateButtons() {
			return new BootstrapEditButtonCollection(this);
		}
		protected override ClearButton CreateClearButton() {
			return new BootstrapClearButton(this);
		}
		protected override DropDownButton CreateDropDownButton() {
			return new BootstrapDropDownButton(this);
		}
		/// <summary>
		/// The getter and setter only forward to the base. The attributes hide the member from the
		/// property grid and IntelliSense, and Hidden keeps the designer from serializing it into
		/// markup.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string CssFilePath {
			get { return base.CssFilePath; }
			set { base.CssFilePath = value; }
		}
		[Browsable(false),
		EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string CssPostfix {
			get { return base.CssPostfix; }
			set { base.CssPostfix = value; }
		}
		/// <summary>
		/// Because this is declared with `new` rather than override, the hiding only applies when
		/// the object is reached through this type; a DropDownEditProperties reference still
		/// reaches the base member directly.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false),
		EditorBrowsable(EditorBrowsableState.Never)]
		public new EditStyleBase Style { get { return base.Style; } }
		[Browsable(false),
		EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new HelpTextStyle HelpTextStyle { get { return base.HelpTextStyle; } }
		[Browsable(false),
		EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new EditorDecorationStyle InvalidStyle { get { return base.InvalidStyle; } }
		[Browsable(false),
		EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ReadOnlyStyle ReadOnlyStyle { get { return base.ReadOnlyStyle; } }
		/// <summary>
		/// As an override, calls made through a base-type reference also land here, but they just
		/// forward to the base value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override bool EnableFocusedStyle { get { return base.EnableFocusedStyle; } set { base.EnableFocusedStyle = value; } }
		[Browsable(false),
		EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override EditorDecorationStyle FocusedStyle { get { return base.FocusedStyle; } }
		[EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override EditorDecorationStyle NullTextStyle { get { return base.NullTextStyle; } }
		/// <summary>
		/// The setter forwards to the base, so code can still change spacing even though the
		/// designer cannot see it.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new int Spacing { get { return base.Spacing; } set { base.Spacing = value; } }
		[Browsable(false),
		EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new EditButtonStyle ButtonStyle { get { return base.ButtonStyle; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false),
		EditorBrowsable(EditorBrowsableState.Never)]
		public EditButtonStyle ClearButtonStyle { get { return base.ClearButtonStyle; } }
		[Browsable(false),
		EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new DropDownWindowStyle DropDownWindowStyle { get { return base.DropDownWindowStyle; } }
		/// <summary>
		/// PersistenceMode.Attribute is declared, but the Hidden serialization visibility keeps the
		/// property out of markup anyway.
		/// </summary>
		[PersistenceMode(PersistenceMode.Attribute),
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ButtonImageProperties ButtonEditEllipsisImage { get { return base.ButtonEditEllipsisImage; } }
		[EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new CustomButtonsPosition CustomButtonsPosition { get { return base.CustomButtonsPosition; } set { base.CustomButtonsPosition = value; } }
		/// <summary>
		/// Height, like the drop-down window sizes below, stays settable from code while being
		/// hidden from design-time tools.
		/// </summary>
		[Browsable(false),
		EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new Unit Height { get { return base.Height; } set { base.Height = value; } }
		[Browsable(false),
		EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new Unit DropDownWindowHeight { get { return base.DropDownWindowHeight; } set { base.DropDownWindowHeight = value; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false)]
		public new Unit DropDownWindowWidth { get { return base.DropDownWindowWidth; } set { base.DropDownWindowWidth = value; } }
		[EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new AnimationType AnimationType { get { return base.AnimationType; } set { base.AnimationType = value; } }
		[EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new PopupHorizontalAlign PopupHorizontalAlign { get { return base.PopupHorizontalAlign; } set { base.PopupHorizontalAlign = value; } }
		[Browsable(false),
		EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new PopupVerticalAlign PopupVerticalAlign { get { return base.PopupVerticalAlign; } set { base.PopupVerticalAlign = value; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false)]
		public new DefaultBoolean RenderIFrameForPopupElements { get { return base.RenderIFrameForPopupElements; } set { base.RenderIFrameForPopupElements = value; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false),
		EditorBrowsable(EditorBrowsableState.Never)]
		public new bool ShowShadow { get { return base.ShowShadow; } set { base.ShowShadow = value; } }
		/// <summary>
		/// Copies the base state first, then the extra setting. A source of any other
		/// PropertiesBase type, for example a plain DropDownEditProperties, makes the `as` cast
		/// yield null, so DropDownAutoWidth keeps its current value.
		/// </summary>
		public override void Assign(PropertiesBase source) {
			base.Assign(source);
			BootstrapDropDownEditProperties dropDown = source as BootstrapDropDownEditProperties;
			if(dropDown != null) {
				// Goes through the setter, so the value is stored under the same key and default
				// that the getter reads.
				DropDownAutoWidth = dropDown.DropDownAutoWidth;
			}
		}
	}
}
