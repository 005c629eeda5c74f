// Stand-in for the outside web-control framework: the card view's own parts:
// its render helper (the panels around the cards, the cards' editing and templates), its
// templates, the card prepared event, the default card layout and the custom buttons of a card's
// command item.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Data;
using DevExpress.Web.Internal;
using DevExpress.Web.Rendering;

// The data annotations namespace that the card view imports although nothing it uses lives there.
namespace DevExpress.Data.Annotations { internal static class CardViewNamespaceMarker { } }

namespace DevExpress.Web {
	// The card view's render side and what it adds to the grid base: templates, the card prepared
	// event and the default layout of a card.
	public partial class ASPxCardView {
		CardViewTemplates templates;
		static readonly object EventHtmlCardPrepared = new object();
		protected internal new CardViewRenderHelper RenderHelper { get { return (CardViewRenderHelper)base.RenderHelper; } }
		protected override GridRenderHelper CreateRenderHelper() { return new CardViewRenderHelper(this); }
		public CardViewTemplates Templates { get { return templates ?? (templates = new CardViewTemplates(this)); } }
		public event ASPxCardViewHtmlCardPreparedEventHandler HtmlCardPrepared {
			add { Events.AddHandler(EventHtmlCardPrepared, value); }
			remove { Events.RemoveHandler(EventHtmlCardPrepared, value); }
		}
		protected internal virtual void RaiseHtmlCardPrepared(ASPxCardViewHtmlCardPreparedEventArgs e) { RaiseEvent(EventHtmlCardPrepared, e); }
		public event FilterControlCriteriaValueEditorCreateEventHandler FilterControlCriteriaValueEditorCreate { add { Events.AddHandler(EventFilterControlCriteriaValueEditorCreate, value); } remove { Events.RemoveHandler(EventFilterControlCriteriaValueEditorCreate, value); } }
		public event FilterControlCriteriaValueEditorInitializeEventHandler FilterControlCriteriaValueEditorInitialize { add { Events.AddHandler(EventFilterControlCriteriaValueEditorInitialize, value); } remove { Events.RemoveHandler(EventFilterControlCriteriaValueEditorInitialize, value); } }
		public event FilterControlCustomValueDisplayTextEventHandler FilterControlCustomValueDisplayText { add { Events.AddHandler(EventFilterControlCustomValueDisplayText, value); } remove { Events.RemoveHandler(EventFilterControlCustomValueDisplayText, value); } }
		public event FilterControlOperationVisibilityEventHandler FilterControlOperationVisibility { add { Events.AddHandler(EventFilterControlOperationVisibility, value); } remove { Events.RemoveHandler(EventFilterControlOperationVisibility, value); } }
		public event FilterControlParseValueEventHandler FilterControlParseValue { add { Events.AddHandler(EventFilterControlParseValue, value); } remove { Events.RemoveHandler(EventFilterControlParseValue, value); } }
		public event CustomFilterExpressionDisplayTextEventHandler CustomFilterExpressionDisplayText { add { Events.AddHandler(EventCustomFilterExpressionDisplayText, value); } remove { Events.RemoveHandler(EventCustomFilterExpressionDisplayText, value); } }
		// The layout a card shows when CardLayoutProperties has no items: one item per visible
		// column; the card under edit ends with the Update and Cancel item.
		public CardViewFormLayoutProperties GenerateDefaultLayout(bool isEditCard) {
			CardViewFormLayoutProperties properties = CreateDefaultLayoutProperties();
			foreach(CardViewColumn column in ColumnHelper.AllVisibleColumns)
				properties.Items.Add(CreateDefaultLayoutItem(column, null));
			if(isEditCard)
				properties.Items.Add(CreateDefaultEditModeCommandLayoutItem());
			return properties;
		}
	}

	// The templates of a card view, each instantiated by the render side.
	public partial class CardViewTemplates : PropertiesBase {
		public CardViewTemplates(IPropertiesOwner owner) : base(owner) { }
		public ITemplate CardHeader { get; set; }
		public ITemplate CardFooter { get; set; }
	}

