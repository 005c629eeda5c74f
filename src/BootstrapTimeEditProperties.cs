/*
 * Supplies the Bootstrap flavour of time-editor settings and its spin-button settings.
 * BootstrapTimeEditProperties overrides the Create* factory methods so the base builds
 * Bootstrap-specific sub-objects. It then re-declares the matching public properties with the
 * narrower Bootstrap types by casting the base values. Those casts hold only while each factory
 * and its property stay paired. Many inherited style, size and image settings are re-declared with
 * attributes that hide them from the designer, IntelliSense and serialization, without changing
 * what they return.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;

using DevExpress.Utils;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// Spin-button settings whose image, position and width members are hidden from design tools.
	/// CreateSpinButtons in BootstrapTimeEditProperties returns this type, and the SpinButtons cast
	/// there depends on it.
	/// </summary>
	public class BootstrapSimpleSpinButtons : SimpleSpinButtons {
		public BootstrapSimpleSpinButtons() : base() { }
		/// <summary>
		/// The owner is handed to the base constructor; CreateSpinButtons passes the time-edit
		/// properties object itself.
		/// </summary>
		public BootstrapSimpleSpinButtons(DevExpress.Web.Internal.IWebControlObject owner) : base(owner) { }
		#region Obsolete 14.1
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), PersistenceMode(PersistenceMode.Attribute)]
		public new ButtonImageProperties IncrementImage {
			get { return base.IncrementImage; }
		}
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), PersistenceMode(PersistenceMode.Attribute)]
		public new ButtonImageProperties DecrementImage {
			get { return base.DecrementImage; }
		}
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), PersistenceMode(PersistenceMode.Attribute)]
		public new ButtonImageProperties LargeIncrementImage {
			get { return base.LargeIncrementImage; }
		}
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), PersistenceMode(PersistenceMode.Attribute)]
		public new ButtonImageProperties LargeDecrementImage {
			get { return base.LargeDecrementImage; }
		}
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ButtonsPosition Position {
			get { return base.Position; }
			set { base.Position = value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new System.Web.UI.WebControls.Unit Width {
			get { return base.Width; }
			set { base.Width = value; }
		}
		#endregion Obsolete 14.1
	}
	/// <summary>
	/// The casts in the properties below assume that the base holds the sub-objects returned by the
	/// Create* overrides in this class.
	/// </summary>
	public class BootstrapTimeEditProperties : TimeEditProperties {
		public BootstrapTimeEditProperties() : base() { }
		public BootstrapTimeEditProperties(IPropertiesOwner owner) : base(owner) { }

		#region ValidationSettingsBase

		[DevExpressWebBootstrapLocalizedDescription("BootstrapTimeEditPropertiesValidationSettings"), NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty), AutoFormatEnable, DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("Validation")]
		public new BootstrapEditorValidationSettings ValidationSettings {
			get { return (BootstrapEditorValidationSettings)base.ValidationSettings; }
		}

		#endregion

		[Category("Settings"), NotifyParentProperty(true), AutoFormatEnable, PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), DevExpressWebBootstrapLocalizedDescription("BootstrapTimeEditPropertiesHelpTextSettings")]
		public new BootstrapTextEditHelpSettings HelpTextSettings
		{
			get { return (BootstrapTextEditHelpSettings)base.HelpTextSettings; }
		}

		[Category("Misc"), MergableProperty(false), DevExpressWebBootstrapLocalizedDescription("BootstrapTimeEditPropertiesButtons"), AutoFormatDisable, PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true), Editor("DevExpress.Web.Bootstrap.Design.BootstrapColumnsPropertiesCommonEditor, DevExpress.Web.Bootstrap.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
		public new BootstrapEditButtonCollection Buttons
		{
			get { return (BootstrapEditButtonCollection)base.Buttons; }
		}
		[MergableProperty(false), Category("Settings"), NotifyParentProperty(true), DevExpressWebBootstrapLocalizedDescription("BootstrapTimeEditPropertiesSpinButtons"), AutoFormatDisable, PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new BootstrapSimpleSpinButtons SpinButtons {
			get { return (BootstrapSimpleSpinButtons)base.SpinButtons; }
		}

		[Category("Settings"), NotifyParentProperty(true), DevExpressWebBootstrapLocalizedDescription("BootstrapTimeEditPropertiesClearButton"), AutoFormatDisable, PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), MergableProperty(false)]
		public new BootstrapClearButton ClearButton {
			get { return (BootstrapClearButton)base.ClearButton; }
		}

		[AutoFormatEnable, NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		protected internal new BootstrapEditorCaptionSettings CaptionSettings {
			get { return (BootstrapEditorCaptionSettings)base.CaptionSettingsInternal; }
		}

		/// <summary>
		/// Uses a static factory given Owner instead of a constructor. Its result must be a
		/// BootstrapEditorValidationSettings for the ValidationSettings cast to succeed.
		/// </summary>
		protected override ValidationSettings CreateValidationSettings() {
			return BootstrapEditorValidationSettings.CreateBootstrapValidationSettings(Owner);
		}
		/// <summary>
		/// This factory and the ones below pass this properties object as the owner of the
		/// sub-object they create.
		/// </summary>
		protected override TextEditHelpTextSettings CreateHelpTextSettings()
		{
			return new BootstrapTextEditHelpSettings(this);
		}
		protected override CaptionSettingsBase CreateCaptionSettings() {
			return new BootstrapEditorCaptionSettings(this);
		}
		protected override EditButtonCollection CreateButtons()
		{
			return new BootstrapEditButtonCollection(this);
		}
		protected override ClearButton CreateClearButton() {
			return new BootstrapClearButton(this);
		}
		protected override SpinButtons CreateSpinButtons() {
			// Must stay BootstrapSimpleSpinButtons, or the SpinButtons property cast will throw.
			return new BootstrapSimpleSpinButtons(this);
		}
		#region Obsolete 14.1
		/// <summary>
		/// This member and those below change only visibility. Each forwards to base, and the
		/// attributes hide it from the property grid, IntelliSense and code serialization.
		/// Overrides such as CssFilePath, CssPostfix, EnableFocusedStyle, FocusedStyle and
		/// NullTextStyle also apply to base-typed callers. `new` members hide only when accessed
		/// through this type.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public override string CssFilePath { get { return base.CssFilePath; } set { base.CssFilePath = value; } }
		[EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public override string CssPostfix { get { return base.CssPostfix; } set { base.CssPostfix = value; } }
		[EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public new EditStyleBase Style { get { return base.Style; } }
		[EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public new HelpTextStyle HelpTextStyle { get { return base.HelpTextStyle; } }
		[EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public new EditorDecorationStyle InvalidStyle { get { return base.InvalidStyle; } }
		[EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public new ReadOnlyStyle ReadOnlyStyle { get { return base.ReadOnlyStyle; } }
		[EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public override bool EnableFocusedStyle { get { return base.EnableFocusedStyle; } set { base.EnableFocusedStyle = value; } }
		[EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public override EditorDecorationStyle FocusedStyle { get { return base.FocusedStyle; } }
		[EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public override EditorDecorationStyle NullTextStyle { get { return base.NullTextStyle; } }
		[EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public new int Spacing { get { return base.Spacing; } set { base.Spacing = value; } }
		[EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public new EditButtonStyle ButtonStyle { get { return base.ButtonStyle; } }
		[EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public new EditButtonStyle ClearButtonStyle { get { return base.ClearButtonStyle; } }
		[EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public new SpinButtonStyle DecrementButtonStyle { get { return base.DecrementButtonStyle; } }
		[EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public new SpinButtonStyle IncrementButtonStyle { get { return base.IncrementButtonStyle; } }
		/// <summary>
		/// The only member in this group also marked PersistenceMode.Attribute, matching the image
		/// properties of BootstrapSimpleSpinButtons.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), PersistenceMode(PersistenceMode.Attribute)]
		public new ButtonImageProperties ButtonEditEllipsisImage { get { return base.ButtonEditEllipsisImage; } }
		[EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public new CustomButtonsPosition CustomButtonsPosition { get { return base.CustomButtonsPosition; } set { base.CustomButtonsPosition = value; } }
		[EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public new System.Web.UI.WebControls.Unit Height { get { return base.Height; } set { base.Height = value; } }
		#endregion Obsolete 14.1
	}
}
