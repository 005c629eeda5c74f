/*
 * Adapts a card view command layout item to a Bootstrap grid. The per-breakpoint column spans and
 * BeginRow are kept in the item's property state through the Get/Set property helpers. Each setter
 * stores the value and then calls LayoutChanged. The inherited ColSpan is redirected onto
 * ColSpanMd, so code written against the base item still drives the medium breakpoint. Factory
 * overrides make the base class build Bootstrap-specific caption, help text and custom button
 * objects, which the re-declared typed getters then cast back. Many inherited styling members are
 * hidden from designers and IntelliSense, and the lazily built CssClasses object joins both
 * copying and view state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;
using DevExpress.Web.Rendering;
using DevExpress.Web.Utils;

namespace DevExpress.Web.Bootstrap {
    public class BootstrapCardViewCommandLayoutItem : CardViewCommandLayoutItem, IBootstrapLayoutItem {
        /// <summary>
        /// Stays null until CssClasses is first read, so an item whose classes are never touched
        /// allocates nothing.
        /// </summary>
        private BootstrapFormLayoutItemCssClasses cssClasses;
        public BootstrapCardViewCommandLayoutItem()
            : base() {
        }
        /// <summary>
        /// Chains to the parameterless constructor first, so Caption and Name are set on a fully
        /// built item.
        /// </summary>
        public BootstrapCardViewCommandLayoutItem(String caption, String name)
            : this() {
            this.Caption = caption;
            this.Name = name;
        }

        [DefaultValue(0), NotifyParentProperty(true), AutoFormatEnable(), Category("Layout")]
        public Int32 ColSpanXs {
            // Reads 0 when nothing is stored, which is also the declared default.
            get { return GetIntProperty("ColSpanXs", 0); }
            set {
                // The value is checked against 0 to 12 before anything is stored, matching the
                // twelve columns of a Bootstrap row.
                CommonUtils.CheckValueRange(value, 0, 12, "ColSpanXs");
                SetIntProperty("ColSpanXs", 0, value);
                // Raised only after the new value is stored, so the owner lays out with the
                // updated span.
                LayoutChanged();
            }
        }
        [DefaultValue(0), NotifyParentProperty(true), AutoFormatEnable(), Category("Layout")]
        public Int32 ColSpanSm {
            get { return GetIntProperty("ColSpanSm", 0); }
            set {
                // Same 0 to 12 check as the other breakpoint spans.
                CommonUtils.CheckValueRange(value, 0, 12, "ColSpanSm");
                SetIntProperty("ColSpanSm", 0, value);
                LayoutChanged();
            }
        }
        [DefaultValue(0), NotifyParentProperty(true), AutoFormatEnable(), Category("Layout")]
        public Int32 ColSpanMd {
            get { return GetIntProperty("ColSpanMd", 0); }
            set {
                // ColSpanMd is also the backing value of the inherited ColSpan, so this check
                // guards writes made through ColSpan too.
                CommonUtils.CheckValueRange(value, 0, 12, "ColSpanMd");
                SetIntProperty("ColSpanMd", 0, value);
                LayoutChanged();
            }
        }
        [DefaultValue(0), NotifyParentProperty(true), AutoFormatEnable(), Category("Layout")]
        public Int32 ColSpanLg {
            get { return GetIntProperty("ColSpanLg", 0); }
            set {
                // Same 0 to 12 check as the other breakpoint spans.
                CommonUtils.CheckValueRange(value, 0, 12, "ColSpanLg");
                SetIntProperty("ColSpanLg", 0, value);
                LayoutChanged();
            }
        }

        [DefaultValue(false), NotifyParentProperty(true), AutoFormatDisable(), Category("Layout")]
        public Boolean BeginRow {
            // Defaults to false when nothing is stored.
            get { return GetBoolProperty("BeginRow", false); }
            set {
                SetBoolProperty("BeginRow", false, value);
                // Changing where a row starts also changes the layout, so the owner is notified
                // just as for the spans.
                LayoutChanged();
            }
        }

        [PersistenceMode(PersistenceMode.InnerProperty), AutoFormatEnable(), RefreshProperties(RefreshProperties.All),
            DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true), Category("Layout")]
        public new BootstrapLayoutItemCaptionSettings CaptionSettings {
            // The cast holds because CreateCaptionSettings below returns a
            // BootstrapLayoutItemCaptionSettings.
            get { return (BootstrapLayoutItemCaptionSettings)base.CaptionSettings; }
        }
        [PersistenceMode(PersistenceMode.InnerProperty), AutoFormatEnable(), RefreshProperties(RefreshProperties.All),
            DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true), Category("Layout")]
        public new BootstrapLayoutItemHelpTextSettings HelpTextSettings {
            // The cast holds because CreateHelpTextSettings below returns a
            // BootstrapLayoutItemHelpTextSettings.
            get { return (BootstrapLayoutItemHelpTextSettings)base.HelpTextSettings; }
        }

        [PersistenceMode(PersistenceMode.InnerProperty), AutoFormatEnable(), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("Appearance")]
        public virtual BootstrapFormLayoutItemCssClasses CssClasses {
            get {
                // Created on first read, so callers never see null here.
                if(cssClasses == null) cssClasses = new BootstrapFormLayoutItemCssClasses();
                return cssClasses;
            }
        }

        [PersistenceMode(PersistenceMode.InnerProperty), AutoFormatDisable(), DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
            NotifyParentProperty(true), Category("Data"), MergableProperty(false)]
        [TypeConverter(typeof(DevExpress.Utils.Design.UniversalCollectionTypeConverter))]
        public new BootstrapCardViewCustomCommandButtonCollection CustomButtons {
            // The cast holds because CreateCustomButtons below builds the Bootstrap collection.
            get { return (BootstrapCardViewCustomCommandButtonCollection)base.CustomButtons; }
        }

        /// <summary>
        /// This and the following overrides pass straight through to the base item; they exist only
        /// to hide these inherited styling members from the property grid, IntelliSense and
        /// designer serialization.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override Color BackColor {
            get { return base.BackColor; }
            set { base.BackColor = value; }
        }
        [EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override BackgroundImage BackgroundImage { get { return base.BackgroundImage; } }
        [EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override BorderWrapper Border { get { return base.Border; } }
        [EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override Border BorderBottom { get { return base.BorderBottom; } }
        [EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override Border BorderLeft { get { return base.BorderLeft; } }
        [EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override Border BorderRight { get { return base.BorderRight; } }
        [EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override Border BorderTop { get { return base.BorderTop; } }
        [EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public new String CssClass {
            get { return base.CssClass; }
            set { base.CssClass = value; }
        }
        [EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override Paddings Paddings { get { return base.Paddings; } }
        [EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override HelpTextStyle HelpTextStyle { get { return base.HelpTextStyle; } }
        [EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override LayoutItemCellStyle NestedControlCellStyle { get { return base.NestedControlCellStyle; } }
        [EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override LayoutGroupCellStyle ParentContainerStyle { get { return base.ParentContainerStyle; } }
        [EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override TabImageProperties TabImage { get { return base.TabImage; } }
        [EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override Int32 RowSpan { get { return base.RowSpan; } }
        [EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override FormLayoutVerticalAlign VerticalAlign { get { return base.VerticalAlign; } }
        [EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override Unit Height { get { return base.Height; } set { base.Height = value; } }
        [EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override Unit Width { get { return base.Width; } set { base.Width = value; } }
        [EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override Int32 ColSpan {
            // Reports ColSpanMd when one is set, else the interface default of 12. For example,
            // ColSpanMd 0 gives 12, and ColSpanMd 4 gives 4.
            get { return (this.ColSpanMd > 0) ? this.ColSpanMd : (this as IBootstrapLayoutItem).DefaultColSpanMd; }
            // Writes only while ColSpanMd is 0, so an explicit medium span wins. With ColSpanMd 6,
            // setting ColSpan to 3 leaves 6. With ColSpanMd 0, setting it to 3 stores 3 through
            // the ColSpanMd range check.
            set { if(this.ColSpanMd == 0) this.ColSpanMd = value; }
        }

        /// <summary>
        /// Each factory hands this item to the object it builds, and the typed getters above depend
        /// on these concrete types.
        /// </summary>
        protected override LayoutItemCaptionSettings CreateCaptionSettings() {
            return new BootstrapLayoutItemCaptionSettings(this);
        }
        protected override LayoutItemHelpTextSettings CreateHelpTextSettings() {
            return new BootstrapLayoutItemHelpTextSettings(this);
        }
        protected override CardViewCustomCommandButtonCollection CreateCustomButtons() {
            return new BootstrapCardViewCustomCommandButtonCollection(this);
        }

        /// <summary>
        /// Base properties are copied first. The Bootstrap-only values follow only when the source
        /// is also a BootstrapCardViewCommandLayoutItem; from any other source only the base part
        /// is copied. Each span assignment runs its setter, so it passes the range check and raises
        /// LayoutChanged again.
        /// </summary>
        public override void Assign(CollectionItem source) {
            base.Assign(source);
            var sourceViewCommandItem = source as BootstrapCardViewCommandLayoutItem;
            if(sourceViewCommandItem != null) {
                this.ColSpanLg = sourceViewCommandItem.ColSpanLg;
                this.ColSpanMd = sourceViewCommandItem.ColSpanMd;
                this.ColSpanSm = sourceViewCommandItem.ColSpanSm;
                this.ColSpanXs = sourceViewCommandItem.ColSpanXs;
                this.BeginRow = sourceViewCommandItem.BeginRow;
                // Reading CssClasses on either item creates it if needed, so this never works on
                // null.
                this.CssClasses.Assign(sourceViewCommandItem.CssClasses);
            }
        }
        protected override IStateManager[] GetStateManagedObjects() {
            // Appends CssClasses to the base list so its values are tracked, saved and restored
            // with the rest of the item's view state. Reading the property here creates the object
            // if needed.
            return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), new IStateManager[] { CssClasses });
        }

        /// <summary>
        /// The interface reads positions from the typed Bootstrap settings instead of exposing the
        /// settings objects.
        /// </summary>
        BootstrapLayoutItemHelpTextPosition IBootstrapLayoutItem.HelpTextPosition { get { return this.HelpTextSettings.Position; } }
        BootstrapLayoutItemCaptionPosition IBootstrapLayoutItem.CaptionPosition { get { return this.CaptionSettings.Position; } }

        /// <summary>
        /// 12 spans the whole row; ColSpan falls back to it while ColSpanMd is 0.
        /// </summary>
        int IBootstrapLayoutItem.DefaultColSpanMd { get { return 12; } }
    }
}
