using DevExpress.Web;
using DevExpress.Web.Rendering;
namespace DevExpress.Web.Bootstrap.Internal {
	public class BSGridViewToolbarPanel : BSGridToolbarPanel {
		public BSGridViewToolbarPanel(BootstrapGridViewToolbarHelper toolbarHelper, GridToolbarPosition position) : base(toolbarHelper, position) { }
		/// <summary>
		/// Narrows the base helper to the Bootstrap grid view type so PrepareMenuItem is reachable.
		/// </summary>
		protected BootstrapGridViewToolbarHelper ToolbarHelper { get { return (BootstrapGridViewToolbarHelper)base.ToolbarHelper; } }
		/// <summary>
		/// Builds a toolbar from a grid toolbar definition. The base creates the control, then the
		/// definition's CSS class is applied and its whole item tree is copied recursively. The
		/// passed toolbar must be a BootstrapGridViewToolbar, or the casts throw
		/// InvalidCastException.
		/// </summary>
		protected override BSGridToolbar CreateToolbar(GridToolbar toolbar) {
			BSGridToolbar control = base.CreateToolbar(toolbar);
			control.CssClasses.Control = ((BootstrapGridViewToolbar)toolbar).CssClass;
			AssignItems(control, control.Items, ((BootstrapGridViewToolbar)toolbar).Items);
			return control;
		}
		/// <summary>
		/// Copies top-level items. Add() appends a new item, so source order is kept.
		/// SettingsBootstrap is copied here only, not for nested menu items.
		/// </summary>
		private void AssignItems(BSGridToolbar control, BootstrapToolbarItemCollection controlItems, BootstrapGridViewToolbarItemCollection gridItems) {
			foreach(BootstrapGridViewToolbarItem gridItem in gridItems) {
				BootstrapToolbarItem controlItem = controlItems.Add();
				AssignItemProperties(control, controlItem, gridItem);
				controlItem.SettingsBootstrap.Assign(gridItem.SettingsBootstrap);
				// Descends into sub-items. An empty Items collection ends the recursion for that
				// branch.
				AssignItems(control, controlItem.Items, gridItem.Items);
			}
		}
		/// <summary>
		/// Menu-item overload. It uses the same copy and recursion but without SettingsBootstrap.
		/// </summary>
		private void AssignItems(BSGridToolbar control, BootstrapToolbarMenuItemCollection controlItems, BootstrapGridViewToolbarMenuItemCollection gridItems) {
			foreach(BootstrapGridViewToolbarMenuItem gridItem in gridItems) {
				BootstrapToolbarMenuItem controlItem = controlItems.Add();
				AssignItemProperties(control, controlItem, gridItem);
				AssignItems(control, controlItem.Items, gridItem.Items);
			}
		}
		/// <summary>
		/// Shared by both overloads, so items at every depth get the same property copy,
		/// preparation and command registration.
		/// </summary>
		private void AssignItemProperties(BSGridToolbar control, BootstrapToolbarItemBase controlItem, BootstrapGridViewToolbarItemBase gridItem) {
			controlItem.Badge.Assign(gridItem.Badge);
			controlItem.BeginGroup = gridItem.BeginGroup;
			controlItem.Checked = gridItem.Checked;
			controlItem.ClientEnabled = gridItem.ClientEnabled;
			controlItem.ClientVisible = gridItem.ClientVisible;
			controlItem.Image.Assign(gridItem.Image);
			controlItem.ItemStyle.Assign(gridItem.ItemStyle);
			controlItem.DataItem = gridItem.DataItem;
			controlItem.DropDownMode = gridItem.DropDownMode;
			controlItem.Enabled = gridItem.Enabled;
			controlItem.GroupName = gridItem.GroupName;
			controlItem.IconCssClass = gridItem.IconCssClass;
			controlItem.Name = gridItem.Name;
			controlItem.NavigateUrl = gridItem.NavigateUrl;
			controlItem.Selected = gridItem.Selected;
			controlItem.SubMenuTemplate = gridItem.SubMenuTemplate;
			controlItem.Target = gridItem.Target;
			controlItem.Template = gridItem.Template;
			controlItem.Text = gridItem.Text;
			controlItem.TextTemplate = gridItem.TextTemplate;
			controlItem.ToolTip = gridItem.ToolTip;
			controlItem.Visible = gridItem.Visible;
			// Runs after every plain property has been copied. The item is prepared for its
			// command and display mode.
			ToolbarHelper.PrepareMenuItem(controlItem, gridItem.Command, gridItem.DisplayMode);
			// Each item, nested ones included, is registered with the toolbar under its grid
			// command.
			control.RegisterItemCommand(controlItem, gridItem.Command);
		}
	}
}
