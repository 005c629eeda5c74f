using System.Web.UI;
using DevExpress.Web.Internal;
using DevExpress.Web.Rendering;

namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// Base of the grid's render controls: it knows the render helper, the grid, and the grid's
	/// CSS classes (those of the grid, its editors, its pager and its edit form layout).
	/// </summary>
	public class BSGridControlBase : ASPxWebControlBase {
		public BSGridControlBase(GridRenderHelper renderHelper) {
			RenderHelper = renderHelper;
		}
		protected GridRenderHelper RenderHelper { get; private set; }
		protected ASPxGridBase Grid { get { return RenderHelper.Grid; } }
		protected IBootstrapGridCssClassesOwner CssClassesOwner { get { return RenderHelper.Grid as IBootstrapGridCssClassesOwner; } }
		protected BootstrapGridCssClasses CssClasses { get { return CssClassesOwner != null ? CssClassesOwner.CssClasses : null; } }
		protected BootstrapGridEditorCssClasses CssClassesEditor { get { return CssClassesOwner != null ? CssClassesOwner.CssClassesEditor : null; } }
		protected BootstrapGridPagerCssClasses CssClassesPager { get { return CssClassesOwner != null ? CssClassesOwner.CssClassesPager : null; } }
		protected BootstrapFormLayoutCssClasses CssClassesFormLayout { get { return CssClassesOwner != null ? CssClassesOwner.CssClassesFormLayout : null; } }
	}
}
