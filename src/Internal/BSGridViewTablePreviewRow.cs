/*
 * Renders a data row's preview row. It sets the ID from the visible index and adds left indent
 * cells. Then either a render helper template is added, which ends the build, or a single cell
 * spans all leaf columns and shows the preview text followed by right indent cells. Preparation
 * adds the PreviewRow class, runs the base preparation and raises HtmlRowPrepared.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Utils;
using DevExpress.Web.Internal;
using DevExpress.Web.Rendering;

namespace DevExpress.Web.Bootstrap.Internal {
  public class BSGridViewTablePreviewRow : BSGridViewTableRow {
    public BSGridViewTablePreviewRow(BootstrapGridViewRenderHelper renderHelper, int visibleIndex, bool hasGroupFooter)
      : base(renderHelper, visibleIndex, hasGroupFooter) {
    }
    public override GridViewRowType RowType { get { return GridViewRowType.Preview; } }
    protected override void CreateControlHierarchy() {
      ID = RenderHelper.GetPreviewRowId(VisibleIndex);
      CreateLeftIndentCells();
      // A template also skips the right indent cells.
      if(RenderHelper.AddPreviewRowTemplateControl(VisibleIndex, this, LeafColumns.Count)) return;
      Cells.Add(CreatePreviewCell());
      CreateRightIndentCells();
    }
    protected virtual TableCell CreatePreviewCell() {
      TableCell cell = RenderUtils.CreateTableCell();
      cell.ColumnSpan = LeafColumns.Count;
      string value = RenderHelper.TextBuilder.GetPreviewText(VisibleIndex, true);
      // Null or empty preview text becomes a non-breaking space, so the cell always has content.
      if(string.IsNullOrEmpty(value)) value = "&nbsp;";
      // The text goes into cell.Text as it came from the text builder.
      cell.Text = value;
      return cell;
    }
    protected override void PrepareControlHierarchy() {
      RenderUtils.AppendDefaultDXClassName(this, Grid.CssClasses.GetCssClassForRender("PreviewRow"));
      base.PrepareControlHierarchy();
      Grid.RaiseHtmlRowPrepared(this, VisibleIndex, RowType);
    }
  }
}
