/*
 * Image editor properties for Bootstrap that hide the inherited file and postfix settings, style
 * objects, sprite settings, empty image and caption members from the property grid, designer
 * serialization and IntelliSense. Each member forwards to the base member unchanged, so rendering
 * behaviour does not differ from ImageEditProperties. The style, empty image and caption wrappers
 * offer only a getter, while the string and Unit wrappers keep both get and set.
 */
using System.ComponentModel;
using System.Web.UI.WebControls;

namespace DevExpress.Web.Bootstrap {
    public class BootstrapImageEditProperties : ImageEditProperties {
        /// <summary>
        /// The parameterless constructor creates the properties without an owner, while the other
        /// constructor passes the IPropertiesOwner on to the base.
        /// </summary>
        public BootstrapImageEditProperties() { }
        public BootstrapImageEditProperties(IPropertiesOwner owner) : base(owner) { }
        /// <summary>
        /// CssFilePath and CssPostfix are virtual in the base, so they are overridden here, not
        /// shadowed, and calls through a base-typed reference also reach these overrides.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public override string CssFilePath { get { return base.CssFilePath; } set { base.CssFilePath = value; } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public override string CssPostfix { get { return base.CssPostfix; } set { base.CssPostfix = value; } }
        /// <summary>
        /// The remaining members are shadowed with new, so their attributes apply only when the
        /// object is used as BootstrapImageEditProperties; a base-typed reference reaches the base
        /// member directly.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public new EditStyleBase Style { get { return base.Style; } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public new EditorCaptionCellStyle CaptionCellStyle { get { return base.CaptionCellStyle; } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public new EditorCaptionStyle CaptionStyle { get { return base.CaptionStyle; } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public new EditorRootStyle RootStyle { get { return base.RootStyle; } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public new string SpriteCssClass { get { return base.SpriteCssClass; } set { base.SpriteCssClass = value; } }
        /// <summary>
        /// SpriteLeft and SpriteTop pass Unit values through unchanged, in both directions.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public new Unit SpriteLeft { get { return base.SpriteLeft; } set { base.SpriteLeft = value; } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public new Unit SpriteTop { get { return base.SpriteTop; } set { base.SpriteTop = value; } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public new ImageProperties EmptyImage { get { return base.EmptyImage; } }
        /// <summary>
        /// Caption is get-only in this wrapper, so it cannot be assigned through this type; any
        /// setter the base has is still reachable through a base-typed reference.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public new string Caption { get { return base.Caption; } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public new EditorCaptionSettingsBase CaptionSettings { get { return base.CaptionSettings; } }
    }

}
