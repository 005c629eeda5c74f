namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// The texts BootstrapCardView shows (the empty card, command buttons ...), kept by the card
	/// view text settings of the base.
	/// </summary>
	public class BootstrapCardViewTextSettings : ASPxCardViewTextSettings {
		public BootstrapCardViewTextSettings(BootstrapCardView grid) : base(grid) { }
	}
}
