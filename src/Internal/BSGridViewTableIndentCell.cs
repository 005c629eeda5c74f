/*
 * Provides the base indent cell and several small variants of it. Each cell holds a non-breaking
 * space. During preparation the virtual AddIndentCellClassName runs before the base preparation,
 * and subclasses override it to swap or drop the dxbs-indent-cell class.
 */
using System.Web.UI.WebControls;
using DevExpress.Utils;
using DevExpress.Web.Internal;
using DevExpress.Web.Rendering;

namespace DevExpress.Web.Bootstrap.Internal {
  public class BSGridViewTableIndentCell : BSGridTableCell {
    public BSGridViewTableIndentCell(GridViewRenderHelper renderHelper) : this(renderHelper, 1) { }
    public BSGridViewTableIndentCell(GridViewRenderHelper renderHelper, int columnSpan) : base(renderHelper) {
      // A span of 1 or less leaves ColumnSpan unset; for example, 3 sets a span of 3.
      if(columnSpan > 1)
        ColumnSpan = columnSpan;
    }

    protected override void CreateControlHierarchy() {
      // Gives the cell non-empty content.
      Text = "&nbsp;";
    }
    protected virtual void AddIndentCellClassName() {
      RenderUtils.AppendDefaultDXClassName(this, "dxbs-indent-cell");
    }
    protected override void PrepareControlHierarchy() {
      AddIndentCellClassName();
      base.PrepareControlHierarchy();
    }
  }
  /// <summary>
  /// A single-span indent cell that the data row adds when it has no column nodes.
  /// </summary>
  public class BSGridViewTableNoColumnsCell : BSGridViewTableIndentCell {
    public BSGridViewTableNoColumnsCell(GridViewRenderHelper renderHelper) : base(renderHelper, 1) { }
  }
  public class BSGridViewTableNoColumnsAdaptiveCell : BSGridViewTableNoColumnsCell {
    public BSGridViewTableNoColumnsAdaptiveCell(GridViewRenderHelper renderHelper) : base(renderHelper) { }
    /// <summary>
    /// The render helper picks the class for this adaptive variant instead of dxbs-indent-cell.
    /// </summary>
    protected override void AddIndentCellClassName() {
      RenderHelper.AppendAdaptiveIndentCellCssClassName(this);
    }
  }
  public class BSGridViewTableAdaptiveDetailIndentCell : BSGridViewTableIndentCell {
    public BSGridViewTableAdaptiveDetailIndentCell(GridViewRenderHelper renderHelper)
      : base(renderHelper) {
    }
    public BSGridViewTableAdaptiveDetailIndentCell(GridViewRenderHelper renderHelper, int columnSpan)
      : base(renderHelper, columnSpan) {
    }
  }
  public class BSGridViewTableGroupFooterIndentCell : BSGridViewTableIndentCell {
    public BSGridViewTableGroupFooterIndentCell(GridViewRenderHelper renderHelper, int columnSpan)
      : base(renderHelper, columnSpan) {
    }
    /// <summary>
    /// Left empty, so group footer indent cells get no indent class.
    /// </summary>
    protected override void AddIndentCellClassName() {
    }
  }
}
