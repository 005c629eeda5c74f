/*
 * Bootstrap toolbar control built on BootstrapMenuBase. The constructor validates the license, and
 * items are reached through a root item that CreateRootItem makes a BootstrapToolbarRootItem. The
 * three public events keep their handlers in the Events list; the base's menu event hooks convert
 * their arguments to toolbar-typed arguments before a handler is called. During rendering setup,
 * the control builds one main child control from the root item and registers its own script
 * resource and client class name. During data binding it copies an icon CSS class from site map
 * nodes or object properties. BSGridToolbar, a grid-internal subclass, runs its helper and loads
 * template post data after the base loads post data, and it maps item index paths to command
 * objects.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;
using DevExpress.Utils;

namespace DevExpress.Web.Bootstrap {
    [
    DXWebToolboxItem(true),
    Designer("DevExpress.Web.Bootstrap.Design.BootstrapToolbarDesigner, " + AssemblyInfo.SRAssemblyBootstrapDesign),
    LicenseProvider(typeof(DevExpress.Web.Bootstrap.Internal.BootstrapLicenseProvider))
    ]
    [DevExpress.Utils.ToolboxTabName(AssemblyInfo.DXTabBootstrap)]
    public class BootstrapToolbar : BootstrapMenuBase {
        /// <summary>
        /// Embedded script resource name, registered in RegisterIncludeScripts after the base
        /// scripts.
        /// </summary>
        protected internal const string BSToolbarScriptResourceName = "DevExpress.Web.Bootstrap.Scripts.Toolbar.js";

        public BootstrapToolbar() {
            // The license is checked on every construction; GetLicenseType reports the same type
            // to the base.
            LicenseUtils.ValidateLicense(typeof(BootstrapToolbar));
        }
        protected override Type GetLicenseType() {
            return typeof(BootstrapToolbar);
        }

        [
        Category("Misc"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        PersistenceMode(PersistenceMode.InnerProperty),
        AutoFormatDisable(),
        MergableProperty(false),
        Editor("DevExpress.Web.Design.CommonDesignerEditor, " + AssemblyInfo.SRAssemblyWebDesign, typeof(UITypeEditor))
        ]
        public BootstrapToolbarItemCollection Items {
            // The cast holds because CreateRootItem returns a BootstrapToolbarRootItem.
            get { return ((BootstrapToolbarRootItem)RootItem).Items; }
        }
        [Category("Appearance"),
        PersistenceMode(PersistenceMode.InnerProperty),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        AutoFormatEnable()
        ]
        public virtual BootstrapToolbarCssClasses CssClasses {
            // The cast holds because CreateCssClasses returns BootstrapToolbarCssClasses.
            get { return (BootstrapToolbarCssClasses)CssClassesInternal; }
        }
        [Category("Action")]
        public event BootstrapToolbarItemEventHandler ItemClick {
            // Handlers are stored in the shared Events list under a key, not in a field;
            // OnItemClick reads them back with the same key.
            add { Events.AddHandler(EventItemClick, value); }
            remove { Events.RemoveHandler(EventItemClick, value); }
        }
        [Category("Action")]
        public event BootstrapToolbarItemCommandEventHandler ItemCommand {
            add { Events.AddHandler(EventItemCommand, value); }
            remove { Events.RemoveHandler(EventItemCommand, value); }
        }
        [Category("Data")]
        public event BootstrapToolbarItemEventHandler ItemDataBound {
            add { Events.AddHandler(EventItemDataBound, value); }
            remove { Events.RemoveHandler(EventItemDataBound, value); }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BootstrapToolbarItemBase SelectedItem {
            get { return (BootstrapToolbarItemBase)SelectedItemInternal; }
            set { SetSelectedItemInternal(value); }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BootstrapToolbarItemBase RootItem {
            // Hides the base RootItem with a toolbar-typed view of the same object.
            get { return (BootstrapToolbarItemBase)base.RootItem; }
        }
        protected override void OnItemClick(MenuItemEventArgs e) {
            // The toolbar-typed event args are only allocated when a handler is attached; the cast
            // of e.Item throws if the clicked item is not a BootstrapToolbarItemBase.
            var handler = (BootstrapToolbarItemEventHandler)Events[EventItemClick];
            if(handler != null) {
                e = new BootstrapToolbarItemEventArgs((BootstrapToolbarItemBase)e.Item);
                handler(this, (BootstrapToolbarItemEventArgs)e);
            }
        }
        protected override void OnItemCommand(MenuItemCommandEventArgs e) {
            var handler = (BootstrapToolbarItemCommandEventHandler)Events[EventItemCommand];
            if(handler != null) {
                // Builds a CommandEventArgs from the base args' name and argument so the toolbar
                // args can carry them along with the item and the command source.
                var args = new CommandEventArgs(e.CommandName, e.CommandArgument);
                e = new BootstrapToolbarItemCommandEventArgs((BootstrapToolbarItemBase)e.Item, e.CommandSource, args);
                handler(this, (BootstrapToolbarItemCommandEventArgs)e);
            }
        }
        protected override void OnItemDataBound(MenuItemEventArgs e) {
            // Same pattern as OnItemClick, for each item bound from data.
            var handler = (BootstrapToolbarItemEventHandler)Events[EventItemDataBound];
            if(handler != null) {
                e = new BootstrapToolbarItemEventArgs((BootstrapToolbarItemBase)e.Item);
                handler(this, (BootstrapToolbarItemEventArgs)e);
            }
        }
        protected override bool HasPopOutImageCore(MenuItem item) {
            // Shows the pop-out image only when the item has visible children and either opens in
            // drop-down mode or ShowPopOutImages is not explicitly False. For example, a
            // non-drop-down item with children and ShowPopOutImages left at Default returns true,
            // and the same item with False returns false.
            return item.HasVisibleChildren && (IsDropDownMode(item) || ShowPopOutImages != DefaultBoolean.False);
        }
        protected override BootstrapMenuCssClassesBase CreateCssClasses() {
            return new BootstrapToolbarCssClasses(this);
        }
        protected override MenuItem CreateRootItem() {
            return new BootstrapToolbarRootItem(this);
        }
        protected override void CreateControlHierarchy() {
            // Replaces the base hierarchy with one main control built from the root item;
            // MenuControl keeps a reference to it for later use by the base.
            MenuControl = new BootstrapToolbarMainControl((BootstrapToolbarRootItem)RootItem);
            Controls.Add(MenuControl);
        }
        protected override void DataBindItemProperties(MenuItem item, object itemObject, MenuDataFields dataFields) {
            // The base binds the common fields first; the code below then adds only the icon CSS
            // class, using the field name held by the Bootstrap data fields.
            base.DataBindItemProperties(item, itemObject, dataFields);
            var bsDataFields = dataFields as BootstrapMenuDataFields;
            var bsMenuItem = item as BootstrapToolbarItemBase;

            var siteMapNode = itemObject as System.Web.SiteMapNode;
            if(siteMapNode != null) {
                // For site map nodes, the icon class is read as a node attribute and assigned only
                // when present, so a missing attribute leaves IconCssClass as it was.
                if(siteMapNode[bsDataFields.iconCssClassFieldName] != null)
                    bsMenuItem.IconCssClass = siteMapNode[bsDataFields.iconCssClassFieldName];
            } else {
                // For any other data object, the value is looked up among its property
                // descriptors, and the delegate assigns it to the item when GetPropertyValue
                // supplies it.
                var properties = TypeDescriptor.GetProperties(itemObject);
                if(properties != null)
                    DataUtils.GetPropertyValue<string>(itemObject, bsDataFields.iconCssClassFieldName, properties,
                        delegate(string value) { bsMenuItem.IconCssClass = value; });
            }
        }
        protected override void RegisterIncludeScripts() {
            base.RegisterIncludeScripts();
            RegisterIncludeScript(typeof(BootstrapToolbar), BSToolbarScriptResourceName);
        }
        protected override string GetClientObjectClassName() {
            // Name of the client-side class that this control is created as in the browser.
            return "dx.BootstrapClientToolbar";
        }
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ItemAutoWidth {
            get { return base.ItemAutoWidth; }
            set { base.ItemAutoWidth = value; }
        }
    }
}

namespace DevExpress.Web.Bootstrap.Internal {
    [ToolboxItem(false)]
    public class BSGridToolbar : BootstrapToolbar {
        /// <summary>
        /// Maps an item's IndexPath string to the command object registered for it; items are keyed
        /// by position, not by reference.
        /// </summary>
        protected System.Collections.Generic.Dictionary<string, object> Commands { get; private set; }
        public BSGridToolbar(GridToolbarHelper toolbarHelper) {
            this.ToolbarHelper = toolbarHelper;
            Commands = new System.Collections.Generic.Dictionary<string, object>();
        }
        protected GridToolbarHelper ToolbarHelper { get; private set; }
        protected override bool LoadPostData(System.Collections.Specialized.NameValueCollection postCollection) {
            // Order matters: base post data is loaded first, then the helper applies checked state
            // to predefined items, and then template controls load their own posted values; the
            // base result is returned unchanged.
            var result = base.LoadPostData(postCollection);
            ToolbarHelper.SetPredefinedItemsCheckedState(Items);
            LoadItemTemplatesState(postCollection);
            return result;
        }
        void LoadItemTemplatesState(System.Collections.Specialized.NameValueCollection postCollection) {
            var templateControls = GetItemsTemplateControls();
            // Each template container loads post data for itself and its child controls.
            foreach(Control control in templateControls)
                RenderUtils.LoadPostDataRecursive(control, postCollection, true);
        }
        System.Collections.Generic.List<Control> GetItemsTemplateControls() {
            var result = new System.Collections.Generic.List<Control>();
            // Only top-level Items are scanned; templates on nested items are not collected, and
            // containers that FindControl does not find are skipped.
            foreach(MenuItem item in Items) {
                if(item.Template != null) {
                    Control templateContainer = FindControl(GetItemTemplateContainerID(item));
                    if(templateContainer != null)
                        result.Add(templateContainer);
                }
            }
            return result;
        }
        protected override string GetAccessibilityMenuDescriptionText() {
            return AccessibilityUtils.GridToolbarDescriptionText;
        }
        protected internal void RegisterItemCommand(MenuItem item, object command) {
            // Registering again for the same index path replaces the earlier command.
            Commands[item.IndexPath] = command;
        }
        protected internal object GetItemCommand(MenuItem item) {
            // Throws KeyNotFoundException for an item whose index path was never registered.
            return Commands[item.IndexPath];
        }
    }
}
