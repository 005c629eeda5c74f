namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// The client-side events of BootstrapCardView, kept by the card view client-side events of
	/// the base.
	/// </summary>
	public class BootstrapCardViewClientSideEvents : CardViewClientSideEvents {
		public BootstrapCardViewClientSideEvents() { }
	}
}
