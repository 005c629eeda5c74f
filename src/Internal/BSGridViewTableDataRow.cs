/*
 * Renders one data row of the grid. Building starts with left indent cells and the row ID. If the
 * render helper supplies a row template, building stops there. Otherwise there is one cell per
 * column node, a placeholder cell when there are no columns, right indent cells and a
 * horizontal-scroll extra cell. Preparation adds the row class, an optional tabindex and the
 * conditional format style, then raises HtmlRowPrepared. Field values for this row are read
 * through IValueProvider.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Utils;
using DevExpress.Web.Internal;
using DevExpress.Web.Rendering;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Data;

namespace DevExpress.Web.Bootstrap.Internal {
  public class BSGridViewTableDataRow : BSGridViewTableGroupAndDataRow, IValueProvider {
    public BSGridViewTableDataRow(BootstrapGridViewRenderHelper renderHelper, int visibleIndex, int dataRowIndex, bool hasGroupFooter, int visualTreeNodeLevel)
      : base(renderHelper, visibleIndex, hasGroupFooter) {
      this.dataRowIndex = dataRowIndex;
      VisualTreeNodeLevel = visualTreeNodeLevel;
    }
    public override GridViewRowType RowType { get { return GridViewRowType.Data; } }
    /// <summary>
    /// Defaults to the leaf columns; subclasses may override it, and both the cell loop and the
    /// template call use its count.
    /// </summary>
    protected virtual IList<GridViewColumnVisualTreeNode> Nodes { get { return LeafColumns; } }

    int dataRowIndex;

    protected override bool RequireRenderParentRows { get { return true; } }
    protected int DataRowIndex { get { return dataRowIndex; } }
    protected bool IsSelected { get { return DataProxy.Selection.IsRowSelected(VisibleIndex); } }
    protected bool IsFocused { get { return DataProxy.IsRowFocused(VisibleIndex); } }
    protected bool IsDetailButtonExpanded { get { return RenderHelper.HasDetailRow(VisibleIndex); } }

    protected override void CreateControlHierarchy() {
      CreateLeftIndentCells();
      ID = GetID();
      // When a template is added, the row gets no column cells, no right indent cells and no
      // scroll extra cell.
      if(RenderHelper.AddDataRowTemplateControl(VisibleIndex, this, Nodes.Count))
        return;
      for(int i = 0; i < Nodes.Count; i++) {
        // Merged cells are skipped, but i still indexes Nodes, so CreateContentCell receives the
        // node's position rather than the number of cells added so far.
        if(RenderHelper.CellMerger.IsMergedCell(Nodes[i].Column, VisibleIndex))
          continue;
        Cells.Add(CreateContentCell(Nodes[i], i));
      }
      // Keeps at least one content cell in the row when the column list is empty.
      if(Nodes.Count == 0) {
        Cells.Add(new BSGridViewTableNoColumnsCell(RenderHelper));
      }
      CreateRightIndentCells();
      RenderHelper.AddHorzScrollExtraCell(this, true);
    }
    protected virtual string GetID() {
      return GridViewRenderHelper.GetDataRowId(VisibleIndex);
    }
    protected override TableCell CreateAdaptiveDetailButtonCell() {
      return new BSGridViewTableAdaptiveDetailButtonCell(RenderHelper, VisibleIndex);
    }
    protected override TableCell CreateDetailButtonCell() {
      return new BSGridViewTableDetailButtonCell(RenderHelper, VisibleIndex, IsDetailButtonExpanded);
    }
    protected override void PrepareControlHierarchy() {
      RenderUtils.AppendDefaultDXClassName(this, Grid.CssClasses.GetCssClassForRender("Row"));
      // Makes the row keyboard-focusable only when rows are selected by click and batch editing is
      // off.
      if(!RenderHelper.AllowBatchEditing && RenderHelper.AllowSelectByItemClick) {
        Attributes.Add("tabindex", "0");
      }
      // Conditional formatting is applied only when it yields a non-empty style for this visible
      // index.
      AppearanceStyle style = RenderHelper.GetConditionalFormatItemStyle(VisibleIndex);
      if(!style.IsEmpty)
        style.AssignToControl(this);
      // Raised last, so handlers see the class, tabindex and style already set.
      Grid.RaiseHtmlRowPrepared(this, VisibleIndex, RowType);
    }
    /// <summary>
    /// Data columns are checked first, then command and band columns. Any other column type gets a
    /// plain table cell.
    /// </summary>
    protected virtual TableCell CreateContentCell(GridViewColumnVisualTreeNode node, int index) {
      GridViewColumn column = node.Column;
      if(column is GridViewDataColumn) return new BSGridViewTableDataCell(RenderHelper, this, column as GridViewDataColumn, VisibleIndex);
      if(column is GridViewCommandColumn) return new BSGridViewTableCommandCell(RenderHelper, this, column as GridViewCommandColumn, VisibleIndex);
      if(column is GridViewBandColumn) return new BSGridViewTableEmptyBandCell(RenderHelper, column, VisibleIndex);
      return RenderUtils.CreateTableCell();
    }
    /// <summary>
    /// Reads the value from the data proxy by visible index, not by data row index.
    /// </summary>
    object IValueProvider.GetValue(string fieldName) {
      return DataProxy.GetRowValue(VisibleIndex, fieldName);
    }
  }
}
