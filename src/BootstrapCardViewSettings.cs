namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// What BootstrapCardView shows (card headers and footers, header panel, title ...), kept by
	/// the card view settings of the base.
	/// </summary>
	public class BootstrapCardViewSettings : ASPxCardViewSettings {
		public BootstrapCardViewSettings(BootstrapCardView grid) : base(grid) { }
	}
}
