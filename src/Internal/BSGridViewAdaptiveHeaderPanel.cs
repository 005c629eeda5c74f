/*
 * Builds the Bootstrap panels for the grid's adaptive layout. The header panel is a div styled as
 * a panel body. When the grid has no leaf columns, it holds the grid's empty-headers text.
 * Otherwise it holds an adaptive header, which wraps a block header in a div whose ID is
 * "DXADHeader". The footer panel reuses the grid's summary panel but returns its own panel and
 * item styles.
 */
namespace DevExpress.Web.Bootstrap.Internal {
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using DevExpress.Web.Internal;
	using DevExpress.Web.Rendering;

	public class BSGridViewAdaptiveHeaderPanel : BSGridViewControlBase {
		public BSGridViewAdaptiveHeaderPanel(BootstrapGridViewRenderHelper renderHelper) : base(renderHelper) { }
		protected WebControl SampleAdaptiveHeader { get; private set; }
		protected override bool HasRootTag() {
			return true;
		}
		protected override HtmlTextWriterTag TagKey {
			get { return HtmlTextWriterTag.Div; }
		}
		protected override void CreateControlHierarchy() {
			// IsEmptyPanel is checked again in PrepareControlHierarchy, so the empty text and the
			// "dxgvEAHP" class appear together, only when there are no leaf columns.
			if (IsEmptyPanel())
				Controls.Add(new LiteralControl(GetEmptyText()));
			else
				Controls.Add(new BSGridViewAdaptiveHeader(RenderHelper));
		}
		protected override void PrepareControlHierarchy() {
			if (IsEmptyPanel())
				RenderUtils.AppendDefaultDXClassName(this, "dxgvEAHP");
			// The panel is passed to SetVisibility with false in every case, whether or not it is
			// empty.
			RenderUtils.SetVisibility(this, false, true);
			BootstrapRenderUtils.SetRenderElement(this, BootstrapRenderElement.PanelBody);
			RenderUtils.AppendDefaultDXClassName(this, "dxbs-ap");
		}
		protected string GetEmptyText() {
			return RenderHelper.Grid.SettingsText.GetEmptyHeaders();
		}
		protected bool IsEmptyPanel() {
			// Counts only leaf columns, so a grid whose bands hold no leaf columns is treated as
			// empty.
			return RenderHelper.Grid.ColumnHelper.Leafs.Count == 0;
		}
	}
	public class BSGridViewAdaptiveHeader : ASPxInternalWebControl {
		public BSGridViewAdaptiveHeader(GridRenderHelper renderHelper) {
			RenderHelper = renderHelper;
		}
		public GridRenderHelper RenderHelper { get; private set; }
		protected override void CreateControlHierarchy() {
			// The fixed ID gives the header element a known child ID under the panel.
			ID = "DXADHeader";
			Controls.Add(new BSGridBlockHeader(RenderHelper));
		}
		protected override void PrepareControlHierarchy() {
			base.PrepareControlHierarchy();
			RenderUtils.SetVisibility(this, false, true);
			RenderUtils.AppendDefaultDXClassName(this, "dxgvADH");
		}
		protected override bool HasRootTag() {
			return true;
		}
		protected override HtmlTextWriterTag TagKey {
			get { return HtmlTextWriterTag.Div; }
		}
	}
	public class BSGridViewAdaptiveFooterPanel : GridHtmlSummaryPanel {
		public BSGridViewAdaptiveFooterPanel(GridViewRenderHelper renderHelper) : base(renderHelper) { }
		public BootstrapGridViewRenderHelper RenderHelper {
			get { return (BootstrapGridViewRenderHelper)base.RenderHelper; }
		}
		public BootstrapGridView Grid {
			get { return (BootstrapGridView)base.Grid; }
		}
		protected override AppearanceStyle PanelStyle {
			// A new style object is built on each read. Its CSS class is the Bootstrap panel-body
			// class, taken from the shared render-element table.
			get { return new GridViewStyleBase { CssClass = BootstrapRenderUtils.RenderElementCssClasses[BootstrapRenderElement.PanelBody].ToString() }; }
		}
		protected override AppearanceStyle ItemStyle {
			get { return new GridViewStyleBase { CssClass = "dxgvADFSD" }; }
		}
	}
}
