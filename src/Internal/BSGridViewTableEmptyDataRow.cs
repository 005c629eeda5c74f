/*
 * Renders the row shown when the grid has no data to display. Its single cell spans all leaf
 * columns. That cell holds a New button when some command column has one, followed by a div with
 * the empty-data text from the grid's settings. If the render helper supplies a template, it
 * replaces that cell and the trailing cells. With batch editing on, the row is still rendered but
 * is styled hidden whenever the grid has visible rows.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Utils;
using DevExpress.Web.Internal;
using DevExpress.Web.Rendering;

namespace DevExpress.Web.Bootstrap.Internal {
  public class BSGridViewTableEmptyDataRow : BSGridViewTableRow {
    GridCommandColumnButtonControl newButtonControl = null;
    WebControl textContainer = null;

    /// <summary>
    /// Uses -1 as the visible index because the row represents no data row.
    /// </summary>
    public BSGridViewTableEmptyDataRow(BootstrapGridViewRenderHelper renderHelper) : base(renderHelper, -1) { }
    public override GridViewRowType RowType { get { return GridViewRowType.EmptyDataRow; } }
    protected GridCommandColumnButtonControl NewButtonControl { get { return newButtonControl; } }
    protected WebControl TextContainer { get { return textContainer; } }

    protected override void CreateControlHierarchy() {
      ID = "DXEmptyRow";
      CreateLeftIndentCells();
      if (RenderHelper.AddEmptyDataRowTemplateControl(this, LeafColumns.Count))
        return;
      Cells.Add(CreateEmptyDataCell());
      CreateRightIndentCells();
      RenderHelper.AddHorzScrollExtraCell(this, true);
    }
    protected virtual TableCell CreateEmptyDataCell() {
      TableCell cell = new BSGridTableCell(RenderHelper);
      cell.ColumnSpan = LeafColumns.Count;
      var cmdColumnWithNewButton = RenderHelper.FirstCommandColumnWithNewButton;
      if (cmdColumnWithNewButton != null) {
        // The button is requested for visible index -1; if it comes back null, the cell holds only
        // the text.
        this.newButtonControl = RenderHelper.CreateCommandButtonControl(cmdColumnWithNewButton, GridCommandButtonType.New, -1, true);
        if (NewButtonControl != null)
          cell.Controls.Add(NewButtonControl);
      }
      textContainer = RenderUtils.CreateWebControl(HtmlTextWriterTag.Div);
      TextContainer.Controls.Add(RenderUtils.CreateLiteralControl(Grid.SettingsText.GetEmptyDataRow()));
      cell.Controls.Add(TextContainer);
      return cell;
    }
    protected override void PrepareControlHierarchy() {
      base.PrepareControlHierarchy();
      Grid.RaiseHtmlRowPrepared(this, VisibleIndex, RowType);
      // Both conditions are needed: outside batch editing the row stays displayed, and with no
      // rows it is shown.
      if (RenderHelper.AllowBatchEditing && Grid.VisibleRowCount > 0)
        Style[HtmlTextWriterStyle.Display] = "none";
    }
  }
}
