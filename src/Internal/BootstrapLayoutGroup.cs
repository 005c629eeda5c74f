/*
 * Builds a layout group for the Bootstrap form layout. Its factory overrides swap in Bootstrap
 * caption, help-text and item-settings objects and a typed item collection. The inherited
 * appearance members are overridden only to hide them from designers. Those overrides forward to
 * the base unchanged, so runtime values behave as before and only designer visibility,
 * serialization and IntelliSense listing differ. The owner constructor is the one
 * BootstrapFormLayoutProperties uses for its root group.
 */
using System.Drawing;
using System.Web.UI;
using System.ComponentModel;
using DevExpress.Web.Internal;
using DevExpress.Utils.Internal;
namespace DevExpress.Web.Bootstrap.Internal {
    public class BootstrapLayoutGroup : LayoutGroup {
        public BootstrapLayoutGroup() {
        }
        public BootstrapLayoutGroup(string caption) : base(caption) {
        }
        protected internal BootstrapLayoutGroup(FormLayoutProperties owner) : base(owner) { }
     
        /// <summary>
        /// Forwards formLayout.Properties to the owner overload, so a null formLayout throws
        /// NullReferenceException before any base constructor runs.
        /// </summary>
        protected internal BootstrapLayoutGroup(ASPxFormLayout formLayout) : this(formLayout.Properties) {
        }

        /// <summary>
        /// Like BootstrapFormLayoutProperties.Items, this cast relies on the collection coming from
        /// CreateItems below. A collection of another type would throw InvalidCastException here.
        /// </summary>
        [
        MergableProperty(false), NotifyParentProperty(true), Themeable(true), AutoFormatEnable, Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
        ]
        public new BootstrapLayoutItemCollection Items { get { return (BootstrapLayoutItemCollection)base.Items; } }

        /// <summary>
        /// Hidden serialization, Browsable(false) and EditorBrowsable Never keep BackColor out of
        /// markup, the property grid and IntelliSense, while the getter and setter still pass
        /// straight through to the base value.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public override Color BackColor { get { return base.BackColor; } set { base.BackColor = value; } }
        /// <summary>
        /// This and the overrides that follow each return the base object unchanged; the attributes
        /// alone change how designers treat them.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public override BackgroundImage BackgroundImage { get { return base.BackgroundImage; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public override BorderWrapper Border { get { return base.Border; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public override Border BorderBottom { get { return base.BorderBottom; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public override Border BorderLeft { get { return base.BorderLeft; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public override Border BorderRight { get { return base.BorderRight; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public override Border BorderTop { get { return base.BorderTop; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public override Paddings Paddings { get { return base.Paddings; } }
        /// <summary>
        /// The group box, cell and parent container styles are hidden the same way, so none of them
        /// is persisted into page markup for Bootstrap groups.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public override LayoutGroupBoxStyle GroupBoxStyle { get { return base.GroupBoxStyle; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public override LayoutGroupCellStyle CellStyle { get { return base.CellStyle; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public override LayoutGroupCellStyle ParentContainerStyle { get { return base.ParentContainerStyle; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public override TabImageProperties TabImage { get { return base.TabImage; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public override FormLayoutVerticalAlign VerticalAlign { get { return base.VerticalAlign; } }

        /// <summary>
        /// Each factory below returns a Bootstrap subclass built with this group, so caption,
        /// help-text and item settings for the group carry the Bootstrap types.
        /// </summary>
        protected override LayoutItemCaptionSettings CreateCaptionSettings() {
            return new BootstrapLayoutItemCaptionSettings(this);
        }
        protected override LayoutItemHelpTextSettings CreateHelpTextSettings() {
            return new BootstrapLayoutItemHelpTextSettings(this);
        }
        protected override LayoutGroupItemSettings CreateItemSettings() {
            return new BootstrapLayoutGroupItemSettings(this);
        }
        /// <summary>
        /// Both Items getters cast to BootstrapLayoutItemCollection and depend on this return type.
        /// Changing it here breaks the group's Items and the form layout's Items.
        /// </summary>
        protected override LayoutItemCollection CreateItems() {
            return new BootstrapLayoutItemCollection(this);
        }
    }
}
