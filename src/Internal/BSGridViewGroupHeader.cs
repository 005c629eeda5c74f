using System.Web.UI;
using DevExpress.Web.Internal;
using DevExpress.Web.Rendering;

namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// The header of a grouped column in the group panel: the column's caption with its sort
	/// link and icon, as the header content builds them for the group location.
	/// </summary>
	public class BSGridViewGroupHeader : BSGridViewControlBase {
		public BSGridViewGroupHeader(BootstrapGridViewRenderHelper renderHelper, GridViewDataColumn column)
			: base(renderHelper) {
			Column = column;
		}
		protected GridViewDataColumn Column { get; private set; }
		protected override bool HasRootTag() {
			return true;
		}
		protected override HtmlTextWriterTag TagKey {
			get { return HtmlTextWriterTag.Div; }
		}
		protected override void CreateControlHierarchy() {
			if(Column == null)
				return;
			ID = "groupcol" + RenderHelper.GetColumnGlobalIndex(Column);
			Controls.Add(new BSGridViewHeaderContent(Column, GridHeaderLocation.Group));
		}
		protected override void PrepareControlHierarchy() {
			BootstrapRenderUtils.SetRenderElement(this, BootstrapRenderElement.Button);
		}
	}
}
