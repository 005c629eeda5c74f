using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Web.Bootstrap.Internal;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// The classes of the tree view's parts. The root carries the "dxbs-treeview" system class;
	/// the expand and collapse buttons default to the Bootstrap angle icons; the node, node text
	/// and node list classes have no default and render only what is set.
	/// </summary>
	public class BootstrapTreeViewCssClasses : BootstrapCssClasses {
		public const string TreeViewSystemCssClass = "dxbs-treeview";
		public const string NodeListKey = "NodeList";
		public const string NodeKey = "Node";
		public const string NodeTextKey = "NodeText";
		public const string IconExpandNodeKey = "IconExpandNode";
		public const string IconCollapseNodeKey = "IconCollapseNode";
		public BootstrapTreeViewCssClasses(ASPxWebControl control) : base(control) { }
		[
		AutoFormatEnable,
		NotifyParentProperty(true),
		DefaultValue(""),
		Localizable(false),
		DevExpressWebBootstrapLocalizedDescription("BootstrapTreeViewCssClassesNodeList")
		]
		public string NodeList {
			get { return GetCssClass(NodeListKey); }
			set { SetCssClass(NodeListKey, value); }
		}
		[
		AutoFormatEnable,
		NotifyParentProperty(true),
		DefaultValue(""),
		Localizable(false),
		DevExpressWebBootstrapLocalizedDescription("BootstrapTreeViewCssClassesNode")
		]
		public string Node {
			get { return GetCssClass(NodeKey); }
			set { SetCssClass(NodeKey, value); }
		}
		[
		AutoFormatEnable,
		NotifyParentProperty(true),
		DefaultValue(""),
		Localizable(false),
		DevExpressWebBootstrapLocalizedDescription("BootstrapTreeViewCssClassesNodeText")
		]
		public string NodeText {
			get { return GetCssClass(NodeTextKey); }
			set { SetCssClass(NodeTextKey, value); }
		}
		[
		AutoFormatEnable,
		NotifyParentProperty(true),
		DefaultValue(""),
		Localizable(false),
		DevExpressWebBootstrapLocalizedDescription("BootstrapTreeViewCssClassesIconExpandNode")
		]
		public string IconExpandNode {
			get { return GetCssClass(IconExpandNodeKey); }
			set { SetCssClass(IconExpandNodeKey, value); }
		}
		[
		AutoFormatEnable,
		NotifyParentProperty(true),
		DefaultValue(""),
		Localizable(false),
		DevExpressWebBootstrapLocalizedDescription("BootstrapTreeViewCssClassesIconCollapseNode")
		]
		public string IconCollapseNode {
			get { return GetCssClass(IconCollapseNodeKey); }
			set { SetCssClass(IconCollapseNodeKey, value); }
		}
		/// <summary>
		/// A collapsed node shows the expand icon (angle right), an expanded one the collapse icon
		/// (angle down), unless other icon classes are set.
		/// </summary>
		protected override void PopulateDefaultCssClasses(Dictionary<string, string> cssClasses) {
			base.PopulateDefaultCssClasses(cssClasses);
			cssClasses.Add(ControlCssClassKey, TreeViewSystemCssClass);
			cssClasses.Add(IconExpandNodeKey, BootstrapIconCssClasses.GetCssClass(BootstrapIcon.AngleRight));
			cssClasses.Add(IconCollapseNodeKey, BootstrapIconCssClasses.GetCssClass(BootstrapIcon.AngleDown));
		}
		protected override void PopulateCssClassesList(List<string> list) {
			base.PopulateCssClassesList(list);
			list.AddRange(new List<string>() { NodeListKey, NodeKey, NodeTextKey, IconExpandNodeKey, IconCollapseNodeKey });
		}
	}
}
