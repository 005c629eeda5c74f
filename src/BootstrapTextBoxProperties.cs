/*
 * Adapts the base text box property set for a Bootstrap editor: it keeps the inherited styling and
 * sizing members working but hides them from IntelliSense, the property grid and markup
 * serialization, and it exposes validation, help-text and caption settings under
 * Bootstrap-specific types. The three factory overrides at the end produce those Bootstrap
 * objects. The retyped getters cast the base values back to the Bootstrap types, so each cast
 * holds only while its matching factory keeps returning that type. If a factory is changed to
 * return another type, the getter's cast throws InvalidCastException.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.ComponentModel;
using DevExpress.Web;
using DevExpress.Data;
using System.ComponentModel.DataAnnotations;
namespace DevExpress.Web.Bootstrap {
    public class BootstrapTextBoxProperties : TextBoxProperties {
        public BootstrapTextBoxProperties()
            : base() {
        }

        /// <summary>
        /// The owner goes to the base class, and CreateValidationSettings later reads it back
        /// through Owner.
        /// </summary>
        public BootstrapTextBoxProperties(IPropertiesOwner owner)
            : base(owner) {
        }

        /// <summary>
        /// These three attributes hide the member from IntelliSense and the property grid and keep
        /// it out of serialized markup. The accessors only forward to base, so runtime behavior is
        /// unchanged.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override string CssFilePath {
            get { return base.CssFilePath; }
            set { base.CssFilePath = value; }
        }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override string CssPostfix {
            get { return base.CssPostfix; }
            set { base.CssPostfix = value; }
        }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EditStyleBase Style { get { return base.Style; } }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public HelpTextStyle HelpTextStyle { get { return base.HelpTextStyle; } }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EditorDecorationStyle InvalidStyle { get { return base.InvalidStyle; } }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MaskHintStyle MaskHintStyle { get { return base.MaskHintStyle; } }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ReadOnlyStyle ReadOnlyStyle { get { return base.ReadOnlyStyle; } }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool EnableFocusedStyle {
            get { return base.EnableFocusedStyle; }
            set { base.EnableFocusedStyle = value; }
        }
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override EditorDecorationStyle FocusedStyle { get { return base.FocusedStyle; } }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override EditorDecorationStyle NullTextStyle { get { return base.NullTextStyle; } }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Unit Height {
            get { return base.Height; }
            set { base.Height = value; }
        }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Native {
            get { return base.Native; }
            set { base.Native = value; }
        }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int Size {
            get { return base.Size; }
            set { base.Size = value; }
        }
        /// <summary>
        /// Content serialization together with PersistenceMode.InnerProperty writes the settings'
        /// own values as nested markup instead of a single attribute.
        /// </summary>
        [DevExpressWebBootstrapLocalizedDescription("BootstrapTextBoxPropertiesValidationSettings"),
            AutoFormatEnable, NotifyParentProperty(true), Category("Validation"),
            PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new BootstrapEditorValidationSettings ValidationSettings {
            // Succeeds because CreateValidationSettings below returns a
            // BootstrapEditorValidationSettings.
            get { return (BootstrapEditorValidationSettings)base.ValidationSettings; }
        }
        [DevExpressWebBootstrapLocalizedDescription("BootstrapTextBoxPropertiesHelpTextSettings"), 
            AutoFormatEnable, NotifyParentProperty(true), Category("Settings"),
            PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new BootstrapTextEditHelpSettings HelpTextSettings {
            // Relies on CreateHelpTextSettings returning BootstrapTextEditHelpSettings.
            get { return (BootstrapTextEditHelpSettings)base.HelpTextSettings; }
        }
        [AutoFormatEnable(), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), 
            NotifyParentProperty(true)]
        protected internal new BootstrapEditorCaptionSettings CaptionSettings {
            get { return (BootstrapEditorCaptionSettings)base.CaptionSettingsInternal; }
        }

        /// <summary>
        /// Unlike the other two factories, this one goes through a static helper and receives the
        /// owner control rather than this properties object.
        /// </summary>
        protected override ValidationSettings CreateValidationSettings() {
            return BootstrapEditorValidationSettings.CreateBootstrapValidationSettings(Owner);
        }

        /// <summary>
        /// Passes this as the parent of the new help-text settings.
        /// </summary>
        protected override TextEditHelpTextSettings CreateHelpTextSettings() {
            return new BootstrapTextEditHelpSettings(this);
        }

        /// <summary>
        /// Passes this as the parent; the CaptionSettings getter depends on this concrete type.
        /// </summary>
        protected override CaptionSettingsBase CreateCaptionSettings() {
            return new BootstrapEditorCaptionSettings(this);
        }
    }
}
