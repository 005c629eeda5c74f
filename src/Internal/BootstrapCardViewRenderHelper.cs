using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DevExpress.Web.Data;
using DevExpress.Web.Internal;
using DevExpress.Web.Rendering;

namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// Render helper of BootstrapCardView: the cards' ids (the empty card and the new card have
	/// their own), the command buttons as Bootstrap buttons with the client's data-toggle names,
	/// the Bootstrap editors and the header filter parts shared with the grid view.
	/// </summary>
	public class BootstrapCardViewRenderHelper : CardViewRenderHelper {
		/// <summary>
		/// The visible index BSCardViewContent gives the empty card; the new card has
		/// WebDataProxy.NewRowVisibleIndex.
		/// </summary>
		public const int EmptyCardVisibleIndex = -1000000;
		public const string CardIdPrefix = "DXDataCard";
		public const string EmptyCardId = "DXEmptyCard";
		public const string NewCardId = "DXNewCard";
		public BootstrapCardViewRenderHelper(BootstrapCardView grid) : base(grid) {
		}
		public new BootstrapCardView Grid { get { return (BootstrapCardView)base.Grid; } }
		/// <summary>
		/// Maps each built-in command button to the action tag the client script uses to identify
		/// it.
		/// </summary>
		public static readonly Dictionary<CardViewCommandButtonType, string> CommandToggles = new Dictionary<CardViewCommandButtonType, string> {
			{ CardViewCommandButtonType.Edit, "cardview-card-edit" },
			{ CardViewCommandButtonType.New, "cardview-newcard" },
			{ CardViewCommandButtonType.Delete, "cardview-card-delete" },
			{ CardViewCommandButtonType.Select, "cardview-card-select" },
			{ CardViewCommandButtonType.Recover, "cardview-card-recover" },
			{ CardViewCommandButtonType.Update, "cardview-card-update" },
			{ CardViewCommandButtonType.Cancel, "cardview-card-cancel" },
			{ CardViewCommandButtonType.ApplySearchPanelFilter, "cardview-search-apply" },
			{ CardViewCommandButtonType.ClearSearchPanelFilter, "cardview-search-clear" },
			{ CardViewCommandButtonType.ShowMoreCards, "cardview-showmore" },
			{ CardViewCommandButtonType.SaveAllChanges, "cardview-savechanges" },
			{ CardViewCommandButtonType.CancelAllChanges, "cardview-cancelchanges" }
		};

		#region cards
		public bool IsEmptyCard(int visibleIndex) {
			return visibleIndex == EmptyCardVisibleIndex;
		}
		/// <summary>
		/// The empty card is kept hidden while there are cards to show.
		/// </summary>
		public bool IsEmptyHiddenCard(int visibleIndex) {
			return IsEmptyCard(visibleIndex) && DataProxy.VisibleRowCount > 0;
		}
		public string GetCardId(int visibleIndex) {
			if(IsEmptyCard(visibleIndex))
				return EmptyCardId;
			if(visibleIndex == WebDataProxy.NewRowVisibleIndex)
				return NewCardId;
			return CardIdPrefix + visibleIndex.ToString(CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// The empty card offers the New button when inserting is allowed and a command item of
		/// the card layout shows it.
		/// </summary>
		public bool ShowNewButtonInEmptyCard() {
			if(!Grid.SettingsDataSecurity.AllowInsert)
				return false;
			return GetCardLayoutProperties(false).Root.GetAllItems().OfType<CardViewCommandLayoutItem>().Any(i => i.Visible && i.ShowNewButton);
		}
		#endregion

		#region command buttons
		/// <summary>
		/// Resolves text and icon, then lets the page's CommandButtonInitialize handler change them
		/// or hide the button. Returns null when the handler sets Visible to false.
		/// </summary>
		public override GridCommandColumnButtonControl CreateCommandButtonControl(object owner, GridCommandButtonType buttonType, int visibleIndex, bool postponeClick) {
			GridCommandButtonSettings buttonSettings = GetCommandButtonSettings(buttonType);
			GridCommandButtonRenderMode renderMode = GetCommandButtonRenderMode(owner as IWebGridCommandItemsOwner, buttonSettings);
			string text = buttonSettings.Text;
			if(string.IsNullOrEmpty(text))
				text = Grid.SettingsText.GetCommandButtonText(buttonType, AllowBatchEditing);
			bool isEditingCard = visibleIndex == WebDataProxy.NewRowVisibleIndex ? DataProxy.IsNewRowEditing : IsCardEditing(visibleIndex);
			var styles = new ButtonControlStyles(null);
			styles.CopyFrom(buttonSettings.Styles);
			ASPxGridCommandButtonEventArgs e = CreateGridCommandButtonEventArgs(owner, buttonType, text, GetCommandButtonImage(buttonType, buttonSettings), styles, visibleIndex, isEditingCard, renderMode);
			Grid.RaiseCommandButtonInitialize(e);
			if(!e.Visible)
				return null;
			return new BootstrapCardViewCommandColumnButtonControl(e, Grid, GetCommandButtonClickHandlerArgs(buttonType), postponeClick);
		}
		/// <summary>
		/// A custom button of a card's command item; the CustomButtonInitialize handler may change
		/// or hide it (Visible False).
		/// </summary>
		public GridCommandColumnButtonControl CreateCustomCommandButtonControl(CardViewCustomCommandButton button, int visibleIndex) {
			var styles = new ButtonControlStyles(null);
			styles.CopyFrom(button.Styles);
			var image = new ImageProperties();
			image.CopyFrom(button.Image);
			string text = string.IsNullOrEmpty(button.Text) ? button.ID : button.Text;
			var e = new BootstrapCardViewCustomCommandButtonEventArgs(button.ID, text, image, styles, visibleIndex, IsCardEditing(visibleIndex));
			Grid.RaiseCustomButtonInitialize(e);
			if(e.Visible == DevExpress.Utils.DefaultBoolean.False)
				return null;
			return new BootstrapCardViewCommandColumnButtonControl(e, Grid, Scripts.GetCustomButtonFuncArgs, false);
		}
		protected override ASPxGridCommandButtonEventArgs CreateGridCommandButtonEventArgs(object buttonOwner, GridCommandButtonType buttonType, string text,
			ImageProperties image, ButtonControlStyles style, int visibleIndex, bool isEditingRow, GridCommandButtonRenderMode renderType) {
			return new BootstrapCardViewCommandButtonEventArgs(buttonType, text, image, style, visibleIndex, isEditingRow, renderType);
		}
		#endregion

		#region editors
		protected override EditorsFactory CreateEditorsFactory() {
			return new BootstrapCardViewEditorsFactory(Grid);
		}
		protected internal override EditPropertiesBase CreatePropertiesByDataType(Type type) {
			return BootstrapEditRegistrationInfo.CreatePropertiesByDataType(type);
		}
		/// <summary>
		/// Editors that take Bootstrap CSS classes get the card view's editor classes.
		/// </summary>
		public override void ApplyEditorSettings(ASPxEditBase baseEditor, IWebGridDataColumn column) {
			base.ApplyEditorSettings(baseEditor, column);
			if(baseEditor is IBootstrapEditorCssClassesOwner)
				((IBootstrapEditorCssClassesOwner)baseEditor).CssClasses.Assign(Grid.CssClassesEditor);
		}
		#endregion

		#region header filter
		/// <summary>
		/// The header filter parts are the grid view's: a list of values, or the periods of a
		/// date-range filter with the date editors above them.
		/// </summary>
		public override ASPxWebControlBase CreateHeaderFilterContainer(IWebGridDataColumn column, bool includeFilteredOut) {
			if(column.Adapter.IsDateRangeHeaderFilterMode)
				return new BSGridFilterByDateRangeContainer(column, includeFilteredOut);
			return new BSGridFilterByValueContainer(column, includeFilteredOut);
		}
		public ASPxWebControlBase CreateHeaderFilterHeaderContainer(IWebGridDataColumn column, bool includeFilteredOut) {
			if(column.Adapter.IsDateRangeHeaderFilterMode)
				return new BSGridFilterByDateRangeHeaderContainer(null, column, includeFilteredOut);
			return null;
		}
		#endregion
	}
}
