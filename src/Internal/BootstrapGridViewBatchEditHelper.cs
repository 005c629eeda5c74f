namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// Batch edit helper of BootstrapGridView: the rows deleted on the client keep the recover
	/// buttons the base describes.
	/// </summary>
	public class BootstrapGridViewBatchEditHelper : GridBatchEditHelper {
		public BootstrapGridViewBatchEditHelper(BootstrapGridView grid) : base(grid) { }
		public new BootstrapGridView Grid { get { return (BootstrapGridView)base.Grid; } }
	}
}
