namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// Batch edit helper of BootstrapCardView: the cards deleted on the client keep the recover
	/// buttons the base describes.
	/// </summary>
	public class BootstrapCardViewBatchEditHelper : GridBatchEditHelper {
		public BootstrapCardViewBatchEditHelper(BootstrapCardView grid) : base(grid) { }
		public new BootstrapCardView Grid { get { return (BootstrapCardView)base.Grid; } }
	}
}
