/*
 * Configures a spin editor for Bootstrap rendering by replacing the sub-objects that
 * SpinEditProperties builds through its Create* factory methods with Bootstrap-specific types. It
 * then re-exposes those objects under their narrower types with `new` properties that cast the
 * base values. The casts and the factories must stay paired, because each getter assumes the base
 * holds the object its matching factory returned. Style, spacing and CSS members inherited from
 * the base still work but only forward to it, and are hidden from the property grid, IntelliSense
 * and designer serialization.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;
using System.Web.UI.WebControls;

using DevExpress.Web.Internal;
using DevExpress.Web;

namespace DevExpress.Web.Bootstrap {
    /// <summary>
    /// The class declares no fields; every getter and setter reads or writes state kept by the base
    /// type.
    /// </summary>
    public class BootstrapSpinEditProperties : SpinEditProperties {
        public BootstrapSpinEditProperties() { }
        /// <summary>
        /// The owner passed here goes to the base, and CreateValidationSettings later reads it back
        /// through Owner; the parameterless form leaves that to the base default.
        /// </summary>
        public BootstrapSpinEditProperties(IPropertiesOwner owner) : base(owner) { }
        /// <summary>
        /// InnerProperty with Content visibility makes the designer persist the settings as a
        /// nested element holding their values rather than as a reference; the cast holds only
        /// while the base keeps the object built by CreateValidationSettings.
        /// </summary>
        [AutoFormatEnable]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [NotifyParentProperty(true)]
        [Category("Validation")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [DevExpressWebBootstrapLocalizedDescription("BootstrapSpinEditPropertiesValidationSettings")]
        public new BootstrapEditorValidationSettings ValidationSettings { get { return (BootstrapEditorValidationSettings)base.ValidationSettings; } }
        [AutoFormatEnable]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Category("Settings")]
        [NotifyParentProperty(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [DevExpressWebBootstrapLocalizedDescription("BootstrapSpinEditPropertiesHelpTextSettings")]
        public new BootstrapTextEditHelpSettings HelpTextSettings { get { return (BootstrapTextEditHelpSettings)base.HelpTextSettings; } }
        /// <summary>
        /// The Editor attribute names a design-time collection editor by its assembly-qualified
        /// type name, so it is resolved at design time without a compile-time reference;
        /// MergableProperty(false) keeps the collection out of the grid when several controls are
        /// selected together.
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Editor("DevExpress.Web.Bootstrap.Design.BootstrapColumnsPropertiesCommonEditor, DevExpress.Web.Bootstrap.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
        [Category("Misc")]
        [NotifyParentProperty(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [DevExpressWebBootstrapLocalizedDescription("BootstrapSpinEditPropertiesButtons")]
        [AutoFormatDisable]
        [MergableProperty(false)]
        public new BootstrapEditButtonCollection Buttons { get { return (BootstrapEditButtonCollection)base.Buttons; } }
        /// <summary>
        /// Like Buttons, the spin button settings are excluded from auto-format and from
        /// multi-selection editing; the getter casts to the type CreateSpinButtons returns.
        /// </summary>
        [Category("Settings")]
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [DevExpressWebBootstrapLocalizedDescription("BootstrapSpinEditPropertiesSpinButtons")]
        [MergableProperty(false)]
        [AutoFormatDisable]
        public new BootstrapSpinButtons SpinButtons { get { return (BootstrapSpinButtons)base.SpinButtons; } }
        /// <summary>
        /// The clear button follows the same rules as the spin buttons, and its cast relies on
        /// CreateClearButton.
        /// </summary>
        [Category("Settings")]
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [DevExpressWebBootstrapLocalizedDescription("BootstrapSpinEditPropertiesClearButton")]
        [MergableProperty(false)]
        [AutoFormatDisable]
        public new BootstrapClearButton ClearButton { get { return (BootstrapClearButton)base.ClearButton; } }
        /// <summary>
        /// Unlike the other re-exposed members, captions are read through
        /// base.CaptionSettingsInternal and stay protected internal, so page markup cannot reach
        /// them on this type; the cast relies on CreateCaptionSettings.
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [AutoFormatEnable]
        [NotifyParentProperty(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        protected internal new BootstrapEditorCaptionSettings CaptionSettings { get { return (BootstrapEditorCaptionSettings)base.CaptionSettingsInternal; } }
        /// <summary>
        /// Validation settings are built by a static helper from the owner, while each other
        /// factory below passes this properties object as the parent.
        /// </summary>
        protected override ValidationSettings CreateValidationSettings() {
            return BootstrapEditorValidationSettings.CreateBootstrapValidationSettings(Owner);
        }
        /// <summary>
        /// The help text settings receive this object as their parent, matching the cast in
        /// HelpTextSettings above.
        /// </summary>
        protected override TextEditHelpTextSettings CreateHelpTextSettings() {
            return new BootstrapTextEditHelpSettings(this);
        }
        protected override CaptionSettingsBase CreateCaptionSettings() {
            return new BootstrapEditorCaptionSettings(this);
        }
        /// <summary>
        /// Each factory returns the Bootstrap subtype that the matching `new` property casts to;
        /// changing a return type here without its getter, or the reverse, makes that getter throw
        /// InvalidCastException.
        /// </summary>
        protected override EditButtonCollection CreateButtons() {
            return new BootstrapEditButtonCollection(this);
        }
        protected override ClearButton CreateClearButton() {
            return new BootstrapClearButton(this);
        }
        protected override SpinButtons CreateSpinButtons() {
            return new BootstrapSpinButtons(this);
        }

        /// <summary>
        /// The overrides from here on only forward to the base; the three attributes hide each
        /// member from the property grid, from IntelliSense and from designer code serialization,
        /// while code can still read or set it.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override string CssPostfix { get { return base.CssPostfix; }  set { base.CssPostfix = value; } }
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override string CssFilePath { get { return base.CssFilePath; } set { base.CssFilePath = value; } }
        /// <summary>
        /// Style objects are re-declared with `new` only to attach the hiding attributes; the
        /// getter hands back the base object unchanged, so styling set in code still reaches it.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new EditStyleBase Style { get { return base.Style; } }
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new HelpTextStyle HelpTextStyle { get { return base.HelpTextStyle; } }
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public new EditorDecorationStyle InvalidStyle { get { return base.InvalidStyle; } }
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public new ReadOnlyStyle ReadOnlyStyle { get { return base.ReadOnlyStyle; } }
        /// <summary>
        /// Focused styling can still be switched on from code through this setter, even though the
        /// designer no longer shows or persists it.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool EnableFocusedStyle { get { return base.EnableFocusedStyle; } set { base.EnableFocusedStyle = value; } }
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override EditorDecorationStyle FocusedStyle { get { return base.FocusedStyle; } }
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override EditorDecorationStyle NullTextStyle { get { return base.NullTextStyle; } }
        /// <summary>
        /// Spacing keeps a setter that writes straight through to the base, so a value assigned in
        /// code still takes effect.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new int Spacing { get { return base.Spacing; } set { base.Spacing = value; } }
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new EditButtonStyle ButtonStyle { get { return base.ButtonStyle; } }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new EditButtonStyle ClearButtonStyle { get { return base.ClearButtonStyle; } }
        /// <summary>
        /// All four spin button styles, normal and large, are hidden the same way as the other
        /// button styles above.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new SpinButtonStyle DecrementButtonStyle { get { return base.DecrementButtonStyle; } }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new SpinButtonStyle IncrementButtonStyle { get { return base.IncrementButtonStyle; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public new SpinButtonStyle LargeDecrementButtonStyle { get { return base.LargeDecrementButtonStyle; } }
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new SpinButtonStyle LargeIncrementButtonStyle { get { return base.LargeIncrementButtonStyle; } }
        /// <summary>
        /// The ellipsis image settings are hidden like the styles above; the getter returns the
        /// base object.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [PersistenceMode(PersistenceMode.Attribute)]
        [Browsable(false)]
        public new ButtonImageProperties ButtonEditEllipsisImage { get { return base.ButtonEditEllipsisImage; } }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new CustomButtonsPosition CustomButtonsPosition { get { return base.CustomButtonsPosition; } set { base.CustomButtonsPosition = value; } }
        /// <summary>
        /// Height and CustomButtonsPosition keep write-through setters, so values given in code
        /// still apply although the designer neither shows nor serializes them.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new Unit Height { get { return base.Height; } set { base.Height = value; } }
    }
}
