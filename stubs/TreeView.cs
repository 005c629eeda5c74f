// Stand-in for the outside web-control framework: the tree view. Its nodes (declared,
// bound or created on demand in virtual mode), their collection, the data mediators, styles, event
// arguments and the events raised from a postback or callback argument.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Utils;
using DevExpress.Web.Internal;

namespace DevExpress.Web {
	public enum TreeViewNodeImagePosition { Left, Right }

	public partial class TreeViewStyles : StylesBase {
		public TreeViewStyles(IPropertiesOwner owner) : base(owner) { }
	}
	public partial class TreeViewImages : ImagesBase {
		public TreeViewImages(IPropertiesOwner owner) : base(owner) { }
	}
	public partial class TreeViewNodeStyle : AppearanceItemStyle { }
	public partial class TreeViewNodeTextStyle : AppearanceItemStyle { }
	public partial class TreeViewNodeCheckBoxStyle : AppearanceStyle { }

	public delegate void TreeViewNodeEventHandler(object source, TreeViewNodeEventArgs e);
	public delegate void TreeViewNodeCancelEventHandler(object source, TreeViewNodeCancelEventArgs e);
	public delegate void TreeViewNodeCommandEventHandler(object source, TreeViewNodeCommandEventArgs e);
	public delegate void TreeViewVirtualModeCreateChildrenEventHandler(object source, TreeViewVirtualModeCreateChildrenEventArgs e);

	public partial class TreeViewNodeEventArgs : EventArgs {
		public TreeViewNodeEventArgs(TreeViewNode node) { Node = node; }
		public TreeViewNode Node { get; private set; }
	}
	public partial class TreeViewNodeCancelEventArgs : CancelEventArgs {
		public TreeViewNodeCancelEventArgs(TreeViewNode node) { Node = node; }
		public TreeViewNode Node { get; private set; }
	}
	// A command raised inside a node: the command's name and argument and its source.
	public partial class TreeViewNodeCommandEventArgs : CommandEventArgs {
		public TreeViewNodeCommandEventArgs(TreeViewNode node, object commandSource, CommandEventArgs originalArgs)
			: base(originalArgs) {
			Node = node;
			CommandSource = commandSource;
		}
		public TreeViewNode Node { get; private set; }
		public object CommandSource { get; private set; }
	}
	// Asks for the children of a node in virtual mode: the handler adds them to Children. The root's
	// children are asked for with an empty node name.
	public partial class TreeViewVirtualModeCreateChildrenEventArgs : EventArgs {
		List<TreeViewVirtualNode> children = new List<TreeViewVirtualNode>();
		public TreeViewVirtualModeCreateChildrenEventArgs(string nodeName) { NodeName = nodeName ?? string.Empty; }
		public string NodeName { get; private set; }
		public List<TreeViewVirtualNode> Children {
			get { return children; }
			set { children = value ?? new List<TreeViewVirtualNode>(); }
		}
	}

	// A node of the tree: text, link, image, state and child nodes. The root node belongs to the tree
	// view itself and is not shown.
	public partial class TreeViewNode : CollectionItem, IPropertiesOwner {
		TreeViewNodeCollection nodes;
		ItemImageProperties image;
		TreeViewNodeStyle nodeStyle;
		TreeViewNodeTextStyle textStyle;
		AppearanceStyle imageStyle;
		TreeViewNodeCheckBoxStyle checkBoxStyle;
		readonly ASPxTreeView rootOwner;

		public TreeViewNode() { }
		public TreeViewNode(string text) : this(text, string.Empty) { }
		public TreeViewNode(string text, string name) : this(text, name, string.Empty) { }
		public TreeViewNode(string text, string name, string imageUrl) : this(text, name, imageUrl, string.Empty) { }
		public TreeViewNode(string text, string name, string imageUrl, string navigateUrl) : this(text, name, imageUrl, navigateUrl, string.Empty) { }
		public TreeViewNode(string text, string name, string imageUrl, string navigateUrl, string target) {
			Text = text ?? string.Empty;
			Name = name ?? string.Empty;
			Image.Url = imageUrl ?? string.Empty;
			NavigateUrl = navigateUrl ?? string.Empty;
			Target = target ?? string.Empty;
		}
		// The root node of a tree view.
		protected internal TreeViewNode(ASPxTreeView treeView) { rootOwner = treeView; }

