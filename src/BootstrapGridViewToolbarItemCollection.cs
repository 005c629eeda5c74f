/*
 * Gives the BootstrapGridView toolbar two item collections: one for top-level items and one for
 * the sub-items of an item. Each hides the base indexer and lookups with members that return the
 * Bootstrap item type, relying on GetKnownType to keep only that type in the collection. The Add
 * overloads build a new item, add it through AddInternal and return it, so callers can go on
 * setting it up. The predicate members forward to the base generic versions with the Bootstrap
 * item type.
 */
using System;
using System.Collections.Generic;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// The top-level items of a BootstrapGridView toolbar; only BootstrapGridViewToolbarItem is a
	/// known item type, so the typed members can cast.
	/// </summary>
	public class BootstrapGridViewToolbarItemCollection : GridViewToolbarItemCollection {
		public BootstrapGridViewToolbarItemCollection() : base() { }
		/// <summary>
		/// Ties the collection to the given root item.
		/// </summary>
		public BootstrapGridViewToolbarItemCollection(GridToolbarItem rootItem) : base(rootItem) { }
		public new BootstrapGridViewToolbarItem this[int index] {
			// Goes through the non-generic IList indexer so the stored object is read directly,
			// then cast to the Bootstrap item.
			get { return (BootstrapGridViewToolbarItem)((System.Collections.IList)this)[index]; }
			set { ((System.Collections.IList)this)[index] = value; }
		}
		/// <summary>
		/// AddInternal returns the added item, which is cast back to the type just built.
		/// </summary>
		public BootstrapGridViewToolbarItem Add() {
			return (BootstrapGridViewToolbarItem)AddInternal(new BootstrapGridViewToolbarItem());
		}
		public BootstrapGridViewToolbarItem Add(string text) {
			// A missing name and icon default to empty strings.
			return Add(text, "", "");
		}
		public BootstrapGridViewToolbarItem Add(string text, string name) {
			// With no icon given, the icon CSS class is an empty string.
			return Add(text, name, "");
		}
		public BootstrapGridViewToolbarItem Add(string text, string name, string iconCssClass) {
			return (BootstrapGridViewToolbarItem)AddInternal(new BootstrapGridViewToolbarItem(text, name, iconCssClass));
		}
		public void AddRange(IEnumerable<BootstrapGridViewToolbarItem> items) {
			// Forwards to the base AddRange with the Bootstrap item type.
			base.AddRange(items);
		}
		public int IndexOf(Predicate<BootstrapGridViewToolbarItem> match) {
			return base.IndexOf(match);
		}
		public BootstrapGridViewToolbarItem Find(Predicate<BootstrapGridViewToolbarItem> match) {
			return base.Find(match);
		}
		public IEnumerable<BootstrapGridViewToolbarItem> FindAll(Predicate<BootstrapGridViewToolbarItem> match) {
			return base.FindAll(match);
		}
		public new BootstrapGridViewToolbarItem GetVisibleItem(int index) {
			// Uses an as cast, so a visible item of another type would come back as null.
			return base.GetVisibleItem(index) as BootstrapGridViewToolbarItem;
		}
		public BootstrapGridViewToolbarItem FindRecursive(Predicate<BootstrapGridViewToolbarItem> match) {
			// Forwards the typed predicate to the base FindRecursive.
			return base.FindRecursive(match);
		}
		public new BootstrapGridViewToolbarItem FindByName(string name) {
			// When nothing has that name the base result is null, and the cast passes null
			// through.
			return (BootstrapGridViewToolbarItem)base.FindByName(name);
		}
		public new BootstrapGridViewToolbarItem FindByText(string text) {
			return (BootstrapGridViewToolbarItem)base.FindByText(text);
		}
		/// <summary>
		/// Keeps items of this collection to BootstrapGridViewToolbarItem.
		/// </summary>
		protected override Type GetKnownType() {
			return typeof(BootstrapGridViewToolbarItem);
		}
	}
	/// <summary>
	/// The sub-items of a BootstrapGridView toolbar item.
	/// </summary>
	public class BootstrapGridViewToolbarMenuItemCollection : GridViewToolbarItemCollection {
		public BootstrapGridViewToolbarMenuItemCollection() { }
		/// <summary>
		/// Ties the sub-item collection to its parent toolbar item.
		/// </summary>
		public BootstrapGridViewToolbarMenuItemCollection(BootstrapGridViewToolbarItemBase parent) : base(parent) { }
		public new BootstrapGridViewToolbarMenuItem this[int index] {
			get { return (BootstrapGridViewToolbarMenuItem)((System.Collections.IList)this)[index]; }
			set { ((System.Collections.IList)this)[index] = value; }
		}
		public BootstrapGridViewToolbarMenuItem Add() { return (BootstrapGridViewToolbarMenuItem)AddInternal(new BootstrapGridViewToolbarMenuItem()); }
		/// <summary>
		/// Missing name and icon CSS class default to empty strings, as in the top-level
		/// collection.
		/// </summary>
		public BootstrapGridViewToolbarMenuItem Add(string text) { return Add(text, "", ""); }
		public BootstrapGridViewToolbarMenuItem Add(string text, string name) { return Add(text, name, ""); }
		public BootstrapGridViewToolbarMenuItem Add(string text, string name, string iconCssClass) {
			return (BootstrapGridViewToolbarMenuItem)AddInternal(new BootstrapGridViewToolbarMenuItem(text, name, iconCssClass));
		}
		public new BootstrapGridViewToolbarMenuItem FindByName(string name) {
			return (BootstrapGridViewToolbarMenuItem)base.FindByName(name);
		}
		/// <summary>
		/// Keeps sub-items to BootstrapGridViewToolbarMenuItem, unlike the top-level item type.
		/// </summary>
		protected override Type GetKnownType() {
			return typeof(BootstrapGridViewToolbarMenuItem);
		}
	}
}
