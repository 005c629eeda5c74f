namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// Copies each card view toolbar and its nested items into a Bootstrap toolbar control.
	/// </summary>
	public class BSCardViewToolbarPanel : BSGridToolbarPanel {
		public BSCardViewToolbarPanel(BootstrapCardViewToolbarHelper toolbarHelper, GridToolbarPosition position) : base(toolbarHelper, position) { }
		protected new BootstrapCardViewToolbarHelper ToolbarHelper { get { return (BootstrapCardViewToolbarHelper)base.ToolbarHelper; } }
		protected override BSGridToolbar CreateToolbar(GridToolbar toolbar) {
			BSGridToolbar control = base.CreateToolbar(toolbar);
			control.CssClasses.Control = ((BootstrapCardViewToolbar)toolbar).CssClass;
			foreach(BootstrapCardViewToolbarItem item in ((BootstrapCardViewToolbar)toolbar).Items) {
				BootstrapToolbarItem controlItem = control.Items.Add();
				AssignItemProperties(control, controlItem, item);
				controlItem.SettingsBootstrap.Assign(item.SettingsBootstrap);
				AssignItems(control, controlItem.Items, item.Items);
			}
			return control;
		}
		/// <summary>
		/// Menu items under a toolbar item are copied to any depth.
		/// </summary>
		void AssignItems(BSGridToolbar control, BootstrapToolbarMenuItemCollection controlItems, BootstrapCardViewToolbarMenuItemCollection items) {
			foreach(BootstrapCardViewToolbarMenuItem item in items) {
				BootstrapToolbarMenuItem controlItem = controlItems.Add();
				AssignItemProperties(control, controlItem, item);
				AssignItems(control, controlItem.Items, item.Items);
			}
		}
		/// <summary>
		/// Copies the properties both item kinds share, then prepares the item for its command
		/// (over the copied text and icon) and registers that command with the control.
		/// </summary>
		void AssignItemProperties(BSGridToolbar control, BootstrapToolbarItemBase controlItem, BootstrapCardViewToolbarItemBase item) {
			controlItem.Badge.Assign(item.Badge);
			controlItem.BeginGroup = item.BeginGroup;
			controlItem.Checked = item.Checked;
			controlItem.ClientEnabled = item.ClientEnabled;
			controlItem.ClientVisible = item.ClientVisible;
			controlItem.Image.Assign(item.Image);
			controlItem.ItemStyle.Assign(item.ItemStyle);
			controlItem.DataItem = item.DataItem;
			controlItem.DropDownMode = item.DropDownMode;
			controlItem.Enabled = item.Enabled;
			controlItem.GroupName = item.GroupName;
			controlItem.IconCssClass = item.IconCssClass;
			controlItem.Name = item.Name;
			controlItem.NavigateUrl = item.NavigateUrl;
			controlItem.Selected = item.Selected;
			controlItem.SubMenuTemplate = item.SubMenuTemplate;
			controlItem.Target = item.Target;
			controlItem.Template = item.Template;
			controlItem.Text = item.Text;
			controlItem.TextTemplate = item.TextTemplate;
			controlItem.ToolTip = item.ToolTip;
			controlItem.Visible = item.Visible;
			ToolbarHelper.PrepareMenuItem(controlItem, item.Command, item.DisplayMode);
			control.RegisterItemCommand(controlItem, item.Command);
		}
	}
}
