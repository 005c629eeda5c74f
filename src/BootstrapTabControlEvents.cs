using System.Web.UI.WebControls;
namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// Tab control event arguments with the tab typed as a BootstrapTab; the constructors accept
	/// only that type, so the casts in Tab cannot fail for instances built here.
	/// </summary>
	public class BootstrapTabControlEventArgs : TabControlEventArgs {
		public BootstrapTabControlEventArgs(BootstrapTab tab) : base(tab) { }
		public new BootstrapTab Tab {
			get { return (BootstrapTab)base.Tab; }
		}
	}
	public class BootstrapTabControlCancelEventArgs : TabControlCancelEventArgs {
		public BootstrapTabControlCancelEventArgs(BootstrapTab tab) : base(tab) { }
		public new BootstrapTab Tab {
			get { return (BootstrapTab)base.Tab; }
		}
	}
	public class BootstrapTabControlCommandEventArgs : TabControlCommandEventArgs {
		public BootstrapTabControlCommandEventArgs(BootstrapTab tab, object commandSource, CommandEventArgs originalArgs)
			: base(tab, commandSource, originalArgs) { }
		public new BootstrapTab Tab {
			get { return (BootstrapTab)base.Tab; }
		}
	}
}
