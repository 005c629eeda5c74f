using System.Web.UI;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// The grid view's pager: a Bootstrap pager that takes its page, page count and item count
	/// from the grid's data and its buttons from the grid's pager settings. The top pager sits in
	/// the panel heading, any other in the panel footer.
	/// </summary>
	public class BSGridViewPager : BootstrapPager {
		public BSGridViewPager(BootstrapGridView grid) {
			Grid = grid;
			EnableViewState = false;
		}
		protected BootstrapGridView Grid { get; private set; }
		protected bool IsTopPager { get { return ID == "DXPagerTop"; } }
		protected override void CreateControlHierarchy() {
			Grid.PreparePagerControl(this);
			base.CreateControlHierarchy();
		}
		protected override void PrepareControlHierarchy() {
			base.PrepareControlHierarchy();
			BootstrapRenderUtils.SetRenderElement(this, IsTopPager ? BootstrapRenderElement.PanelHeading : BootstrapRenderElement.PanelFooter);
		}
	}
}