		public string Text {
			get { return GetStringProperty("Text", string.Empty); }
			set { SetStringProperty("Text", string.Empty, value); LayoutChanged(); }
		}
		public string Name {
			get { return GetStringProperty("Name", string.Empty); }
			set { SetStringProperty("Name", string.Empty, value); }
		}
		public string NavigateUrl {
			get { return GetStringProperty("NavigateUrl", string.Empty); }
			set { SetStringProperty("NavigateUrl", string.Empty, value); LayoutChanged(); }
		}
		public string Target {
			get { return GetStringProperty("Target", string.Empty); }
			set { SetStringProperty("Target", string.Empty, value); LayoutChanged(); }
		}
		public string ToolTip {
			get { return GetStringProperty("ToolTip", string.Empty); }
			set { SetStringProperty("ToolTip", string.Empty, value); LayoutChanged(); }
		}
		public bool Visible {
			get { return GetBoolProperty("Visible", true); }
			set { SetBoolProperty("Visible", true, value); LayoutChanged(); }
		}
		public bool Enabled {
			get { return GetBoolProperty("Enabled", true); }
			set { SetBoolProperty("Enabled", true, value); LayoutChanged(); }
		}
		public bool Expanded {
			get { return GetBoolProperty("Expanded", false); }
			set { SetBoolProperty("Expanded", false, value); LayoutChanged(); }
		}
		public bool AllowCheck {
			get { return GetBoolProperty("AllowCheck", true); }
			set { SetBoolProperty("AllowCheck", true, value); LayoutChanged(); }
		}
		public virtual bool Checked {
			get { return CheckState == CheckState.Checked; }
			set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
		}
		public virtual CheckState CheckState {
			get { return (CheckState)GetEnumProperty("CheckState", CheckState.Unchecked); }
			internal set { SetEnumProperty("CheckState", CheckState.Unchecked, value); LayoutChanged(); }
		}
		// Whether the node is its tree view's selected node.
		public bool Selected { get { return TreeView != null && TreeView.SelectedNode == this; } }

		public ItemImageProperties Image { get { return image ?? (image = new ItemImageProperties(this)); } }
		public TreeViewNodeStyle NodeStyle { get { return nodeStyle ?? (nodeStyle = new TreeViewNodeStyle()); } }
		public TreeViewNodeTextStyle TextStyle { get { return textStyle ?? (textStyle = new TreeViewNodeTextStyle()); } }
		public AppearanceStyle ImageStyle { get { return imageStyle ?? (imageStyle = new AppearanceStyle()); } }
		public TreeViewNodeCheckBoxStyle CheckBoxStyle { get { return checkBoxStyle ?? (checkBoxStyle = new TreeViewNodeCheckBoxStyle()); } }

		public TreeViewNodeCollection Nodes { get { return nodes ?? (nodes = CreateNodesCollection()); } }
		protected virtual TreeViewNodeCollection CreateNodesCollection() { return new TreeViewNodeCollection(this); }
		public bool HasChildren { get { return nodes != null && nodes.Count > 0; } }
		protected internal bool IsRootNode { get { return rootOwner != null; } }
		// The node whose Nodes hold this node; null for a top-level node (a child of the root).
		public TreeViewNode Parent {
			get {
				TreeViewNodeCollection owner = Collection as TreeViewNodeCollection;
				TreeViewNode parent = owner != null ? owner.OwnerNode : null;
				return parent != null && !parent.IsRootNode ? parent : null;
			}
		}
		// The tree view the node belongs to, through its parents up to the root.
		public ASPxTreeView TreeView {
			get {
				if(rootOwner != null) return rootOwner;
				TreeViewNodeCollection owner = Collection as TreeViewNodeCollection;
				return owner != null && owner.OwnerNode != null ? owner.OwnerNode.TreeView : null;
			}
		}
		// The indexes from the top level down to this node, joined by '_' (e.g. "0_2_1").
		public string GetIndexPath() {
			List<string> path = new List<string>();
			for(TreeViewNode node = this; node != null && !node.IsRootNode && node.Collection != null; node = ((TreeViewNodeCollection)node.Collection).OwnerNode)
				path.Insert(0, node.Index.ToString(System.Globalization.CultureInfo.InvariantCulture));
			return string.Join("_", path.ToArray());
		}

		public override void Assign(CollectionItem source) {
			base.Assign(source);
			TreeViewNode node = source as TreeViewNode;
			if(node == null) return;
			Image.Assign(node.Image);
			NodeStyle.CopyFrom(node.NodeStyle);
			TextStyle.CopyFrom(node.TextStyle);
			ImageStyle.CopyFrom(node.ImageStyle);
			CheckBoxStyle.CopyFrom(node.CheckBoxStyle);
			Nodes.Assign(node.Nodes);
		}
		// The child nodes and the image keep their state with the node's.
		protected override IStateManager[] GetStateManagedObjects() {
			return NavStateHelper.Merge(base.GetStateManagedObjects(), Nodes, Image);
		}
		void IPropertiesOwner.Changed(PropertiesBase properties) { LayoutChanged(); }
		protected internal override void LayoutChanged() {
			base.LayoutChanged();
			if(rootOwner != null) rootOwner.LayoutChanged();
		}
		public override string ToString() { return string.IsNullOrEmpty(Text) ? base.ToString() : Text; }
	}

	// A node of a tree view in virtual mode: its children are asked for when it is shown expanded,
	// unless it is a leaf.
	public partial class TreeViewVirtualNode : TreeViewNode {
		public TreeViewVirtualNode(string name) : this(name, string.Empty) { }
		public TreeViewVirtualNode(string name, string text) : this(name, text, string.Empty) { }
		public TreeViewVirtualNode(string name, string text, string imageUrl) : this(name, text, imageUrl, string.Empty) { }
		public TreeViewVirtualNode(string name, string text, string imageUrl, string navigateUrl) : this(name, text, imageUrl, navigateUrl, string.Empty) { }
		public TreeViewVirtualNode(string name, string text, string imageUrl, string navigateUrl, string target)
			: base(text, name, imageUrl, navigateUrl, target) { }
		protected internal TreeViewVirtualNode(ASPxTreeView treeView) : base(treeView) { }
		public TreeViewVirtualNode() { }
		public bool IsLeaf {
			get { return GetBoolProperty("IsLeaf", false); }
			set { SetBoolProperty("IsLeaf", false, value); LayoutChanged(); }
		}
		// Whether the children have been asked for in this request.
		protected internal bool ChildrenCreated { get; set; }
	}

