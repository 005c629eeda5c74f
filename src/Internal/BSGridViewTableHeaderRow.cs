using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Internal;
using DevExpress.Web.Rendering;

namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// A row of column headers in the table head: one header cell per column node of its layout
	/// level (bands span their child columns, leaf columns span the levels below them).
	/// </summary>
	public class BSGridViewTableHeaderRow : BSGridViewTableRow {
		public BSGridViewTableHeaderRow(BootstrapGridViewRenderHelper renderHelper, int layoutLevel)
			: base(renderHelper, -1) {
			VisualTreeNodeLevel = layoutLevel;
			TableSection = TableRowSection.TableHeader;
		}
		public override GridViewRowType RowType { get { return GridViewRowType.Header; } }
		protected int LayoutLevel { get { return VisualTreeNodeLevel; } }
		protected IList<GridViewColumnVisualTreeNode> LevelNodes {
			get {
				List<List<GridViewColumnVisualTreeNode>> layout = ColumnHelper.Layout;
				return LayoutLevel < layout.Count ? layout[LayoutLevel] : new List<GridViewColumnVisualTreeNode>();
			}
		}
		protected override void CreateControlHierarchy() {
			ID = "DXHeadersRow" + LayoutLevel;
			// The indent cells of the first level span every header level, so the later levels
			// start right at their columns.
			if(LayoutLevel == 0)
				CreateLeftIndentCells();
			IList<GridViewColumnVisualTreeNode> nodes = LevelNodes;
			for(int i = 0; i < nodes.Count; i++)
				Cells.Add(CreateHeaderCell(nodes[i]));
			// With no columns the header row still has one cell.
			if(nodes.Count == 0 && LayoutLevel == 0)
				Cells.Add(new BSGridViewTableHeaderIndentCell(RenderHelper, 1));
			if(LayoutLevel == 0)
				CreateRightIndentCells();
			if(LayoutLevel == 0)
				RenderHelper.AddHorzScrollExtraCell(this, false);
		}
		protected virtual TableCell CreateHeaderCell(GridViewColumnVisualTreeNode node) {
			return new BSGridViewTableHeaderCell(RenderHelper, node);
		}
		protected override TableCell CreateIndentTableCell() {
			return new BSGridViewTableHeaderIndentCell(RenderHelper, ColumnHelper.Layout.Count);
		}
		protected override TableCell CreateAdaptiveDetailButtonCell() {
			return new BSGridViewTableHeaderIndentCell(RenderHelper, ColumnHelper.Layout.Count);
		}
		protected override void PrepareControlHierarchy() {
			RenderUtils.AppendDefaultDXClassName(this, Grid.CssClasses.GetCssClassForRender("HeaderRow"));
			Grid.RaiseHtmlRowPrepared(this, VisibleIndex, RowType);
		}
	}
	/// <summary>
	/// Header cell (th) of a column: the caption with its sort link and badge, and the sort and
	/// filter buttons, as the header content builds them.
	/// </summary>
	public class BSGridViewTableHeaderCell : BSGridTableCell {
		public BSGridViewTableHeaderCell(GridViewRenderHelper renderHelper, GridViewColumnVisualTreeNode node)
			: base(renderHelper) {
			Node = node;
		}
		protected new GridViewRenderHelper RenderHelper { get { return (GridViewRenderHelper)base.RenderHelper; } }
		protected GridViewColumnVisualTreeNode Node { get; private set; }
		public GridViewColumn Column { get { return Node.Column; } }
		protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Th; } }
		protected override void CreateControlHierarchy() {
			ID = "col" + RenderHelper.GetColumnGlobalIndex(Column);
			if(Node.ColSpan > 1) ColumnSpan = Node.ColSpan;
			if(Node.RowSpan > 1) RowSpan = Node.RowSpan;
			Controls.Add(new BSGridViewHeaderContent(Column, GridHeaderLocation.Row));
		}
		protected override void PrepareControlHierarchy() {
			RenderUtils.SetStringAttribute(this, "scope", Node.IsLeaf ? "col" : "colgroup");
			if(Column is IBootstrapGridViewColumn)
				RenderUtils.AppendDefaultDXClassName(this, ((IBootstrapGridViewColumn)Column).CssClasses.HeaderCell);
			if(!Column.Width.IsEmpty)
				Width = Column.Width;
			base.PrepareControlHierarchy();
		}
	}
	/// <summary>
	/// Blank header cell above the indent columns; it spans all header levels.
	/// </summary>
	public class BSGridViewTableHeaderIndentCell : BSGridViewTableIndentCell {
		public BSGridViewTableHeaderIndentCell(GridViewRenderHelper renderHelper, int rowSpan)
			: base(renderHelper) {
			if(rowSpan > 1)
				RowSpan = rowSpan;
		}
		protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Th; } }
	}
}
