/*
 * Gives the sub-item collection of a toolbar item a BootstrapToolbarMenuItem surface over
 * MenuItemCollection. Every member either passes BootstrapToolbarMenuItem to a generic base helper
 * or casts the base result. GetKnownType reports the same type to the base, so the base and these
 * wrappers agree on the item type.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// Typed wrapper for the sub-items of a toolbar item; GetKnownType tells the base collection to
	/// create BootstrapToolbarMenuItem instances.
	/// </summary>
	public class BootstrapToolbarMenuItemCollection : MenuItemCollection {
		public BootstrapToolbarMenuItemCollection()
			: base() { }
		public BootstrapToolbarMenuItemCollection(BootstrapToolbarItemBase item) : base(item) { }
		public new BootstrapToolbarMenuItem this[int index] {
			// This is a direct cast, so reading an item of another type throws.
			get { return (BootstrapToolbarMenuItem)((IList)this)[index]; }
			set { ((IList)this)[index] = value; }
		}
		public new BootstrapToolbarMenuItem Add() {
			// The result of AddInternal is cast back to the item type. The shorter Add overloads
			// fill the name and icon class with empty strings.
			return (BootstrapToolbarMenuItem)base.AddInternal(new BootstrapToolbarMenuItem());
		}
		public new BootstrapToolbarMenuItem Add(string text) {
			return Add(text, "", "");
		}
		public new BootstrapToolbarMenuItem Add(string text, string name) {
			return Add(text, name, "");
		}
		public new BootstrapToolbarMenuItem Add(string text, string name, string iconCssClass) {
			return (BootstrapToolbarMenuItem)base.AddInternal(new BootstrapToolbarMenuItem(text, name, iconCssClass));
		}
		public void AddRange(IEnumerable<BootstrapToolbarMenuItem> items) {
			base.AddRange<BootstrapToolbarMenuItem>(items);
		}
		public int IndexOf(Predicate<BootstrapToolbarMenuItem> match) {
			return base.IndexOf<BootstrapToolbarMenuItem>(match);
		}
		public new BootstrapToolbarMenuItem Find(Predicate<BootstrapToolbarMenuItem> match) {
			return base.Find<BootstrapToolbarMenuItem>(match);
		}
		public IEnumerable<BootstrapToolbarMenuItem> FindAll(Predicate<BootstrapToolbarMenuItem> match) {
			return base.FindAll<BootstrapToolbarMenuItem>(match);
		}
		public void RemoveAll(Predicate<BootstrapToolbarMenuItem> match) {
			base.RemoveAll<BootstrapToolbarMenuItem>(match);
		}
		/// <summary>
		/// Returns the collection itself so calls can be chained.
		/// </summary>
		public BootstrapToolbarMenuItemCollection ForEach(Action<BootstrapToolbarMenuItem> action) {
			base.ForEach<BootstrapToolbarMenuItem>(action);
			return this;
		}
		public List<TOutput> ConvertAll<TOutput>(Converter<BootstrapToolbarMenuItem, TOutput> converter) {
			// The base helper takes the output type first and the item type second.
			return base.ConvertAll<TOutput, BootstrapToolbarMenuItem>(converter);
		}
		public new BootstrapToolbarMenuItem GetVisibleItem(int index) {
			// as yields null when no item is found or when the found item is of another type.
			return base.GetVisibleItem(index) as BootstrapToolbarMenuItem;
		}
		public new BootstrapToolbarMenuItem FindRecursive(Predicate<BootstrapToolbarMenuItem> match) {
			return base.FindRecursive<BootstrapToolbarMenuItem>(match);
		}
		public IEnumerable<BootstrapToolbarMenuItem> FindAllRecursive(Predicate<BootstrapToolbarMenuItem> match) {
			return base.FindAllRecursive<BootstrapToolbarMenuItem>(match);
		}
		public void RemoveAllRecursive(Predicate<BootstrapToolbarMenuItem> match) {
			base.RemoveAllRecursive<BootstrapToolbarMenuItem>(match);
		}
		public new BootstrapToolbarMenuItem FindByName(string name) {
			// A null from the base stays null; a found item of another type throws.
			return (BootstrapToolbarMenuItem)base.FindByName(name);
		}
		public new BootstrapToolbarMenuItem FindByText(string text) {
			return (BootstrapToolbarMenuItem)base.FindByText(text);
		}
		protected override Type GetKnownType() {
			return typeof(BootstrapToolbarMenuItem);
		}
	}
}