	// The child nodes of a node.
	public partial class TreeViewNodeCollection : Collection<TreeViewNode> {
		public TreeViewNodeCollection() { }
		public TreeViewNodeCollection(TreeViewNode owner) { OwnerNode = owner; }
		public TreeViewNode OwnerNode { get; private set; }
		public ASPxTreeView TreeView { get { return OwnerNode != null ? OwnerNode.TreeView : null; } }
		protected override void OnChanged() {
			base.OnChanged();
			if(TreeView != null) TreeView.LayoutChanged();
		}
		// The node the Add overloads create.
		protected virtual TreeViewNode CreateNewNode(string text, string name, string imageUrl, string navigateUrl, string target) {
			return new TreeViewNode(text, name, imageUrl, navigateUrl, target);
		}
		public TreeViewNode Add() { return Add(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty); }
		public TreeViewNode Add(string text) { return Add(text, string.Empty, string.Empty, string.Empty, string.Empty); }
		public TreeViewNode Add(string text, string name) { return Add(text, name, string.Empty, string.Empty, string.Empty); }
		public TreeViewNode Add(string text, string name, string imageUrl) { return Add(text, name, imageUrl, string.Empty, string.Empty); }
		public TreeViewNode Add(string text, string name, string imageUrl, string navigateUrl) { return Add(text, name, imageUrl, navigateUrl, string.Empty); }
		public TreeViewNode Add(string text, string name, string imageUrl, string navigateUrl, string target) {
			TreeViewNode node = CreateNewNode(text, name, imageUrl, navigateUrl, target);
			Add(node);
			return node;
		}
		public TreeViewNode FindByIndex(int index) { return index >= 0 && index < Count ? this[index] : null; }
		public TreeViewNode FindByName(string name) { return Find(n => n.Name == name); }
		public TreeViewNode FindByText(string text) { return Find(n => n.Text == text); }
		public int GetVisibleItemCount() {
			int count = 0;
			foreach(TreeViewNode node in this)
				if(node.Visible) count++;
			return count;
		}
		public TreeViewNode GetVisibleItem(int index) {
			foreach(TreeViewNode node in this) {
				if(!node.Visible) continue;
				if(index == 0) return node;
				index--;
			}
			return null;
		}

		protected void AddRange<TItem>(IEnumerable<TItem> items) where TItem : TreeViewNode { foreach(TItem item in items) Add(item); }
		protected int IndexOf<TItem>(Predicate<TItem> match) where TItem : TreeViewNode {
			for(int i = 0; i < Count; i++)
				if(this[i] is TItem && match((TItem)this[i])) return i;
			return -1;
		}
		protected TItem Find<TItem>(Predicate<TItem> match) where TItem : TreeViewNode {
			int index = IndexOf<TItem>(match);
			return index >= 0 ? (TItem)this[index] : null;
		}
		protected IEnumerable<TItem> FindAll<TItem>(Predicate<TItem> match) where TItem : TreeViewNode {
			List<TItem> result = new List<TItem>();
			foreach(TreeViewNode node in this)
				if(node is TItem && match((TItem)node)) result.Add((TItem)node);
			return result;
		}
		protected void RemoveAll<TItem>(Predicate<TItem> match) where TItem : TreeViewNode {
			foreach(TItem item in FindAll<TItem>(match)) Remove(item);
		}
		protected void ForEach<TItem>(Action<TItem> action) where TItem : TreeViewNode {
			foreach(TreeViewNode node in new List<TreeViewNode>(this))
				if(node is TItem) action((TItem)node);
		}
		protected List<TOutput> ConvertAll<TOutput, TItem>(Converter<TItem, TOutput> converter) where TItem : TreeViewNode {
			List<TOutput> result = new List<TOutput>();
			foreach(TreeViewNode node in this)
				if(node is TItem) result.Add(converter((TItem)node));
			return result;
		}
		// The recursive lookups search the nodes and then their children, depth first.
		protected TItem FindRecursive<TItem>(Predicate<TItem> match) where TItem : TreeViewNode {
			foreach(TreeViewNode node in this) {
				if(node is TItem && match((TItem)node)) return (TItem)node;
				if(node.HasChildren) {
					TItem found = node.Nodes.FindRecursive<TItem>(match);
					if(found != null) return found;
				}
			}
			return null;
		}
		protected IEnumerable<TItem> FindAllRecursive<TItem>(Predicate<TItem> match) where TItem : TreeViewNode {
			List<TItem> result = new List<TItem>();
			foreach(TreeViewNode node in this) {
				if(node is TItem && match((TItem)node)) result.Add((TItem)node);
				if(node.HasChildren) result.AddRange(node.Nodes.FindAllRecursive<TItem>(match));
			}
			return result;
		}
		protected void RemoveAllRecursive<TItem>(Predicate<TItem> match) where TItem : TreeViewNode {
			RemoveAll<TItem>(match);
			foreach(TreeViewNode node in this)
				if(node.HasChildren) node.Nodes.RemoveAllRecursive<TItem>(match);
		}
	}

