/*
 * Renders the grid's pager bar at the top or bottom position. A pager bar template from the render
 * helper is used when one exists. Otherwise the grid creates a BootstrapPager, which
 * PrepareControlHierarchy then styles with clearfix and the grid's pager CSS classes.
 */
using DevExpress.Web;
using DevExpress.Web.Internal;
using System.Web.UI;
using System.Web.UI.WebControls;
namespace DevExpress.Web.Bootstrap.Internal {
	public class BSGridPagerPanel : BSGridControlBase {
		public BSGridPagerPanel(GridRenderHelper renderHelper, GridViewPagerBarPosition position)
			: base(renderHelper) {
			Position = position;
		}
		protected GridViewPagerBarPosition Position { get; private set; }
		/// <summary>
		/// Only Top maps to "DXPagerTop". Every other position, bottom included, gets
		/// "DXPagerBottom".
		/// </summary>
		protected string PagerID { get { return Position != GridViewPagerBarPosition.Top ? "DXPagerBottom" : "DXPagerTop"; } }
		protected BootstrapPager Pager { get; private set; }
		protected override void PrepareControlHierarchy() {
			base.PrepareControlHierarchy();
			// Pager stays null when a template was added in CreateChildControls, so styling is
			// skipped then.
			if(Pager != null) {
				BootstrapRenderUtils.SetClearFix(Pager);
				if(CssClassesPager != null)
					Pager.CssClasses.Assign(CssClassesPager);
			}
		}
		protected override void CreateChildControls() {
			if(!RenderHelper.AddPagerBarTemplateControl(this, Position, PagerID)) {
				Pager = Grid.CreatePagerControl(PagerID) as BootstrapPager;
				Controls.Add(Pager);
			}
		}
	}
}
