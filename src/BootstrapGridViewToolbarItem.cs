using System.ComponentModel;
using System.Web.UI;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// A top-level item of a BootstrapGridView toolbar: text, name, icon class, command and
	/// Bootstrap render settings; its sub-items are toolbar menu items.
	/// </summary>
	public class BootstrapGridViewToolbarItem : BootstrapGridViewToolbarItemBase {
		BootstrapToolbarItemBootstrapSpecificSettings settingsBootstrap;
		public BootstrapGridViewToolbarItem() : this("") { }
		public BootstrapGridViewToolbarItem(string text) : this(text, "") { }
		public BootstrapGridViewToolbarItem(string text, string name) : this(text, name, "") { }
		public BootstrapGridViewToolbarItem(string text, string name, string iconCssClass)
			: base(text, name, iconCssClass) {
		}
		protected internal BootstrapGridViewToolbarItem(BootstrapGridViewToolbar owner) : base(owner) { }
		[PersistenceMode(PersistenceMode.InnerProperty), NotifyParentProperty(true), AutoFormatEnable]
		public BootstrapToolbarItemBootstrapSpecificSettings SettingsBootstrap {
			// Created on first access; it joins view state and is copied in Assign like the badge.
			get {
				if(settingsBootstrap == null)
					settingsBootstrap = new BootstrapToolbarItemBootstrapSpecificSettings(this);
				return settingsBootstrap;
			}
		}
		[PersistenceMode(PersistenceMode.InnerProperty), NotifyParentProperty(true), AutoFormatDisable, MergableProperty(false)]
		public new BootstrapGridViewToolbarMenuItemCollection Items {
			// The cast holds because CreateItemsCollection returns the matching collection type.
			get { return (BootstrapGridViewToolbarMenuItemCollection)base.Items; }
		}
		public override void Assign(CollectionItem source) {
			base.Assign(source);
			BootstrapGridViewToolbarItem sourceItem = source as BootstrapGridViewToolbarItem;
			if(sourceItem != null)
				SettingsBootstrap.Assign(sourceItem.SettingsBootstrap);
		}
		protected override MenuItemCollection CreateItemsCollection() {
			return new BootstrapGridViewToolbarMenuItemCollection(this);
		}
		protected override IStateManager[] GetStateManagedObjects() {
			return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), new IStateManager[] { SettingsBootstrap });
		}
	}
	/// <summary>
	/// A sub-item of a BootstrapGridView toolbar item; its own sub-items are menu items too.
	/// </summary>
	public class BootstrapGridViewToolbarMenuItem : BootstrapGridViewToolbarItemBase {
		public BootstrapGridViewToolbarMenuItem() : this("") { }
		public BootstrapGridViewToolbarMenuItem(string text) : this(text, "") { }
		public BootstrapGridViewToolbarMenuItem(string text, string name) : this(text, name, "") { }
		public BootstrapGridViewToolbarMenuItem(string text, string name, string iconCssClass)
			: base(text, name, iconCssClass) {
		}
		[PersistenceMode(PersistenceMode.InnerProperty), NotifyParentProperty(true), AutoFormatDisable, MergableProperty(false)]
		public new BootstrapGridViewToolbarMenuItemCollection Items {
			get { return (BootstrapGridViewToolbarMenuItemCollection)base.Items; }
		}
		protected override MenuItemCollection CreateItemsCollection() {
			return new BootstrapGridViewToolbarMenuItemCollection(this);
		}
	}
}
