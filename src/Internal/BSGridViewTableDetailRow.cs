/*
 * Renders the row that holds a data row's detail template. It sets the ID, adds left indent cells,
 * lets the render helper add template content spanning all leaf columns, then adds right indent
 * cells. Preparation adds dxbs-details-row and raises HtmlRowPrepared. Subclasses may replace the
 * ID, the content and the padding handling.
 */
using System;
using System.Web.UI.WebControls;
using DevExpress.Utils;
using DevExpress.Web.Data;
using DevExpress.Web.Internal;
using DevExpress.Web.Rendering;

namespace DevExpress.Web.Bootstrap.Internal {
  public class BSGridViewTableDetailRow : BSGridViewTableRow {

    public BSGridViewTableDetailRow(BootstrapGridViewRenderHelper renderHelper, int visibleIndex) :
      base(renderHelper, visibleIndex) {
    }
    public override GridViewRowType RowType { get { return GridViewRowType.Detail; } }
    protected override void CreateControlHierarchy() {
      ID = GetID();
      CreateLeftIndentCells();
      CreateContentCell();
      CreateRightIndentCells();
    }

    protected override void PrepareControlHierarchy() {
      RenderUtils.AppendDefaultDXClassName(this, "dxbs-details-row");
      Grid.RaiseHtmlRowPrepared(this, VisibleIndex, RowType);
    }
    protected virtual string GetID() {
      return RenderHelper.GetDetailRowId(VisibleIndex);
    }
    protected virtual void CreateContentCell() {
      RenderHelper.AddDetailRowTemplateControl(VisibleIndex, this, LeafColumns.Count);
    }
    protected virtual void ClearCellPaddings(TableCell cell) {
      // Zeroes the padding on the leading side of the cell: the right side in right-to-left
      // layout, the left side otherwise.
      cell.Style[RenderHelper.IsRightToLeft ? "padding-right" : "padding-left"] = "0";
    }
  }
}
