/*
 * Adapts the grid toolbar and its items to Bootstrap rendering. The toolbar hides its adaptivity
 * and alignment options, exposes a typed item collection and a Bootstrap root item, and adds a
 * CssClass kept in its property bag. The abstract item base maps CssClass and IconCssClass onto
 * the inherited item style and image sprite, and adds a badge that is created on first access. The
 * badge takes part in view state and Assign. Inherited image, style, scrolling and submenu members
 * are hidden from the designer.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Web.UI;
using System.ComponentModel;
using DevExpress.Web;
using DevExpress.Web.Internal;
using DevExpress.Utils;
using DevExpress.Web.Design;
using System.Web.UI.WebControls;

namespace DevExpress.Web.Bootstrap {
    public class BootstrapGridViewToolbar : GridViewToolbar {
        /// <summary>
        /// Kept usable in code, but hidden from the designer, IntelliSense and serialization.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new bool EnableAdaptivity {
            get { return base.EnableAdaptivity; }
            set { base.EnableAdaptivity = value; }
        }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new GridToolbarItemAlign ItemAlign {
            get { return base.ItemAlign; }
            set { base.ItemAlign = value; }
        }
        /// <summary>
        /// Narrows the base Items to the Bootstrap collection type. The cast throws if the base
        /// collection is of another type.
        /// </summary>
        [Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor)), NotifyParentProperty(true), MergableProperty(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), AutoFormatDisable]
        public new BootstrapGridViewToolbarItemCollection Items {
            get { return (BootstrapGridViewToolbarItemCollection)base.Items; }
        }
        /// <summary>
        /// Makes the Bootstrap root item, bound to this toolbar, the parent of the toolbar's items.
        /// </summary>
        protected override GridToolbarItem CreateRootItem() {
            return new Internal.BootstrapGridViewToolbarRootItem(this);
        }
        #region CssClass
        /// <summary>
        /// Defaults to an empty string. The setter compares against the current value first, so
        /// LayoutChanged fires only when the class actually changes.
        /// </summary>
        [DefaultValue(""), NotifyParentProperty(true), Localizable(false), AutoFormatDisable]
        public string CssClass {
            get { return GetStringProperty("CssClass", string.Empty); }
            set {
                if(CssClass != value) {
                    SetStringProperty("CssClass", string.Empty, value);
                    LayoutChanged();
                }
            }
        }
        #endregion
        /// <summary>
        /// Base properties are copied first, and CssClass only when the source is also a Bootstrap
        /// toolbar.
        /// </summary>
        public override void Assign(CollectionItem source) {
            base.Assign(source);

            BootstrapGridViewToolbar baseSource = source as BootstrapGridViewToolbar;
            if(baseSource != null) {
               CssClass = baseSource.CssClass;
            }
        }
    }
    /// <summary>
    /// Common base for Bootstrap toolbar items, where styling is set through CSS class names
    /// instead of the hidden image and style objects.
    /// </summary>
    public abstract class BootstrapGridViewToolbarItemBase : GridViewToolbarItem {
        protected internal BootstrapGridViewToolbarItemBase(BootstrapGridViewToolbar toolbar) : base(toolbar) { }
        /// <summary>
        /// The icon is set as a CSS class on the image's sprite properties rather than as an image
        /// URL.
        /// </summary>
        public BootstrapGridViewToolbarItemBase(string text, string name, string iconCssClass) {
            base.Text = text;
            base.Name = name;
            IconCssClass = iconCssClass;
        }
        /// <summary>
        /// Reuses the base command storage, so the Bootstrap enum and the base command share one
        /// value. The default is declared with the base enum's Custom member.
        /// </summary>
        [DefaultValue(GridViewToolbarCommand.Custom), NotifyParentProperty(true)]
        public new BootstrapGridViewToolbarCommand Command {
            get { return (BootstrapGridViewToolbarCommand)base.CommandInternal; }
            set { base.CommandInternal = value; }
        }
        /// <summary>
        /// Writes through to ItemStyle.CssClass. ItemStyle is hidden below, so this is the visible
        /// way to set the item's class.
        /// </summary>
        [DefaultValue(""), Localizable(false), AutoFormatDisable]
        public string CssClass {
            get { return base.ItemStyle.CssClass; }
            set { base.ItemStyle.CssClass = value; }
        }
        /// <summary>
        /// Writes through to the sprite CSS class of the hidden Image property.
        /// </summary>
        [DefaultValue(""), Localizable(false), AutoFormatDisable]
        public string IconCssClass {
            get { return base.Image.SpriteProperties.CssClass; }
            set { base.Image.SpriteProperties.CssClass = value; }
        }
        /// <summary>
        /// Backing field for Badge, set to null until first read.
        /// </summary>
        private BootstrapBadgeProperties badge = null;
        /// <summary>
        /// Created on first read with this item as its owner, so it is never null. View-state
        /// tracking and Assign both read it and therefore create it.
        /// </summary>
        [NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), AutoFormatEnable, PersistenceMode(PersistenceMode.InnerProperty)]
        public BootstrapBadgeProperties Badge {
            get {
                if (badge == null)
                    badge = new BootstrapBadgeProperties(this);
                return badge;
            }
        }
        /// <summary>
        /// Narrows the parent to the Bootstrap item type. The cast throws if the parent is some
        /// other item type.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new BootstrapGridViewToolbarItemBase Parent {
            get { return (BootstrapGridViewToolbarItemBase)base.Parent; }
        }
        /// <summary>
        /// Adds the badge to the base objects so that badge settings survive postbacks through view
        /// state.
        /// </summary>
        protected override System.Web.UI.IStateManager[] GetStateManagedObjects() {
            return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), Badge);
        }
        /// <summary>
        /// Copies the badge only when the source is also a Bootstrap item. Otherwise only the base
        /// properties are copied.
        /// </summary>
        public override void Assign(CollectionItem source) {
            base.Assign(source);

            var baseSource = source as BootstrapGridViewToolbarItemBase;
            if (baseSource != null) {
                Badge.Assign(baseSource.Badge);
            }
        }

        #region HiddenProperties
        /// <summary>
        /// Each member below passes through to the base and carries attributes that hide it from
        /// the designer and serialization.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new int AdaptivePriority {
            get { return base.AdaptivePriority; }
            set { base.AdaptivePriority = value; }
        }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new string AdaptiveText {
            get { return base.AdaptiveText; }
            set { base.AdaptiveText = value; }
        }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new bool EnableScrolling {
            get { return base.EnableScrolling; }
            set { base.EnableScrolling = value; }
        }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new DevExpress.Web.MenuItemImageProperties Image {
            get { return base.Image; }
        }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new DevExpress.Web.MenuItemImageProperties SubMenuItemImage {
            get { return base.SubMenuItemImage; }
        }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new ItemImageProperties PopOutImage {
            get { return base.PopOutImage; }
        }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new MenuScrollButtonImageProperties ScrollUpButtonImage {
            get { return base.ScrollUpButtonImage; }
        }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new MenuScrollButtonImageProperties ScrollDownButtonImage {
            get { return base.ScrollDownButtonImage; }
        }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new ItemImageProperties SubMenuPopOutImage {
            get { return base.SubMenuPopOutImage; }
        }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new MenuItemStyle ItemStyle {
            get { return base.ItemStyle; }
        }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new MenuScrollButtonStyle ScrollButtonStyle {
            get { return base.ScrollButtonStyle; }
        }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new MenuItemStyle SubMenuItemStyle {
            get { return base.SubMenuItemStyle; }
        }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new MenuStyle SubMenuStyle {
            get { return base.SubMenuStyle; }
        }
        /// <summary>
        /// Nested menu items are hidden here.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new MenuItemCollection Items {
            get { return base.Items; }
        }
        /// <summary>
        /// The owning menu control is hidden from the designer.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public new ASPxMenuBase Menu {
            get { return base.Menu; }
        }
        #endregion
    }
}
