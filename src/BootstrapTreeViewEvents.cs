using System.Web.UI.WebControls;
namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// Tree view event arguments; Node is a BootstrapTreeViewNode, or a BootstrapTreeViewVirtualNode
	/// in virtual mode.
	/// </summary>
	public class BootstrapTreeViewNodeEventArgs : TreeViewNodeEventArgs {
		public BootstrapTreeViewNodeEventArgs(TreeViewNode node) : base(node) { }
	}
	public class BootstrapTreeViewNodeCancelEventArgs : TreeViewNodeCancelEventArgs {
		public BootstrapTreeViewNodeCancelEventArgs(TreeViewNode node) : base(node) { }
	}
	public class BootstrapTreeViewNodeCommandEventArgs : TreeViewNodeCommandEventArgs {
		public BootstrapTreeViewNodeCommandEventArgs(TreeViewNode node, object commandSource, CommandEventArgs originalArgs)
			: base(node, commandSource, originalArgs) { }
	}
	/// <summary>
	/// Asks for the children of the named node in virtual mode; the handler adds
	/// BootstrapTreeViewVirtualNode objects to Children, which the tree view then shows.
	/// </summary>
	public class BootstrapTreeViewVirtualModeCreateChildrenEventArgs : TreeViewVirtualModeCreateChildrenEventArgs {
		public BootstrapTreeViewVirtualModeCreateChildrenEventArgs(string nodeName) : base(nodeName) { }
	}
}
