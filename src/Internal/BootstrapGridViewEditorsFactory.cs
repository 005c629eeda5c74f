using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// The editors factory of a Bootstrap grid view: the Bootstrap editors and display controls,
	/// made for the grid that owns them.
	/// </summary>
	public class BootstrapGridViewEditorsFactory : BootstrapEditorsFactory {
		public BootstrapGridViewEditorsFactory(BootstrapGridView grid)
			: base(grid) {
			Grid = grid;
		}
		protected BootstrapGridView Grid { get; private set; }
	}
}