	// Fills the tree view's root node: from declared or bound nodes (real mode) or on demand (virtual
	// mode).
	public abstract partial class TreeViewDataMediator {
		protected TreeViewDataMediator(ASPxTreeView treeView) { TreeView = treeView; }
		protected internal ASPxTreeView TreeView { get; private set; }
		protected internal abstract TreeViewNode RootNodeInternal { get; }
		protected internal virtual void PerformDataBinding(IEnumerable data) { }
		// Makes sure the node's children are there before it is shown expanded.
		protected internal virtual void EnsureChildren(TreeViewNode node) { }
	}

	// Real mode: the nodes are declared or bound from (hierarchical) data.
	public partial class RealModeTreeViewDataMediator : TreeViewDataMediator {
		TreeViewNode rootNode;
		public RealModeTreeViewDataMediator(ASPxTreeView treeView) : base(treeView) { }
		protected internal override TreeViewNode RootNodeInternal { get { return rootNode ?? (rootNode = CreateRootNode()); } }
		protected virtual TreeViewNode CreateRootNode() { return new TreeViewNode(TreeView); }
		// Each data object becomes a node; the children of a hierarchical object (a site map node, or
		// any IHierarchyData) become its child nodes. The nodes there before are replaced.
		protected internal override void PerformDataBinding(IEnumerable data) {
			if(data == null) return;
			RootNodeInternal.Nodes.Clear();
			BindNodes(RootNodeInternal.Nodes, data);
		}
		void BindNodes(TreeViewNodeCollection nodes, IEnumerable data) {
			IHierarchicalEnumerable hierarchical = data as IHierarchicalEnumerable;
			foreach(object dataObject in data) {
				TreeViewNode node = nodes.Add();
				SiteMapNode siteMapNode = dataObject as SiteMapNode;
				if(siteMapNode != null)
					DataBindPropertiesToSiteMapNode(node, siteMapNode);
				else
					DataBindPropertiesToDataObjectProperties(node, dataObject);
				IHierarchyData hierarchyData = hierarchical != null ? hierarchical.GetHierarchyData(dataObject) : null;
				if(hierarchyData == null) hierarchyData = dataObject as IHierarchyData;
				if(hierarchyData != null && hierarchyData.HasChildren) {
					IHierarchicalEnumerable children = hierarchyData.GetChildren();
					if(children != null) BindNodes(node.Nodes, children);
				}
				TreeView.RaiseNodeDataBound(node);
			}
		}
		protected virtual void DataBindPropertiesToSiteMapNode(TreeViewNode node, SiteMapNode siteMapNode) {
			node.Text = siteMapNode.Title ?? string.Empty;
			node.NavigateUrl = siteMapNode.Url ?? string.Empty;
			node.ToolTip = siteMapNode.Description ?? string.Empty;
			node.Name = siteMapNode.Key ?? string.Empty;
			if(!string.IsNullOrEmpty(TreeView.ImageUrlField) && siteMapNode[TreeView.ImageUrlField] != null)
				node.Image.Url = siteMapNode[TreeView.ImageUrlField];
		}
		// The node's values come from the fields the tree view names (Text, Name, NavigateUrl, ToolTip
		// and ImageUrl when none is named).
		protected virtual void DataBindPropertiesToDataObjectProperties(TreeViewNode node, object dataObject) {
			bool designMode = TreeView.DesignMode;
			DataUtils.GetFieldValue(dataObject, FieldName(TreeView.TextField, "Text"), false, designMode, value => node.Text = value);
			DataUtils.GetFieldValue(dataObject, FieldName(TreeView.NameField, "Name"), false, designMode, value => node.Name = value);
			DataUtils.GetFieldValue(dataObject, FieldName(TreeView.NavigateUrlField, "NavigateUrl"), false, designMode, value => node.NavigateUrl = value);
			DataUtils.GetFieldValue(dataObject, FieldName(TreeView.ToolTipField, "ToolTip"), false, designMode, value => node.ToolTip = value);
			DataUtils.GetFieldValue(dataObject, FieldName(TreeView.ImageUrlField, "ImageUrl"), false, designMode, value => node.Image.Url = value);
		}
		static string FieldName(string fieldName, string defaultName) { return string.IsNullOrEmpty(fieldName) ? defaultName : fieldName; }
	}

