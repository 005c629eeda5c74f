using System.Collections.Generic;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// Toolbar helper of BootstrapCardView: gives the toolbar items that run a card view command
	/// their default text and icon, and applies the item's display mode.
	/// </summary>
	public class BootstrapCardViewToolbarHelper : CardViewToolbarHelper {
		/// <summary>
		/// The CSS class key of each command's icon in the card view's CssClasses.
		/// </summary>
		static readonly Dictionary<BootstrapCardViewToolbarCommand, string> IconKeys = new Dictionary<BootstrapCardViewToolbarCommand, string> {
			{ BootstrapCardViewToolbarCommand.ClearSorting, "CTClearSorting" },
			{ BootstrapCardViewToolbarCommand.ClearFilter, "CTClearFilter" },
			{ BootstrapCardViewToolbarCommand.ShowSearchPanel, "CTShowSearchPanel" },
			{ BootstrapCardViewToolbarCommand.ShowSummaryPanel, "CTShowSummaryPanel" },
			{ BootstrapCardViewToolbarCommand.ShowHeaderPanel, "CTShowHeaderPanel" },
			{ BootstrapCardViewToolbarCommand.ShowCardHeader, "CTShowCardHeader" },
			{ BootstrapCardViewToolbarCommand.ShowCardFooter, "CTShowCardFooter" },
			{ BootstrapCardViewToolbarCommand.Refresh, "CTRefresh" },
			{ BootstrapCardViewToolbarCommand.New, "CTNewRow" },
			{ BootstrapCardViewToolbarCommand.Edit, "CTEditRow" },
			{ BootstrapCardViewToolbarCommand.Delete, "CTDeleteRow" },
			{ BootstrapCardViewToolbarCommand.DeleteSelectedCardsOnPage, "CTDeleteRow" },
			{ BootstrapCardViewToolbarCommand.Update, "CTUpdate" },
			{ BootstrapCardViewToolbarCommand.Cancel, "CTCancel" }
		};
		/// <summary>
		/// The text of each command that has no command button text in the card view's
		/// SettingsText.
		/// </summary>
		static readonly Dictionary<BootstrapCardViewToolbarCommand, string> Texts = new Dictionary<BootstrapCardViewToolbarCommand, string> {
			{ BootstrapCardViewToolbarCommand.ClearSorting, "Clear Sorting" },
			{ BootstrapCardViewToolbarCommand.ClearFilter, "Clear Filter" },
			{ BootstrapCardViewToolbarCommand.ShowSearchPanel, "Show Search Panel" },
			{ BootstrapCardViewToolbarCommand.ShowSummaryPanel, "Show Summary Panel" },
			{ BootstrapCardViewToolbarCommand.ShowHeaderPanel, "Show Header Panel" },
			{ BootstrapCardViewToolbarCommand.ShowCardHeader, "Show Card Header" },
			{ BootstrapCardViewToolbarCommand.ShowCardFooter, "Show Card Footer" },
			{ BootstrapCardViewToolbarCommand.Refresh, "Refresh" },
			{ BootstrapCardViewToolbarCommand.DeleteSelectedCardsOnPage, "Delete Selected Cards" }
		};
		static readonly Dictionary<BootstrapCardViewToolbarCommand, GridCommandButtonType> ButtonTypes = new Dictionary<BootstrapCardViewToolbarCommand, GridCommandButtonType> {
			{ BootstrapCardViewToolbarCommand.New, GridCommandButtonType.New },
			{ BootstrapCardViewToolbarCommand.Edit, GridCommandButtonType.Edit },
			{ BootstrapCardViewToolbarCommand.Delete, GridCommandButtonType.Delete },
			{ BootstrapCardViewToolbarCommand.Update, GridCommandButtonType.Update },
			{ BootstrapCardViewToolbarCommand.Cancel, GridCommandButtonType.Cancel }
		};
		public BootstrapCardViewToolbarHelper(BootstrapCardView grid) : base(grid) { }
		public new BootstrapCardView Grid { get { return (BootstrapCardView)base.Grid; } }
		/// <summary>
		/// A command item without its own text or icon gets the command's; Custom items are left
		/// as set. Image mode keeps only the icon (the text moves to the tooltip), Text mode only
		/// the text.
		/// </summary>
		public virtual void PrepareMenuItem(BootstrapToolbarItemBase item, BootstrapCardViewToolbarCommand command, GridToolbarItemDisplayMode displayMode) {
			if(command != BootstrapCardViewToolbarCommand.Custom) {
				if(string.IsNullOrEmpty(item.Text))
					item.Text = GetCommandText(command);
				string iconKey;
				if(string.IsNullOrEmpty(item.IconCssClass) && IconKeys.TryGetValue(command, out iconKey))
					item.IconCssClass = Grid.CssClasses.GetIconCssClassForRender(iconKey);
			}
			if(displayMode == GridToolbarItemDisplayMode.Image && !string.IsNullOrEmpty(item.IconCssClass)) {
				if(string.IsNullOrEmpty(item.ToolTip))
					item.ToolTip = item.Text;
				item.Text = string.Empty;
			} else if(displayMode == GridToolbarItemDisplayMode.Text && !string.IsNullOrEmpty(item.Text))
				item.IconCssClass = string.Empty;
		}
		protected virtual string GetCommandText(BootstrapCardViewToolbarCommand command) {
			GridCommandButtonType buttonType;
			if(ButtonTypes.TryGetValue(command, out buttonType))
				return Grid.SettingsText.GetCommandButtonText(buttonType, false);
			string text;
			return Texts.TryGetValue(command, out text) ? text : string.Empty;
		}
	}
}
