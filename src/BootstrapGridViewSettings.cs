namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// What BootstrapGridView shows (column headers, filter row, footer ...), kept by the grid view
	/// settings of the base.
	/// </summary>
	public class BootstrapGridViewSettings : ASPxGridViewSettings {
		public BootstrapGridViewSettings(BootstrapGridView grid) : base(grid) { }
	}
}
