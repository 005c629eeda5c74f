using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// Popup menu rendered as a Bootstrap drop-down list of Bootstrap menu items; other controls
	/// create it for themselves (the chart's export menu, the grid's filter row menu), so it
	/// validates no licence.
	/// </summary>
	[ToolboxItem(false)]
	public class BootstrapPopupMenu : ASPxPopupMenu, IBootstrapMenuCssClassesOwner {
		BootstrapMenuCssClasses cssClasses;
		public BootstrapPopupMenu()
			: base() {
		}
		[
		AutoFormatEnable,
		Category("Appearance"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty)
		]
		public BootstrapMenuCssClasses CssClasses {
			get {
				if(cssClasses == null)
					cssClasses = new BootstrapMenuCssClasses(this);
				return cssClasses;
			}
		}
		BootstrapMenuCssClassesBase IBootstrapMenuCssClassesOwner.CssClasses { get { return CssClasses; } }
		[
		Category("Misc"),
		AutoFormatDisable,
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty),
		MergableProperty(false)
		]
		public new BootstrapMenuItemCollection Items { get { return RootItem.Items; } }
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new BootstrapMenuItem RootItem { get { return (BootstrapMenuItem)base.RootItem; } }
		/// <summary>
		/// The root item decides which item type Items holds, which is what makes the casts above
		/// valid.
		/// </summary>
		protected override MenuItem CreateRootItem() {
			return new BootstrapMenuItem(this);
		}
		protected override void CreateControlHierarchy() {
			MenuControl = new BootstrapPopupMenuMainControl(RootItem);
			Controls.Add(MenuControl);
		}
		protected override string GetClientObjectClassName() {
			return "dx.BootstrapClientPopupMenu";
		}
		public override void RegisterStyleSheets() {
			BootstrapRenderUtils.RegisterSystemCss(Page, DesignMode);
		}
		protected override void RegisterIncludeScripts() {
			base.RegisterIncludeScripts();
			BootstrapRenderUtils.RegisterBaseScripts(Page);
			RegisterIncludeScript(typeof(BootstrapPopupMenu), BootstrapMenuBase.BSMenuScriptResourceName);
		}
		protected override void GetCreateClientObjectProperties(IDictionary properties) {
			base.GetCreateClientObjectProperties(properties);
			IDictionary<string, string> clientCssClasses = CssClasses.GetClientCssClasses();
			if(clientCssClasses.Count > 0)
				properties["cssClasses"] = clientCssClasses;
		}
		protected override IStateManager[] GetStateManagedObjects() {
			return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), CssClasses);
		}
	}
}
