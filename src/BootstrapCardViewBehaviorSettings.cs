namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// How BootstrapCardView behaves (sorting, selection, focus), kept by the card view behavior
	/// settings of the base.
	/// </summary>
	public class BootstrapCardViewBehaviorSettings : ASPxCardViewBehaviorSettings {
		public BootstrapCardViewBehaviorSettings(BootstrapCardView grid) : base(grid) { }
	}
}
