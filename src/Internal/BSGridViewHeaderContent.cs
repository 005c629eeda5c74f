/*
 * Renders the text cell of a Bootstrap grid column header. The base class chooses between a "New"
 * command button, a select-all checkbox, or the caption with an optional badge. It also acts as
 * the owner of the checkbox, reporting its check state from the grid's data selection. The derived
 * class binds this to GridViewColumn and lets a header caption template take priority over
 * everything else.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Utils;
using DevExpress.Web.Internal;
using DevExpress.Web.Internal.InternalCheckBox;
using DevExpress.Web.Rendering;
using DevExpress.Web.Localization;

namespace DevExpress.Web.Bootstrap.Internal {
    /// <summary>
    /// Implements IBSInternalCheckBoxOwner so the select-all checkbox reads its state, enabled flag
    /// and display options from this header.
    /// </summary>
    public abstract class BSGridViewHeaderContentBase : BSGridHeaderContentBase, IBSInternalCheckBoxOwner {
        public BSGridViewHeaderContentBase(GridRenderHelper renderHelper, IWebGridColumn column, GridHeaderLocation location)
            : base(renderHelper, column, location) {
        }
        protected DevExpress.Web.Data.WebDataProxy DataProxy { get { return RenderHelper.DataProxy; } }
        protected GridCommandColumnButtonControl NewButtonControl { get; private set; }
        protected BootstrapInternalCheckBoxControl SelectAllCheckbox { get; private set; }
        protected BootstrapBadgeControl BadgeControl { get; private set; }
        protected override void CreateTextCellContent() {
            // The non-short-circuit "|" makes both methods run, so a header can get both the New
            // button and the select-all checkbox. If either one is added, the caption and badge
            // are not rendered.
            if(AddNewCommandButton() | AddSelectAllCheckbox()) return;
            base.CreateTextCellContent();
            if (Column is IBootstrapGridViewColumn) {
                var badge = ((IBootstrapGridViewColumn)Column).HeaderBadge;
                // A badge is added only when it has text or an icon class. The literal space keeps
                // it apart from the caption text.
                if (!String.IsNullOrEmpty(badge.Text) || !String.IsNullOrEmpty(badge.IconCssClass)) {
                    CaptionContainer.Controls.Add(new LiteralControl(" "));
                    BadgeControl = new BootstrapBadgeControl(badge);
                    CaptionContainer.Controls.Add(BadgeControl);
                }
            }
        }
        /// <summary>
        /// Adds nothing when the grid has no select-all checkbox or this column's mode is None. The
        /// ID includes the column's global index so each header's checkbox stays distinct.
        /// </summary>
        protected bool AddSelectAllCheckbox() {
            if(!RenderHelper.HasAnySelectAllCheckbox || RenderHelper.GetSelectAllButtonMode(Column) == GridViewSelectAllCheckBoxMode.None)
                return false;
            SelectAllCheckbox = new BootstrapInternalCheckBoxControl(this);
            SelectAllCheckbox.ID = "DXSelAllBtn" + RenderHelper.GetColumnGlobalIndex(Column);
            SelectAllCheckbox.Enabled = RenderHelper.IsSelectAllCheckboxEnabled(Column);
            Controls.Add(SelectAllCheckbox);
            return true;
        }
        /// <summary>
        /// NewButtonControl stays null when the header should not show the button or when the
        /// factory returns null. The result is true only if a control was actually created.
        /// </summary>
        protected bool AddNewCommandButton() {
            if(RenderHelper.ShouldShowNewButtonInHeader(Column)) {
                NewButtonControl = RenderHelper.CreateCommandButtonControl(Column as WebColumnBase, GridCommandButtonType.New, -1, true);
                if(NewButtonControl != null)
                    Controls.Add(NewButtonControl);
            }
            return NewButtonControl != null;
        }
        protected override void PrepareControlHierarchy() {
            base.PrepareControlHierarchy();
            // The badge render element is applied only in Bootstrap modes above Bootstrap3.
            if(BadgeControl != null && BootstrapRenderUtils.BootstrapMode > BootstrapMode.Bootstrap3)
                BootstrapRenderUtils.SetRenderElement(BadgeControl, BootstrapRenderElement.Badge, BootstrapRenderOption.Default, true);
            if(SelectAllCheckbox != null)
                RenderUtils.AppendDefaultDXClassName(SelectAllCheckbox, "dxbs-cmd-cb");
        }
        /// <summary>
        /// Role and state attributes plus tabindex 0 are added only in HTML5
        /// accessibility-compliant rendering. The title is always added, worded for page or
        /// all-rows selection depending on the column's select-all mode.
        /// </summary>
        Dictionary<string, string> GetAccessibilityCheckBoxAttributes() {
            Dictionary<string, string> labelAttributes = new Dictionary<string, string>();
            if (RenderUtils.IsHtml5Mode(this) && Grid.IsAccessibilityCompliantRender()) {
                labelAttributes = AccessibilityUtils.CreateCheckBoxAttributes("checkbox", ((IInternalCheckBoxOwner)this).CheckState);
                labelAttributes.Add("tabindex", "0");
            }
            string title = RenderHelper.GetSelectAllButtonMode(Column) == GridViewSelectAllCheckBoxMode.Page ?
                ASPxGridViewLocalizer.GetString(ASPxGridViewStringId.AriaHeaderPageSelectAllCheckBoxTitle) : 
                ASPxGridViewLocalizer.GetString(ASPxGridViewStringId.AriaHeaderSelectAllCheckBoxTitle);
            labelAttributes.Add("title", title);
            return labelAttributes;
        }
        string IBSInternalCheckBoxOwner.LabelText { get { return string.Empty; } }
        /// <summary>
        /// Requires SelectAllCheckbox to have been created, since it is read first. A disabled
        /// checkbox always reports Unchecked. In Page mode the state comes from the rows on the
        /// current page index, otherwise from all rows.
        /// </summary>
        CheckState IBSInternalCheckBoxOwner.CheckState {
            get {
                if(!SelectAllCheckbox.Enabled)
                    return CheckState.Unchecked;
                if(RenderHelper.GetSelectAllButtonMode(Column) == GridViewSelectAllCheckBoxMode.Page)
                    return RenderHelper.DataProxy.Selection.IsSelectedAllRowsOnPage(RenderHelper.DataProxy.PageIndex);
                return RenderHelper.DataProxy.Selection.IsSelectedAllRows();
            }
        }
        string IBSInternalCheckBoxOwner.InputType { get { return "checkbox"; } }
        string IBSInternalCheckBoxOwner.InputID { get { return String.Empty; } }
        bool IBSInternalCheckBoxOwner.Enabled { get { return SelectAllCheckbox.Enabled; } }
        bool IBSInternalCheckBoxOwner.InlineMode { get { return true; } }
        bool IBSInternalCheckBoxOwner.HideText { get { return true; } }
        ASPxEdit IBSInternalCheckBoxOwner.CheckEdit { get { return null; } }
        string IBSInternalCheckBoxOwner.Icon { get { return null; } }
    }
    public class BSGridViewHeaderContent : BSGridViewHeaderContentBase {
        public BSGridViewHeaderContent(GridViewColumn column, GridHeaderLocation location)
            : base(column.Grid.RenderHelper, column, location) {
        }
        /// <summary>
        /// Hides the base members with narrower types by casting. They assume the column, grid and
        /// render helper are the GridViewColumn, BootstrapGridView and GridViewRenderHelper kinds.
        /// </summary>
        public GridViewColumn Column { get { return (GridViewColumn)base.Column; } }
        public BootstrapGridView Grid { get { return (BootstrapGridView)base.Grid; } }
        public GridViewRenderHelper RenderHelper { get { return (GridViewRenderHelper)base.RenderHelper; } }
        protected override bool ShowFilterButton { get { return Column.GetHasFilterButton(); } }
        protected override bool IsFilterActive { get { return Column.GetIsFiltered(); } }
        protected override string SortingDataToggle { get { return "gridview-column-sort"; } }
        protected override string FilteringDataToggle { get { return "gridview-column-filterpopup"; } }
        /// <summary>
        /// When a caption template is added, the base logic is skipped, so no New button,
        /// select-all checkbox, caption or badge is rendered.
        /// </summary>
        protected override void CreateTextCellContent() {
            if(RenderHelper.AddHeaderCaptionTemplateControl(Column, this, Location))
                return;
            base.CreateTextCellContent();
        }
        /// <summary>
        /// True when the cell holds the select-all checkbox or the New button instead of plain
        /// caption text.
        /// </summary>
        protected override bool IsTextCellHasControls {
            get {
                return SelectAllCheckbox != null || NewButtonControl != null;
            }
        }
    }
}
