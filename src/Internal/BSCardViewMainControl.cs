/*
 * Builds the card view's outer markup in two passes. CreateControlHierarchy adds each optional
 * part only when the render helper or the toolbar helper asks for it, and the fixed top-to-bottom
 * order of those adds sets the markup order. PrepareControlHierarchy then adds attributes and
 * classes to the parts that exist. The title and header panels are kept in properties, and each
 * column header div is mapped to its column, so the second pass can style them without searching
 * the tree. ClearControlFields resets this state before the tree is rebuilt.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Internal;
using DevExpress.Web.Rendering;

namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// Root of the card view's markup: a Bootstrap panel that holds, in order, the title, the top
	/// toolbars, the search panel, the header panel of the column headers, the top pager, the
	/// cards (BSCardViewContent), the bottom pager, the bottom toolbars, the status bar and the
	/// batch editors container. It carries the card view's ID, attributes and classes.
	/// </summary>
	public class BSCardViewMainControl : ASPxInternalWebControl {
		public BSCardViewMainControl(BootstrapCardViewRenderHelper renderHelper) {
			RenderHelper = renderHelper;
		}
		protected BootstrapCardViewRenderHelper RenderHelper { get; private set; }
		protected BootstrapCardView Grid { get { return RenderHelper.Grid; } }
		protected WebControl TitlePanel { get; private set; }
		protected WebControl HeaderPanel { get; private set; }
		/// <summary>
		/// Maps each header div to the column it shows, so PrepareControlHierarchy can add that
		/// column's own header class; it stays empty when no header panel is built.
		/// </summary>
		protected Dictionary<WebControl, CardViewColumn> Headers { get; private set; }
		protected override bool HasRootTag() {
			return true;
		}
		protected override HtmlTextWriterTag TagKey {
			get { return HtmlTextWriterTag.Div; }
		}
		protected override void ClearControlFields() {
			TitlePanel = null;
			HeaderPanel = null;
			// Headers is assigned only here, so CreateHeaderPanel relies on this reset having run
			// and starts from an empty map on each rebuild.
			Headers = new Dictionary<WebControl, CardViewColumn>();
		}
		protected override void CreateControlHierarchy() {
			if(RenderHelper.RequireRenderTitlePanel)
				CreateTitlePanel();
			// The cast throws InvalidCastException if the grid's toolbar helper is not a
			// BootstrapCardViewToolbarHelper.
			if(Grid.ToolbarHelper.HasVisibleToolbars(GridToolbarPosition.Top))
				Controls.Add(new BSCardViewToolbarPanel((BootstrapCardViewToolbarHelper)Grid.ToolbarHelper, GridToolbarPosition.Top));
			if(RenderHelper.RequireRenderSearchPanel)
				Controls.Add(new BSGridViewSearchPanel(RenderHelper));
			if(RenderHelper.RequireRenderHeaderPanel)
				CreateHeaderPanel();
			if(RenderHelper.RequireRenderTopPagerControl)
				Controls.Add(new BSGridPagerPanel(RenderHelper, GridViewPagerBarPosition.Top));
			// The cards are always added, whichever optional parts are off.
			Controls.Add(new BSCardViewContent(RenderHelper));
			if(RenderHelper.RequireRenderBottomPagerControl)
				Controls.Add(new BSGridPagerPanel(RenderHelper, GridViewPagerBarPosition.Bottom));
			if(Grid.ToolbarHelper.HasVisibleToolbars(GridToolbarPosition.Bottom))
				Controls.Add(new BSCardViewToolbarPanel((BootstrapCardViewToolbarHelper)Grid.ToolbarHelper, GridToolbarPosition.Bottom));
			if(RenderHelper.RequireRenderStatusBar)
				Controls.Add(new BSGridStatusBar(RenderHelper));
			if(RenderHelper.AllowBatchEditing)
				Controls.Add(new BSGridBatchEditorsContainer(RenderHelper));
		}
		protected virtual void CreateTitlePanel() {
			TitlePanel = RenderUtils.CreateDiv();
			TitlePanel.ID = "DXTitle";
			Controls.Add(TitlePanel);
			TitlePanel.Controls.Add(RenderUtils.CreateLiteralControl(RenderHelper.TitleText));
		}
		/// <summary>
		/// One header per visible column, each with the column's caption and its sort and filter
		/// buttons; the client finds a column's header by its global index.
		/// </summary>
		protected virtual void CreateHeaderPanel() {
			HeaderPanel = RenderUtils.CreateDiv();
			HeaderPanel.ID = "DXHeaderPanel";
			Controls.Add(HeaderPanel);
			foreach(CardViewColumn column in RenderHelper.ColumnHelper.AllVisibleColumns) {
				WebControl header = RenderUtils.CreateDiv();
				// The ID uses the invariant culture so the digits never vary with the page
				// culture; a column with global index 12 gets "col12".
				header.ID = "col" + RenderHelper.GetColumnGlobalIndex(column).ToString(CultureInfo.InvariantCulture);
				header.Controls.Add(new BSCardViewHeaderContent(RenderHelper, column));
				HeaderPanel.Controls.Add(header);
				Headers[header] = column;
			}
		}
		protected override void PrepareControlHierarchy() {
			RenderUtils.AssignAttributes(Grid, this);
			RenderUtils.AppendDefaultDXClassName(this, Grid.CssClasses.GetControlCssClassForRender());
			BootstrapRenderUtils.SetRenderElement(this, BootstrapRenderElement.Panel, BootstrapRenderOption.Default, false);
			RenderUtils.SetVisibility(this, Grid.IsClientVisible(), true);
			// The title and header panels exist only when CreateControlHierarchy created them,
			// hence the null checks.
			if(TitlePanel != null) {
				BootstrapRenderUtils.SetRenderElement(TitlePanel, BootstrapRenderElement.PanelHeading);
				RenderUtils.AppendDefaultDXClassName(TitlePanel, Grid.CssClasses.GetCssClassForRender("TitlePanel"));
			}
			if(HeaderPanel != null) {
				BootstrapRenderUtils.SetRenderElement(HeaderPanel, BootstrapRenderElement.PanelHeading);
				RenderUtils.AppendDefaultDXClassName(HeaderPanel, BootstrapCardViewCssClasses.CardViewHeaderPanelSystemCssClass);
				RenderUtils.AppendDefaultDXClassName(HeaderPanel, Grid.CssClasses.GetCssClassForRender("HeaderPanel"));
				foreach(KeyValuePair<WebControl, CardViewColumn> header in Headers) {
					RenderUtils.AppendDefaultDXClassName(header.Key, Grid.CssClasses.GetCssClassForRender("Header"));
					// Every header gets the grid-wide header class first; a column that implements
					// IBootstrapCardViewColumn also adds its own header class after it.
					if(header.Value is IBootstrapCardViewColumn)
						RenderUtils.AppendDefaultDXClassName(header.Key, ((IBootstrapCardViewColumn)header.Value).CssClasses.Header);
				}
			}
		}
	}
}
