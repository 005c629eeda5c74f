/*
 * Fits a grid column's edit-form layout item into a Bootstrap layout with twelve columns. It does
 * this with four breakpoint column spans and a row-break flag, each kept in the base property bag,
 * and each setter triggers LayoutChanged. Inherited styling and sizing members are hidden from
 * designers and serialization, and ColSpan is redirected to the medium-breakpoint span, which
 * defaults to 6. The caption and help-text settings are made as Bootstrap subtypes through factory
 * overrides, and the typed properties cast back to those subtypes. A second class fills an
 * edit-form template with a Bootstrap edit form and update or cancel buttons.
 */
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;
using System.Drawing;
using System.Linq;
using System.Web.UI;
using DevExpress.Web;
using DevExpress.Web.Design;
using System.ComponentModel;

namespace DevExpress.Web.Bootstrap {
    /// <summary>
    /// Implements IBootstrapLayoutItem explicitly at the end of the class, where it reports the
    /// caption and help-text positions and the default medium span used by ColSpan.
    /// </summary>
    public class BootstrapGridViewColumnLayoutItem : GridViewColumnLayoutItem, IBootstrapLayoutItem {
        public BootstrapGridViewColumnLayoutItem() : base() { }
        /// <summary>
        /// Chains to the parameterless constructor, so base initialization has run before Caption
        /// and Name are set.
        /// </summary>
        public BootstrapGridViewColumnLayoutItem(string caption, string name) : this() {
            Caption = caption;
            Name = name;
        }
        /// <summary>
        /// Binds the item to an existing grid column through the base constructor.
        /// </summary>
        protected internal BootstrapGridViewColumnLayoutItem(IWebGridColumn column) : base(column) { }

        /// <summary>
        /// Column span at the extra-small breakpoint, where 0 is the default. CheckValueRange runs
        /// before the value is stored, so a value outside 0..12 is never stored. LayoutChanged then
        /// tells the owner to rebuild the layout.
        /// </summary>
        [Category("Layout"), NotifyParentProperty(true), DefaultValue(0), AutoFormatEnable]
        public int ColSpanXs {
            get { return GetIntProperty("ColSpanXs", 0); }
            set {
                CommonUtils.CheckValueRange(value, 0, 12, "ColSpanXs");
                SetIntProperty("ColSpanXs", 0, value);
                LayoutChanged();
            }
        }

        /// <summary>
        /// Small-breakpoint span, with the same 0..12 check, 0 default and layout notification as
        /// ColSpanXs.
        /// </summary>
        [Category("Layout"), NotifyParentProperty(true), DefaultValue(0), AutoFormatEnable]
        public int ColSpanSm {
            get { return GetIntProperty("ColSpanSm", 0); }
            set {
                CommonUtils.CheckValueRange(value, 0, 12, "ColSpanSm");
                SetIntProperty("ColSpanSm", 0, value);
                LayoutChanged();
            }
        }

        /// <summary>
        /// Medium-breakpoint span, which also backs ColSpan. While it is 0, ColSpan reports
        /// DefaultColSpanMd (6).
        /// </summary>
        [Category("Layout"), NotifyParentProperty(true), DefaultValue(0), AutoFormatEnable]
        public int ColSpanMd {
            get { return GetIntProperty("ColSpanMd", 0); }
            set {
                CommonUtils.CheckValueRange(value, 0, 12, "ColSpanMd");
                SetIntProperty("ColSpanMd", 0, value);
                LayoutChanged();
            }
        }

