using DevExpress.Web.Internal;
using DevExpress.Web.Rendering;

namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// Base of the rows that stand for a row of the data, a data row or a group row: their group
	/// indents stop at the row's own group level.
	/// </summary>
	public abstract class BSGridViewTableGroupAndDataRow : BSGridViewTableRow {
		public BSGridViewTableGroupAndDataRow(BootstrapGridViewRenderHelper renderHelper, int visibleIndex, bool hasGroupFooter)
			: base(renderHelper, visibleIndex, hasGroupFooter) {
		}
		/// <summary>
		/// The group level of the row; a data row sits below every group level.
		/// </summary>
		protected int RowLevel {
			get { return RowType == GridViewRowType.Group ? DataProxy.GetRowLevel(VisibleIndex) : RenderHelper.GroupCount; }
		}
		protected override void AddGroupIndentCellsCore(int startIndex) {
			int level = System.Math.Min(RowLevel, RenderHelper.GroupCount);
			for(int i = startIndex; i < level; i++)
				Cells.Add(CreateIndentTableCell());
			if(RenderHelper.HasDetailButton && RowType != GridViewRowType.Group)
				Cells.Add(CreateDetailButtonCell());
		}
	}
}
