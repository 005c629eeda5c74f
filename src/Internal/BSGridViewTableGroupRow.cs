using System.Linq;
using System.Web.UI.WebControls;
using DevExpress.Web.Internal;
using DevExpress.Web.Rendering;

namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// Row of a group: indents down to its level, the expand button, then one cell with the group
	/// text that spans the rest of the row.
	/// </summary>
	public class BSGridViewTableGroupRow : BSGridViewTableGroupAndDataRow {
		public BSGridViewTableGroupRow(BootstrapGridViewRenderHelper renderHelper, int visibleIndex, bool hasGroupFooter)
			: base(renderHelper, visibleIndex, hasGroupFooter) {
		}
		public override GridViewRowType RowType { get { return GridViewRowType.Group; } }
		/// <summary>
		/// The column this row groups by: the one whose group index is the row's level.
		/// </summary>
		protected GridViewDataColumn GroupedColumn {
			get { return ColumnHelper.AllVisibleDataColumns.Where(c => c.GroupIndex >= 0).OrderBy(c => c.GroupIndex).ElementAtOrDefault(RowLevel); }
		}
		protected override void CreateControlHierarchy() {
			ID = "DXGroupRow" + VisibleIndex;
			CreateLeftIndentCells();
			Cells.Add(new BSGridViewTableGroupButtonCell(RenderHelper, VisibleIndex, true));
			Cells.Add(CreateGroupTextCell());
			CreateRightIndentCells();
			RenderHelper.AddHorzScrollExtraCell(this, false);
		}
		protected virtual TableCell CreateGroupTextCell() {
			TableCell cell = new BSGridTableCell(RenderHelper);
			// The text cell covers the leaf columns, the deeper group levels and the detail column.
			int span = LeafColumns.Count + RenderHelper.GroupCount - RowLevel - 1 + (RenderHelper.HasDetailButton ? 1 : 0);
			if(span > 1)
				cell.ColumnSpan = span;
			string text = RenderHelper.TextBuilder.GetGroupRowText(GroupedColumn, VisibleIndex);
			cell.Text = string.IsNullOrEmpty(text) ? "&nbsp;" : text;
			return cell;
		}
		protected override void PrepareControlHierarchy() {
			RenderUtils.AppendDefaultDXClassName(this, Grid.CssClasses.GetCssClassForRender("GroupRow"));
			Grid.RaiseHtmlRowPrepared(this, VisibleIndex, RowType);
		}
	}
}