	// Virtual mode: on every request the root's children are asked for (VirtualModeCreateChildren)
	// when the tree is shown, and a node's when it is shown expanded. The nodes are not kept in view
	// state: a node comes back expanded when its name is among those the tree view kept.
	public partial class VirtualModeTreeViewDataMediator : TreeViewDataMediator {
		TreeViewVirtualNode rootNode;
		public VirtualModeTreeViewDataMediator(ASPxTreeView treeView) : base(treeView) { }
		protected internal override TreeViewNode RootNodeInternal { get { return rootNode ?? (rootNode = CreateRootNode()); } }
		protected virtual TreeViewVirtualNode CreateRootNode() { return new TreeViewVirtualNode(TreeView); }
		protected internal override void EnsureChildren(TreeViewNode node) {
			TreeViewVirtualNode virtualNode = node as TreeViewVirtualNode;
			if(virtualNode == null || virtualNode.IsLeaf || virtualNode.ChildrenCreated) return;
			virtualNode.ChildrenCreated = true;
			TreeViewVirtualModeCreateChildrenEventArgs args = new TreeViewVirtualModeCreateChildrenEventArgs(virtualNode.IsRootNode ? string.Empty : virtualNode.Name);
			TreeView.RaiseVirtualModeCreateChildren(ref args);
			string[] expandedNames = (string[])TreeView.GetObjectProperty("ExpandedNodeNames", null);
			foreach(TreeViewVirtualNode child in args.Children) {
				if(child == null) continue;
				if(expandedNames != null) child.Expanded = Array.IndexOf(expandedNames, child.Name) >= 0;
				virtualNode.Nodes.Add(child);
			}
		}
	}

	// The tree view: nodes declared, bound from a data source or created on demand, with the events
	// that the client's actions raise on a postback or callback.
	//
	// An event argument names the action and the node's index path (indexes from the top level down,
	// joined by '_', e.g. "0_2_1"):
	//   CLICK:path      the node was clicked: NodeClick; with AllowSelectNode the node becomes selected
	//   EXPAND:path     the node is to be expanded: ExpandedChanging (cancellable), then ExpandedChanged;
	//                   a callback answers with the markup of the node's children
	//   COLLAPSE:path   the node is to be collapsed: the same events
	//   CHECK:path / UNCHECK:path   the node's check box changed: CheckedChanged
	// Commands raised inside a node bubble up as TreeViewNodeCommandEventArgs: NodeCommand.
	// The tree view is in virtual mode while a VirtualModeCreateChildren handler is attached.
	public partial class ASPxTreeView : ASPxDataWebControl, IPostBackEventHandler {
		protected internal static readonly object EventNodeClick = new object();
		protected internal static readonly object EventNodeCommand = new object();
		protected internal static readonly object EventNodeDataBound = new object();
		protected internal static readonly object EventExpandedChanged = new object();
		protected internal static readonly object EventExpandedChanging = new object();
		protected internal static readonly object EventCheckedChanged = new object();
		protected internal static readonly object EventVirtualModeCreateChildren = new object();

		TreeViewDataMediator realModeMediator, virtualModeMediator;
		TreeViewNode expandedNode, callbackRoot;
		SettingsLoadingPanel settingsLoadingPanel;
		TreeViewStyles styles;
		TreeViewImages images;
		LinkStyle linkStyle;
		LoadingPanelStyle loadingPanelStyle;
		DisabledStyle disabledStyle;
		ImageProperties loadingPanelImage;
		BackgroundImage backgroundImage;
		BorderWrapper border;
		Border borderLeft, borderTop, borderRight, borderBottom;

		public ASPxTreeView() { }

		public bool IsVirtualModeEnabled() { return Events[EventVirtualModeCreateChildren] != null; }
		protected internal TreeViewDataMediator DataMediator {
			get {
				if(IsVirtualModeEnabled())
					return virtualModeMediator ?? (virtualModeMediator = CreateVirtualModeDataMediator());
				return realModeMediator ?? (realModeMediator = CreateRealModeDataMediator());
			}
		}
		protected virtual TreeViewDataMediator CreateRealModeDataMediator() { return new RealModeTreeViewDataMediator(this); }
		protected virtual TreeViewDataMediator CreateVirtualModeDataMediator() { return new VirtualModeTreeViewDataMediator(this); }
		// The hidden root whose children are the top-level nodes; in virtual mode they are asked for
		// when first needed. While an expand callback's answer is drawn, the expanded node stands in.
		public TreeViewNode RootNode {
			get {
				TreeViewNode root = callbackRoot ?? DataMediator.RootNodeInternal;
				DataMediator.EnsureChildren(root);
				return root;
			}
		}
		public TreeViewNodeCollection Nodes { get { return RootNode.Nodes; } }
		// The selected node, kept as its index path.
		public TreeViewNode SelectedNode {
			get { return FindNodeByIndexPath(GetStringProperty("SelectedNode", string.Empty)); }
			set {
				SetStringProperty("SelectedNode", string.Empty, value != null && value.TreeView == this ? value.GetIndexPath() : string.Empty);
				LayoutChanged();
			}
		}
		// The child nodes to show for a node: in virtual mode they are asked for first.
		public TreeViewNodeCollection GetChildNodes(TreeViewNode node) {
			DataMediator.EnsureChildren(node);
			return node.Nodes;
		}
		// The node at an index path ("0_2_1"), or null.
		public TreeViewNode FindNodeByIndexPath(string path) {
			if(string.IsNullOrEmpty(path)) return null;
			TreeViewNode node = DataMediator.RootNodeInternal;
			foreach(string part in path.Split('_')) {
				int index;
				if(!int.TryParse(part, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out index)) return null;
				node = GetChildNodes(node).FindByIndex(index);
				if(node == null) return null;
			}
			return node;
		}

