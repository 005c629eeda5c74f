/*
 * Defines a binary image editor control for a Bootstrap rendering layer, built on ASPxBinaryImage,
 * plus the settings and CSS class types it uses. The control hides many inherited appearance,
 * image and caption members from designers and IntelliSense. It swaps in its own properties
 * object, child control, stylesheet and script registration, and client class name. The settings
 * classes form a factory chain: CreateProperties builds the edit properties, the editing settings
 * build the upload settings, and those build the upload validation settings. Each typed getter
 * downcasts what its factory produced. The two CSS class types give short public names that read
 * and write existing base-class properties.
 */
using DevExpress.Web.Internal;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using DevExpress.Web;
using System.Resources;
using DevExpress.Web.Bootstrap.Internal;

namespace DevExpress.Web.Bootstrap {
    using DevExpress.Utils;
    /// <summary>
    /// Rendering is delegated to one child control added in CreateControlHierarchy, while
    /// PrepareControlHierarchy is left empty. CSS classes come from CssClasses rather than the
    /// hidden style properties, and the same CssClasses object is exposed through
    /// IBootstrapEditorCssClassesOwner.
    /// </summary>
    [LicenseProvider(typeof(DevExpress.Web.Bootstrap.Internal.BootstrapLicenseProvider))]
    [DXWebToolboxItem(true)]
    [ToolboxTabName("DX.17.2: Bootstrap Controls")]
    [Designer("DevExpress.Web.Bootstrap.Design.BootstrapBinaryImageDesigner, DevExpress.Web.Bootstrap.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
    public class BootstrapBinaryImage : ASPxBinaryImage, DevExpress.Web.Internal.ISimpleRenderControl, IBootstrapEditorCssClassesOwner {
        /// <summary>
        /// Name of the embedded script resource registered by RegisterEditorIncludeScripts, after
        /// the base and shared scripts.
        /// </summary>
        protected internal const string BSBinaryImageScriptResourceName = "DevExpress.Web.Bootstrap.Scripts.BinaryImage.js";

        /// <summary>
        /// Runs license validation for this exact type on every construction, matching the type
        /// returned by GetLicenseType.
        /// </summary>
        public BootstrapBinaryImage() {
            LicenseUtils.ValidateLicense(typeof(BootstrapBinaryImage));
        }

        #region base overrides

        /// <summary>
        /// Every property in this region forwards to the base member unchanged, so runtime
        /// behaviour is the base behaviour. The attributes only hide the member from the property
        /// grid and IntelliSense and stop the designer from serializing it.
        /// </summary>
        [
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        EditorBrowsable(EditorBrowsableState.Never)
        ]
        public override string Theme {
            get { return base.Theme; }
            set { base.Theme = value; }
        }
        [
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        EditorBrowsable(EditorBrowsableState.Never)
        ]
        public override string CssFilePath {
            get { return base.CssFilePath; }
            set { base.CssFilePath = value; }
        }
        [
         Browsable(false),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
         EditorBrowsable(EditorBrowsableState.Never)
         ]
        public override string CssPostfix {
            get { return base.CssPostfix; }
            set { base.CssPostfix = value; }
        }
        [
         Browsable(false),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
         EditorBrowsable(EditorBrowsableState.Never)
         ]
        public override Color BackColor {
            get { return base.BackColor; }
            set { base.BackColor = value; }
        }
        /// <summary>
        /// Exposes only a getter, so this type gives no way to assign the background image.
        /// </summary>
        [
         Browsable(false),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
         EditorBrowsable(EditorBrowsableState.Never)
         ]
        public override BackgroundImage BackgroundImage {
            get { return base.BackgroundImage; }
        }
        [
         Browsable(false),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
         EditorBrowsable(EditorBrowsableState.Never)
         ]
        public override BorderWrapper Border { get { return base.Border; } }

        [
         Browsable(false),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
         EditorBrowsable(EditorBrowsableState.Never)
         ]
        public override Border BorderBottom { get { return base.BorderBottom; } }
        [
         Browsable(false),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
         EditorBrowsable(EditorBrowsableState.Never)
         ]
        public override Border BorderLeft { get { return base.BorderLeft; } }
        [
         Browsable(false),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
         EditorBrowsable(EditorBrowsableState.Never)
         ]
        public override Border BorderRight { get { return base.BorderRight; } }
        [
         Browsable(false),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
         EditorBrowsable(EditorBrowsableState.Never)
         ]
        public override Border BorderTop { get { return base.BorderTop; } }
        [
         Browsable(false),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
         EditorBrowsable(EditorBrowsableState.Never)
         ]
        public override Color BorderColor {
            get { return base.BorderColor; }
            set { base.BorderColor = value; }
        }
        [
         Browsable(false),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
         EditorBrowsable(EditorBrowsableState.Never)
         ]
        public override BorderStyle BorderStyle {
            get { return base.BorderStyle; }
            set { base.BorderStyle = value; }
        }
        [
         Browsable(false),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
         EditorBrowsable(EditorBrowsableState.Never)
         ]
        public override Unit BorderWidth {
            get { return base.BorderWidth; }
            set { base.BorderWidth = value; }
        }
        [
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        EditorBrowsable(EditorBrowsableState.Never)
        ]
        public override FontInfo Font { get { return base.Font; } }
        [
         Browsable(false),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
         EditorBrowsable(EditorBrowsableState.Never)
         ]
        public override Color ForeColor { get { return base.ForeColor; } set { base.ForeColor = value; } }
        [
         Browsable(false),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
         EditorBrowsable(EditorBrowsableState.Never)
        ]
        public override string CssClass { get { return base.CssClass; } set { base.CssClass = value; } }
        [
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        EditorBrowsable(EditorBrowsableState.Never)
        ]
        public override string Cursor { get { return base.Cursor; } set { base.Cursor = value; } }
        [
         Browsable(false),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
         EditorBrowsable(EditorBrowsableState.Never)
         ]
        public override DisabledStyle DisabledStyle { get { return base.DisabledStyle; } }
        /// <summary>
        /// Declared with new rather than override, so the hiding attributes apply only when the
        /// control is used through this type. Code holding an ASPxBinaryImage reference still
        /// reaches the base member with its own attributes.
        /// </summary>
        [
         Browsable(false),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
         EditorBrowsable(EditorBrowsableState.Never)
        ]
        public new EditorCaptionCellStyle CaptionCellStyle { get { return base.CaptionCellStyle; } }
        [
         Browsable(false),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
         EditorBrowsable(EditorBrowsableState.Never)
        ]
        public new EditorCaptionStyle CaptionStyle { get { return base.CaptionStyle; } }
        [
         Browsable(false),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
         EditorBrowsable(EditorBrowsableState.Never)
        ]
        public new EditorRootStyle RootStyle { get { return base.RootStyle; } }
        [
         Browsable(false),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
         EditorBrowsable(EditorBrowsableState.Never)
        ]
        public new BinaryImageButtonPanelStyle ButtonPanelStyle { get { return base.ButtonPanelStyle; } }
        [
         Browsable(false),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
         EditorBrowsable(EditorBrowsableState.Never)
        ]
        public new ButtonStyle ButtonStyle { get { return base.ButtonStyle; } }
        [
         Browsable(false),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
         EditorBrowsable(EditorBrowsableState.Never)
        ]
        public new AppearanceStyle DropZoneStyle { get { return base.DropZoneStyle; } }
        [
         Browsable(false),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
         EditorBrowsable(EditorBrowsableState.Never)
        ]
        public new AppearanceStyle EmptyValueTextStyle { get { return base.EmptyValueTextStyle; } }
        [
         Browsable(false),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
         EditorBrowsable(EditorBrowsableState.Never)
        ]
        public new EditorDecorationStyle InvalidStyle { get { return base.InvalidStyle; } }
        [
         Browsable(false),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
         EditorBrowsable(EditorBrowsableState.Never)
        ]
        public new ProgressBarIndicatorStyle ProgressBarIndicatorStyle { get { return base.ProgressBarIndicatorStyle; } }
        [
         Browsable(false),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
         EditorBrowsable(EditorBrowsableState.Never)
        ]
        public new ProgressBarStyle ProgressBarStyle { get { return base.ProgressBarStyle; } }
        #endregion

        #region Images
        /// <summary>
        /// Image-folder and sprite paths are hidden along with the other image settings, since this
        /// control is styled through CssClasses and its own stylesheets.
        /// </summary>
        [
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        EditorBrowsable(EditorBrowsableState.Never)
        ]
        public new string ImageFolder {
            get { return base.ImageFolder; }
            set { base.ImageFolder = value; }
        }
        [
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        EditorBrowsable(EditorBrowsableState.Never)
        ]
        public new string SpriteCssFilePath {
            get { return base.SpriteCssFilePath; }
            set { base.SpriteCssFilePath = value; }
        }
        [
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        EditorBrowsable(EditorBrowsableState.Never)
        ]
        public new string SpriteImageUrl {
            get { return base.SpriteImageUrl; }
            set { base.SpriteImageUrl = value; }
        }
        [
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        EditorBrowsable(EditorBrowsableState.Never)
        ]
        public new BinaryImageDeleteButtonImageProperties DeleteButtonImage { get { return base.DeleteButtonImage; } }
        [
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        EditorBrowsable(EditorBrowsableState.Never)
        ]
        public new BinaryImageOpenDialogButtonImageProperties OpenDialogButtonImage { get { return base.OpenDialogButtonImage; } }
        /// <summary>
        /// EmptyImage itself is hidden; EmptyImageUrl below is the visible way to set its Url.
        /// </summary>
        [
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        EditorBrowsable(EditorBrowsableState.Never)
        ]
        public new ImageProperties EmptyImage { get { return base.EmptyImage; } }
        #endregion
        
        #region obsolete
        /// <summary>
        /// Only a getter is exposed, so Caption cannot be assigned through this type, although a
        /// base-typed reference can still set it.
        /// </summary>
        [
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        EditorBrowsable(EditorBrowsableState.Never)
        ]
        public new string Caption { get { return base.Caption; } }
        [
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        EditorBrowsable(EditorBrowsableState.Never)
        ]
        public new EditorCaptionSettings CaptionSettings { get { return base.CaptionSettings; } }
        [
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        EditorBrowsable(EditorBrowsableState.Never)
        ]
        public new BinaryImageValidationSettings ValidationSettings { get { return base.ValidationSettings; } }
        /// <summary>
        /// ParentImages and ParentStyles keep their setters, which pass values straight to the
        /// base.
        /// </summary>
        [
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        EditorBrowsable(EditorBrowsableState.Never)
        ]
        public new ImagesBase ParentImages { get { return base.ParentImages; } set { base.ParentImages = value; } }
        [
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        EditorBrowsable(EditorBrowsableState.Never)
        ]
        public new StylesBase ParentStyles { get { return base.ParentStyles; } set { base.ParentStyles = value; } }
        #endregion
        /// <summary>
        /// Lazily creates the CSS class collection on first read, passing this control as owner.
        /// Later reads return the same instance, which GetStateManagedObjects and the interface
        /// property also use. PrepareControlStyleCore reads it during style preparation.
        /// </summary>
        [Category("Appearance")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [AutoFormatEnable]
        public BootstrapImageEditCssClasses CssClasses {
            get {
                if (cssClasses == null)
                    cssClasses = new BootstrapImageEditCssClasses(this);
                return cssClasses;
            }
        }
        /// <summary>
        /// Stays null until CssClasses is first read.
        /// </summary>
        private BootstrapImageEditCssClasses cssClasses;

        #region Image
        /// <summary>
        /// Reads and writes the hidden EmptyImage.Url directly. With the default "" value the
        /// designer does not persist it into markup.
        /// </summary>
        [
        UrlProperty, 
        Category("Misc"),
        DefaultValue(""),
        Localizable(false),
        Bindable(true),
        AutoFormatDisable,
        Editor(typeof(System.Web.UI.Design.UrlEditor), typeof(System.Drawing.Design.UITypeEditor))
        ]
        public string EmptyImageUrl {
            get { return EmptyImage.Url; }
            set { EmptyImage.Url = value; }
        }
        #endregion

        /// <summary>
        /// The cast assumes the base stores a BootstrapBinaryImageClientSideEvents object. Any
        /// other type would make this getter throw InvalidCastException.
        /// </summary>
        [
        Category("Client-Side"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        PersistenceMode(PersistenceMode.InnerProperty),
        AutoFormatDisable,
        MergableProperty(false),
        Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(System.Drawing.Design.UITypeEditor))
        ]
        public new BootstrapBinaryImageClientSideEvents ClientSideEvents {
            get { return (BootstrapBinaryImageClientSideEvents)base.ClientSideEvents; }
        }

        /// <summary>
        /// Returns the editing settings held by the edit properties object that CreateProperties
        /// created. No separate instance is kept here.
        /// </summary>
        [
        Category("Settings"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        PersistenceMode(PersistenceMode.InnerProperty),
        AutoFormatDisable,
        NotifyParentProperty(true)
        ]
        public BootstrapBinaryImageEditingSettingsBase EditingSettings {
            get { return Properties.EditingSettings; }
        }
        /// <summary>
        /// Gives the base licensing logic this class's type rather than the base editor's type.
        /// </summary>
        protected override Type GetLicenseType() {
            return typeof(BootstrapBinaryImage);
        }

        /// <summary>
        /// The downcast holds because CreateProperties below always creates a
        /// BootstrapBinaryImageEditProperties for the base to store.
        /// </summary>
        protected internal new BootstrapBinaryImageEditProperties Properties {
            get { return (BootstrapBinaryImageEditProperties)base.Properties; }
        }

        /// <summary>
        /// Factory override the base uses to build its properties object. Replacing it changes the
        /// type the Properties cast above depends on.
        /// </summary>
        protected override EditPropertiesBase CreateProperties() {
            return new BootstrapBinaryImageEditProperties(this);
        }
        #region Stylesheets 
        /// <summary>
        /// Does not call the base method, so the base's theme stylesheets are not registered and
        /// only the shared system CSS is added. The design-mode flag is passed along with the page.
        /// </summary>
        public override void RegisterStyleSheets() {
            BootstrapRenderUtils.RegisterSystemCss(Page, DesignMode);
        }
        #endregion Stylesheets
        /// <summary>
        /// The base prepares the style first, then its CssClass is overwritten with the class from
        /// CssClasses. Swapping the two steps would let the base's class win.
        /// </summary>
        protected override void PrepareControlStyleCore(AppearanceStyleBase style) {
            base.PrepareControlStyleCore(style);
            style.CssClass = CssClasses.GetBinaryImageCssClass();
        }
        /// <summary>
        /// Returns a new upload control on every call. The caller owns it and must add it to a
        /// control tree itself.
        /// </summary>
        protected internal BootstrapUploadControl CreateUploadControl() {
            return new BootstrapUploadControl();
        }

        #region Scripts

        /// <summary>
        /// Order matters: the base editor scripts come first, then the shared layer scripts, then
        /// this control's own script, which can rely on both.
        /// </summary>
        public override void RegisterEditorIncludeScripts() {
            base.RegisterEditorIncludeScripts();
            BootstrapRenderUtils.RegisterBaseScripts(Page);
            RegisterIncludeScript(typeof(BootstrapBinaryImage), BSBinaryImageScriptResourceName);
        }
        #endregion Scripts
        /// <summary>
        /// Instead of building the base hierarchy, adds a single main control that receives this
        /// editor and does the rendering.
        /// </summary>
        protected override void CreateControlHierarchy() {
            Controls.Add(new Internal.BootstrapBinaryImageMainControl(this));
        }
        /// <summary>
        /// Left empty on purpose so the base preparation step does not act on the replaced
        /// hierarchy.
        /// </summary>
        protected override void PrepareControlHierarchy() {
        }
        /// <summary>
        /// Client-side class name used to create this control's script object on the page. It must
        /// match a class defined by the registered script.
        /// </summary>
        protected override string GetClientObjectClassName() {
            return "dx.BootstrapClientBinaryImage";
        }
        /// <summary>
        /// Adds CssClasses to the base's state-managed objects so its values survive postbacks with
        /// the rest of the control. Reading CssClasses here creates it if it does not exist yet.
        /// </summary>
        protected override System.Web.UI.IStateManager[] GetStateManagedObjects() {
            return ViewStateUtils.GetMergedStateManagedObjects(true,
                base.GetStateManagedObjects(),
                new System.Web.UI.IStateManager[] { this.CssClasses});
        }
        /// <summary>
        /// Explicit interface implementation that returns the same lazily created instance as the
        /// public property.
        /// </summary>
        BootstrapEditorCssClassesBase IBootstrapEditorCssClassesOwner.CssClasses {
            get { return CssClasses; }
        }

    }
    /// <summary>
    /// Upload validation settings for this control. The public constructor takes an upload control.
    /// The owner-based constructor is the one CreateUploadValidationSettings uses.
    /// </summary>
    public class BootstrapBinaryImageUploadValidationSettings : BinaryImageUploadValidationSettings {
        public BootstrapBinaryImageUploadValidationSettings(BootstrapUploadControl uploadControl)
            : base(uploadControl) { }
        protected internal BootstrapBinaryImageUploadValidationSettings(IPropertiesOwner owner)
            : base(owner) { }

        /// <summary>
        /// ErrorStyle is hidden here with new, while its value still comes from the base.
        /// </summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        EditorBrowsable(EditorBrowsableState.Never)]
        public new AppearanceStyleBase ErrorStyle { get { return base.ErrorStyle; } }
    }
    /// <summary>
    /// Upload settings whose validation settings object comes from the factory override below.
    /// </summary>
    public class BootstrapBinaryImageUploadSettings : BinaryImageUploadSettings {
        public BootstrapBinaryImageUploadSettings(IPropertiesOwner owner)
            : base(owner) { }

        /// <summary>
        /// The downcast holds because CreateUploadValidationSettings always produces a
        /// BootstrapBinaryImageUploadValidationSettings.
        /// </summary>
        public new BootstrapBinaryImageUploadValidationSettings UploadValidationSettings {
            get { return (BootstrapBinaryImageUploadValidationSettings)base.UploadValidationSettings; }
        }
        /// <summary>
        /// Passes Owner so the validation settings share this settings object's owner.
        /// </summary>
        protected override BinaryImageUploadValidationSettings CreateUploadValidationSettings() {
            return new BootstrapBinaryImageUploadValidationSettings(Owner);
        }
    }
    /// <summary>
    /// Editing settings that change which upload settings type is created. The parameterless
    /// constructor leaves the owner unset; the other passes it to the base.
    /// </summary>
    public class BootstrapBinaryImageEditingSettingsBase : BinaryImageEditingSettings {
        public BootstrapBinaryImageEditingSettingsBase() { }
        public BootstrapBinaryImageEditingSettingsBase(IPropertiesOwner owner) : base(owner) { }
        [
        Category("Settings"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        PersistenceMode(PersistenceMode.InnerProperty),
        AutoFormatDisable,
        NotifyParentProperty(true)]
        public new BootstrapBinaryImageUploadSettings UploadSettings {
            // Valid only because CreateUploadSettings below supplies a
            // BootstrapBinaryImageUploadSettings instance.
            get { return (BootstrapBinaryImageUploadSettings)base.UploadSettings; }
        }
        /// <summary>
        /// Factory override the base uses to build its upload settings, passing along the same
        /// owner.
        /// </summary>
        protected override BinaryImageUploadSettings CreateUploadSettings() {
            return new BootstrapBinaryImageUploadSettings(Owner);
        }
    }
    /// <summary>
    /// Variant of the editing settings that is enabled unless set otherwise.
    /// </summary>
    public class BootstrapBinaryImageEditingSettings : BootstrapBinaryImageEditingSettingsBase {
        public BootstrapBinaryImageEditingSettings() { }
        public BootstrapBinaryImageEditingSettings(IPropertiesOwner owner) : base(owner) { }

        /// <summary>
        /// Sets the default to true for the base. DefaultValue(true) on Enabled matches it, so the
        /// designer persists Enabled only when it is set to false.
        /// </summary>
        protected override bool GetDefaultEnabled() {
            return true;
        }
        /// <summary>
        /// Overridden only to attach DefaultValue(true); get and set forward to the base.
        /// </summary>
        [DefaultValue(true)]
        public override bool Enabled {
            get { return base.Enabled; }
            set { base.Enabled = value; }
        }
    }
    /// <summary>
    /// CSS class set for an image. Its Control property reads and writes the base Image class, so
    /// assigning either changes the other.
    /// </summary>
    public class BootstrapImageCssClasses : BootstrapEditorCssClassesBase {
        public BootstrapImageCssClasses(ASPxWebControl control) : base(control) { }

        [AutoFormatEnable,
        DefaultValue(""),
        NotifyParentProperty(true),
        Localizable(false)]
        public override string Control {
            get { return Image; }
            set { Image = value; }
        }

        /// <summary>
        /// Caption is hidden with new and forwards to the base.
        /// </summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        EditorBrowsable(EditorBrowsableState.Never)]
        public new string Caption {
            get { return base.Caption; }
            set { base.Caption = value; }
        }
    }
    /// <summary>
    /// Image-edit CSS classes used by BootstrapBinaryImage.CssClasses. Control is overridden again
    /// so that here it maps to BinaryImage and no longer to Image.
    /// </summary>
    public class BootstrapImageEditCssClasses : BootstrapImageCssClasses {
        public BootstrapImageEditCssClasses(ASPxWebControl control) : base(control) { }

        /// <summary>
        /// Setting Control here changes BinaryImage, which GetBinaryImageCssClass is expected to
        /// read when styling the control.
        /// </summary>
        [AutoFormatEnable,
        DefaultValue(""),
        NotifyParentProperty(true),
        Localizable(false)]
        public override string Control {
            get { return BinaryImage; }
            set { BinaryImage = value; }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        EditorBrowsable(EditorBrowsableState.Never)]
        public new string Caption {
            get { return base.Caption; }
            set { base.Caption = value; }
        }

        /// <summary>
        /// This property and the ones after it are public aliases with no storage of their own.
        /// Each reads and writes one base property, for example IconOpenDialogButton reads and
        /// writes IconBinaryImageOpenDialogButton, so a value set through either name shows under
        /// both.
        /// </summary>
        [AutoFormatEnable,
        DefaultValue(""),
        NotifyParentProperty(true),
        Localizable(false)]
        public string IconOpenDialogButton {
            get { return IconBinaryImageOpenDialogButton; }
            set { IconBinaryImageOpenDialogButton = value; }
        }

        /// <summary>
        /// Alias for IconBinaryImageDeleteButton; a "" default is not persisted by the designer.
        /// </summary>
        [AutoFormatEnable,
        DefaultValue(""),
        NotifyParentProperty(true),
        Localizable(false)]
        public string IconDeleteButton {
            get { return IconBinaryImageDeleteButton; }
            set { IconBinaryImageDeleteButton = value; }
        }

        /// <summary>
        /// Alias for BinaryImageOpenDialogButton, which is separate from its icon class above.
        /// </summary>
        [AutoFormatEnable,
        DefaultValue(""),
        NotifyParentProperty(true),
        Localizable(false)]
        public string OpenDialogButton {
            get { return BinaryImageOpenDialogButton; }
            set { BinaryImageOpenDialogButton = value; }
        }

        /// <summary>
        /// Alias for BinaryImageDeleteButton, kept separate from IconDeleteButton.
        /// </summary>
        [AutoFormatEnable,
        DefaultValue(""),
        NotifyParentProperty(true),
        Localizable(false)]
        public string DeleteButton {
            get { return BinaryImageDeleteButton; }
            set { BinaryImageDeleteButton = value; }
        }

        /// <summary>
        /// Alias for BinaryImageButtonPanel.
        /// </summary>
        [AutoFormatEnable,
        DefaultValue(""),
        NotifyParentProperty(true),
        Localizable(false)]
        public string ButtonPanel {
            get { return BinaryImageButtonPanel; }
            set { BinaryImageButtonPanel = value; }
        }

        /// <summary>
        /// Alias for BinaryImageButton, separate from the open-dialog and delete button classes.
        /// </summary>
        [AutoFormatEnable,
        DefaultValue(""),
        NotifyParentProperty(true),
        Localizable(false)]
        public string Button {
            get { return BinaryImageButton; }
            set { BinaryImageButton = value; }
        }

        /// <summary>
        /// Alias for BinaryImageEmptyValueText.
        /// </summary>
        [AutoFormatEnable,
        DefaultValue(""),
        NotifyParentProperty(true),
        Localizable(false)]
        public string EmptyValueText {
            get { return BinaryImageEmptyValueText; }
            set { BinaryImageEmptyValueText = value; }
        }

        /// <summary>
        /// Alias for BinaryImageProgressBar; like the others it adds no storage, and a value of ""
        /// is the default.
        /// </summary>
        [AutoFormatEnable,
        DefaultValue(""),
        NotifyParentProperty(true),
        Localizable(false)]
        public string ProgressBar {
            get { return BinaryImageProgressBar; }
            set { BinaryImageProgressBar = value; }
        }
    }
}
