using System.Collections.Generic;
using System.Web.UI.WebControls;
using DevExpress.Web.Data;
using DevExpress.Web.Internal;
using DevExpress.Web.Rendering;

namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// Base of the grid table's rows. A row knows its visible index (-1 for rows that belong to no
	/// data row), its kind, and builds its left indent cells (group levels, the detail button, the
	/// left adaptive button) and right indent cells (the right adaptive button) around its content.
	/// </summary>
	public abstract class BSGridViewTableRow : InternalTableRow {
		public BSGridViewTableRow(BootstrapGridViewRenderHelper renderHelper, int visibleIndex)
			: this(renderHelper, visibleIndex, false) {
		}
		public BSGridViewTableRow(BootstrapGridViewRenderHelper renderHelper, int visibleIndex, bool hasGroupFooter) {
			RenderHelper = renderHelper;
			VisibleIndex = visibleIndex;
			HasGroupFooter = hasGroupFooter;
		}
		public abstract GridViewRowType RowType { get; }
		public int VisibleIndex { get; private set; }
		protected bool HasGroupFooter { get; private set; }
		/// <summary>
		/// The layout level (the row of a multi-row layout) this table row shows.
		/// </summary>
		protected internal int VisualTreeNodeLevel { get; set; }
		protected BootstrapGridViewRenderHelper RenderHelper { get; private set; }
		protected BootstrapGridView Grid { get { return RenderHelper.Grid; } }
		protected WebDataProxy DataProxy { get { return RenderHelper.DataProxy; } }
		protected ASPxGridViewScripts Scripts { get { return RenderHelper.Scripts; } }
		protected GridViewColumnHelper ColumnHelper { get { return RenderHelper.ColumnHelper; } }
		protected IList<GridViewColumnVisualTreeNode> LeafColumns { get { return ColumnHelper.Leafs; } }
		/// <summary>
		/// The leaf nodes of the row's layout level, in the same order as LeafColumns.
		/// </summary>
		protected IList<GridViewColumnVisualTreeNode> LayoutColumnNodes { get { return LeafColumns; } }
		/// <summary>
		/// The indent columns left of the data columns: one per group level, plus the detail button
		/// column.
		/// </summary>
		protected int ColumIndentCount { get { return RenderHelper.GroupCount + (RenderHelper.HasDetailButton ? 1 : 0); } }
		/// <summary>
		/// Whether the row shows the button that reveals its parent group rows when they are on an
		/// earlier page.
		/// </summary>
		protected virtual bool RequireRenderParentRows { get { return false; } }

		protected virtual void CreateLeftIndentCells() {
			if(ColumIndentCount > 0)
				AddGroupIndentCellsCore(0);
			if(RenderHelper.HasAdaptiveDetailButtonOnTheLeft)
				Cells.Add(CreateAdaptiveDetailButtonCell());
		}
		protected virtual void CreateRightIndentCells() {
			if(RenderHelper.HasAdaptiveDetailButtonOnTheRight)
				Cells.Add(CreateAdaptiveDetailButtonCell());
		}
		/// <summary>
		/// Adds the indent cells from the group level startIndex on, then the detail button cell.
		/// </summary>
		protected virtual void AddGroupIndentCellsCore(int startIndex) {
			for(int i = startIndex; i < RenderHelper.GroupCount; i++)
				Cells.Add(CreateIndentTableCell());
			if(RenderHelper.HasDetailButton)
				Cells.Add(CreateDetailButtonCell());
		}
		protected virtual TableCell CreateIndentTableCell() {
			return new BSGridViewTableIndentCell(RenderHelper);
		}
		protected virtual TableCell CreateDetailButtonCell() {
			return CreateIndentTableCell();
		}
		protected virtual TableCell CreateAdaptiveDetailButtonCell() {
			return new BSGridViewTableAdaptiveDetailIndentCell(RenderHelper);
		}
		protected override void PrepareControlHierarchy() {
		}
	}
}
