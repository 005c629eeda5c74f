using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// Base of the grid view's render controls, typed to the Bootstrap grid view and its render
	/// helper.
	/// </summary>
	public class BSGridViewControlBase : BSGridControlBase {
		public BSGridViewControlBase(BootstrapGridViewRenderHelper renderHelper)
			: base(renderHelper) {
		}
		protected new BootstrapGridViewRenderHelper RenderHelper { get { return (BootstrapGridViewRenderHelper)base.RenderHelper; } }
		protected new BootstrapGridView Grid { get { return RenderHelper.Grid; } }
		protected new BootstrapGridViewCssClasses CssClasses { get { return Grid.CssClasses; } }
	}
}
