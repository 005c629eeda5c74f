/*
 * Narrows the navigation bar's item collection to accordion items. Each member hides its base
 * counterpart with new, forwards to the base or to one of its generic helpers, and casts the
 * result back to BootstrapAccordionItem. Every Add overload builds a fresh BootstrapAccordionItem
 * and passes it through AddInternal, which is what lets the typed reads below cast safely. The
 * owning group, when one is given, goes to the base and is read back through Group.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// The items of one accordion group. Every item it creates is a BootstrapAccordionItem, which
	/// the typed members below cast to.
	/// </summary>
	[
	Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))
	]
	public class BootstrapAccordionItemCollection : NavBarItemCollection {
		public BootstrapAccordionItemCollection() : base() { }
		public BootstrapAccordionItemCollection(BootstrapAccordionGroup group) : base(group) { }
		/// <summary>
		/// A direct cast, so it throws InvalidCastException if the base holds a group of another
		/// type.
		/// </summary>
		public new BootstrapAccordionGroup Group { get { return (BootstrapAccordionGroup)base.Group; } }
		public new BootstrapAccordionItem this[int index] {
			// Both accessors go through the base's non-generic IList indexer. An item of another
			// type at that index makes the getter throw rather than return null.
			get { return (BootstrapAccordionItem)((System.Collections.IList)this)[index]; }
			set { ((System.Collections.IList)this)[index] = value; }
		}
		/// <summary>
		/// Creates an empty item and adds it through AddInternal, whose result is cast back to the
		/// accordion type.
		/// </summary>
		public new BootstrapAccordionItem Add() { return (BootstrapAccordionItem)AddInternal(new BootstrapAccordionItem()); }
		/// <summary>
		/// The shorter overloads fill in missing arguments with empty strings and end in the
		/// five-argument Add; the third argument is the icon CSS class.
		/// </summary>
		public new BootstrapAccordionItem Add(string text) { return Add(text, "", "", "", ""); }
		public new BootstrapAccordionItem Add(string text, string name) { return Add(text, name, "", "", ""); }
		public new BootstrapAccordionItem Add(string text, string name, string iconCssClass) { return Add(text, name, iconCssClass, "", ""); }
		/// <summary>
		/// Example: Add("Home", "home") becomes Add("Home", "home", "", "", ""), so the item has no
		/// icon class, URL or target.
		/// </summary>
		public new BootstrapAccordionItem Add(string text, string name, string iconCssClass, string navigateUrl) { return Add(text, name, iconCssClass, navigateUrl, ""); }
		public new BootstrapAccordionItem Add(string text, string name, string iconCssClass, string navigateUrl, string target) {
			return (BootstrapAccordionItem)AddInternal(new BootstrapAccordionItem(text, name, iconCssClass, navigateUrl, target));
		}
		/// <summary>
		/// Looks up the index with IndexOfName and then the item with FindByIndex. What comes back
		/// for an unknown name is whatever FindByIndex returns for that index, cast.
		/// </summary>
		public new BootstrapAccordionItem FindByName(string name) { return (BootstrapAccordionItem)FindByIndex(IndexOfName(name)); }
		public new BootstrapAccordionItem FindByText(string text) { return (BootstrapAccordionItem)FindByIndex(IndexOfText(text)); }
		/// <summary>
		/// These predicate and range helpers pass BootstrapAccordionItem as the type argument of
		/// the base's generic versions, so callers get typed items without casting.
		/// </summary>
		public new void AddRange(IEnumerable<BootstrapAccordionItem> items) { base.AddRange<BootstrapAccordionItem>(items); }
		public new int IndexOf(Predicate<BootstrapAccordionItem> match) { return IndexOf<BootstrapAccordionItem>(match); }
		public new BootstrapAccordionItem Find(Predicate<BootstrapAccordionItem> match) { return Find<BootstrapAccordionItem>(match); }
		public new IEnumerable<BootstrapAccordionItem> FindAll(Predicate<BootstrapAccordionItem> match) { return FindAll<BootstrapAccordionItem>(match); }
		public new void RemoveAll(Predicate<BootstrapAccordionItem> match) { RemoveAll<BootstrapAccordionItem>(match); }
		/// <summary>
		/// Returns the collection itself so calls can be chained.
		/// </summary>
		public new BootstrapAccordionItemCollection ForEach(Action<BootstrapAccordionItem> action) { base.ForEach<BootstrapAccordionItem>(action); return this; }
		/// <summary>
		/// The base method takes the output type first and the item type second, the reverse of the
		/// Converter order used in this signature.
		/// </summary>
		public new List<TOutput> ConvertAll<TOutput>(Converter<BootstrapAccordionItem, TOutput> converter) { return base.ConvertAll<TOutput, BootstrapAccordionItem>(converter); }
		/// <summary>
		/// Uses as rather than a cast, so an item of another type comes back as null instead of
		/// throwing.
		/// </summary>
		public new BootstrapAccordionItem GetVisibleItem(int index) { return base.GetVisibleItem(index) as BootstrapAccordionItem; }
	}
}
