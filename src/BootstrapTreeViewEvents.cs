using System.Web.UI.WebControls;
namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// Tree view event arguments with the node typed as a BootstrapTreeViewNode; the constructors
	/// accept only that type, so the casts in Node cannot fail for instances built here.
	/// </summary>
	public class BootstrapTreeViewNodeEventArgs : TreeViewNodeEventArgs {
		public BootstrapTreeViewNodeEventArgs(BootstrapTreeViewNode node) : base(node) { }
		public new BootstrapTreeViewNode Node {
			get { return (BootstrapTreeViewNode)base.Node; }
		}
	}
	public class BootstrapTreeViewNodeCancelEventArgs : TreeViewNodeCancelEventArgs {
		public BootstrapTreeViewNodeCancelEventArgs(BootstrapTreeViewNode node) : base(node) { }
		public new BootstrapTreeViewNode Node {
			get { return (BootstrapTreeViewNode)base.Node; }
		}
	}
	public class BootstrapTreeViewNodeCommandEventArgs : TreeViewNodeCommandEventArgs {
		public BootstrapTreeViewNodeCommandEventArgs(BootstrapTreeViewNode node, object commandSource, CommandEventArgs originalArgs)
			: base(node, commandSource, originalArgs) { }
		public new BootstrapTreeViewNode Node {
			get { return (BootstrapTreeViewNode)base.Node; }
		}
	}
	/// <summary>
	/// Asks for the children of the named node in virtual mode; the handler adds
	/// BootstrapTreeViewVirtualNode objects to Children, which the tree view then shows.
	/// </summary>
	public class BootstrapTreeViewVirtualModeCreateChildrenEventArgs : TreeViewVirtualModeCreateChildrenEventArgs {
		public BootstrapTreeViewVirtualModeCreateChildrenEventArgs(string nodeName) : base(nodeName) { }
	}
}
