using DevExpress.Web.Rendering;

namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// Filter row helper of BootstrapGridView: the filter row menu button shows for a column when
	/// the column asks for it, or when the grid's filter row menu is on and the column does not
	/// turn it off.
	/// </summary>
	public class BootstrapGridViewFilterHelper : GridViewFilterHelper {
		public BootstrapGridViewFilterHelper(BootstrapGridView grid) : base(grid) { }
		public new BootstrapGridView Grid { get { return (BootstrapGridView)base.Grid; } }
		public override bool IsFilterRowMenuIconVisible(GridViewDataColumn column) {
			if(column == null) return false;
			if(column.Settings.ShowFilterRowMenu != DevExpress.Utils.DefaultBoolean.Default)
				return column.Settings.ShowFilterRowMenu == DevExpress.Utils.DefaultBoolean.True;
			return Grid.Settings.ShowFilterRowMenu;
		}
	}
}
