/*
 * Binds tree view nodes from site map nodes or from data objects, and sets each node's icon CSS
 * class on top of what the base mediator binds. The root is created as a BootstrapTreeViewNode.
 * Both binding overrides cast the node they get to BootstrapTreeViewNode, so every node they bind
 * must be of that type.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Data;
using DevExpress.Web.Internal;
#region DevExpress.Web.Bootstrap
namespace DevExpress.Web.Bootstrap
{
	public class BootstrapRealModeTreeViewDataMediator : RealModeTreeViewDataMediator
	{
		const string DefaultIconCssClassFieldName = "IconCssClass";
		public BootstrapRealModeTreeViewDataMediator(BootstrapTreeView treeView)
			: base(treeView)
		{
		}
		protected internal new BootstrapTreeView TreeView { get { return (BootstrapTreeView)base.TreeView; } }
		protected override TreeViewNode CreateRootNode()
		{
			return new BootstrapTreeViewNode(TreeView);
		}
		/// <summary>
		/// Uses the tree view's IconCssClassField when it is neither null nor empty, and otherwise
		/// falls back to "IconCssClass". For example, an empty field setting reads the
		/// "IconCssClass" attribute or field.
		/// </summary>
		protected string EffectiveIconCssClassField
		{
			get
			{
				if(!string.IsNullOrEmpty(TreeView.IconCssClassField))
					return TreeView.IconCssClassField;
				return DefaultIconCssClassFieldName;
			}
		}
		protected override void DataBindPropertiesToSiteMapNode(TreeViewNode node, SiteMapNode siteMapNode)
		{
			base.DataBindPropertiesToSiteMapNode(node, siteMapNode);
			// The attribute is copied only when it is present, so a site map node without it
			// leaves the node's icon class unchanged.
			if(siteMapNode[EffectiveIconCssClassField] != null)
				((BootstrapTreeViewNode)node).IconCssClass = siteMapNode[EffectiveIconCssClassField];
		}
		protected override void DataBindPropertiesToDataObjectProperties(TreeViewNode node, object dataObject)
		{
			base.DataBindPropertiesToDataObjectProperties(node, dataObject);
			// The value read is applied through the callback, not through a return value.
			DataUtils.GetFieldValue(dataObject, EffectiveIconCssClassField, false, TreeView.DesignMode,
				delegate(string value)
				{
					((BootstrapTreeViewNode)node).IconCssClass = value;
				}
			);
		}
	}
}
#endregion
