/*
 * Exposes a CardViewToolbarItemCollection as a list of BootstrapCardViewToolbarMenuItem without
 * storing anything of its own. Reads and writes go through the base class's non-generic IList
 * view. Each Add overload builds a new item and passes it to AddInternal. The search, removal and
 * conversion helpers hide the base versions and forward to the base class's generic methods with
 * the item type filled in, so callers get typed results without casting. GetKnownType tells the
 * base class which item type this collection holds.
 */
using DevExpress.Web;
using System;
using System.Collections.Generic;

namespace DevExpress.Web.Bootstrap {
    public class BootstrapCardViewToolbarMenuItemCollection : CardViewToolbarItemCollection {
        public BootstrapCardViewToolbarMenuItemCollection() {}

        /// <summary>
        /// Hands the owning item to the base constructor; the parameterless overload passes no
        /// owner.
        /// </summary>
        public BootstrapCardViewToolbarMenuItemCollection(BootstrapCardViewToolbarItemBase parent)
            : base(parent) {}

        public BootstrapCardViewToolbarMenuItem this[int index] {
            // The getter casts directly, so an element of another type throws InvalidCastException
            // rather than yielding null.
            get { return (BootstrapCardViewToolbarMenuItem)((System.Collections.IList)this)[index]; }
            set { ((System.Collections.IList)this)[index] = value; }
        }
        /// <summary>
        /// AddInternal returns the item it added, and the cast hands back that same new item so the
        /// caller can keep configuring it.
        /// </summary>
        public BootstrapCardViewToolbarMenuItem Add() { return (BootstrapCardViewToolbarMenuItem)AddInternal(new BootstrapCardViewToolbarMenuItem()); }
        /// <summary>
        /// Missing name and icon class become empty strings, so Add("Save") is the same as
        /// Add("Save", "", "").
        /// </summary>
        public BootstrapCardViewToolbarMenuItem Add(string text) { return Add(text, "", ""); }
        public BootstrapCardViewToolbarMenuItem Add(string text, string name) { return Add(text, name, ""); }
        public BootstrapCardViewToolbarMenuItem Add(string text, string name, string iconCssClass) {
            return (BootstrapCardViewToolbarMenuItem)AddInternal(new BootstrapCardViewToolbarMenuItem(text, name, iconCssClass));
        }
        public void AddRange(IEnumerable<BootstrapCardViewToolbarMenuItem> items) {
            base.AddRange<BootstrapCardViewToolbarMenuItem>(items);
        }
        #region List<MenuItem> support
        public new int IndexOf(Predicate<BootstrapCardViewToolbarMenuItem> match) {
            return base.IndexOf<BootstrapCardViewToolbarMenuItem>(match);
        }
        public new BootstrapCardViewToolbarMenuItem Find(Predicate<BootstrapCardViewToolbarMenuItem> match) {
            return base.Find<BootstrapCardViewToolbarMenuItem>(match);
        }
        public new IEnumerable<BootstrapCardViewToolbarMenuItem> FindAll(Predicate<BootstrapCardViewToolbarMenuItem> match) {
            return base.FindAll<BootstrapCardViewToolbarMenuItem>(match);
        }
        public new void RemoveAll(Predicate<BootstrapCardViewToolbarMenuItem> match) {
            base.RemoveAll<BootstrapCardViewToolbarMenuItem>(match);
        }
        /// <summary>
        /// Returns the collection itself, so another call can follow directly, as in
        /// items.ForEach(i =&gt; ...).FindByName("save").
        /// </summary>
        public new BootstrapCardViewToolbarMenuItemCollection ForEach(Action<BootstrapCardViewToolbarMenuItem> action) {
            base.ForEach<BootstrapCardViewToolbarMenuItem>(action);
            return this;
        }
        public new List<TOutput> ConvertAll<TOutput>(Converter<BootstrapCardViewToolbarMenuItem, TOutput> converter) {
            // The base generic takes the output type first and the item type second, the reverse
            // of the Converter's order.
            return base.ConvertAll<TOutput, BootstrapCardViewToolbarMenuItem>(converter);
        }
        #endregion
        #region MenuItemCollection support
        public new BootstrapCardViewToolbarMenuItem GetVisibleItem(int index) {
            // Uses as, not a cast, so an item of another type at that visible index comes back as
            // null instead of throwing.
            return base.GetVisibleItem(index) as BootstrapCardViewToolbarMenuItem;
        }
        public new BootstrapCardViewToolbarMenuItem FindRecursive(Predicate<BootstrapCardViewToolbarMenuItem> match) {
            return base.FindRecursive<BootstrapCardViewToolbarMenuItem>(match);
        }
        public new IEnumerable<BootstrapCardViewToolbarMenuItem> FindAllRecursive(Predicate<BootstrapCardViewToolbarMenuItem> match) {
            return base.FindAllRecursive<BootstrapCardViewToolbarMenuItem>(match);
        }
        public new void RemoveAllRecursive(Predicate<BootstrapCardViewToolbarMenuItem> match) {
            base.RemoveAllRecursive<BootstrapCardViewToolbarMenuItem>(match);
        }
        public new BootstrapCardViewToolbarMenuItem FindByName(string name) {
            // A null result from the base passes through the cast unchanged, so a missing name
            // returns null.
            return (BootstrapCardViewToolbarMenuItem)base.FindByName(name);
        }
        public new BootstrapCardViewToolbarMenuItem FindByText(string text) {
            return (BootstrapCardViewToolbarMenuItem)base.FindByText(text);
        }
        #endregion
        /// <summary>
        /// Names the item type for the base collection; it must match the type the Add overloads
        /// create.
        /// </summary>
        protected override Type GetKnownType() {
            return typeof(BootstrapCardViewToolbarMenuItem);
        }
    }
}
