using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Internal;
using DevExpress.Web.Rendering;

namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// The column headers of a grid laid out as blocks rather than a table row: one block per
	/// visible column of a grid view, holding the column's header content (caption, sort and
	/// filter buttons).
	/// </summary>
	public class BSGridBlockHeader : BSGridControlBase {
		public BSGridBlockHeader(GridRenderHelper renderHelper)
			: base(renderHelper) {
		}
		protected override bool HasRootTag() {
			return true;
		}
		protected override HtmlTextWriterTag TagKey {
			get { return HtmlTextWriterTag.Div; }
		}
		protected override void CreateControlHierarchy() {
			foreach(IWebGridColumn column in RenderHelper.ColumnHelper.AllVisibleColumnsBase) {
				GridViewColumn gridViewColumn = column as GridViewColumn;
				if(gridViewColumn == null)
					continue;
				WebControl block = RenderUtils.CreateDiv();
				block.Attributes["data-dxci"] = RenderHelper.GetColumnGlobalIndex(column).ToString();
				block.Controls.Add(new BSGridViewHeaderContent(gridViewColumn, GridHeaderLocation.Row));
				Controls.Add(block);
			}
		}
	}
}
