/*
 * Builds the hidden adaptive detail row of the grid. The row holds an indent cell, a detail button
 * cell in adaptive mode and a content cell that the render helper creates and sizes to the leaf
 * column count. The row ID also comes from the render helper. A Bootstrap form layout is added to
 * the content cell only when the adaptivity mode is HideDataCellsWindowLimit and the adaptive
 * detail layout has items. Each visible column item in that layout then gets a CSS class keyed by
 * its column's global index.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Utils;
using DevExpress.Web.Internal;
using DevExpress.Web.Rendering;
using DevExpress.Web.Bootstrap.Internal;

namespace DevExpress.Web.Bootstrap.Internal {
  public class BSGridViewTableAdaptiveDetailRow : BSGridViewTableDetailRow {

    /// <summary>
    /// Passes -1 as the visible index, so this row is not bound to any data row.
    /// </summary>
    public BSGridViewTableAdaptiveDetailRow(BootstrapGridViewRenderHelper renderHelper) : base(renderHelper, -1) { }
    protected GridViewFormLayoutProperties FormLayoutProperties { get { return RenderHelper.Grid.SettingsAdaptivity.AdaptiveDetailLayoutProperties; } }

    protected override void PrepareControlHierarchy() {
      base.PrepareControlHierarchy();
      RenderUtils.AppendDefaultDXClassName(this, "dxgvADR");
      // Runs after base preparation and after the dxgvADR class is appended, and marks the whole
      // row as not visible.
      RenderUtils.SetVisibility(this, false, true);
    }
    protected override string GetID() {
      return RenderHelper.GetSampleAdaptiveDetailRowId();
    }
    protected override TableCell CreateIndentTableCell() {
      return new BSGridViewTableAdaptiveDetailIndentCell(RenderHelper);
    }
    protected override TableCell CreateDetailButtonCell() {
      // The adaptive flag makes this cell's CreateControlHierarchy return early, so no button or
      // icon is built for this row.
      return new BSGridViewTableDetailButtonCell(RenderHelper, -1, false, true);
    }
    protected override void CreateContentCell() {
      Control contentCell = RenderHelper.AddAdaptiveDetailRowControl(this, LeafColumns.Count);
      // In any other mode, or with no layout items, the content cell keeps only what
      // AddAdaptiveDetailRowControl placed in it.
      if (Grid.SettingsAdaptivity.AdaptivityMode == GridViewAdaptivityMode.HideDataCellsWindowLimit && !FormLayoutProperties.Items.IsEmpty) {
        BootstrapFormLayout formLayout = CreateFormLayout();
        contentCell.Controls.Add(formLayout);
        formLayout.ForEach(item => {
          ContentPlaceholderLayoutItem layoutItem = item as ContentPlaceholderLayoutItem;
          if (layoutItem != null && layoutItem.IsVisible())
            CreateItemContent(layoutItem);
        });
      }
    }
    /// <summary>
    /// Assigns ColCount and Items from the grid's generated default layout to the given form
    /// layout, so its items are replaced by the generated set.
    /// </summary>
    protected internal void PopulateDefaultLayout(ASPxFormLayout formLayout) {
      FormLayoutProperties properties = Grid.GenerateAdaptiveDefaultLayout(false);
      formLayout.ColCount = properties.ColCount;
      formLayout.Items.Assign(properties.Items);
    }
    /// <summary>
    /// Non-column items and column items without a column are left as they are. Command columns
    /// lose their caption. Bootstrap items get a control class built from the global index, so a
    /// column at global index 3 gets "dxgvADLIC3".
    /// </summary>
    protected void CreateItemContent(ContentPlaceholderLayoutItem layoutItem) {
      GridViewColumnLayoutItem columnItem = layoutItem as GridViewColumnLayoutItem;
      if (columnItem == null || columnItem.Column == null)
        return;
      int columnIndex = RenderHelper.GetColumnGlobalIndex(columnItem.Column);
      if (columnItem.Column is BootstrapGridViewCommandColumn) {
        layoutItem.ShowCaption = DefaultBoolean.False;
      }
      if (layoutItem is IBootstrapLayoutItem) {
        (layoutItem as IBootstrapLayoutItem).CssClasses.Control = "dxgvADLIC" + columnIndex;
      }
    }
    /// <summary>
    /// Column names are validated before any copying. DataOwner is set after Properties.Assign. The
    /// caption and control classes are set after the grid CSS classes are assigned, so those two
    /// entries replace the grid's values.
    /// </summary>
    protected BootstrapFormLayout CreateFormLayout() {
      GridViewFormLayoutProperties properties = FormLayoutProperties;
      properties.ValidateLayoutItemColumnNames();
      BootstrapFormLayout formLayout = new BootstrapFormLayout();
      formLayout.ID = "DXAFL";
      formLayout.Width = Unit.Percentage(100);
      formLayout.CssClasses.Assign(Grid.CssClassesFormLayout);
      formLayout.CssClass = RenderUtils.CombineCssClasses(formLayout.CssClass, "dxflViewFormLayoutSys");
      formLayout.EnableViewState = false;
      formLayout.Properties.Assign(FormLayoutProperties);
      formLayout.Properties.DataOwner = FormLayoutProperties.DataOwner;
      formLayout.CssClasses.ItemCaption = "dxgvADCC";
      formLayout.CssClasses.ItemControl = "dxgvADDC";
      return formLayout;
    }
    /// <summary>
    /// Left empty, so the leading-side padding reset that the base class performs does not apply to
    /// this row.
    /// </summary>
    protected override void ClearCellPaddings(TableCell cell) {
    }
  }
}
