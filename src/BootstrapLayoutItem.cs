/*
 * Defines the Bootstrap form layout item. It adds per-breakpoint column spans (Xs, Sm, Md, Lg,
 * each checked against 0 to 12, with 0 meaning unset) and a BeginRow flag that starts a new grid
 * row. It also carries Bootstrap caption, help-text and CSS class settings, and a nested control
 * chosen by data type. The group control reads the spans and row flag when it builds rows and
 * sizes cells. Many inherited appearance members are overridden only to hide them from the
 * designer and serialization, passing values through to the base, and ColSpan is mapped onto
 * ColSpanMd.
 */
using System.Web.UI;
using System.Drawing;
using System.Web.UI.WebControls;
using System.ComponentModel;
using DevExpress.Utils.Internal;
using DevExpress.Web.Internal;
using DevExpress.Web.Bootstrap.Internal;

namespace DevExpress.Web.Bootstrap {
    /// <summary>
    /// Implementing IBootstrapLayoutItem lets group and item controls read the spans, row flag,
    /// caption and help-text positions, and default medium span.
    /// </summary>
    public class BootstrapLayoutItem : LayoutItem, IBootstrapLayoutItem {
        /// <summary>
        /// Created on first read of CssClasses and added to the state-managed objects in
        /// GetStateManagedObjects.
        /// </summary>
        BootstrapFormLayoutItemCssClasses cssClasses;
        public BootstrapLayoutItem() {
        }
        /// <summary>
        /// Chains to the parameterless constructor, then sets Caption and Name.
        /// </summary>
        public BootstrapLayoutItem(string caption, string name) : this() {
            Caption = caption;
            Name = name;
        }

        [
        NotifyParentProperty(true),
        AutoFormatDisable,
        DevExpressWebBootstrapLocalizedDescription("BootstrapLayoutItemColSpanXs"),
        Category("Layout"),
        DefaultValue(0)
        ]
        public int ColSpanXs {
            // Returns 0 when nothing is stored. If all four spans are 0, PrepareGroupCell sizes
            // the cell with DefaultColSpanMd instead.
            get { return GetIntProperty("ColSpanXs", 0); }
            set {
                // The value is passed to the 0 to 12 range check, matching Bootstrap's 12-column
                // grid, before it is stored; LayoutChanged runs after each store.
                CommonUtils.CheckValueRange(value, 0, 12, "ColSpanXs");
                SetIntProperty("ColSpanXs", 0, value);
                LayoutChanged();
            }
        }
        [ 
        AutoFormatDisable,
        NotifyParentProperty(true),
        DevExpressWebBootstrapLocalizedDescription("BootstrapLayoutItemColSpanSm"),
        Category("Layout"),
        DefaultValue(0)
        ]
        public int ColSpanSm {
            get { return GetIntProperty("ColSpanSm", 0); }
            set {
                // Same 0 to 12 check and LayoutChanged call as ColSpanXs, for the small
                // breakpoint.
                CommonUtils.CheckValueRange(value, 0, 12, "ColSpanSm");
                SetIntProperty("ColSpanSm", 0, value);
                LayoutChanged();
            }
        }
        [        NotifyParentProperty(true),
        AutoFormatDisable,
        DevExpressWebBootstrapLocalizedDescription("BootstrapLayoutItemColSpanMd"),
        Category("Layout"),
        DefaultValue(0)
        ]
        public int ColSpanMd {
            get { return GetIntProperty("ColSpanMd", 0); }
            set {
                // ColSpanMd also backs ColSpan, so a nonzero value here replaces the default
                // medium span of 6.
                CommonUtils.CheckValueRange(value, 0, 12, "ColSpanMd");
                SetIntProperty("ColSpanMd", 0, value);
                LayoutChanged();
            }
        }
        [ 
        AutoFormatDisable,
        NotifyParentProperty(true),
        DevExpressWebBootstrapLocalizedDescription("BootstrapLayoutItemColSpanLg"),
        Category("Layout"),
        DefaultValue(0)
        ]
        public int ColSpanLg {
            get { return GetIntProperty("ColSpanLg", 0); }
            set {
                // Same 0 to 12 check and LayoutChanged call as the other spans, for the large
                // breakpoint.
                CommonUtils.CheckValueRange(value, 0, 12, "ColSpanLg");
                SetIntProperty("ColSpanLg", 0, value);
                LayoutChanged();
            }
        }
        [
        NotifyParentProperty(true),
        AutoFormatDisable,
        Category("Layout"),
        DefaultValue(false)
        ]
        public bool BeginRow {
            // Read by CreateRenderMatrix: true makes this item open a new row in its group; the
            // default false keeps it in the current row.
            get { return GetBoolProperty("BeginRow", false); }
            set { SetBoolProperty("BeginRow", false, value); LayoutChanged(); }
        }

