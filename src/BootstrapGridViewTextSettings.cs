namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// The texts BootstrapGridView shows (empty data row, command buttons ...), kept by the grid
	/// view text settings of the base.
	/// </summary>
	public class BootstrapGridViewTextSettings : ASPxGridViewTextSettings {
		public BootstrapGridViewTextSettings(BootstrapGridView grid) : base(grid) { }
	}
}
