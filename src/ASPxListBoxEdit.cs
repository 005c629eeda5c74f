/*
 * Bootstrap list-edit items extend the base list item with a lazily created badge and a text CSS
 * class. The item collection and the serializing helper both override their item factories, so
 * items they create are BootstrapListEditItem instances. Each item keeps its icon class in the
 * inherited image URL storage. Assign copies the badge and text class along with the base state.
 * Badge text is handed to the collection's owner for processing when that owner implements the
 * badge-owner interface.
 */
using BootstrapRenderUtils = DevExpress.Web.Bootstrap.Internal.BootstrapRenderUtils;
using System.ComponentModel;
using System.Web.UI;
using DevExpress.Web.Internal;
using System.Web.UI.WebControls;
using DevExpress.Web.Bootstrap.Internal;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// Overrides the item factory used while serializing, so deserialized items come back as
	/// Bootstrap items and keep Badge and TextCssClass available.
	/// </summary>
	internal class BootstrapListBoxItemsSerializingHelper : ListBoxItemsSerializingHelper {
		public BootstrapListBoxItemsSerializingHelper(ListBoxProperties properties) : base(properties) { }
		protected override ListEditItem CreateListItem() {
			return new BootstrapListEditItem();
		}
	}
	public class BootstrapListEditItem : ListEditItem, IBSBadgeOwner {
		BootstrapBadgeProperties badge;
		public BootstrapListEditItem() : base() { }
		public BootstrapListEditItem(string text) : base(text) { }
		public BootstrapListEditItem(string text, object value) : base(text, value) { }
		/// <summary>
		/// The icon class goes into the base ImageUrl storage; there is no separate field for it.
		/// </summary>
		public BootstrapListEditItem(string text, object value, string iconCssClass) : base(text, value) {
			IconCssClass = iconCssClass;
		}
		/// <summary>
		/// Hidden from the designer, serializer and code completion because IconCssClass reads and
		/// writes the same base ImageUrl value, so persisting both would store it twice.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new string ImageUrl { get { return base.ImageUrl; } set { base.ImageUrl = value; } }
		[NotifyParentProperty(true), AutoFormatDisable, LocalizableAttribute(false), DevExpressWebBootstrapLocalizedDescription("BootstrapListEditItemIconCssClass"), Bindable(true), DefaultValue("")]
		public string IconCssClass { get { return base.ImageUrl; } set { base.ImageUrl = value; } }
		[DefaultValue(""), LocalizableAttribute(false), AutoFormatDisable]
		public string TextCssClass {
			// Kept in the item's property storage under the key "TextCssClass", with an empty
			// string as the default.
			get { return GetStringProperty("TextCssClass", string.Empty); }
			set { SetStringProperty("TextCssClass", string.Empty, value); }
		}
		[AutoFormatEnable, PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true), DevExpressWebBootstrapLocalizedDescription("BootstrapListEditItemBadge")]
		public BootstrapBadgeProperties Badge {
			// Created on first read with this item as its owner, so the getter never returns null.
			get {
				if(badge == null)
					badge = new BootstrapBadgeProperties(this);
				return badge;
			}
		}
		/// <summary>
		/// Builds a fresh item and copies state through Assign, so the badge and text class travel
		/// with the clone.
		/// </summary>
		protected internal override ListEditItem Clone() {
			var clone = new BootstrapListEditItem();
			clone.Assign(this);
			return clone;
		}
		protected override System.Web.UI.IStateManager[] GetStateManagedObjects() {
			// Merging the badge into the state-managed objects lets its settings be tracked and
			// restored with the item; reading Badge here also creates it.
			return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), Badge);
		}
		public override void Assign(CollectionItem source) {
			base.Assign(source);
			// Only a Bootstrap source has a badge and text class to copy; a plain ListEditItem
			// source transfers just the base state.
			BootstrapListEditItem sourceBSItem = source as BootstrapListEditItem;
			if(sourceBSItem != null) {
				Badge.Assign(sourceBSItem.Badge);
				TextCssClass = sourceBSItem.TextCssClass;
			}
		}
		string IBSBadgeOwner.ProcessBadgeText(string text) {
			var collection = Collection as BootstrapListEditItemCollection;
			// Falls back to the raw text when the item is not in a Bootstrap collection or the
			// collection's owner does not implement IBSBadgeOwner.
			if(collection == null || !(collection.Owner is IBSBadgeOwner))
				return text;
			return ((IBSBadgeOwner)collection.Owner).ProcessBadgeText(text);
		}
	}
	public class BootstrapListEditItemCollection : ListEditItemCollection {
		public BootstrapListEditItemCollection() { }
		public BootstrapListEditItemCollection(IWebControlObject owner) : base(owner) { }
		/// <summary>
		/// Uses `as`, so the indexer yields null when the slot holds an item of another type.
		/// </summary>
		public new BootstrapListEditItem this[int index] { get { return GetItem(index) as BootstrapListEditItem; } }
		public void Add(BootstrapListEditItem item) {
			base.Add(item);
		}
		protected override ListEditItemBase CreateItem() {
			return new BootstrapListEditItem();
		}
		public new BootstrapListEditItem Add() {
			return base.Add() as BootstrapListEditItem;
		}
		public new BootstrapListEditItem Add(string text) {
			// A text-only add reuses the text as the value, so Add("Red") gives an item with text
			// "Red" and value "Red".
			return Add(text, text);
		}
		public new BootstrapListEditItem Add(string text, object value) {
			return base.Add(text, value) as BootstrapListEditItem;
		}
		public override ListEditItemBase Add(string text, object value, string iconCssClass) {
			// Constructs the item directly so the icon class reaches the Bootstrap constructor,
			// which stores it through IconCssClass.
			var item = new BootstrapListEditItem(text, value, iconCssClass);
			Add(item);
			return item;
		}
		public new BootstrapListEditItem FindByText(string text) {
			return FindByTextInternal(text) as BootstrapListEditItem;
		}
		public new BootstrapListEditItem FindByTextWithTrim(string text) {
			return FindByTextWithTrimInternal(text) as BootstrapListEditItem;
		}
		public new BootstrapListEditItem FindByValue(object value) {
			return FindByValueInternal(value) as BootstrapListEditItem;
		}
		public int IndexOf(BootstrapListEditItem item) {
			return base.IndexOf(item);
		}
		public void Insert(int index, BootstrapListEditItem item) {
			base.Insert(index, item);
		}
		public void Remove(BootstrapListEditItem item) {
			base.Remove(item);
		}
		protected internal override ListEditItemCollection CreateEmptyClone() {
			return new BootstrapListEditItemCollection();
		}
		protected override System.Type GetKnownType() { return typeof(BootstrapListEditItem); }
	}
}
