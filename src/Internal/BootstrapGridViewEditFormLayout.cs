/*
 * Turns the cell rectangles computed for the grid's data columns into edit form rows, where each
 * row is a list of layout items. Each column's editor is emitted once, at the first grid cell its
 * rectangle covers. Runs of unoccupied cells are merged into single empty items. CreateLayout
 * builds the layout and returns its Layout list.
 */
using DevExpress.Web.Rendering;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
namespace DevExpress.Web.Bootstrap.Internal {
	public class BootstrapGridViewEditFormLayout : GridViewEditFormLayout {
		public BootstrapGridViewEditFormLayout(BootstrapGridView grid)
			: base(grid) {
		}
		public static List<List<GridViewEditFormLayoutItem>> CreateLayout(BootstrapGridView grid) {
			return new BootstrapGridViewEditFormLayout(grid).Layout;
		}
		/// <summary>
		/// Uses the column's own span when it is positive, otherwise the grid-wide
		/// EditFormColumnSpan, and clamps the result to ColCount. For example, span 8 with ColCount
		/// 6 gives 6. A result of zero or less falls back to 6.
		/// </summary>
		protected override int GetColSpan(GridViewDataColumn column) {
			int columnSpan = column.EditFormSettings.ColumnSpan > 0 ?
				column.EditFormSettings.ColumnSpan : ((BootstrapGridViewEditingSettings)Grid.SettingsEditing).EditFormColumnSpan;
			int span = Math.Min(columnSpan, ColCount);
			return span <= 0 ? 6 : span;

		}
		/// <summary>
		/// Scans every row and column cell until the lowest rectangle bottom. It consumes Columns
		/// as it places editors, so a second call finds Columns emptied by the first.
		/// </summary>
		public override void BuildLayout() {
			if(Columns.Count == 0) return;
			int colCount = ColCount;
			int maxRow = Rectangles.Keys.Max(r => r.Bottom);
			for(int row = 0; row < maxRow; row++) {
				List<GridViewEditFormLayoutItem> layout = new List<GridViewEditFormLayoutItem>();
				this.Layout.Add(layout);
				int emptyCount = 0;
				for(int col = 0; col < colCount; col++) {
					// FirstOrDefault returns the default Rectangle when no rectangle covers the
					// cell, which is what the Empty test below checks for.
					var rect = Rectangles.Keys.FirstOrDefault(r => r.Contains(col, row));
					if(rect == Rectangle.Empty) { emptyCount += MaxCellCountInLayoutColumn[col]; continue; }
					// Pending empty cells are flushed before the column is checked. This keeps the
					// empty gap in position even when the cell belongs to an already-placed
					// spanning rectangle.
					if(emptyCount > 0) { CreateEmptyItem(layout, emptyCount); emptyCount = 0; }
					var column = Rectangles[rect];
					// Later cells of a multi-cell rectangle find their column already removed and
					// add nothing more.
					if(!Columns.Contains(column)) continue;
					Columns.Remove(column);
					// Sums per-layout-column cell counts across the rectangle's width. For
					// example, X=1 and Width=2 over counts [2,3,1] gives 3+1=4.
					int cellCount = MaxCellCountInLayoutColumn.Skip(rect.X).Take(rect.Width).Sum();
					CreateEditorItem(layout, column, cellCount, rect.Height);
				}
				if(emptyCount > 0) CreateEmptyItem(layout, emptyCount);
			}
		}
	}
}
