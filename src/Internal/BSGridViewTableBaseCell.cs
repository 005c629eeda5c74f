/*
 * Serves as the base for grid cells that belong to one column at one visible row index, and can
 * also hold the data row that owns the cell. The constructor stores all three values, and
 * subclasses reach the grid's data proxy through the render helper.
 */
using System.Web.UI.WebControls;
using DevExpress.Utils;
using DevExpress.Web.Internal;
using DevExpress.Web.Rendering;
using DevExpress.Web.Data;

namespace DevExpress.Web.Bootstrap.Internal {
  public class BSGridViewTableBaseCell : BSGridTableCell {
    GridViewColumn column;
    int visibleIndex;
    /// <summary>
    /// This can be null: the pager empty cell passes null for it.
    /// </summary>
    BSGridViewTableDataRow row;

    public BSGridViewTableBaseCell(GridViewRenderHelper renderHelper, BSGridViewTableDataRow row, GridViewColumn column, int visibleIndex)
      : base(renderHelper) {
      this.column = column;
      this.row = row;
      this.visibleIndex = visibleIndex;
    }

    /// <summary>
    /// The constructor takes only a GridViewRenderHelper and passes it to the base, so this cast
    /// matches the object it received.
    /// </summary>
    protected new GridViewRenderHelper RenderHelper { get { return (GridViewRenderHelper)base.RenderHelper; } }
    protected BSGridViewTableDataRow Row { get { return row; } }
    protected DevExpress.Web.Data.WebDataProxy DataProxy { get { return RenderHelper.DataProxy; } }
    public GridViewColumn Column { get { return column; } }
    public int VisibleIndex { get { return visibleIndex; } }
  }
}