        /// <summary>
        /// Large-breakpoint span, with the same 0..12 check and 0 default as the other breakpoints.
        /// </summary>
        [Category("Layout"), NotifyParentProperty(true), DefaultValue(0), AutoFormatEnable]
        public int ColSpanLg {
            get { return GetIntProperty("ColSpanLg", 0); }
            set {
                CommonUtils.CheckValueRange(value, 0, 12, "ColSpanLg");
                SetIntProperty("ColSpanLg", 0, value);
                LayoutChanged();
            }
        }
        /// <summary>
        /// When true, the item starts a new layout row. It defaults to false and notifies the
        /// layout on every set, even if the value does not change.
        /// </summary>
        [Category("Layout"), NotifyParentProperty(true), DefaultValue(false), AutoFormatDisable]
        public bool BeginRow {
            get { return GetBoolProperty("BeginRow", false); }
            set {
                SetBoolProperty("BeginRow", false, value);
                LayoutChanged();
            }
        }
        /// <summary>
        /// Narrows the base settings to the Bootstrap type. The cast holds because
        /// CreateCaptionSettings below always creates a BootstrapLayoutItemCaptionSettings.
        /// </summary>
        [Category("Layout"), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), RefreshProperties(RefreshProperties.All), NotifyParentProperty(true), AutoFormatEnable]
        public new BootstrapLayoutItemCaptionSettings CaptionSettings {
            get { return (BootstrapLayoutItemCaptionSettings)base.CaptionSettings; }
        }
        /// <summary>
        /// The cast holds for the same reason as CaptionSettings, because CreateHelpTextSettings
        /// returns the Bootstrap help-text type.
        /// </summary>
        [Category("Layout"), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), RefreshProperties(RefreshProperties.All), NotifyParentProperty(true), AutoFormatEnable]
        public new BootstrapLayoutItemHelpTextSettings HelpTextSettings {
            get { return (BootstrapLayoutItemHelpTextSettings)base.HelpTextSettings; }
        }
        /// <summary>
        /// Created on first access, so reading it is never null. GetStateManagedObjects and Assign
        /// both touch it, which forces creation during view-state tracking and copying.
        /// </summary>
        [Category("Appearance"), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), AutoFormatEnable]
        public virtual BootstrapFormLayoutItemCssClasses CssClasses {
            get {
                if (cssClasses == null)
                    cssClasses = new BootstrapFormLayoutItemCssClasses();
                return cssClasses;
            }
        }

        #region HiddenProperties
        /// <summary>
        /// Each member in this region only passes through to the base. The overrides exist to
        /// attach attributes that hide the member from the property grid, IntelliSense and designer
        /// serialization.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color BackColor {
            get { return base.BackColor; }
            set { base.BackColor = value; }
        }
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override BackgroundImage BackgroundImage {
            get { return base.BackgroundImage; }
        }
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override BorderWrapper Border {
            get { return base.Border; }
        }
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Border BorderBottom {
            get { return base.BorderBottom; }
        }
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Border BorderLeft {
            get { return base.BorderLeft; }
        }
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Border BorderRight {
            get { return base.BorderRight; }
        }
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Border BorderTop {
            get { return base.BorderTop; }
        }
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new string CssClass {
            get { return base.CssClass; }
            set { base.CssClass = value; }
        }
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Paddings Paddings {
            get { return base.Paddings; }
        }
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override HelpTextStyle HelpTextStyle {
            get { return base.HelpTextStyle; }
        }
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override LayoutItemCaptionStyle CaptionStyle {
            get { return base.CaptionStyle; }
        }
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override LayoutItemCellStyle CaptionCellStyle {
            get { return base.CaptionCellStyle; }
        }
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override LayoutItemCellStyle NestedControlCellStyle {
            get { return base.NestedControlCellStyle; }
        }
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override LayoutGroupCellStyle ParentContainerStyle {
            get { return base.ParentContainerStyle; }
        }
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override TabImageProperties TabImage {
            get { return base.TabImage; }
        }
        /// <summary>
        /// Still readable and settable in code, but hidden from the designer.
        /// ShouldSerializeRowSpan returning false keeps it out of persisted markup.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public override int RowSpan {
            get {
                return base.RowSpan;
            }
            set {
                base.RowSpan = value;
            }
        }
        /// <summary>
        /// Follows the ShouldSerialize naming convention of the component model, so the designer
        /// never persists RowSpan whatever its value.
        /// </summary>
        protected bool ShouldSerializeRowSpan() {
            return false;
        }
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public override FormLayoutVerticalAlign VerticalAlign {
            get {
                return base.VerticalAlign;
            }
            set {
                base.VerticalAlign = value;
            }
        }
        /// <summary>
        /// Keeps VerticalAlign out of persisted markup.
        /// </summary>
        protected bool ShouldSerializeVerticalAlign() {
            return false;
        }
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public override System.Web.UI.WebControls.Unit Height {
            get {
                return base.Height;
            }
            set {
                base.Height = value;
            }
        }
        /// <summary>
        /// Keeps Height out of persisted markup.
        /// </summary>
        protected bool ShouldSerializeHeight() {
            return false;
        }
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public override System.Web.UI.WebControls.Unit Width {
            get {
                return base.Width;
            }
            set {
                base.Width = value;
            }
        }
        /// <summary>
        /// Keeps Width out of persisted markup.
        /// </summary>
        protected bool ShouldSerializeWidth() {
            return false;
        }
        /// <summary>
        /// Redirects the generic span to the medium breakpoint. For example, ColSpanMd 0 reads as 6
        /// and ColSpanMd 4 reads as 4. The setter writes only while ColSpanMd is 0, so an explicit
        /// medium span is never overwritten. A value outside 0..12 still throws through ColSpanMd's
        /// range check.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override int ColSpan {
            get {
                if (ColSpanMd <= 0) {
                    return ((IBootstrapLayoutItem)this).DefaultColSpanMd;
                }
                return ColSpanMd;
            }
            set {
                if (ColSpanMd == 0) {
                    ColSpanMd = value;
                }
            }
        }
        #endregion

        /// <summary>
        /// Factory called by the base class. It returns the Bootstrap subtype that the
        /// CaptionSettings cast depends on.
        /// </summary>
        protected override LayoutItemCaptionSettings CreateCaptionSettings() {
            return new BootstrapLayoutItemCaptionSettings(this);
        }
        /// <summary>
        /// Factory that returns the Bootstrap help-text subtype that HelpTextSettings casts to.
        /// </summary>
        protected override LayoutItemHelpTextSettings CreateHelpTextSettings() {
            return new BootstrapLayoutItemHelpTextSettings(this);
        }
        /// <summary>
        /// Copies the base properties first. The Bootstrap-only spans, BeginRow and CSS classes are
        /// copied only when the source is also this type, so any other source leaves them
        /// unchanged. Each span setter re-runs its range check and layout notification.
        /// </summary>
        public override void Assign(CollectionItem source) {
            base.Assign(source);

            BootstrapGridViewColumnLayoutItem sourceItem = source as BootstrapGridViewColumnLayoutItem;
            if (sourceItem != null) {
                ColSpanLg = sourceItem.ColSpanLg;
                ColSpanMd = sourceItem.ColSpanMd;
                ColSpanSm = sourceItem.ColSpanSm;
                ColSpanXs = sourceItem.ColSpanXs;
                BeginRow = sourceItem.BeginRow;
                CssClasses.Assign(sourceItem.CssClasses);
            }
        }
        /// <summary>
        /// Adds CssClasses to the base objects so that its state is tracked, saved and restored
        /// with the item's view state.
        /// </summary>
        protected override IStateManager[] GetStateManagedObjects() {
            return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), CssClasses);
        }
        BootstrapLayoutItemHelpTextPosition IBootstrapLayoutItem.HelpTextPosition {
            get { return HelpTextSettings.Position; }
        }
        BootstrapLayoutItemCaptionPosition IBootstrapLayoutItem.CaptionPosition {
            get { return CaptionSettings.Position; }
        }
        /// <summary>
        /// Fallback medium span that ColSpan uses while ColSpanMd is 0.
        /// </summary>
        int IBootstrapLayoutItem.DefaultColSpanMd { get { return 6; } }
        private BootstrapFormLayoutItemCssClasses cssClasses = null;
    }
    /// <summary>
    /// Placeholder control for a Bootstrap grid's edit-form template. It swaps in a Bootstrap
    /// editor table or Bootstrap command buttons in place of the plain-grid versions.
    /// </summary>
    [DevExpress.Utils.ToolboxTabName("CYLEREL.17.2: Bootstrap Controls"), DXWebToolboxItem(true)]
    public class BootstrapGridViewTemplateReplacement : ASPxGridViewTemplateReplacement {
        /// <summary>
        /// Error text the base class uses when the control is placed outside a Bootstrap grid
        /// template.
        /// </summary>
        protected override string OutOfTemplateExceptionMessage {
            get { return "A control of type 'BootstrapGridViewTemplateReplacement' can only be placed inside a BootstrapGridView template."; }
        }
        protected override string InvalidReplacementTypeExceptionMessage {
            get { return "A GridViewColumnLayoutItem template can only contain a BootstrapGridViewTemplateReplacement control whose ReplacementType is set to EditFormCellEditor, EditFormUpdateButton or EditFormCancelButton."; }
        }
        /// <summary>
        /// Container is cast to an edit-form template container, and the cast throws if it is any
        /// other container type. The Bootstrap edit form is built for the edited row's visible
        /// index, and the flag that adds update and cancel buttons is passed through.
        /// </summary>
        protected override void CreateEditorsTable(bool renderUpdateCancelButtons) {
            GridViewEditFormTemplateContainer container = (GridViewEditFormTemplateContainer)Container;
            this.Controls.Add(new BSGridViewEditForm(container.Grid.RenderHelper, container.VisibleIndex, renderUpdateCancelButtons));
        }
        /// <summary>
        /// Delegates to the shared Bootstrap command-cell helper, passing PostponeButtonClick along
        /// with the grid.
        /// </summary>
        protected override void CreateUpdateButton() {
            BSGridViewCommandItemsCell.CreateUpdateButton(this, Container.Grid, PostponeButtonClick);
        }
        /// <summary>
        /// Same as CreateUpdateButton, but for the cancel button.
        /// </summary>
        protected override void CreateCancelButton() {
            BSGridViewCommandItemsCell.CreateCancelButton(this, Container.Grid, PostponeButtonClick);
        }
    }
}
