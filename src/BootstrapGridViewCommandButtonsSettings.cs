/*
 * Defines the Bootstrap variants of the grid's command button settings and the container that
 * hands them out. Each button type hides the inherited Image and Styles objects from designers and
 * serialization and exposes CSS class strings instead. IconCssClass writes to
 * Image.SpriteProperties.CssClass, and on ordinary buttons CssClass writes to
 * Styles.Style.CssClass. The container overrides the base Create* factories to build the Bootstrap
 * types, and re-declares each button property with its Bootstrap type by casting the base value.
 * Search panel buttons are pinned to the Button render mode.
 */
using System.Web.UI;
using System.ComponentModel;
using System.Web.UI.WebControls;
using System.Drawing;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// Settings for ordinary command buttons, the only ones here that map both an icon class and a
	/// button CSS class.
	/// </summary>
	public class BootstrapGridViewCommandButtonSettings : GridViewCommandButtonSettings {
		public BootstrapGridViewCommandButtonSettings(ASPxGridView grid) : base(grid) { }
		/// <summary>
		/// Re-declared with new only to attach the hiding attributes. The getter returns the base
		/// object itself, so a base-typed reference reaches the same instance.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ImageProperties Image { get { return base.Image; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ButtonControlStyles Styles { get { return base.Styles; } }
		/// <summary>
		/// The designer treats an empty string as the default. Localization is off because the
		/// value is a CSS class name, not display text.
		/// </summary>
		[NotifyParentProperty(true), DefaultValue(""), AutoFormatDisable]
		[Localizable(false), DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewCommandButtonSettingsIconCssClass")]
		public string IconCssClass {
			// No separate copy is kept, so a class set through Image.SpriteProperties shows up
			// here too, and the reverse.
			get { return Image.SpriteProperties.CssClass; }
			set { Image.SpriteProperties.CssClass = value; }
		}
		[NotifyParentProperty(true), DefaultValue(""), AutoFormatDisable]
		[Localizable(false)]
		public string CssClass {
			// Reads and writes the CSS class of the button's main style, the same object that the
			// hidden Styles property returns.
			get { return Styles.Style.CssClass; }
			set { Styles.Style.CssClass = value; }
		}
	}
	/// <summary>
	/// Inherits the icon and CSS class mapping of ordinary buttons, but fixes the render mode to
	/// Button.
	/// </summary>
	public class BootstrapGridViewSearchPanelCommandButtonSettings : BootstrapGridViewCommandButtonSettings {
		public BootstrapGridViewSearchPanelCommandButtonSettings(ASPxGridView grid) : base(grid) { }
		/// <summary>
		/// Re-declared only to give the designer a default of Button. Both get and set pass
		/// straight through to the base property.
		/// </summary>
		[NotifyParentProperty(true), DefaultValue(GridCommandButtonRenderMode.Button)]
		public new GridCommandButtonRenderMode RenderMode {
			get { return base.RenderMode; }
			set { base.RenderMode = value; }
		}
		/// <summary>
		/// The getter always reports Button and the setter discards its value, so assignments from
		/// markup or code have no effect. Hiding it from serialization keeps a discarded value from
		/// being written out.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public new GridCommandButtonRenderMode ButtonType { get { return GridCommandButtonRenderMode.Button; } set { } }
		/// <summary>
		/// Keeps the base default in step with the DefaultValue attribute on RenderMode, so the
		/// value the designer omits as default is the value actually used.
		/// </summary>
		protected override GridCommandButtonRenderMode DefaultButtonRenderMode {
			get { return GridCommandButtonRenderMode.Button; }
		}
	}
	/// <summary>
	/// Settings for the adaptive show and hide detail buttons, which get only the IconCssClass
	/// mapping and no CssClass property.
	/// </summary>
	public class BootstrapGridViewAdaptiveCommandButtonSettings : GridViewAdaptiveCommandButtonSettings {
		public BootstrapGridViewAdaptiveCommandButtonSettings(ASPxGridView grid) : base(grid) { }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ImageProperties Image { get { return base.Image; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ButtonControlStyles Styles { get { return base.Styles; } }
		/// <summary>
		/// Same mapping as on ordinary buttons, including the same localized description key.
		/// </summary>
		[NotifyParentProperty(true), DefaultValue(""), AutoFormatDisable]
		[Localizable(false), DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewCommandButtonSettingsIconCssClass")]
		public string IconCssClass {
			get { return Image.SpriteProperties.CssClass; }
			set { Image.SpriteProperties.CssClass = value; }
		}
	}
	/// <summary>
	/// Customization dialog buttons take an IPropertiesOwner rather than a grid. Like adaptive
	/// buttons, they map only IconCssClass onto the image sprite class.
	/// </summary>
	public class BootstrapGridViewCustomizationDialogCommandButtonSettings : GridViewCustomizationDialogCommandButtonSettings {
		public BootstrapGridViewCustomizationDialogCommandButtonSettings(IPropertiesOwner grid) : base(grid) { }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ImageProperties Image { get { return base.Image; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ButtonControlStyles Styles { get { return base.Styles; } }
		[NotifyParentProperty(true), DefaultValue(""), AutoFormatDisable]
		[Localizable(false), DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewCommandButtonSettingsIconCssClass")]
		public string IconCssClass {
			get { return Image.SpriteProperties.CssClass; }
			set { Image.SpriteProperties.CssClass = value; }
		}
	}
	/// <summary>
	/// Container whose button properties narrow the base properties to Bootstrap types by casting.
	/// It creates no button objects of its own beyond what the factory overrides at the end return.
	/// </summary>
	public class BootstrapGridViewCommandButtonsSettings : ASPxGridViewCommandButtonSettings {
		public BootstrapGridViewCommandButtonsSettings(ASPxGridView grid) : base(grid) { }
		/// <summary>
		/// Each getter casts the base instance instead of storing one, so there is a single
		/// settings object per button. The explicit cast throws InvalidCastException if the base
		/// value is of another type, unlike the as cast used for BatchEditSettings in the editing
		/// settings.
		/// </summary>
		[NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty), AutoFormatDisable]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content), DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewCommandButtonsSettingsNewButton")]
		public new BootstrapGridViewCommandButtonSettings NewButton { get { return (BootstrapGridViewCommandButtonSettings)base.NewButton; } }
		[NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), PersistenceMode(PersistenceMode.InnerProperty), AutoFormatDisable]
		[DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewCommandButtonsSettingsUpdateButton")]
		public new BootstrapGridViewCommandButtonSettings UpdateButton { get { return (BootstrapGridViewCommandButtonSettings)base.UpdateButton; } }
		[NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), PersistenceMode(PersistenceMode.InnerProperty), AutoFormatDisable]
		[DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewCommandButtonsSettingsCancelButton")]
		public new BootstrapGridViewCommandButtonSettings CancelButton { get { return (BootstrapGridViewCommandButtonSettings)base.CancelButton; } }
		[NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), PersistenceMode(PersistenceMode.InnerProperty), AutoFormatDisable]
		[DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewCommandButtonsSettingsEditButton")]
		public new BootstrapGridViewCommandButtonSettings EditButton { get { return (BootstrapGridViewCommandButtonSettings)base.EditButton; } }
		[NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), PersistenceMode(PersistenceMode.InnerProperty), AutoFormatDisable]
		[DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewCommandButtonsSettingsDeleteButton")]
		public new BootstrapGridViewCommandButtonSettings DeleteButton { get { return (BootstrapGridViewCommandButtonSettings)base.DeleteButton; } }
		[NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), PersistenceMode(PersistenceMode.InnerProperty), AutoFormatDisable]
		[DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewCommandButtonsSettingsSelectButton")]
		public new BootstrapGridViewCommandButtonSettings SelectButton { get { return (BootstrapGridViewCommandButtonSettings)base.SelectButton; } }
		[NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), PersistenceMode(PersistenceMode.InnerProperty), AutoFormatDisable]
		[DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewCommandButtonsSettingsRecoverButton")]
		public new BootstrapGridViewCommandButtonSettings RecoverButton { get { return (BootstrapGridViewCommandButtonSettings)base.RecoverButton; } }
		/// <summary>
		/// Filter apply and clear buttons use the ordinary button type, so they have both
		/// IconCssClass and CssClass.
		/// </summary>
		[NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), PersistenceMode(PersistenceMode.InnerProperty), AutoFormatDisable]
		[DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewCommandButtonsSettingsApplyFilterButton")]
		public new BootstrapGridViewCommandButtonSettings ApplyFilterButton { get { return (BootstrapGridViewCommandButtonSettings)base.ApplyFilterButton; } }
		[NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), PersistenceMode(PersistenceMode.InnerProperty), AutoFormatDisable]
		[DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewCommandButtonsSettingsClearFilterButton")]
		public new BootstrapGridViewCommandButtonSettings ClearFilterButton { get { return (BootstrapGridViewCommandButtonSettings)base.ClearFilterButton; } }
		/// <summary>
		/// Search panel buttons are cast to the search panel type, whose ButtonType ignores
		/// assignments and reports Button.
		/// </summary>
		[NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), PersistenceMode(PersistenceMode.InnerProperty), AutoFormatDisable]
		[DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewCommandButtonsSettingsSearchPanelApplyButton")]
		public new BootstrapGridViewSearchPanelCommandButtonSettings SearchPanelApplyButton { get { return (BootstrapGridViewSearchPanelCommandButtonSettings)base.SearchPanelApplyButton; } }
		[NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), PersistenceMode(PersistenceMode.InnerProperty), AutoFormatDisable]
		[DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewCommandButtonsSettingsSearchPanelClearButton")]
		public new BootstrapGridViewSearchPanelCommandButtonSettings SearchPanelClearButton { get { return (BootstrapGridViewSearchPanelCommandButtonSettings)base.SearchPanelClearButton; } }
		/// <summary>
		/// Adaptive and customization dialog buttons carry no localized description attribute,
		/// unlike the buttons above.
		/// </summary>
		[NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), PersistenceMode(PersistenceMode.InnerProperty), AutoFormatDisable]
		public new BootstrapGridViewAdaptiveCommandButtonSettings HideAdaptiveDetailButton { get { return (BootstrapGridViewAdaptiveCommandButtonSettings)base.HideAdaptiveDetailButton; } }
		[NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), PersistenceMode(PersistenceMode.InnerProperty), AutoFormatDisable]
		public new BootstrapGridViewAdaptiveCommandButtonSettings ShowAdaptiveDetailButton { get { return (BootstrapGridViewAdaptiveCommandButtonSettings)base.ShowAdaptiveDetailButton; } }
		/// <summary>
		/// Cast to the dialog type, which offers IconCssClass but no CssClass.
		/// </summary>
		[NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), PersistenceMode(PersistenceMode.InnerProperty), AutoFormatDisable]
		public new BootstrapGridViewCustomizationDialogCommandButtonSettings CustomizationDialogApplyButton { get { return (BootstrapGridViewCustomizationDialogCommandButtonSettings)base.CustomizationDialogApplyButton; } }
		[NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), PersistenceMode(PersistenceMode.InnerProperty), AutoFormatDisable]
		public new BootstrapGridViewCustomizationDialogCommandButtonSettings CustomizationDialogCloseButton { get { return (BootstrapGridViewCustomizationDialogCommandButtonSettings)base.CustomizationDialogCloseButton; } }
		/// <summary>
		/// Each factory returns the Bootstrap type matching one group of casts above: ordinary,
		/// search panel, adaptive and customization dialog. Each is bound to this container's Grid.
		/// </summary>
		protected override GridCommandButtonSettings CreateButtonSettings() {
			return new BootstrapGridViewCommandButtonSettings(Grid);
		}
		protected override GridCommandButtonSettings CreateSearchPanelButtonSettings() {
			// Produces the type whose ButtonType is fixed to Button.
			return new BootstrapGridViewSearchPanelCommandButtonSettings(Grid);
		}
		protected override GridCommandButtonSettings CreateAdaptiveButtonSettings() {
			// Produces the adaptive type that maps only IconCssClass.
			return new BootstrapGridViewAdaptiveCommandButtonSettings(Grid);
		}
		protected override GridViewCustomizationDialogCommandButtonSettings CreateCustomizationDialogButtonSettings() {
			// Passes Grid to the IPropertiesOwner constructor of the dialog settings.
			return new BootstrapGridViewCustomizationDialogCommandButtonSettings(Grid);
		}
	}
}
