namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// Invisible root of a BootstrapGridView toolbar's item tree; its Items collection holds the
	/// top-level toolbar items.
	/// </summary>
	public class BootstrapGridViewToolbarRootItem : BootstrapGridViewToolbarItemBase {
		protected internal BootstrapGridViewToolbarRootItem(BootstrapGridViewToolbar toolbar)
			: base(toolbar) {
		}
		public new BootstrapGridViewToolbarItemCollection Items {
			get { return (BootstrapGridViewToolbarItemCollection)base.Items; }
		}
		/// <summary>
		/// The base creates the Bootstrap-typed collection through this, which makes the cast in
		/// Items hold.
		/// </summary>
		protected override MenuItemCollection CreateItemsCollection() {
			return new BootstrapGridViewToolbarItemCollection(this);
		}
	}
}
