/*
 * A cell with a non-breaking space that the pager empty row places under each leaf column. It has
 * no owning data row, so it passes null for the row.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Rendering;
using DevExpress.Web.Bootstrap.Internal;

namespace DevExpress.Web.Bootstrap.Internal {
  public class BSGridViewTablePagerEmptyCell : BSGridViewTableBaseCell {
    public BSGridViewTablePagerEmptyCell(GridViewRenderHelper renderHelper, GridViewColumn column, int visibleIndex)
      : base(renderHelper, null, column, visibleIndex) {
    }

    protected override void CreateControlHierarchy() {
      Text = "&nbsp;";
    }
  }
}
