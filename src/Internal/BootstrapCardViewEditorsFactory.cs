using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// The editors factory of a Bootstrap card view: the Bootstrap editors and display controls,
	/// made for the card view that owns them (the card view checks the licence).
	/// </summary>
	public class BootstrapCardViewEditorsFactory : BootstrapEditorsFactory {
		public BootstrapCardViewEditorsFactory(BootstrapCardView grid) : base(grid) {
			Grid = grid;
		}
		protected BootstrapCardView Grid { get; private set; }
	}
}
