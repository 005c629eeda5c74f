using System.Web.UI.WebControls;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// Item event arguments of the Bootstrap menu; Item is the Bootstrap item.
	/// </summary>
	public class BootstrapMenuItemEventArgs : MenuItemEventArgs {
		public BootstrapMenuItemEventArgs(BootstrapMenuItem item)
			: base(item) {
		}
		public new BootstrapMenuItem Item { get { return (BootstrapMenuItem)base.Item; } }
	}
	public class BootstrapMenuItemCommandEventArgs : MenuItemCommandEventArgs {
		public BootstrapMenuItemCommandEventArgs(BootstrapMenuItem item, object commandSource, CommandEventArgs originalArgs)
			: base(item, commandSource, originalArgs) {
		}
		public new BootstrapMenuItem Item { get { return (BootstrapMenuItem)base.Item; } }
	}
}