        [
        AutoFormatEnable,
        PersistenceMode(PersistenceMode.InnerProperty),
        DevExpressWebBootstrapLocalizedDescription("BootstrapLayoutItemCaptionSettings"),
        RefreshProperties(RefreshProperties.All),
        NotifyParentProperty(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        Category("Layout")
        ]
        public new BootstrapLayoutItemCaptionSettings CaptionSettings {
            // The cast holds because CreateCaptionSettings returns a
            // BootstrapLayoutItemCaptionSettings.
            get { return (BootstrapLayoutItemCaptionSettings)base.CaptionSettings; }
        }

        [
        PersistenceMode(PersistenceMode.InnerProperty),
        Category("Layout"),
        DevExpressWebBootstrapLocalizedDescription("BootstrapLayoutItemHelpTextSettings"),
        RefreshProperties(RefreshProperties.All),
        NotifyParentProperty(true),
        AutoFormatEnable,
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
        ]
        public new BootstrapLayoutItemHelpTextSettings HelpTextSettings {
            // The cast holds because CreateHelpTextSettings returns a
            // BootstrapLayoutItemHelpTextSettings.
            get { return (BootstrapLayoutItemHelpTextSettings)base.HelpTextSettings; }
        }

        [
        PersistenceMode(PersistenceMode.InnerProperty),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        DevExpressWebBootstrapLocalizedDescription("BootstrapLayoutItemCssClasses"),
        Category("Appearance"),
        AutoFormatEnable
        ]
        public virtual BootstrapFormLayoutItemCssClasses CssClasses {
            get {
                // Lazily created, so the getter never returns null and callers such as Assign can
                // use it directly.
                if(cssClasses == null)
                    cssClasses = new BootstrapFormLayoutItemCssClasses();
                return cssClasses;
            }
        }
        /// <summary>
        /// Exposes the same collection as LayoutItemNestedControlCollection under the
        /// ContentCollection name. It is persisted as inner content but hidden from the property
        /// grid.
        /// </summary>
        [AutoFormatDisable, DesignerSerializationVisibility(DesignerSerializationVisibility.Content), PersistenceMode(PersistenceMode.InnerProperty), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public new ContentControlCollection ContentCollection { get { return LayoutItemNestedControlCollection; } }
        
        /// <summary>
        /// This and the following overrides keep the base behavior unchanged. Only their attributes
        /// differ, hiding the members from the property grid, IntelliSense and designer
        /// serialization.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public override Color BackColor { get { return base.BackColor; } set { base.BackColor = value; } }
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
        public new string CssClass { get { return base.CssClass; } set { base.CssClass = value; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public override Paddings Paddings { get { return base.Paddings; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public override HelpTextStyle HelpTextStyle { get { return base.HelpTextStyle; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public override LayoutItemCaptionStyle CaptionStyle { get { return base.CaptionStyle; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public override LayoutItemCellStyle CaptionCellStyle { get { return base.CaptionCellStyle; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public override LayoutItemCellStyle NestedControlCellStyle { get { return base.NestedControlCellStyle; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public override LayoutGroupCellStyle ParentContainerStyle { get { return base.ParentContainerStyle; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public override TabImageProperties TabImage { get { return base.TabImage; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public override int RowSpan { get { return base.RowSpan; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public override FormLayoutVerticalAlign VerticalAlign { get { return base.VerticalAlign; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public override Unit Height { get { return base.Height; } set { base.Height = value; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public override Unit Width { get { return base.Width; } set { base.Width = value; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public new ContentControlCollection LayoutItemNestedControlCollection { get { return base.LayoutItemNestedControlCollection; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public override int ColSpan { 
            // Reports ColSpanMd when it is set, otherwise DefaultColSpanMd. With ColSpanMd = 0 the
            // result is 6; with ColSpanMd = 3 it is 3.
            get { return ColSpanMd > 0 ? ColSpanMd : ((IBootstrapLayoutItem)this).DefaultColSpanMd; }
            // Writes only while ColSpanMd is 0. Setting ColSpan to 4 stores ColSpanMd = 4; a later
            // ColSpan = 8 is ignored because ColSpanMd is no longer 0.
            set { if(ColSpanMd == 0) ColSpanMd = value; }
        }
        protected internal override ContentControlCollection CreateContentControlCollection(Control ownerControl) {
            return new ContentControlCollection(ownerControl);
        }
        protected internal override ContentControl CreateContentControl() {
            return new ContentControl();
        }
        protected override LayoutItemCaptionSettings CreateCaptionSettings() {
            return new BootstrapLayoutItemCaptionSettings(this);
        }
        protected override LayoutItemHelpTextSettings CreateHelpTextSettings() {
            return new BootstrapLayoutItemHelpTextSettings(this);
        }
        protected override Control CreateNestedControl() {
            // The nested control type is picked from the item's DataType by
            // BootstrapNestedControlHelper.
            return BootstrapNestedControlHelper.CreateControlByDataType(DataType);
        }
        public override void Assign(CollectionItem source) {
            // Base values are copied first. The Bootstrap members are copied only when the source
            // is also a BootstrapLayoutItem, so a plain LayoutItem source leaves them unchanged.
            // Each span setter repeats the range check and calls LayoutChanged.
            base.Assign(source);
            var src = source as BootstrapLayoutItem;
            if(src != null) {
                ColSpanLg = src.ColSpanLg;
                ColSpanMd = src.ColSpanMd;
                ColSpanSm = src.ColSpanSm;
                ColSpanXs = src.ColSpanXs;
                BeginRow = src.BeginRow;
                // Copies into this item's own CssClasses object, created on demand, since the
                // property has no setter.
                CssClasses.Assign(src.CssClasses);
            }
        }
        protected override IStateManager[] GetStateManagedObjects() {
            // Merges CssClasses with the base state-managed objects so its view state is tracked
            // together with the item's.
            return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), CssClasses);
        }
        /// <summary>
        /// These expose the settings positions to the item control, which falls back to the
        /// form-wide setting when a value is NotSet.
        /// </summary>
        BootstrapLayoutItemHelpTextPosition IBootstrapLayoutItem.HelpTextPosition { get { return HelpTextSettings.Position; } }
        BootstrapLayoutItemCaptionPosition IBootstrapLayoutItem.CaptionPosition { get { return CaptionSettings.Position; } }
        /// <summary>
        /// The medium span used when no span is set: 6 of 12 columns, a half-width cell.
        /// </summary>
        int IBootstrapLayoutItem.DefaultColSpanMd { get {  return 6; } }
    }
    }
