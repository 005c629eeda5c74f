/*
 * Fills in the toolbar items of a Bootstrap grid that run built-in grid commands. PrepareMenuItem
 * takes an item, its command and the display mode. It gives an empty text the command's text from
 * GetCommandText, and an empty icon the class that the grid's CssClasses render for the command's
 * key in IconKeys. It then drops the text or the icon to fit the display mode. GetCommandText
 * reads the five editing commands from the grid's SettingsText and every other command from the
 * static Texts table. Both tables are static, so every grid shares them, and the code here only
 * reads them.
 */
using System.Collections.Generic;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// Toolbar helper of BootstrapGridView: gives the toolbar items that run a grid command their
	/// default text and icon, and applies the item's display mode.
	/// </summary>
	public class BootstrapGridViewToolbarHelper : GridViewToolbarHelper {
		/// <summary>
		/// The CSS class key of each command's icon in the grid's CssClasses.
		/// </summary>
		static readonly Dictionary<BootstrapGridViewToolbarCommand, string> IconKeys = new Dictionary<BootstrapGridViewToolbarCommand, string> {
			{ BootstrapGridViewToolbarCommand.FullExpand, "CTFullExpand" },
			{ BootstrapGridViewToolbarCommand.FullCollapse, "CTFullCollapse" },
			{ BootstrapGridViewToolbarCommand.ClearSorting, "CTClearSorting" },
			{ BootstrapGridViewToolbarCommand.ClearFilter, "CTClearFilter" },
			{ BootstrapGridViewToolbarCommand.ShowFilterRow, "CTShowFilterRow" },
			{ BootstrapGridViewToolbarCommand.ShowFilterRowMenu, "CTShowFilterRowMenu" },
			{ BootstrapGridViewToolbarCommand.ClearGrouping, "CTClearGrouping" },
			{ BootstrapGridViewToolbarCommand.ShowGroupPanel, "CTShowGroupPanel" },
			{ BootstrapGridViewToolbarCommand.ShowSearchPanel, "CTShowSearchPanel" },
			{ BootstrapGridViewToolbarCommand.ShowFooter, "CTShowFooter" },
			{ BootstrapGridViewToolbarCommand.ShowCustomizationDialog, "CTShowCustDialog" },
			{ BootstrapGridViewToolbarCommand.Refresh, "CTRefresh" },
			{ BootstrapGridViewToolbarCommand.New, "CTNewRow" },
			{ BootstrapGridViewToolbarCommand.Edit, "CTEditRow" },
			{ BootstrapGridViewToolbarCommand.Delete, "CTDeleteRow" },
			{ BootstrapGridViewToolbarCommand.DeleteSelectedRowsOnPage, "CTDeleteRow" },
			{ BootstrapGridViewToolbarCommand.Update, "CTUpdate" },
			{ BootstrapGridViewToolbarCommand.Cancel, "CTCancel" },
			{ BootstrapGridViewToolbarCommand.ExpandRow, "CTExpandRow" },
			{ BootstrapGridViewToolbarCommand.CollapseRow, "CTCollapseRow" },
			{ BootstrapGridViewToolbarCommand.ExpandDetailRow, "CTExpandDetailRow" },
			{ BootstrapGridViewToolbarCommand.CollapseDetailRow, "CTCollapseDetailRow" }
		};
		/// <summary>
		/// The text of each command that has no command button text in the grid's SettingsText.
		/// </summary>
		static readonly Dictionary<BootstrapGridViewToolbarCommand, string> Texts = new Dictionary<BootstrapGridViewToolbarCommand, string> {
			{ BootstrapGridViewToolbarCommand.FullExpand, "Expand All" },
			{ BootstrapGridViewToolbarCommand.FullCollapse, "Collapse All" },
			{ BootstrapGridViewToolbarCommand.ClearSorting, "Clear Sorting" },
			{ BootstrapGridViewToolbarCommand.ClearFilter, "Clear Filter" },
			{ BootstrapGridViewToolbarCommand.ShowFilterRow, "Show Filter Row" },
			{ BootstrapGridViewToolbarCommand.ShowFilterRowMenu, "Show Filter Row Menu" },
			{ BootstrapGridViewToolbarCommand.ClearGrouping, "Clear Grouping" },
			{ BootstrapGridViewToolbarCommand.ShowGroupPanel, "Show Group Panel" },
			{ BootstrapGridViewToolbarCommand.ShowSearchPanel, "Show Search Panel" },
			{ BootstrapGridViewToolbarCommand.ShowFooter, "Show Footer" },
			{ BootstrapGridViewToolbarCommand.ShowCustomizationDialog, "Customization Dialog" },
			{ BootstrapGridViewToolbarCommand.Refresh, "Refresh" },
			{ BootstrapGridViewToolbarCommand.DeleteSelectedRowsOnPage, "Delete Selected Rows" },
			{ BootstrapGridViewToolbarCommand.ExpandRow, "Expand" },
			{ BootstrapGridViewToolbarCommand.CollapseRow, "Collapse" },
			{ BootstrapGridViewToolbarCommand.ExpandDetailRow, "Show Details" },
			{ BootstrapGridViewToolbarCommand.CollapseDetailRow, "Hide Details" }
		};
		/// <summary>
		/// The grid passed here becomes base.Grid, which the Grid property below casts back to
		/// BootstrapGridView; the cast throws InvalidCastException if base.Grid is ever some other
		/// grid.
		/// </summary>
		public BootstrapGridViewToolbarHelper(BootstrapGridView grid) : base(grid) { }
		public new BootstrapGridView Grid { get { return (BootstrapGridView)base.Grid; } }
		/// <summary>
		/// A command item without its own text or icon gets the command's; Custom items are left
		/// as set. Image mode keeps only the icon (the text moves to the tooltip), Text mode only
		/// the text.
		/// </summary>
		public virtual void PrepareMenuItem(BootstrapToolbarItemBase item, BootstrapGridViewToolbarCommand command, GridToolbarItemDisplayMode displayMode) {
			// Custom items get no default text or icon, but they still go through the display-mode
			// trimming below.
			if(command != BootstrapGridViewToolbarCommand.Custom) {
				// Only an empty text is replaced, so a text set on the item wins; a command found
				// neither in the switch nor in Texts leaves the text empty.
				if(string.IsNullOrEmpty(item.Text))
					item.Text = GetCommandText(command);
				// TryGetValue lets a command with no icon key keep an empty icon instead of
				// throwing; Delete and DeleteSelectedRowsOnPage share the CTDeleteRow key and so
				// get the same icon.
				string iconKey;
				if(string.IsNullOrEmpty(item.IconCssClass) && IconKeys.TryGetValue(command, out iconKey))
					item.IconCssClass = Grid.CssClasses.GetIconCssClassForRender(iconKey);
			}
			// Image mode applies only when the item has an icon, so an item without one keeps its
			// text and does not render blank; likewise Text mode drops the icon only when there is
			// text. For example, ClearFilter in Image mode starts as "Clear Filter" with the
			// CTClearFilter icon and ends with ToolTip "Clear Filter" and an empty Text.
			if(displayMode == GridToolbarItemDisplayMode.Image && !string.IsNullOrEmpty(item.IconCssClass)) {
				// A tooltip the item already has is kept, and the text must be copied before the
				// next line clears it.
				if(string.IsNullOrEmpty(item.ToolTip))
					item.ToolTip = item.Text;
				item.Text = string.Empty;
			} else if(displayMode == GridToolbarItemDisplayMode.Text && !string.IsNullOrEmpty(item.Text))
				item.IconCssClass = string.Empty;
		}
		/// <summary>
		/// Protected and virtual, so a derived helper can supply other texts; an empty string means
		/// the command has no default text.
		/// </summary>
		protected virtual string GetCommandText(BootstrapGridViewToolbarCommand command) {
			// New, Edit, Delete, Update and Cancel have no entry in Texts, so this switch is their
			// only source of text, and it follows the grid's own SettingsText for those buttons.
			switch(command) {
				case BootstrapGridViewToolbarCommand.New: return Grid.SettingsText.GetCommandButtonText(GridCommandButtonType.New, false);
				case BootstrapGridViewToolbarCommand.Edit: return Grid.SettingsText.GetCommandButtonText(GridCommandButtonType.Edit, false);
				case BootstrapGridViewToolbarCommand.Delete: return Grid.SettingsText.GetCommandButtonText(GridCommandButtonType.Delete, false);
				case BootstrapGridViewToolbarCommand.Update: return Grid.SettingsText.GetCommandButtonText(GridCommandButtonType.Update, false);
				case BootstrapGridViewToolbarCommand.Cancel: return Grid.SettingsText.GetCommandButtonText(GridCommandButtonType.Cancel, false);
			}
			// Every other command comes from Texts; Custom and any command missing from the table
			// give an empty string, never null.
			string text;
			return Texts.TryGetValue(command, out text) ? text : string.Empty;
		}
	}
}
