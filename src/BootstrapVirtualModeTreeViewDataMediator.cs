/*
 * A virtual-mode data mediator whose only change is to create the root as a
 * BootstrapTreeViewVirtualNode bound to the tree view, which gives the root's children a
 * BootstrapTreeViewNodeCollection.
 */
using System.Web;
using System.Web.Compilation;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Data;
using DevExpress.Web.Internal;
#region DevExpress.Web.Bootstrap
namespace DevExpress.Web.Bootstrap
{
	public class BootstrapVirtualModeTreeViewDataMediator : VirtualModeTreeViewDataMediator
	{
		public BootstrapVirtualModeTreeViewDataMediator(ASPxTreeView treeView)
			: base(treeView)
		{
		}
		protected override TreeViewVirtualNode CreateRootNode() { return new BootstrapTreeViewVirtualNode(TreeView); }
	}
}
#endregion
