/*
 * Serves as the root toolbar item whose children are typed as
 * BootstrapCardViewToolbarItemCollection. CreateItemsCollection builds that collection with this
 * item as its owner, and Items casts base.Items back to the typed collection.
 */
namespace DevExpress.Web.Bootstrap.Internal {
    public class BootstrapCardViewToolbarRootItem : BootstrapCardViewToolbarItemBase {
        /// <summary>
        /// Protected internal, so only this assembly or subclasses can create a root for a toolbar.
        /// </summary>
        protected internal BootstrapCardViewToolbarRootItem(BootstrapCardViewToolbar toolbar)
            : base(toolbar) { }
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        [System.ComponentModel.AutoFormatDisable()]
        [System.Web.UI.PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
        [System.ComponentModel.NotifyParentProperty(true)]
        [System.ComponentModel.MergableProperty(false)]
        new public BootstrapCardViewToolbarItemCollection Items {
            // The cast depends on base.Items holding the collection built by CreateItemsCollection
            // below.
            get { return (BootstrapCardViewToolbarItemCollection)base.Items; }
        }
        protected override MenuItemCollection CreateItemsCollection() {
            return new BootstrapCardViewToolbarItemCollection(this);
        }
    }
}
