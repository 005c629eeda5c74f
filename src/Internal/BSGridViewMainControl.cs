using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Internal;
using DevExpress.Web.Rendering;

namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// Root of the grid view's markup: a Bootstrap panel that holds, in order, the title, the
	/// search panel, the top pager, the data table, the bottom pager and the status bar. It carries
	/// the grid's ID, attributes and classes.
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
			if(RenderHelper.RequireRenderSearchPanel)
				Controls.Add(new BSGridViewSearchPanel(RenderHelper));
			if(RenderHelper.RequireRenderTopPagerControl)
				Controls.Add(new BSGridPagerPanel(RenderHelper, GridViewPagerBarPosition.Top));
			CreateTable();
			if(RenderHelper.RequireRenderBottomPagerControl)
				Controls.Add(new BSGridPagerPanel(RenderHelper, GridViewPagerBarPosition.Bottom));
			if(RenderHelper.RequireRenderStatusBar)
				Controls.Add(new BSGridStatusBar(RenderHelper));
		}
		protected virtual void CreateTitlePanel() {
			TitlePanel = RenderUtils.CreateDiv();
			TitlePanel.ID = "DXTitle";
			Controls.Add(TitlePanel);
			TitlePanel.Controls.Add(RenderUtils.CreateLiteralControl(RenderHelper.TitleText));
		}
		/// <summary>
		/// The table sits in a responsive container, so a wide table scrolls inside the panel.
		/// </summary>
		protected virtual void CreateTable() {
			TableContainer = RenderUtils.CreateDiv();
			Controls.Add(TableContainer);
			Table = CreateDataTable();
			if(Table != null)
				TableContainer.Controls.Add(Table);
		}
		/// <summary>
		/// The data table is a BSGridViewTable. It is found by name because its file joins the
		/// assembly only together with the form layout that its adaptive detail row uses; until
		/// then the panel has no table.
		/// </summary>
		protected virtual Table CreateDataTable() {
			Type tableType = typeof(BSGridViewMainControl).Assembly.GetType("DevExpress.Web.Bootstrap.Internal.BSGridViewTable");
			if(tableType == null)
				return null;
			return (Table)Activator.CreateInstance(tableType, RenderHelper);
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
