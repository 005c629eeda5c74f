/*
 * A typed item collection for Bootstrap layout items. Lookups cast with as, so an entry that is
 * not a BootstrapLayoutItem comes back as null; plain LayoutItem is still listed as a known type.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Bootstrap;
using DevExpress.Web.Internal;
using DevExpress.Utils;

namespace DevExpress.Web.Bootstrap {
	public class BootstrapLayoutItemCollection : LayoutItemCollection {
		public BootstrapLayoutItemCollection() : base() { }
		public BootstrapLayoutItemCollection(IWebControlObject owner) : base(owner) { }
		public new BootstrapLayoutItem this[int index] {
			get { return base.GetItem(index) as BootstrapLayoutItem; }
		}
		protected internal new BootstrapLayoutItem GetVisibleItemOrGroup(int index) {
			return base.GetVisibleItem(index) as BootstrapLayoutItem;
		}
		protected override System.Type[] GetKnownTypes() {
			return new System.Type[] { typeof(BootstrapLayoutItem), typeof(LayoutItem)};
		}
	}
}