		// The client object's API (its methods for scripts of the page) is there only when asked for.
		public bool EnableClientSideAPI {
			get { return GetBoolProperty("EnableClientSideAPI", false); }
			set { SetBoolProperty("EnableClientSideAPI", false, value); }
		}
		public override bool IsClientSideAPIEnabled() { return EnableClientSideAPI; }
		public bool AllowSelectNode {
			get { return GetBoolProperty("AllowSelectNode", false); }
			set { SetBoolProperty("AllowSelectNode", false, value); }
		}
		public bool AllowCheckNodes {
			get { return GetBoolProperty("AllowCheckNodes", false); }
			set { SetBoolProperty("AllowCheckNodes", false, value); LayoutChanged(); }
		}
		public bool CheckNodesRecursive {
			get { return GetBoolProperty("CheckNodesRecursive", false); }
			set { SetBoolProperty("CheckNodesRecursive", false, value); }
		}
		public bool EnableHotTrack {
			get { return GetBoolProperty("EnableHotTrack", true); }
			set { SetBoolProperty("EnableHotTrack", true, value); }
		}
		public bool ShowTreeLines {
			get { return GetBoolProperty("ShowTreeLines", true); }
			set { SetBoolProperty("ShowTreeLines", true, value); LayoutChanged(); }
		}
		public bool EnableNodeTextWrapping {
			get { return GetBoolProperty("EnableNodeTextWrapping", false); }
			set { SetBoolProperty("EnableNodeTextWrapping", false, value); LayoutChanged(); }
		}
		public ItemLinkMode NodeLinkMode {
			get { return (ItemLinkMode)GetEnumProperty("NodeLinkMode", ItemLinkMode.TextOnly); }
			set { SetEnumProperty("NodeLinkMode", ItemLinkMode.TextOnly, value); LayoutChanged(); }
		}
		public TreeViewNodeImagePosition NodeImagePosition {
			get { return (TreeViewNodeImagePosition)GetEnumProperty("NodeImagePosition", TreeViewNodeImagePosition.Left); }
			set { SetEnumProperty("NodeImagePosition", TreeViewNodeImagePosition.Left, value); LayoutChanged(); }
		}

		// The names of the fields a bound node reads; an empty name means the default field.
		public string TextField {
			get { return GetStringProperty("TextField", string.Empty); }
			set { SetStringProperty("TextField", string.Empty, value); OnDataFieldChanged(); }
		}
		public string NameField {
			get { return GetStringProperty("NameField", string.Empty); }
			set { SetStringProperty("NameField", string.Empty, value); OnDataFieldChanged(); }
		}
		public string NavigateUrlField {
			get { return GetStringProperty("NavigateUrlField", string.Empty); }
			set { SetStringProperty("NavigateUrlField", string.Empty, value); OnDataFieldChanged(); }
		}
		public string ToolTipField {
			get { return GetStringProperty("ToolTipField", string.Empty); }
			set { SetStringProperty("ToolTipField", string.Empty, value); OnDataFieldChanged(); }
		}
		public string ImageUrlField {
			get { return GetStringProperty("ImageUrlField", string.Empty); }
			set { SetStringProperty("ImageUrlField", string.Empty, value); OnDataFieldChanged(); }
		}
		// A changed field name takes effect at the next binding; the hierarchy is rebuilt.
		protected void OnDataFieldChanged() { LayoutChanged(); }

		// Appearance settings: stored, not rendered by the stand-in.
		public virtual string Theme {
			get { return GetStringProperty("Theme", string.Empty); }
			set { SetStringProperty("Theme", string.Empty, value); }
		}
		public virtual string CssFilePath {
			get { return GetStringProperty("CssFilePath", string.Empty); }
			set { SetStringProperty("CssFilePath", string.Empty, value); }
		}
		public virtual string CssPostfix {
			get { return GetStringProperty("CssPostfix", string.Empty); }
			set { SetStringProperty("CssPostfix", string.Empty, value); }
		}
		public virtual string Cursor {
			get { return GetStringProperty("Cursor", string.Empty); }
			set { SetStringProperty("Cursor", string.Empty, value); }
		}
		public virtual BackgroundImage BackgroundImage { get { return backgroundImage ?? (backgroundImage = new BackgroundImage()); } }
		public virtual BorderWrapper Border { get { return border ?? (border = new BorderWrapper()); } }
		public virtual Border BorderLeft { get { return borderLeft ?? (borderLeft = new Border()); } }
		public virtual Border BorderTop { get { return borderTop ?? (borderTop = new Border()); } }
		public virtual Border BorderRight { get { return borderRight ?? (borderRight = new Border()); } }
		public virtual Border BorderBottom { get { return borderBottom ?? (borderBottom = new Border()); } }
		public virtual DisabledStyle DisabledStyle { get { return disabledStyle ?? (disabledStyle = new DisabledStyle()); } }
		public LoadingPanelStyle LoadingPanelStyle { get { return loadingPanelStyle ?? (loadingPanelStyle = new LoadingPanelStyle()); } }
		public LinkStyle LinkStyle { get { return linkStyle ?? (linkStyle = new LinkStyle()); } }
		public TreeViewStyles Styles { get { return styles ?? (styles = new TreeViewStyles(this)); } }
		public TreeViewImages Images { get { return images ?? (images = new TreeViewImages(this)); } }
		public ImageProperties LoadingPanelImage { get { return loadingPanelImage ?? (loadingPanelImage = new ImageProperties(this)); } }
		public ImagesBase ParentImages { get; set; }
		public StylesBase ParentStyles { get; set; }
		public SettingsLoadingPanel SettingsLoadingPanel { get { return settingsLoadingPanel ?? (settingsLoadingPanel = new SettingsLoadingPanel(this)); } }