	// A card as it is prepared for render: the card's control, its row and key.
	public partial class ASPxCardViewHtmlCardPreparedEventArgs : EventArgs {
		public ASPxCardViewHtmlCardPreparedEventArgs(WebControl card, int visibleIndex) {
			Card = card;
			VisibleIndex = visibleIndex;
		}
		public WebControl Card { get; private set; }
		public int VisibleIndex { get; private set; }
	}
	public delegate void ASPxCardViewHtmlCardPreparedEventHandler(object sender, ASPxCardViewHtmlCardPreparedEventArgs e);

	// A custom button of a card's command item: its id, text, image and styles.
	public partial class CardViewCustomCommandButton : CollectionItem, IPropertiesOwner {
		ImageProperties image;
		ButtonControlStyles styles;
		public CardViewCustomCommandButton() { }
		void IPropertiesOwner.Changed(PropertiesBase properties) { Changed(); }
		public string ID {
			get { return GetStringProperty("ID", string.Empty); }
			set { SetStringProperty("ID", string.Empty, value); Changed(); }
		}
		public string Text {
			get { return GetStringProperty("Text", string.Empty); }
			set { SetStringProperty("Text", string.Empty, value); Changed(); }
		}
		public ImageProperties Image { get { return image ?? (image = new ImageProperties(this)); } }
		public ButtonControlStyles Styles { get { return styles ?? (styles = new ButtonControlStyles(this)); } }
	}
	public partial class CardViewCustomCommandButtonCollection : Collection<CardViewCustomCommandButton> {
		public CardViewCustomCommandButtonCollection() { }
		public CardViewCustomCommandButtonCollection(IWebControlObject owner) : base(owner) { }
		public CardViewCustomCommandButton this[string id] { get { return Find(b => b.ID == id); } }
	}
	public partial class CardViewCommandLayoutItem {
		CardViewCustomCommandButtonCollection customButtons;
		public CardViewCustomCommandButtonCollection CustomButtons { get { return customButtons ?? (customButtons = CreateCustomButtons()); } }
		protected virtual CardViewCustomCommandButtonCollection CreateCustomButtons() { return new CardViewCustomCommandButtonCollection(this); }
	}
}

namespace DevExpress.Web.Rendering {
	// The card view's render helper: the panels around the cards and what a card asks while it
	// builds.
	// The card view's own names of the command buttons a card can show.
	public enum CardViewCommandButtonType { New, Edit, Delete, Select, Recover, Update, Cancel, ApplySearchPanelFilter, ClearSearchPanelFilter, ShowMoreCards, SaveAllChanges, CancelAllChanges }
	public partial class CardViewRenderHelper : GridRenderHelper {
		public CardViewRenderHelper(ASPxCardView grid) : base(grid) { }
		// The card view's name of a grid command button; a button a card can't show has none.
		public static CardViewCommandButtonType ConvertButtonType(GridCommandButtonType buttonType) {
			switch(buttonType) {
				case GridCommandButtonType.New: case GridCommandButtonType.NewRowButton: return CardViewCommandButtonType.New;
				case GridCommandButtonType.Edit: case GridCommandButtonType.DataRowEditButton: return CardViewCommandButtonType.Edit;
				case GridCommandButtonType.Delete: case GridCommandButtonType.DataRowDeleteButton: return CardViewCommandButtonType.Delete;
				case GridCommandButtonType.Select: case GridCommandButtonType.DataRowSelectButton: return CardViewCommandButtonType.Select;
				case GridCommandButtonType.Recover: case GridCommandButtonType.DataRowRecoverButton: return CardViewCommandButtonType.Recover;
				case GridCommandButtonType.Update: return CardViewCommandButtonType.Update;
				case GridCommandButtonType.Cancel: return CardViewCommandButtonType.Cancel;
				case GridCommandButtonType.ApplySearch: case GridCommandButtonType.SearchPanelApplyButton: return CardViewCommandButtonType.ApplySearchPanelFilter;
				case GridCommandButtonType.ClearSearch: case GridCommandButtonType.SearchPanelClearButton: return CardViewCommandButtonType.ClearSearchPanelFilter;
				case GridCommandButtonType.BatchEditSaveAllChanges: return CardViewCommandButtonType.SaveAllChanges;
				case GridCommandButtonType.BatchEditCancelAllChanges: return CardViewCommandButtonType.CancelAllChanges;
			}
			throw new ArgumentException("A card has no " + buttonType + " button.", "buttonType");
		}
		public new ASPxCardView Grid { get { return (ASPxCardView)base.Grid; } }
		public new CardViewColumnHelper ColumnHelper { get { return Grid.ColumnHelper; } }
		public CardViewStyles Styles { get { return Grid.Styles; } }
		public override bool AllowBatchEditing { get { return Grid.SettingsEditing.IsBatchEdit; } }

