/*
 * Builds a group footer row from left indent cells, one totals cell per leaf column, right indent
 * cells and the horizontal-scroll extra cell, then classes it and raises the row-prepared event.
 */
using System.Linq;
using System.Web.UI.WebControls;
using DevExpress.Web.Internal;
using DevExpress.Web.Rendering;

namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// Footer of a group: one cell per leaf column with the group's totals, after one indent cell
	/// that covers the group levels.
	/// </summary>
	public class BSGridViewTableGroupFooterRow : BSGridViewTableRow {
		public BSGridViewTableGroupFooterRow(BootstrapGridViewRenderHelper renderHelper, int visibleIndex, bool isLastFooter)
			: base(renderHelper, visibleIndex) {
			IsLastFooter = isLastFooter;
		}
		public override GridViewRowType RowType { get { return GridViewRowType.GroupFooter; } }
		protected bool IsLastFooter { get; private set; }
		protected int GroupLevel { get { return DataProxy.GetRowLevel(VisibleIndex); } }
		protected GridViewDataColumn GroupedColumn {
			// Takes the grouped columns in GroupIndex order and picks the one at this row's level:
			// with columns at GroupIndex 0 and 1, a level-1 footer gets the second, and a level
			// beyond the list gives null.
			get { return ColumnHelper.AllVisibleDataColumns.Where(c => c.GroupIndex >= 0).OrderBy(c => c.GroupIndex).ElementAtOrDefault(GroupLevel); }
		}
		protected override void CreateControlHierarchy() {
			CreateLeftIndentCells();
			for(int i = 0; i < LeafColumns.Count; i++)
				Cells.Add(new BSGridViewTableGroupFooterCell(RenderHelper, GroupedColumn, LeafColumns[i].Column, VisibleIndex));
			CreateRightIndentCells();
			RenderHelper.AddHorzScrollExtraCell(this, false);
		}
		protected override void AddGroupIndentCellsCore(int startIndex) {
			// With an indent count of 3 and startIndex 1, one cell spans 2; a span of zero or less
			// adds no cell.
			int span = ColumIndentCount - startIndex;
			if(span > 0)
				Cells.Add(new BSGridViewTableGroupFooterIndentCell(RenderHelper, span));
		}
		protected override void PrepareControlHierarchy() {
			RenderUtils.AppendDefaultDXClassName(this, Grid.CssClasses.GetCssClassForRender("GroupFooterRow"));
			// The event is raised after the class is appended, so handlers see it.
			Grid.RaiseHtmlRowPrepared(this, VisibleIndex, RowType);
		}
	}
}
