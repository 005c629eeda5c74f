using System.ComponentModel;
using System.Web.UI;

namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// Invisible root of the toolbar's item tree; its Items collection holds the top-level toolbar
	/// items.
	/// </summary>
	public class BootstrapToolbarRootItem : BootstrapToolbarItemBase {
		protected internal BootstrapToolbarRootItem(BootstrapToolbar toolbar)
			: base(toolbar) {
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content), AutoFormatDisable,
		PersistenceMode(PersistenceMode.InnerProperty), NotifyParentProperty(true), MergableProperty(false)]
		public new BootstrapToolbarItemCollection Items {
			get { return (BootstrapToolbarItemCollection)base.Items; }
		}
		/// <summary>
		/// The base class creates the toolbar's typed collection, which makes the cast in Items hold.
		/// </summary>
		protected override MenuItemCollection CreateItemsCollection() {
			return new BootstrapToolbarItemCollection(this);
		}
	}
}
