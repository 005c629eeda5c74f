namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// How BootstrapGridView behaves (sorting, selection, focus, hot tracking), kept by the grid
	/// view behavior settings of the base.
	/// </summary>
	public class BootstrapGridViewBehaviorSettings : ASPxGridViewBehaviorSettings {
		public BootstrapGridViewBehaviorSettings(BootstrapGridView grid) : base(grid) { }
	}
}