		// Data binding: hierarchical data is read through its hierarchical view.
		protected internal override void PerformDataBinding(string dataHelperName, IEnumerable data) {
			IHierarchicalEnumerable hierarchicalData = GetHierarchicalData();
			DataMediator.PerformDataBinding(hierarchicalData ?? data);
		}
		IHierarchicalEnumerable GetHierarchicalData() {
			if(DataSource is IHierarchicalEnumerable)
				return (IHierarchicalEnumerable)DataSource;
			IHierarchicalDataSource source = DataSource as IHierarchicalDataSource;
			if(source == null && DataSource == null && !string.IsNullOrEmpty(DataSourceID) && NamingContainer != null)
				source = NamingContainer.FindControl(DataSourceID) as IHierarchicalDataSource;
			if(source == null) return null;
			HierarchicalDataSourceView view = source.GetHierarchicalView(string.Empty);
			return view != null ? view.Select() : null;
		}
		protected internal void RaiseNodeDataBound(TreeViewNode node) { OnNodeDataBound(new TreeViewNodeEventArgs(node)); }
		protected internal void RaiseVirtualModeCreateChildren(ref TreeViewVirtualModeCreateChildrenEventArgs e) { OnVirtualModeCreateChildren(ref e); }

		// Events
		public event TreeViewNodeEventHandler NodeClick {
			add { Events.AddHandler(EventNodeClick, value); }
			remove { Events.RemoveHandler(EventNodeClick, value); }
		}
		public event TreeViewNodeCommandEventHandler NodeCommand {
			add { Events.AddHandler(EventNodeCommand, value); }
			remove { Events.RemoveHandler(EventNodeCommand, value); }
		}
		public event TreeViewNodeEventHandler NodeDataBound {
			add { Events.AddHandler(EventNodeDataBound, value); }
			remove { Events.RemoveHandler(EventNodeDataBound, value); }
		}
		public event TreeViewNodeEventHandler ExpandedChanged {
			add { Events.AddHandler(EventExpandedChanged, value); }
			remove { Events.RemoveHandler(EventExpandedChanged, value); }
		}
		public event TreeViewNodeCancelEventHandler ExpandedChanging {
			add { Events.AddHandler(EventExpandedChanging, value); }
			remove { Events.RemoveHandler(EventExpandedChanging, value); }
		}
		public event TreeViewNodeEventHandler CheckedChanged {
			add { Events.AddHandler(EventCheckedChanged, value); }
			remove { Events.RemoveHandler(EventCheckedChanged, value); }
		}
		public event TreeViewVirtualModeCreateChildrenEventHandler VirtualModeCreateChildren {
			add { Events.AddHandler(EventVirtualModeCreateChildren, value); }
			remove { Events.RemoveHandler(EventVirtualModeCreateChildren, value); }
		}
		protected internal virtual void OnNodeClick(TreeViewNodeEventArgs e) {
			TreeViewNodeEventHandler handler = Events[EventNodeClick] as TreeViewNodeEventHandler;
			if(handler != null) handler(this, e);
		}
		protected virtual void OnNodeCommand(TreeViewNodeCommandEventArgs e) {
			TreeViewNodeCommandEventHandler handler = Events[EventNodeCommand] as TreeViewNodeCommandEventHandler;
			if(handler != null) handler(this, e);
		}
		protected internal virtual void OnNodeDataBound(TreeViewNodeEventArgs e) {
			TreeViewNodeEventHandler handler = Events[EventNodeDataBound] as TreeViewNodeEventHandler;
			if(handler != null) handler(this, e);
		}
		protected internal virtual void OnExpandedChanged(TreeViewNodeEventArgs e) {
			TreeViewNodeEventHandler handler = Events[EventExpandedChanged] as TreeViewNodeEventHandler;
			if(handler != null) handler(this, e);
		}
		protected internal virtual void OnExpandedChanging(TreeViewNodeCancelEventArgs e) {
			TreeViewNodeCancelEventHandler handler = Events[EventExpandedChanging] as TreeViewNodeCancelEventHandler;
			if(handler != null) handler(this, e);
		}
		protected internal virtual void OnCheckedChanged(TreeViewNodeEventArgs e) {
			TreeViewNodeEventHandler handler = Events[EventCheckedChanged] as TreeViewNodeEventHandler;
			if(handler != null) handler(this, e);
		}
		protected internal virtual void OnVirtualModeCreateChildren(ref TreeViewVirtualModeCreateChildrenEventArgs e) {
			TreeViewVirtualModeCreateChildrenEventHandler handler = Events[EventVirtualModeCreateChildren] as TreeViewVirtualModeCreateChildrenEventHandler;
			if(handler != null) handler(this, e);
		}

