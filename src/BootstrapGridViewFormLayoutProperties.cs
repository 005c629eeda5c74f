/*
 * Adapts the grid view's edit-form layout settings for Bootstrap rendering: it defaults to 12
 * columns, adds a LayoutType choice, and retypes the inherited Items and settings properties as
 * their Bootstrap subclasses by casting what the base returns. Many inherited sizing, alignment,
 * padding, style and adaptivity members are hidden from the designer, IntelliSense and
 * serialization, but still pass through to the base. The root group it creates is a
 * BootstrapGridViewLayoutGroup, which creates its child collection and settings objects as
 * Bootstrap types. Assign copies LayoutType after the base has copied everything else.
 */
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Utils;
using DevExpress.Web.Bootstrap;

namespace DevExpress.Web.Bootstrap {
    public class BootstrapGridViewFormLayoutProperties : GridViewFormLayoutProperties, IBootstrapFormLayoutProperties {
        /// <summary>
        /// Chains to the owner constructor with a null owner, so both constructors get the same
        /// 12-column default.
        /// </summary>
        public BootstrapGridViewFormLayoutProperties() : this(null) { }
        public BootstrapGridViewFormLayoutProperties(IPropertiesOwner owner) : base(owner) {
            // Twelve columns matches the Bootstrap grid width; ColCount is hidden from designers
            // further down, so this value stays unless code sets it.
            ColCount = 12;
        }

        [AutoFormatEnable,
        NotifyParentProperty(true),
        DefaultValue(FormLayoutType.Horizontal),
        Category("Layout")]
        public FormLayoutType LayoutType {
            // When no value has been stored, the getter returns Horizontal, which matches the
            // DefaultValue attribute, so designer serialization leaves the default out.
            get { return (FormLayoutType)GetEnumProperty("LayoutType", FormLayoutType.Horizontal); }
            // Passes the same Horizontal default as the getter so reads and writes agree on the
            // default value.
            set { SetEnumProperty("LayoutType", FormLayoutType.Horizontal, value); }
        }

        [AutoFormatEnable, 
        NotifyParentProperty(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        MergableProperty(false),
        PersistenceMode(PersistenceMode.InnerProperty)]
        public new BootstrapGridViewLayoutItemCollection Items {
            // The cast throws InvalidCastException if the base collection is not the Bootstrap
            // type; because this is `new` rather than an override, code that uses the base type
            // still sees the base-typed property.
            get { return (BootstrapGridViewLayoutItemCollection)base.Items; }
        }
        [Category("Layout"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        PersistenceMode(PersistenceMode.InnerProperty), NotifyParentProperty(true), AutoFormatEnable()]
        public new BootstrapLayoutItemCaptionSettings SettingsItemCaptions {
            get { return (BootstrapLayoutItemCaptionSettings)base.SettingsItemCaptions; }
        }
        [Category("Layout"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        PersistenceMode(PersistenceMode.InnerProperty), NotifyParentProperty(true), AutoFormatEnable()]
        public new BootstrapLayoutItemHelpTextSettings SettingsItemHelpTexts {
            get { return (BootstrapLayoutItemHelpTextSettings)base.SettingsItemHelpTexts; }
        }
        [Category("Layout"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        PersistenceMode(PersistenceMode.InnerProperty), NotifyParentProperty(true), AutoFormatEnable()]
        public new BootstrapLayoutGroupItemSettings SettingsItems {
            get { return (BootstrapLayoutGroupItemSettings)base.SettingsItems; }
        }

        /// <summary>
        /// Each hidden member below overrides or shadows only to attach attributes that remove it
        /// from the property grid, IntelliSense and markup serialization; the value still comes
        /// from the base.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override bool AlignItemCaptions {
            get { return base.AlignItemCaptions; }
        }
        [EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override bool AlignItemCaptionsInAllGroups {
            get { return base.AlignItemCaptionsInAllGroups; }
        }
        [EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override int LeftAndRightCaptionsWidth {
            get { return base.LeftAndRightCaptionsWidth; }
        }
        [EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public new int ColCount {
            get { return base.ColCount; }
            set { base.ColCount = value; }
        }
        [EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override Unit NestedControlWidth {
            get { return base.NestedControlWidth; }
        }
        [EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public new bool UseDefaultPaddings {
            get { return base.UseDefaultPaddings; }
        }
        [EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public new StylesBase ParentStyles {
            get { return base.ParentStyles; }
            set { base.ParentStyles = value; }
        }
        [EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override FormLayoutAdaptivitySettings SettingsAdaptivity {
            get { return base.SettingsAdaptivity; }
        }
        [EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public new Paddings Paddings {
            get { return base.Paddings; }
        }
        [EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public new FormLayoutStyles Styles {
            get { return base.Styles; }
        }

        /// <summary>
        /// Making the root group a BootstrapGridViewLayoutGroup means the items and settings it
        /// creates are Bootstrap types.
        /// </summary>
        protected override LayoutGroup CreateRootGroup() {
            return new BootstrapGridViewLayoutGroup(this);
        }
        public override void Assign(PropertiesBase source) {
            base.Assign(source);
            // LayoutType is copied only when the source is also a Bootstrap instance; a plain grid
            // layout source leaves the current LayoutType unchanged.
            BootstrapGridViewFormLayoutProperties src = source as BootstrapGridViewFormLayoutProperties;
            if(src != null) {
                LayoutType = src.LayoutType;
            }
        }
    }
}
