/*
 * A table cell for the Bootstrap grid that reads the grid, scripts and client ID through the
 * render helper it is given. It applies horizontal alignment through the Bootstrap text-align
 * helper instead of the base CSS attributes.
 */
namespace DevExpress.Web.Bootstrap.Internal {
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using DevExpress.Web.Internal;
	using DevExpress.Web.Rendering;

	public class BSGridTableCell : InternalTableCell {
		public BSGridTableCell(GridRenderHelper renderHelper) {
			RenderHelper = renderHelper;
		}
		protected BootstrapGridView Grid { get { return (BootstrapGridView)RenderHelper.Grid; } }
		protected GridRenderHelper RenderHelper { get; private set; }
		protected ASPxGridScripts Scripts { get { return RenderHelper.Scripts; } }
		protected string GridClientID { get { return RenderHelper.Grid.ClientID; } }
		protected override void PrepareControlHierarchy() {
			// An alignment that was never set becomes Right only when the layout is right-to-left
			// and the table uses fixed layout. An explicit alignment is always kept.
			if (this.HorizontalAlign == HorizontalAlign.NotSet && RenderHelper.IsRightToLeft && RenderHelper.RequireFixedTableLayout)
				this.HorizontalAlign = HorizontalAlign.Right;
		}
		protected override void SetHorizontalAlignCssAttributes(HorizontalAlign align) {
			BootstrapRenderUtils.SetTextAlign(this, align);
		}
	}
}