		// The client's actions, on a postback or a callback.
		void IPostBackEventHandler.RaisePostBackEvent(string eventArgument) { RaisePostBackEvent(eventArgument); }
		protected virtual void RaisePostBackEvent(string eventArgument) { ProcessEventArgument(eventArgument); }
		protected override void RaiseCallbackEvent(string eventArgument) {
			base.RaiseCallbackEvent(eventArgument);
			ProcessEventArgument(eventArgument);
		}
		// An expand callback answers with the markup of the node's children: the hierarchy is built
		// with the node in the root's place, and the answer is what its top render control holds.
		protected override object GetCallbackResult() {
			if(expandedNode == null) return null;
			callbackRoot = expandedNode;
			ResetControlHierarchy();
			string result = RenderUtils.GetControlChildrenRenderResult(Controls.Count > 0 ? Controls[0] : null);
			callbackRoot = null;
			ResetControlHierarchy();
			return result;
		}
		protected void ProcessEventArgument(string eventArgument) {
			if(string.IsNullOrEmpty(eventArgument)) return;
			int separator = eventArgument.IndexOf(':');
			if(separator < 0) return;
			string command = eventArgument.Substring(0, separator).Trim().ToUpperInvariant();
			TreeViewNode node = FindNodeByIndexPath(eventArgument.Substring(separator + 1).Trim());
			if(node == null) return;
			switch(command) {
				case "CLICK":
					if(AllowSelectNode) SelectedNode = node;
					OnNodeClick(new TreeViewNodeEventArgs(node));
					break;
				case "EXPAND":
					if(ChangeNodeExpanded(node, true)) expandedNode = node;
					break;
				case "COLLAPSE":
					ChangeNodeExpanded(node, false);
					break;
				case "CHECK":
				case "UNCHECK":
					bool check = command == "CHECK";
					if(node.Checked != check) {
						node.Checked = check;
						if(CheckNodesRecursive)
							foreach(TreeViewNode child in node.Nodes.FindAllRecursiveNodes()) child.Checked = check;
						OnCheckedChanged(new TreeViewNodeEventArgs(node));
					}
					break;
			}
		}
		// Changes the node's expanded state unless an ExpandedChanging handler cancels the change.
		protected bool ChangeNodeExpanded(TreeViewNode node, bool expanded) {
			if(node.Expanded == expanded) return false;
			TreeViewNodeCancelEventArgs args = new TreeViewNodeCancelEventArgs(node);
			OnExpandedChanging(args);
			if(args.Cancel) return false;
			if(expanded) DataMediator.EnsureChildren(node);
			node.Expanded = expanded;
			OnExpandedChanged(new TreeViewNodeEventArgs(node));
			return true;
		}
		// The nodes (from the root down, in real mode) and the settings keep their state with the
		// control's; in virtual mode the names of the expanded nodes are kept.
		protected override IStateManager[] GetStateManagedObjects() {
			return NavStateHelper.Merge(base.GetStateManagedObjects(), IsVirtualModeEnabled() ? null : DataMediator.RootNodeInternal, SettingsLoadingPanel, LoadingPanelImage);
		}
		protected override object SaveViewState() {
			if(IsVirtualModeEnabled())
				SetObjectProperty("ExpandedNodeNames", null, DataMediator.RootNodeInternal.Nodes.FindAllRecursiveNodes().FindAll(n => n.Expanded).ConvertAll(n => n.Name).ToArray());
			return base.SaveViewState();
		}
		protected override bool OnBubbleEvent(object source, EventArgs args) {
			TreeViewNodeCommandEventArgs commandArgs = args as TreeViewNodeCommandEventArgs;
			if(commandArgs != null) {
				OnNodeCommand(commandArgs);
				return true;
			}
			return base.OnBubbleEvent(source, args);
		}
	}

	public partial class TreeViewNodeCollection {
		// Every node below this collection, depth first.
		internal List<TreeViewNode> FindAllRecursiveNodes() { return new List<TreeViewNode>(FindAllRecursive<TreeViewNode>(n => true)); }
	}
}

namespace DevExpress.Web.Internal {
	public static partial class DataUtils {
		// Hands the named field's value (a property of the data object) to setValue as text. A missing
		// field is skipped, unless it is required outside design mode, when binding fails.
		public static void GetFieldValue(object dataObject, string fieldName, bool required, bool designMode, Action<string> setValue) {
			if(dataObject == null || string.IsNullOrEmpty(fieldName)) return;
			PropertyDescriptor property = TypeDescriptor.GetProperties(dataObject).Find(fieldName, true);
			if(property != null) {
				setValue(CommonUtils.ValueToString(property.GetValue(dataObject)));
				return;
			}
			if(required && !designMode)
				throw new HttpException(string.Format("A field or property with the name '{0}' was not found on the selected data source.", fieldName));
		}
	}
}
