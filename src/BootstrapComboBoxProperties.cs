/*
 * Adapts the base combo box property set for a Bootstrap editor. It overrides the factory hooks so
 * that validation, help text, caption, button, clear button, drop-down button, list box and
 * editor-factory objects are created as Bootstrap types. It then re-exposes several of them
 * through `new` properties that cast the base value back to the Bootstrap type. A long run of
 * members is redeclared only to hide it from the designer, IntelliSense and markup serialization
 * while still forwarding to the base. DropDownAutoWidth is the one setting kept under its own key
 * in the base property store, and Assign copies it after the base copy.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Utils;
using DevExpress.Web.Design;
using System.Drawing.Design;

namespace DevExpress.Web.Bootstrap {
	public class BootstrapComboBoxProperties : ComboBoxProperties {
		public BootstrapComboBoxProperties() : base() { }
		/// <summary>
		/// The owner is handed to the base; CreateValidationSettings later reads Owner rather than
		/// this object, so the owner supplied here is what the validation settings are built with.
		/// </summary>
		public BootstrapComboBoxProperties(IPropertiesOwner owner) : base(owner) { }

		/// <summary>
		/// Read-only view of the base settings object. The cast only holds while
		/// CreateValidationSettings returns a BootstrapEditorValidationSettings; any other type
		/// makes this getter throw InvalidCastException. InnerProperty with Content visibility
		/// writes its sub-properties as a nested markup element, not as an attribute.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty), NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), AutoFormatEnable]
		[Category("Validation"), DevExpressWebBootstrapLocalizedDescription("BootstrapComboBoxPropertiesValidationSettings")]
		public new BootstrapEditorValidationSettings ValidationSettings {
			get {
				return (BootstrapEditorValidationSettings)base.ValidationSettings;
			}
		}
		/// <summary>
		/// The cast depends on CreateHelpTextSettings below producing a
		/// BootstrapTextEditHelpSettings; change the two together.
		/// </summary>
		[Category("Settings"), DevExpressWebBootstrapLocalizedDescription("BootstrapComboBoxPropertiesHelpTextSettings"), NotifyParentProperty(true),
		AutoFormatEnable, PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new BootstrapTextEditHelpSettings HelpTextSettings {
			get {
				return (BootstrapTextEditHelpSettings)base.HelpTextSettings;
			}
		}


		/// <summary>
		/// The Editor attribute names a design-time UITypeEditor by an assembly-qualified string,
		/// so that assembly only has to resolve inside a designer. No factory in this class builds
		/// the item collection, so the cast assumes the base already holds a
		/// BootstrapListEditItemCollection and throws otherwise.
		/// </summary>
		[NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), AutoFormatDisable, PersistenceMode(PersistenceMode.InnerProperty), Themeable(false), MergableProperty(false)]
		[Editor("DevExpress.Web.Bootstrap.Design.BootstrapColumnsPropertiesCommonEditor, DevExpress.Web.Bootstrap.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
		[DevExpressWebBootstrapLocalizedDescription("BootstrapComboBoxPropertiesItems")]
		public new BootstrapListEditItemCollection Items
		{
			get { return (BootstrapListEditItemCollection)base.Items; }
		}
		/// <summary>
		/// Reads this.Columns, which binds to the hidden `new Columns` further down and returns
		/// base.Columns. Fields and Columns are therefore one collection seen as two types, and the
		/// cast throws if the base collection is not a BootstrapListBoxFieldCollection.
		/// </summary>
		[NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), AutoFormatDisable, PersistenceMode(PersistenceMode.InnerProperty), Themeable(false), MergableProperty(false)]
		[Editor("DevExpress.Web.Bootstrap.Design.BootstrapColumnsPropertiesCommonEditor, DevExpress.Web.Bootstrap.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
		new public BootstrapListBoxFieldCollection Fields {
			get { return (BootstrapListBoxFieldCollection)this.Columns; }
		}
		/// <summary>
		/// Shares its storage with ImageUrlField: both read and write base.ImageUrlField, so
		/// setting either one changes the other and the last write wins. Only the name differs, and
		/// only this name is shown and persisted.
		/// </summary>
		[DefaultValue(""), LocalizableAttribute(false), NotifyParentProperty(true), Category("Data"), AutoFormatDisable, TypeConverter("DevExpress.Web.Design.EditPropertiesDataSourceViewSchemaConverter, DevExpress.Web.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a"), Themeable(false)]
		[DevExpressWebBootstrapLocalizedDescription("BootstrapComboBoxPropertiesIconCssClassField")]
		public new string IconCssClassField
		{
			get { return base.ImageUrlField; }
			set { base.ImageUrlField = value; }
		}
		/// <summary>
		/// The cast relies on CreateButtons returning a BootstrapEditButtonCollection.
		/// </summary>
		[NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), AutoFormatDisable, PersistenceMode(PersistenceMode.InnerProperty), Editor("DevExpress.Web.Bootstrap.Design.BootstrapColumnsPropertiesCommonEditor, DevExpress.Web.Bootstrap.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor)), MergableProperty(false)]
		[Category("Misc"), DevExpressWebBootstrapLocalizedDescription("BootstrapComboBoxPropertiesButtons")]
		public new BootstrapEditButtonCollection Buttons
		{
			get { return (BootstrapEditButtonCollection)base.Buttons; }
		}
		/// <summary>
		/// The cast relies on CreateClearButton returning a BootstrapClearButton.
		/// </summary>
		[NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), AutoFormatDisable, PersistenceMode(PersistenceMode.InnerProperty), MergableProperty(false)]
		[Category("Settings"), DevExpressWebBootstrapLocalizedDescription("BootstrapComboBoxPropertiesClearButton")]
		public new BootstrapClearButton ClearButton
		{
			get { return (BootstrapClearButton)base.ClearButton; }
		}

		/// <summary>
		/// The cast relies on CreateDropDownButton returning a BootstrapDropDownButton.
		/// </summary>
		[NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), AutoFormatDisable, PersistenceMode(PersistenceMode.InnerProperty), MergableProperty(false)]
		[Category("Settings"), DevExpressWebBootstrapLocalizedDescription("BootstrapComboBoxPropertiesDropDownButton")]
		public new BootstrapDropDownButton DropDownButton {
			get { return (BootstrapDropDownButton)base.DropDownButton; }
		}

		/// <summary>
		/// Kept in the base bool store under the key "DropDownAutoWidth" with a default of true.
		/// The getter, the setter and the DefaultValue attribute must all use the same key and
		/// default. If unset it reads true; once set to false it reads false and differs from
		/// DefaultValue(true), so the designer writes it to markup.
		/// </summary>
		[Category("Layout"), NotifyParentProperty(true), AutoFormatEnable, DefaultValue(true), DevExpressWebBootstrapLocalizedDescription("BootstrapComboBoxPropertiesDropDownAutoWidth")]
		public bool DropDownAutoWidth {
			get { return GetBoolProperty("DropDownAutoWidth", true); }
			set { SetBoolProperty("DropDownAutoWidth", true, value); }
		}
		/// <summary>
		/// The Obsolete error flag turns any source reference to this member through this type into
		/// a compile error. It also stays out of the property grid, IntelliSense and serialization,
		/// while still forwarding to the base value.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Obsolete("This property is now obsolete. Use the DropDownStyle property instead. Refer to http://docs.vendor.example/bcid=BC4140 to learn more.", true),
		DefaultValue(DataSecurityMode.Strict), NotifyParentProperty(true), AutoFormatDisable, Themeable(false)]
		public new DataSecurityMode DataSecurityMode {
			get { return base.DataSecurityMode; }
			set { base.DataSecurityMode = value; }
		}
		/// <summary>
		/// Redeclared only to give it the Behavior category and a designer default of DropDown; the
		/// value itself lives in the base.
		/// </summary>
		[Category("Behavior"), AutoFormatDisable, NotifyParentProperty(true), DefaultValue(DropDownStyle.DropDown)]
		public new DropDownStyle DropDownStyle {
			get { return base.DropDownStyle; }
			set { base.DropDownStyle = value; }
		}
		/// <summary>
		/// Redeclared for its attributes only. Themeable(false) keeps themes and skins from setting
		/// it, and the value is stored in the base.
		/// </summary>
		[DefaultValue(DefaultBoolean.Default), NotifyParentProperty(true), Category("Behavior"), AutoFormatDisable, Themeable(false)]
		public new DefaultBoolean EnableSynchronization {
			get { return base.EnableSynchronization; }
			set { base.EnableSynchronization = value; }
		}
		/// <summary>
		/// Protected internal, so page code outside the assembly cannot reach it. It reads
		/// CaptionSettingsInternal, and the cast depends on CreateCaptionSettings returning a
		/// BootstrapEditorCaptionSettings.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content), PersistenceMode(PersistenceMode.InnerProperty), NotifyParentProperty(true), AutoFormatEnable]
		protected internal new BootstrapEditorCaptionSettings CaptionSettings {
			get { return (BootstrapEditorCaptionSettings)base.CaptionSettingsInternal; }
		}
		/// <summary>
		/// The one factory here that passes Owner instead of this, through a static creation method
		/// rather than a constructor.
		/// </summary>
		protected override ValidationSettings CreateValidationSettings() {
			return BootstrapEditorValidationSettings.CreateBootstrapValidationSettings(Owner);
		}
		/// <summary>
		/// Each factory below returns the Bootstrap subtype that a matching `new` property casts
		/// back to. A factory returning another type breaks that property's getter.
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
		/// Supplies the Bootstrap list box properties used by the drop-down list.
		/// </summary>
		protected override ComboBoxListBoxProperties CreateListBoxProperties() {
			return new BootstrapComboBoxListBoxProperties(this);
		}
		/// <summary>
		/// Namespace-qualified because the factory lives in the Internal child namespace.
		/// </summary>
		protected override EditorsFactory CreateEditorsFactory() {
			return new Internal.BootstrapEditorsFactory();
		}

		/// <summary>
		/// Whenever the drop-down style changes, the data security mode is recomputed here, so the
		/// hidden DataSecurityMode setter is overridden by the next style change.
		/// DropDownStyle.DropDownList gives Strict and every other style gives Default.
		/// </summary>
		protected override void OnDropDownStyleChanged() {
			base.DataSecurityMode = this.DropDownStyleInternal == DropDownStyle.DropDownList ? DataSecurityMode.Strict : DataSecurityMode.Default;
		}

		#region Hidden properties
		/// <summary>
		/// Every member in this region forwards unchanged to the base. Hiding them only removes
		/// them from the designer, IntelliSense and markup; values set in code still take effect.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string CssFilePath { get { return base.CssFilePath; } set { base.CssFilePath = value; } }
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string CssPostfix { get { return base.CssPostfix; } set { base.CssPostfix = value; } }

		/// <summary>
		/// Get-only style objects are hidden the same way, so their sub-properties are not written
		/// to markup.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new EditStyleBase Style { get { return base.Style; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new HelpTextStyle HelpTextStyle { get { return base.HelpTextStyle; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new EditorDecorationStyle InvalidStyle { get { return base.InvalidStyle; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ReadOnlyStyle ReadOnlyStyle { get { return base.ReadOnlyStyle; } }

		/// <summary>
		/// Hidden as an override rather than with `new`, so calls through the base type reach this
		/// same forwarding member.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override bool EnableFocusedStyle { get { return base.EnableFocusedStyle; } set { base.EnableFocusedStyle = value; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override EditorDecorationStyle FocusedStyle { get { return base.FocusedStyle; } }

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override EditorDecorationStyle NullTextStyle { get { return base.NullTextStyle; } }

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new int Spacing { get { return base.Spacing; } set { base.Spacing = value; } }

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new EditButtonStyle ButtonStyle { get { return base.ButtonStyle; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new EditButtonStyle ClearButtonStyle { get { return base.ClearButtonStyle; } }

		/// <summary>
		/// With serialization Hidden the value is not written to markup, so the Attribute
		/// persistence mode is not used when saving.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[PersistenceMode(PersistenceMode.Attribute)]
		public new ButtonImageProperties ButtonEditEllipsisImage { get { return base.ButtonEditEllipsisImage; } }

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ListBoxItemStyle ItemStyle { get { return base.ItemStyle; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new AppearanceStyleBase ListBoxStyle { get { return base.ListBoxStyle; } }
		/// <summary>
		/// This hidden name is the backing for the visible Fields property above; both return the
		/// same base collection.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ListBoxColumnCollection Columns { get { return base.Columns; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new CustomButtonsPosition CustomButtonsPosition { get { return base.CustomButtonsPosition; } set { base.CustomButtonsPosition = value; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ImageProperties ItemImage { get { return base.ItemImage; } }
		/// <summary>
		/// The same base value as IconCssClassField; writing through this hidden name also changes
		/// what IconCssClassField returns.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new string ImageUrlField { get { return base.ImageUrlField; } set { base.ImageUrlField = value; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new Unit Height { get { return base.Height; } set { base.Height = value; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new bool Native { get { return base.Native; } set { base.Native = value; } }
		/// <summary>
		/// The explicit drop-down height and width are hidden, while DropDownAutoWidth stays
		/// visible as a layout setting.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new Unit DropDownHeight { get { return base.DropDownHeight; } set { base.DropDownHeight = value; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new Unit DropDownWidth { get { return base.DropDownWidth; } set { base.DropDownWidth = value; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new AnimationType AnimationType { get { return base.AnimationType; } set { base.AnimationType = value; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new PopupHorizontalAlign PopupHorizontalAlign { get { return base.PopupHorizontalAlign; } set { base.PopupHorizontalAlign = value; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new PopupVerticalAlign PopupVerticalAlign { get { return base.PopupVerticalAlign; } set { base.PopupVerticalAlign = value; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new DefaultBoolean RenderIFrameForPopupElements { get { return base.RenderIFrameForPopupElements; } set { base.RenderIFrameForPopupElements = value; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new bool ShowShadow { get { return base.ShowShadow; } set { base.ShowShadow = value; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new bool ShowImageInEditBox { get { return base.ShowImageInEditBox; } set { base.ShowImageInEditBox = value; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Unit DisplayImageSpacing { get { return base.DisplayImageSpacing; } set { base.DisplayImageSpacing = value; } }
		#endregion
		/// <summary>
		/// The base copy runs first so that base state is in place before the Bootstrap-only value
		/// is applied. DropDownAutoWidth is copied only when the source is a
		/// BootstrapComboBoxProperties. For a plain ComboBoxProperties source, the `as` cast yields
		/// null and the current DropDownAutoWidth is kept.
		/// </summary>
		public override void Assign(PropertiesBase source) {
			base.Assign(source);
			var src = source as BootstrapComboBoxProperties;
			if(src != null) {
				DropDownAutoWidth = src.DropDownAutoWidth;
			}
		}
	}
}
