/*
 * Renders a filler row of the given visible index between left and right indent cells. It holds
 * one empty cell per leaf column and ends with the horizontal-scroll extra cell. Unlike the data
 * and empty-data rows, it never checks for a template. Preparation runs the base first and then
 * raises HtmlRowPrepared.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Utils;
using DevExpress.Web.Internal;
using DevExpress.Web.Rendering;

namespace DevExpress.Web.Bootstrap.Internal {
  public class BSGridViewTablePagerEmptyRow : BSGridViewTableRow {
    public BSGridViewTablePagerEmptyRow(BootstrapGridViewRenderHelper renderHelper, int visibleIndex) : base(renderHelper, visibleIndex) { }
    public override GridViewRowType RowType { get { return GridViewRowType.PagerEmptyDataRow; } }
    protected override void CreateControlHierarchy() {
      CreateLeftIndentCells();
      for(int i = 0; i < LeafColumns.Count; i++)
        Cells.Add(CreateEmptyDataCell(LeafColumns[i].Column));
      CreateRightIndentCells();
      RenderHelper.AddHorzScrollExtraCell(this, true);
    }
    /// <summary>
    /// Subclasses may override this to supply a different cell per column; the default is a pager
    /// empty cell at this row's visible index.
    /// </summary>
    protected virtual TableCell CreateEmptyDataCell(GridViewColumn column) {
      return new BSGridViewTablePagerEmptyCell(RenderHelper, column, VisibleIndex);
    }
    protected override void PrepareControlHierarchy() {
      base.PrepareControlHierarchy();
      Grid.RaiseHtmlRowPrepared(this, VisibleIndex, RowType);
    }
  }
}
