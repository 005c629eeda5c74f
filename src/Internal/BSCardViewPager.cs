using System.Web.UI;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// The card view's pager: a Bootstrap pager that takes its page, page count and card count
	/// from the card view's data and its buttons from the card view's pager settings. The top pager
	/// sits in the panel heading, any other in the panel footer.
	/// </summary>
	public class BSCardViewPager : BootstrapPager {
		public BSCardViewPager(BootstrapCardView grid) {
			Grid = grid;
			EnableViewState = false;
		}
		protected BootstrapCardView Grid { get; private set; }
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
