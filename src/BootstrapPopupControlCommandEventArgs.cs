using System.Web.UI.WebControls;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// A command raised inside the popup: the command name and argument, and the control that
	/// raised it.
	/// </summary>
	public class BootstrapPopupControlCommandEventArgs : CommandEventArgs {
		public BootstrapPopupControlCommandEventArgs(object commandSource, CommandEventArgs originalArgs)
			: base(originalArgs) {
			CommandSource = commandSource;
		}
		public object CommandSource { get; private set; }
	}
}
