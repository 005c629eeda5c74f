/*
 * A typed collection of Bootstrap tree view nodes. It wraps the base collection's Add overloads,
 * lookups and generic predicate helpers so that callers get BootstrapTreeViewNode values without
 * casting. Nodes built through CreateNewNode are BootstrapTreeViewNode instances, and
 * GetKnownTypes names both the regular and the virtual Bootstrap node types. The collection's
 * owner may be a regular node or a virtual node.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using DevExpress.Utils.Design;
#region DevExpress.Web.Bootstrap
namespace DevExpress.Web.Bootstrap
{
	[
	Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))
	]
	public class BootstrapTreeViewNodeCollection : TreeViewNodeCollection
	{
		public BootstrapTreeViewNodeCollection() : base()
		{
		}
		public BootstrapTreeViewNodeCollection(BootstrapTreeViewNode node) : base(node)
		{ }
		public BootstrapTreeViewNodeCollection(BootstrapTreeViewVirtualNode node) : base(node)
		{ }
		/// <summary>
		/// Factory override that builds Bootstrap nodes; the icon class reaches the node through
		/// its IconCssClass, not through the base image argument.
		/// </summary>
		protected override TreeViewNode CreateNewNode(string text, string name, string iconCssClass, string navigateUrl, string target)
		{
			return new BootstrapTreeViewNode(text, name, iconCssClass, navigateUrl, target);
		}
		/// <summary>
		/// Reads and writes go through the non-generic IList. The getter cast requires the item at
		/// that index to be a BootstrapTreeViewNode, or it raises InvalidCastException.
		/// </summary>
		public new BootstrapTreeViewNode this[int index] { get { return (BootstrapTreeViewNode)((System.Collections.IList)this)[index]; } set { ((System.Collections.IList)this)[index] = value; } }
		/// <summary>
		/// Each Add overload casts the base result, which relies on the base creating nodes of the
		/// Bootstrap type.
		/// </summary>
		public new BootstrapTreeViewNode Add()
		{
			return (BootstrapTreeViewNode)base.Add();
		}
		public new BootstrapTreeViewNode Add(string text)
		{
			// Missing arguments become empty strings. For example, Add("Home") is the same as
			// Add("Home", "", "", "", "").
			return (BootstrapTreeViewNode)base.Add(text, string.Empty, string.Empty, string.Empty, string.Empty);
		}
		public new BootstrapTreeViewNode Add(string text, string name)
		{
			return (BootstrapTreeViewNode)base.Add(text, name, string.Empty, string.Empty, string.Empty);
		}
		public new BootstrapTreeViewNode Add(string text, string name, string iconCssClass)
		{
			return (BootstrapTreeViewNode)base.Add(text, name, iconCssClass, string.Empty, string.Empty);
		}
		public new BootstrapTreeViewNode Add(string text, string name, string iconCssClass, string navigateUrl)
		{
			return (BootstrapTreeViewNode)base.Add(text, name, iconCssClass, navigateUrl, string.Empty);
		}
		public new BootstrapTreeViewNode Add(string text, string name, string iconCssClass, string navigateUrl, string target)
		{
			return (BootstrapTreeViewNode)base.Add(text, name, iconCssClass, navigateUrl, target);
		}
		/// <summary>
		/// This and the helpers below pass BootstrapTreeViewNode as the type argument to the base's
		/// generic versions, so predicates and actions receive typed nodes.
		/// </summary>
		public void AddRange(IEnumerable<BootstrapTreeViewNode> items)
		{
			AddRange<BootstrapTreeViewNode>(items);
		}
		public int IndexOf(Predicate<BootstrapTreeViewNode> match)
		{
			return IndexOf<BootstrapTreeViewNode>(match);
		}
		public BootstrapTreeViewNode Find(Predicate<BootstrapTreeViewNode> match)
		{
			return Find<BootstrapTreeViewNode>(match);
		}
		public IEnumerable<BootstrapTreeViewNode> FindAll(Predicate<BootstrapTreeViewNode> match)
		{
			return FindAll<BootstrapTreeViewNode>(match);
		}
		public void RemoveAll(Predicate<BootstrapTreeViewNode> match)
		{
			RemoveAll<BootstrapTreeViewNode>(match);
		}
		/// <summary>
		/// Returns this collection so that calls can be chained.
		/// </summary>
		public new BootstrapTreeViewNodeCollection ForEach(Action<BootstrapTreeViewNode> action)
		{
			ForEach<BootstrapTreeViewNode>(action);
			return this;
		}
		/// <summary>
		/// The type arguments go output type first, then node type, the reverse of this method's
		/// own signature.
		/// </summary>
		public List<TOutput> ConvertAll<TOutput>(Converter<BootstrapTreeViewNode, TOutput> converter)
		{
			return ConvertAll<TOutput, BootstrapTreeViewNode>(converter);
		}
		public BootstrapTreeViewNode FindRecursive(Predicate<BootstrapTreeViewNode> match)
		{
			return FindRecursive<BootstrapTreeViewNode>(match);
		}
		public IEnumerable<BootstrapTreeViewNode> FindAllRecursive(Predicate<BootstrapTreeViewNode> match)
		{
			return FindAllRecursive<BootstrapTreeViewNode>(match);
		}
		public void RemoveAllRecursive(Predicate<BootstrapTreeViewNode> match)
		{
			RemoveAllRecursive<BootstrapTreeViewNode>(match);
		}
		/// <summary>
		/// The cast assumes the match is a BootstrapTreeViewNode. When the base returns null, the
		/// result is null.
		/// </summary>
		public new BootstrapTreeViewNode FindByName(string name)
		{
			return (BootstrapTreeViewNode)base.FindByName(name);
		}
		public new BootstrapTreeViewNode FindByText(string text)
		{
			return (BootstrapTreeViewNode)base.FindByText(text);
		}
		/// <summary>
		/// Lists both the regular and the virtual Bootstrap node types.
		/// </summary>
		protected override Type[] GetKnownTypes()
		{
			return new Type[] {
				typeof(BootstrapTreeViewNode),
				typeof(BootstrapTreeViewVirtualNode)
			};
		}
	}
}
#endregion
