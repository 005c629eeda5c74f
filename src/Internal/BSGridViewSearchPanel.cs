/*
 * Search panel for the Bootstrap grid, with apply and clear search buttons built as the grid's
 * command button controls. Each button is returned as null when its render check fails.
 */
namespace DevExpress.Web.Bootstrap.Internal {
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using DevExpress.Web.Internal;
	using DevExpress.Web.Rendering;

	public class BSGridViewSearchPanel : BSGridSearchPanel {
		public BSGridViewSearchPanel(GridRenderHelper renderHelper)
			: base(renderHelper) {
		}
		protected override Control CreateApplyButton() {
			if (!CheckApplyButtonRenderRequired())
				return null;
			return CreateButton(GridCommandButtonType.ApplySearch);
		}
		protected override Control CreateClearButton() {
			if (!CheckClearButtonRenderRequired())
				return null;
			return CreateButton(GridCommandButtonType.ClearSearch);
		}
		protected virtual Control CreateButton(GridCommandButtonType buttonType) {
			// Passes -1 as the index, which is not a row position, and false, and does the same
			// for both button types.
			return RenderHelper.CreateCommandButtonControl(buttonType, -1, false);
		}
	}
}
