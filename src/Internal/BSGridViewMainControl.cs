using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Internal;
using DevExpress.Web.Rendering;

namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// Root of the grid view's markup: a Bootstrap panel that holds, in order, the title, the top
	/// toolbars, the group panel, the search panel, the top pager, the data table, the bottom
	/// pager, the bottom toolbars, the status bar, the batch editors container and the filter row
	/// menu. It carries the grid's ID, attributes and classes.
	/// </summary>
	public class BSGridViewMainControl : ASPxInternalWebControl {
		public BSGridViewMainControl(BootstrapGridViewRenderHelper renderHelper) {
			RenderHelper = renderHelper;
		}
		protected BootstrapGridViewRenderHelper RenderHelper { get; private set; }
		protected BootstrapGridView Grid { get { return RenderHelper.Grid; } }
		protected WebControl TitlePanel { get; private set; }
		protected WebControl TableContainer { get; private set; }
		protected Table Table { get; private set; }
		protected override bool HasRootTag() {
			return true;
		}
		protected override HtmlTextWriterTag TagKey {
			get { return HtmlTextWriterTag.Div; }
		}
		protected override void ClearControlFields() {
			TitlePanel = null;
			TableContainer = null;
			Table = null;
		}
		protected override void CreateControlHierarchy() {
			if(RenderHelper.RequireRenderTitlePanel)
				CreateTitlePanel();
			if(Grid.ToolbarHelper.HasVisibleToolbars(GridToolbarPosition.Top))
				Controls.Add(new BSGridViewToolbarPanel((BootstrapGridViewToolbarHelper)Grid.ToolbarHelper, GridToolbarPosition.Top));
			if(RenderHelper.RequireRenderGroupPanel)
				Controls.Add(new BSGridViewGroupPanel(RenderHelper));
			if(RenderHelper.RequireRenderSearchPanel)
				Controls.Add(new BSGridViewSearchPanel(RenderHelper));
			if(RenderHelper.RequireRenderTopPagerControl)
				Controls.Add(new BSGridPagerPanel(RenderHelper, GridViewPagerBarPosition.Top));
			CreateTable();
			if(RenderHelper.RequireRenderBottomPagerControl)
				Controls.Add(new BSGridPagerPanel(RenderHelper, GridViewPagerBarPosition.Bottom));
			if(Grid.ToolbarHelper.HasVisibleToolbars(GridToolbarPosition.Bottom))
				Controls.Add(new BSGridViewToolbarPanel((BootstrapGridViewToolbarHelper)Grid.ToolbarHelper, GridToolbarPosition.Bottom));
			if(RenderHelper.RequireRenderStatusBar)
				Controls.Add(new BSGridStatusBar(RenderHelper));
			if(RenderHelper.AllowBatchEditing)
				Controls.Add(new BSGridBatchEditorsContainer(RenderHelper));
			// The filter row's condition menu, when a filter cell shows its button.
			if(Grid.Settings.ShowFilterRow && Grid.ColumnHelper.AllVisibleDataColumns.Exists(Grid.FilterHelper.IsFilterRowMenuIconVisible))
				Controls.Add(new BSGridViewFilterRowMenu(Grid));
		}
		protected virtual void CreateTitlePanel() {
			TitlePanel = RenderUtils.CreateDiv();
			TitlePanel.ID = "DXTitle";
			Controls.Add(TitlePanel);
			if(!RenderHelper.AddTitleTemplateControl(TitlePanel))
				TitlePanel.Controls.Add(RenderUtils.CreateLiteralControl(RenderHelper.TitleText));
		}
		/// <summary>
		/// The table sits in a responsive container, so a wide table scrolls inside the panel.
		/// </summary>
		protected virtual void CreateTable() {
			TableContainer = RenderUtils.CreateDiv();
			Controls.Add(TableContainer);
			Table = CreateDataTable();
			TableContainer.Controls.Add(Table);
		}
		protected virtual Table CreateDataTable() {
			return new BSGridViewTable(RenderHelper);
		}
		protected override void PrepareControlHierarchy() {
			RenderUtils.AssignAttributes(Grid, this);
			RenderUtils.AppendDefaultDXClassName(this, Grid.CssClasses.GetControlCssClassForRender());
			BootstrapRenderUtils.SetRenderElement(this, BootstrapRenderElement.Panel, BootstrapRenderOption.Default, false);
			RenderUtils.SetVisibility(this, Grid.IsClientVisible(), true);
			if(TitlePanel != null) {
				BootstrapRenderUtils.SetRenderElement(TitlePanel, BootstrapRenderElement.PanelHeading);
				RenderUtils.AppendDefaultDXClassName(TitlePanel, Grid.CssClasses.GetCssClassForRender("TitlePanel"));
			}
			if(TableContainer != null)
				RenderUtils.AppendDefaultDXClassName(TableContainer, "table-responsive");
		}
	}
}
