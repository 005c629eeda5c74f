using System.Web.UI.WebControls;
namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// Page control event arguments with the tab typed as a BootstrapTabPage; the constructors
	/// accept only that type, so the casts in Tab cannot fail for instances built here.
	/// </summary>
	public class BootstrapPageControlEventArgs : TabControlEventArgs {
		public BootstrapPageControlEventArgs(BootstrapTabPage tabPage) : base(tabPage) { }
		public new BootstrapTabPage Tab {
			get { return (BootstrapTabPage)base.Tab; }
		}
	}
	public class BootstrapPageControlCancelEventArgs : TabControlCancelEventArgs {
		public BootstrapPageControlCancelEventArgs(BootstrapTabPage tabPage) : base(tabPage) { }
		public new BootstrapTabPage Tab {
			get { return (BootstrapTabPage)base.Tab; }
		}
	}
	public class BootstrapPageControlCommandEventArgs : TabControlCommandEventArgs {
		public BootstrapPageControlCommandEventArgs(BootstrapTabPage tabPage, object commandSource, CommandEventArgs originalArgs)
			: base(tabPage, commandSource, originalArgs) { }
		public new BootstrapTabPage Tab {
			get { return (BootstrapTabPage)base.Tab; }
		}
	}
}
