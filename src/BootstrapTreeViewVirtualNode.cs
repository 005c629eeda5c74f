/*
 * The virtual-mode counterpart of BootstrapTreeViewNode. It hides the base node's check-box, image
 * and style members from designers and the editor, and offers CSS classes and a badge in their
 * place. IconCssClass is stored in the image's sprite CSS class, CssClass in the node style, and
 * TextCssClass in the node's string property store. The badge is created on first use, joins view
 * state and Assign, and has its text HTML-encoded through the owning tree view. Children are held
 * in a BootstrapTreeViewNodeCollection.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.Web;
using System.Web.Compilation;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Utils.Design;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;
#region DevExpress.Web.Bootstrap
namespace DevExpress.Web.Bootstrap
{
	public class BootstrapTreeViewVirtualNode : TreeViewVirtualNode, IBSBadgeOwner
	{ 
		/// <summary>
		/// Name comes before text here, the reverse of BootstrapTreeViewNode's constructors. For
		/// example, ("n1", "Item") sets name "n1" and text "Item".
		/// </summary>
		public BootstrapTreeViewVirtualNode(string name) : base(name)
		{
		}
		public BootstrapTreeViewVirtualNode(string name, string text) : base(name, text)
		{
		}
		/// <summary>
		/// The base receives an empty third argument, and the icon is then set through
		/// IconCssClass, which means the sprite CSS class.
		/// </summary>
		public BootstrapTreeViewVirtualNode(string name, string text, string iconCssClass) : base(name, text, string.Empty)
		{
			IconCssClass = iconCssClass;
		}
		public BootstrapTreeViewVirtualNode(string name, string text, string iconCssClass, string navigateUrl) : base(name, text, string.Empty, navigateUrl)
		{
			IconCssClass = iconCssClass;
		}
		public BootstrapTreeViewVirtualNode(string name, string text, string iconCssClass, string navigateUrl, string target) : base(name, text, string.Empty, navigateUrl, target)
		{
			IconCssClass = iconCssClass;
		}
		/// <summary>
		/// Ties the node to a tree view; the virtual-mode mediator uses it for its root node.
		/// </summary>
		protected internal BootstrapTreeViewVirtualNode(ASPxTreeView treeView) : base(treeView)
		{
		}
		[
		NotifyParentProperty(true), AutoFormatEnable, 
		PersistenceMode(PersistenceMode.InnerProperty), DevExpressWebBootstrapLocalizedDescription("BootstrapTreeViewVirtualNodeBadge"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		public BootstrapBadgeProperties Badge
		{
			get
			{
				// The badge is created on first read, so it is never null. GetStateManagedObjects
				// and Assign both read it, so either call creates it.
				if(badge == null) badge = new BootstrapBadgeProperties(this);
				return badge;
			}
		}
		BootstrapBadgeProperties badge;

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public bool AllowCheck
		{
			// Hides the base member only to add the hiding attributes; the value passes through
			// unchanged.
			get { return base.AllowCheck; }
			set { base.AllowCheck = value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public override bool Checked
		{
			get { return base.Checked; }
			set { base.Checked = value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public override CheckState CheckState
		{
			get { return base.CheckState; }
			// The setter stays internal, so outside code can read the state but cannot assign it.
			internal set { base.CheckState = value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public new ItemImageProperties Image { get { return base.Image; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public new TreeViewNodeStyle NodeStyle { get { return base.NodeStyle; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public new TreeViewNodeTextStyle TextStyle { get { return base.TextStyle; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public new AppearanceStyle ImageStyle { get { return base.ImageStyle; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public new TreeViewNodeCheckBoxStyle CheckBoxStyle { get { return base.CheckBoxStyle; } }
		[
		DefaultValue(""), LocalizableAttribute(false),
		DevExpressWebBootstrapLocalizedDescription("BootstrapTreeViewVirtualNodeCssClass"), AutoFormatDisable
		]
		public string CssClass
		{
			// Stored on NodeStyle, so this is the same value as NodeStyle.CssClass.
			get { return this.NodeStyle.CssClass; }
			set { this.NodeStyle.CssClass = value; }
		}
		[
		LocalizableAttribute(false), DefaultValue(""), AutoFormatDisable
		]
		public string TextCssClass
		{
			// Kept under the key "TextCssClass" with an empty default; Assign copies it
			// explicitly.
			get { return GetStringProperty("TextCssClass", string.Empty); }
			set { SetStringProperty("TextCssClass", string.Empty, value); }
		}
		[
		DefaultValue(""), LocalizableAttribute(false), AutoFormatDisable,
		DevExpressWebBootstrapLocalizedDescription("BootstrapTreeViewVirtualNodeIconCssClass")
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
		DevExpressWebBootstrapLocalizedDescription("BootstrapTreeViewVirtualNodeNodes"), MergableProperty(false), AutoFormatDisable,
		NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		public new BootstrapTreeViewNodeCollection Nodes { get { return (BootstrapTreeViewNodeCollection)base.Nodes; } }
		/// <summary>
		/// The base members are copied first. The badge and TextCssClass are copied only from
		/// another BootstrapTreeViewVirtualNode; any other source copies the base members alone.
		/// </summary>
		public override void Assign(CollectionItem source)
		{
			base.Assign(source);
			BootstrapTreeViewVirtualNode sourceNode = source as BootstrapTreeViewVirtualNode;
			if(sourceNode != null)
			{
				this.Badge.Assign(sourceNode.Badge);
				this.TextCssClass = sourceNode.TextCssClass;
			}
		}
		protected override IStateManager[] GetStateManagedObjects()
		{
			// Adds the badge to the base's state-managed objects, so its settings take part in
			// view state tracking.
			return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), this.Badge);
		}
		protected override TreeViewNodeCollection CreateNodesCollection()
		{
			return new BootstrapTreeViewNodeCollection(this);
		}
#region  IBSBadgeOwner
		/// <summary>
		/// Without an owning tree view the text passes through unencoded; otherwise the tree view
		/// HTML-encodes it.
		/// </summary>
		string IBSBadgeOwner.ProcessBadgeText(string text)
		{
			if(this.TreeView == null) {
				return text;
			}
			return this.TreeView.HtmlEncode(text);
		}
		#endregion
	}
}
#endregion
