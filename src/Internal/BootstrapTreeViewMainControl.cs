using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// Renders the whole tree view: a div holding a list of the top-level nodes, each node a list
	/// item with an expand button (when it has children), a link with its icon, text and badge,
	/// and the list of its child nodes. The children of a collapsed node are rendered hidden, so
	/// the client can expand it without a round trip; in virtual mode they are not there until the
	/// node is expanded, and are not rendered before.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	public class BootstrapTreeViewMainControl : ASPxInternalWebControl {
		public const string NodeListSystemCssClass = "dxbs-tree-nodes";
		public const string NodeSystemCssClass = "dxbs-tree-node";
		public const string ExpandButtonSystemCssClass = "dxbs-tree-toggle";
		public const string ExpandedNodeSystemCssClass = "expanded";
		/// <summary>
		/// The controls that render one node.
		/// </summary>
		protected class NodeControls {
			public TreeViewNode Node;
			public WebControl ListItem;
			public WebControl ExpandButton;
			public WebControl Link;
			public WebControl Image;
			public WebControl Text;
			public LiteralControl TextLiteral;
			public BootstrapBadgeControl Badge;
			public WebControl ChildList;
		}
		readonly List<NodeControls> nodeControls = new List<NodeControls>();
		readonly List<WebControl> nodeLists = new List<WebControl>();

		public BootstrapTreeViewMainControl(BootstrapTreeView treeView) {
			TreeView = treeView;
		}
		protected BootstrapTreeView TreeView { get; private set; }
		protected BootstrapTreeViewCssClasses CssClasses { get { return TreeView.CssClasses; } }
		protected override bool HasRootTag() {
			return true;
		}
		protected override HtmlTextWriterTag TagKey {
			get { return HtmlTextWriterTag.Div; }
		}
		/// <summary>
		/// Text class and badge are those of the Bootstrap node kinds; other nodes have none.
		/// </summary>
		protected static string GetTextCssClass(TreeViewNode node) {
			return (node is BootstrapTreeViewNode) ? ((BootstrapTreeViewNode)node).TextCssClass
				: (node is BootstrapTreeViewVirtualNode) ? ((BootstrapTreeViewVirtualNode)node).TextCssClass : null;
		}
		protected static BootstrapBadgeProperties GetBadge(TreeViewNode node) {
			return (node is BootstrapTreeViewNode) ? ((BootstrapTreeViewNode)node).Badge
				: (node is BootstrapTreeViewVirtualNode) ? ((BootstrapTreeViewVirtualNode)node).Badge : null;
		}
		protected static string GetIconCssClass(TreeViewNode node) {
			return node.Image.SpriteProperties.CssClass;
		}
		/// <summary>
		/// A virtual node that is not a leaf may have children that are not asked for yet.
		/// </summary>
		protected bool CanExpand(TreeViewNode node) {
			TreeViewVirtualNode virtualNode = node as TreeViewVirtualNode;
			if(virtualNode != null && TreeView.IsVirtualModeEnabled())
				return !virtualNode.IsLeaf;
			return node.Nodes.GetVisibleItemCount() > 0;
		}
		protected bool NeedChildNodes(TreeViewNode node) {
			if(node.Expanded) return true;
			return !TreeView.IsVirtualModeEnabled() && node.Nodes.GetVisibleItemCount() > 0;
		}
		protected override void ClearControlFields() {
			base.ClearControlFields();
			nodeControls.Clear();
			nodeLists.Clear();
		}
		protected override void CreateControlHierarchy() {
			Controls.Add(CreateNodeList(TreeView.Nodes));
		}
		/// <summary>
		/// Hidden nodes produce no markup.
		/// </summary>
		protected WebControl CreateNodeList(TreeViewNodeCollection nodes) {
			WebControl list = RenderUtils.CreateWebControl(HtmlTextWriterTag.Ul);
			nodeLists.Add(list);
			for(int i = 0; i < nodes.GetVisibleItemCount(); i++)
				list.Controls.Add(CreateNode(nodes.GetVisibleItem(i)));
			return list;
		}
		protected WebControl CreateNode(TreeViewNode node) {
			NodeControls controls = new NodeControls();
			controls.Node = node;
			controls.ListItem = RenderUtils.CreateWebControl(HtmlTextWriterTag.Li);
			if(CanExpand(node)) {
				controls.ExpandButton = BootstrapRenderUtils.CreateIconControl();
				controls.ListItem.Controls.Add(controls.ExpandButton);
			}
			controls.Link = RenderUtils.CreateWebControl(HtmlTextWriterTag.A);
			controls.ListItem.Controls.Add(controls.Link);
			if(!string.IsNullOrEmpty(GetIconCssClass(node))) {
				controls.Image = BootstrapRenderUtils.CreateIconControl();
				controls.Link.Controls.Add(controls.Image);
			}
			controls.TextLiteral = RenderUtils.CreateLiteralControl();
			controls.Text = RenderUtils.CreateSpan();
			controls.Text.Controls.Add(controls.TextLiteral);
			controls.Link.Controls.Add(controls.Text);
			BootstrapBadgeProperties badge = GetBadge(node);
			if(badge != null && (!string.IsNullOrEmpty(badge.Text) || !string.IsNullOrEmpty(badge.IconCssClass))) {
				controls.Badge = new BootstrapBadgeControl(badge);
				controls.Link.Controls.Add(controls.Badge);
			}
			if(NeedChildNodes(node)) {
				controls.ChildList = CreateNodeList(TreeView.GetChildNodes(node));
				controls.ListItem.Controls.Add(controls.ChildList);
			}
			nodeControls.Add(controls);
			return controls.ListItem;
		}
		/// <summary>
		/// Copies the tree view's attributes to the root, adds its CSS classes and applies client
		/// visibility.
		/// </summary>
		protected override void PrepareControlHierarchy() {
			RenderUtils.AssignAttributes(TreeView, this);
			RenderUtils.AppendDefaultDXClassName(this, CssClasses.GetControlCssClassForRender());
			RenderUtils.SetVisibility(this, TreeView.IsClientVisible(), true);
			bool accessible = TreeView.IsAccessibilityCompliantRender();
			foreach(WebControl list in nodeLists) {
				BootstrapRenderUtils.SetRenderElement(list, BootstrapRenderElement.ListUnstyled);
				RenderUtils.AppendDefaultDXClassName(list, NodeListSystemCssClass);
				RenderUtils.AppendDefaultDXClassName(list, CssClasses.GetCssClassForRender(BootstrapTreeViewCssClasses.NodeListKey));
				if(accessible)
					RenderUtils.SetStringAttribute(list, "role", list == nodeLists[0] ? "tree" : "group");
			}
			foreach(NodeControls controls in nodeControls)
				PrepareNode(controls, accessible);
		}
		protected virtual void PrepareNode(NodeControls controls, bool accessible) {
			TreeViewNode node = controls.Node;
			RenderUtils.AppendDefaultDXClassName(controls.ListItem, NodeSystemCssClass);
			RenderUtils.AppendDefaultDXClassName(controls.ListItem, CssClasses.GetCssClassForRender(BootstrapTreeViewCssClasses.NodeKey));
			RenderUtils.AppendDefaultDXClassName(controls.ListItem, node.NodeStyle.CssClass);
			if(node.Expanded && controls.ExpandButton != null)
				RenderUtils.AppendDefaultDXClassName(controls.ListItem, ExpandedNodeSystemCssClass);
			if(accessible) {
				RenderUtils.SetStringAttribute(controls.ListItem, "role", "treeitem");
				if(controls.ExpandButton != null)
					RenderUtils.SetStringAttribute(controls.ListItem, "aria-expanded", node.Expanded ? "true" : "false");
			}
			if(controls.ExpandButton != null) {
				RenderUtils.AppendDefaultDXClassName(controls.ExpandButton, ExpandButtonSystemCssClass);
				BootstrapRenderUtils.PrepareIconControl(controls.ExpandButton,
					CssClasses.GetIconCssClassForRender(node.Expanded ? BootstrapTreeViewCssClasses.IconCollapseNodeKey : BootstrapTreeViewCssClasses.IconExpandNodeKey),
					accessible, DesignMode);
			}
			if(controls.ChildList != null)
				RenderUtils.SetVisibility(controls.ChildList, node.Expanded, true);

			if(node.Selected)
				BootstrapRenderUtils.SetRenderState(controls.Link, BootstrapRenderState.Active);
			if(!node.Enabled)
				BootstrapRenderUtils.SetRenderState(controls.Link, BootstrapRenderState.Disabled);
			RenderUtils.SetStringAttribute(controls.Link, "href", node.NavigateUrl);
			RenderUtils.SetStringAttribute(controls.Link, "target", node.Target);
			RenderUtils.SetStringAttribute(controls.Link, "title", node.ToolTip);
			controls.TextLiteral.Text = TreeView.HtmlEncode(node.Text);
			RenderUtils.AppendDefaultDXClassName(controls.Text, CssClasses.GetCssClassForRender(BootstrapTreeViewCssClasses.NodeTextKey));
			RenderUtils.AppendDefaultDXClassName(controls.Text, GetTextCssClass(node));
			if(controls.Image != null) {
				RenderUtils.AppendDefaultDXClassName(controls.Image, BootstrapCssClasses.ImageSystemCssClass);
				BootstrapRenderUtils.PrepareIconControl(controls.Image, GetIconCssClass(node), accessible, DesignMode);
			}
			// The badge render element is set only above Bootstrap 3, as for the other badges.
			if(controls.Badge != null && BootstrapRenderUtils.BootstrapMode > BootstrapMode.Bootstrap3)
				BootstrapRenderUtils.SetRenderElement(controls.Badge, BootstrapRenderElement.Badge, BootstrapRenderOption.Default, true);
		}
	}
}