		// The panels around the cards.
		public bool RequireRenderTitlePanel { get { return Grid.Settings.ShowTitlePanel; } }
		public string TitleText { get { return Grid.SettingsText.Title; } }
		public bool RequireRenderHeaderPanel { get { return Grid.Settings.ShowHeaderPanel && ColumnHelper.AllVisibleColumns.Count > 0; } }
		public bool RequireRenderSearchPanel { get { return Grid.SettingsSearchPanel.Visible; } }
		public bool RequireRenderStatusBar {
			get {
				GridViewStatusBarMode mode = Grid.Settings.ShowStatusBar;
				return mode == GridViewStatusBarMode.Visible || mode == GridViewStatusBarMode.Auto && AllowBatchEditing;
			}
		}
		// The pager shows in ShowPager mode when there is more than one page or it is asked to
		// show always.
		protected bool RequireRenderPagerControl {
			get {
				ASPxCardViewPagerSettings pager = Grid.SettingsPager;
				if(!pager.Visible || pager.Mode != GridViewPagerMode.ShowPager) return false;
				return pager.AlwaysShowPager || DataProxy.PageCount > 1;
			}
		}
		public bool RequireRenderTopPagerControl {
			get { return RequireRenderPagerControl && Grid.SettingsPager.Position != GridViewPagerBarPosition.Bottom; }
		}
		public bool RequireRenderBottomPagerControl {
			get { return RequireRenderPagerControl && Grid.SettingsPager.Position != GridViewPagerBarPosition.Top; }
		}

		// Cards: the card under edit, the hidden new card batch editing copies, conditional
		// formatting (empty when nothing matched) and the card templates.
		public bool IsCardEditing(int visibleIndex) { return DataProxy.IsRowEditing(visibleIndex); }
		public bool IsBatchEditEtalonCard(int visibleIndex) { return AllowBatchEditing && visibleIndex == WebDataProxy.NewRowVisibleIndex; }
		public AppearanceStyle GetConditionalFormatItemStyle(int visibleIndex) { return new AppearanceStyle(); }
		// A card's template container is named with the card's visible index, an edit item's with
		// its column's index.
		public bool AddCardHeaderTemplateControl(int visibleIndex, Control parent) {
			return AddTemplateControl(Grid.Templates.CardHeader, parent, "CardHeaderTemplate" + visibleIndex, DataProxy.GetRow(visibleIndex), visibleIndex);
		}
		public bool AddCardFooterTemplateControl(int visibleIndex, Control parent) {
			return AddTemplateControl(Grid.Templates.CardFooter, parent, "CardFooterTemplate" + visibleIndex, DataProxy.GetRow(visibleIndex), visibleIndex);
		}
		public bool AddEditItemTemplateControl(int visibleIndex, CardViewColumn column, Control container) {
			return AddTemplateControl(column != null ? column.EditItemTemplate : null, container, "EditItemTemplate" + GetColumnGlobalIndex(column), DataProxy.GetRow(visibleIndex), visibleIndex);
		}
		// The layout of a card: CardLayoutProperties when it has items, else the default one.
		public FormLayoutProperties GetCardLayoutProperties(bool isEditCard) {
			if(!Grid.CardLayoutProperties.IsEmpty) return Grid.CardLayoutProperties;
			return Grid.GenerateDefaultLayout(isEditCard);
		}
	}
}
