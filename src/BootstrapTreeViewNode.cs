/*
 * A tree view node for the Bootstrap tree view. It hides the base node's check-box, image and
 * style members from designers and the editor, and offers CSS class strings and a badge in their
 * place. IconCssClass is stored in the image's sprite CSS class, CssClass in the node style, and
 * TextCssClass in the node's string property store. The badge is created on first use, takes part
 * in view state and in Assign, and has its text HTML-encoded by the owning tree view once one is
 * attached. Child nodes live in a BootstrapTreeViewNodeCollection.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Utils.Design;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;
#region DevExpress.Web.Bootstrap
namespace DevExpress.Web.Bootstrap
{
	public class BootstrapTreeViewNode : TreeViewNode, IBSBadgeOwner
	{
		public BootstrapTreeViewNode() : base()
		{
		}
		public BootstrapTreeViewNode(string text) : base(text)
		{
		}
		public BootstrapTreeViewNode(string text, string name) : base(text, name)
		{
		}
		/// <summary>
		/// The base receives an empty third argument, and the icon is applied afterwards through
		/// IconCssClass, which means through the sprite CSS class. The constructors below follow
		/// the same pattern.
		/// </summary>
		public BootstrapTreeViewNode(string text, string name, string iconCssClass) : base(text, name, string.Empty)
		{
			IconCssClass = iconCssClass;
		}
		public BootstrapTreeViewNode(string text, string name, string iconCssClass, string navigateUrl) : base(text, name, string.Empty, navigateUrl)
		{
			IconCssClass = iconCssClass;
		}
		public BootstrapTreeViewNode(string text, string name, string iconCssClass, string navigateUrl, string target) : base(text, name, string.Empty, navigateUrl, target)
		{
			IconCssClass = iconCssClass;
		}
		/// <summary>
		/// Ties the node to a tree view; the real-mode mediator uses it for its root node.
		/// </summary>
		protected internal BootstrapTreeViewNode(ASPxTreeView treeView) : base(treeView)
		{
		}
		/// <summary>
		/// These members hide the base members only to attach the hiding attributes. Get and set
		/// pass straight through to the base.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool AllowCheck
		{
			get { return base.AllowCheck; }
			set { base.AllowCheck = value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override bool Checked
		{
			get { return base.Checked; }
			set { base.Checked = value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override CheckState CheckState
		{
			get { return base.CheckState; }
			// The setter stays internal, so outside code can read the check state but cannot
			// assign it.
			internal set { base.CheckState = value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ItemImageProperties Image { get { return base.Image; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new TreeViewNodeStyle NodeStyle { get { return base.NodeStyle; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new TreeViewNodeTextStyle TextStyle { get { return base.TextStyle; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new AppearanceStyle ImageStyle { get { return base.ImageStyle; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new TreeViewNodeCheckBoxStyle CheckBoxStyle { get { return base.CheckBoxStyle; } }
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new BootstrapTreeViewNode Parent { get { return (BootstrapTreeViewNode)base.Parent; } }
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new BootstrapTreeView TreeView { get { return (BootstrapTreeView)base.TreeView; } }
		[
		DevExpressWebBootstrapLocalizedDescription("BootstrapTreeViewNodeBadge"),
		NotifyParentProperty(true), AutoFormatEnable, PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		public BootstrapBadgeProperties Badge
		{
			get
			{
				// The badge is created on first read, so Badge never returns null.
				// GetStateManagedObjects and Assign both read it, so either call creates it.
				if(badge == null) badge = new BootstrapBadgeProperties(this);
				return badge;
			}
		}
		BootstrapBadgeProperties badge;
		[
		LocalizableAttribute(false), DefaultValue(""), AutoFormatDisable,
		DevExpressWebBootstrapLocalizedDescription("BootstrapTreeViewNodeCssClass")
		]
		public string CssClass
		{
			// Stored on NodeStyle, so this is the same value as NodeStyle.CssClass.
			get { return this.NodeStyle.CssClass; }
			set { this.NodeStyle.CssClass = value; }
		}
		[
		LocalizableAttribute(false), DefaultValue(""), AutoFormatDisable,
		]
		public string TextCssClass
		{
			// Kept under the key "TextCssClass" with an empty default; Assign copies it
			// explicitly.
			get { return GetStringProperty("TextCssClass", string.Empty); }
			set { SetStringProperty("TextCssClass", string.Empty, value); }
		}
		[
		DefaultValue(""), LocalizableAttribute(false),
		DevExpressWebBootstrapLocalizedDescription("BootstrapTreeViewNodeIconCssClass"), AutoFormatDisable
		]
		public string IconCssClass
		{
			// No field backs this property; the value lives in Image.SpriteProperties.CssClass.
			get { return Image.SpriteProperties.CssClass; }
			set
			{
				Image.SpriteProperties.CssClass = value;
			}
		}
		[
		DevExpressWebBootstrapLocalizedDescription("BootstrapTreeViewNodeNodes"), MergableProperty(false), AutoFormatDisable,
		NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		public new BootstrapTreeViewNodeCollection Nodes { get { return (BootstrapTreeViewNodeCollection)base.Nodes; } }
		/// <summary>
		/// The base members are copied first. The badge and TextCssClass are copied only when the
		/// source is a BootstrapTreeViewNode, so assigning from a plain TreeViewNode copies the
		/// base members alone.
		/// </summary>
		public override void Assign(CollectionItem source)
		{
			base.Assign(source);
			BootstrapTreeViewNode sourceNode = source as BootstrapTreeViewNode;
			if(sourceNode != null)
			{
				this.Badge.Assign(sourceNode.Badge);
				this.TextCssClass = sourceNode.TextCssClass;
			}
		}
		protected override IStateManager[] GetStateManagedObjects()
		{
			// Adds the badge to the base's state-managed objects, so its settings are tracked and
			// restored with the node's view state.
			return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), this.Badge);
		}
		protected override TreeViewNodeCollection CreateNodesCollection()
		{
			// Children get the Bootstrap collection type, which is why the Nodes cast holds.
			return new BootstrapTreeViewNodeCollection(this);
		}
#region  IBSBadgeOwner
		/// <summary>
		/// Without an owning tree view the text is returned unencoded; once one is attached, the
		/// tree view encodes it.
		/// </summary>
		string IBSBadgeOwner.ProcessBadgeText(string text)
		{
			if(TreeView == null) {
				return text;
			}
			return TreeView.HtmlEncode(text);
		}
		#endregion
	}
}
#endregion
