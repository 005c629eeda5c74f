/*
 * Defines the Bootstrap version of a grid edit-form layout group and of the collection that holds
 * its items. The group hides inherited appearance members (colors, borders, background image,
 * paddings, group box, cell and container styles, tab image) from designers and serialization,
 * while still reading and writing through the base. It overrides the base factory hooks so that
 * caption, help text and item settings, and the child item collection, are created as Bootstrap
 * subclasses. Its Items property casts to the Bootstrap collection, and that cast holds because
 * CreateItems builds one. The collection reports two known item types: column layout items and
 * edit-mode command items.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Web.UI;
using DevExpress.Utils;
using DevExpress.Web;
using DevExpress.Web.Bootstrap;

namespace DevExpress.Web.Bootstrap {
    public class BootstrapGridViewLayoutGroup : GridViewLayoutGroup {
        public BootstrapGridViewLayoutGroup() { }
        public BootstrapGridViewLayoutGroup(string caption) : base(caption) { }
        /// <summary>
        /// This constructor ties the group to the properties object that owns it;
        /// BootstrapGridViewFormLayoutProperties uses it to create its root group.
        /// </summary>
        protected internal BootstrapGridViewLayoutGroup(FormLayoutProperties owner) : base(owner) { }
        /// <summary>
        /// Reads formLayout.Properties at once, so passing null throws NullReferenceException
        /// before the base constructor runs.
        /// </summary>
        protected internal BootstrapGridViewLayoutGroup(ASPxFormLayout formLayout) : this(formLayout.Properties) { }

        [AutoFormatEnable, Themeable(true), NotifyParentProperty(true), MergableProperty(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Browsable(false)]
        public new BootstrapGridViewLayoutItemCollection Items {
            // The cast succeeds because CreateItems below returns a
            // BootstrapGridViewLayoutItemCollection; a subclass that overrides CreateItems with
            // another type would make this getter throw.
            get { return (BootstrapGridViewLayoutItemCollection)base.Items; }
        }
        #region APPEARANCE
        #region unsupported appearance props
        /// <summary>
        /// The setter is kept, so BackColor can still be assigned in code; the attributes only hide
        /// it from the designer, IntelliSense and serialization.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override Color BackColor {
            get { return base.BackColor; }
            set { base.BackColor = value; }
        }
        [EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override BackgroundImage BackgroundImage {
            get { return base.BackgroundImage; }
        }
        [EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override BorderWrapper Border {
            get { return base.Border; }
        }
        [EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override Border BorderBottom {
            get { return base.BorderBottom; }
        }
        [EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override Border BorderLeft {
            get { return base.BorderLeft; }
        }
        [EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override Border BorderRight {
            get { return base.BorderRight; }
        }
        [EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override Border BorderTop {
            get { return base.BorderTop; }
        }
        [EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override Paddings Paddings {
            get { return base.Paddings; }
        }
        [EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override LayoutGroupBoxStyle GroupBoxStyle {
            get { return base.GroupBoxStyle; }
        }
        [EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override LayoutGroupCellStyle CellStyle {
            get { return base.CellStyle; }
        }
        [EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override LayoutGroupCellStyle ParentContainerStyle {
            get { return base.ParentContainerStyle; }
        }
        [EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override TabImageProperties TabImage {
            get { return base.TabImage; }
        }
        #endregion
        #endregion
        /// <summary>
        /// The base calls these factory methods to build its settings and item objects; returning
        /// Bootstrap subclasses here is what lets Bootstrap-typed casts on those objects succeed.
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
        protected override LayoutItemCollection CreateItems() {
            // The collection is created with this group as its owner.
            return new BootstrapGridViewLayoutItemCollection(this);
        }
    }

    /// <summary>
    /// Item collection for Bootstrap grid layout groups.
    /// </summary>
    public class BootstrapGridViewLayoutItemCollection : GridViewLayoutItemCollection {
        public BootstrapGridViewLayoutItemCollection() { }
        /// <summary>
        /// Takes the owning web control object; the parameterless constructor leaves the owner
        /// unset.
        /// </summary>
        public BootstrapGridViewLayoutItemCollection(Web.Internal.IWebControlObject owner) : base(owner) { }

        /// <summary>
        /// Only these two Bootstrap item types are reported as known; other grid layout item types
        /// do not appear in this list.
        /// </summary>
        protected override Type[] GetKnownTypes() {
            return new Type[] {
               typeof(BootstrapGridViewColumnLayoutItem),typeof(BootstrapEditModeCommandLayoutItem)
            };
        }

    }
}
