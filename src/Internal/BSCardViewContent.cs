/*
 * Renders the card view's main content panel: an outer div holding one cards container div that
 * takes each card as a child. CreateControlHierarchy chooses which cards exist, namely a new-item
 * card at the top or bottom, one card per visible row on the current page, or a single placeholder
 * card when there is no data. PrepareControlHierarchy then styles the outer div as a panel and the
 * container as a panel body row. Each card goes through CreateCardControl, which subclasses can
 * override.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Data;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap.Internal {
	public class BSCardViewContent : BSGridControlBase {
		public BSCardViewContent(BootstrapCardViewRenderHelper renderHelper) : base(renderHelper) { }
		protected BootstrapCardView Grid { get { return (BootstrapCardView)base.Grid; } }
		protected BootstrapCardViewRenderHelper RenderHelper { get { return (BootstrapCardViewRenderHelper)base.RenderHelper; } }
		protected WebDataProxy DataProxy { get { return Grid.DataProxy; } }
		protected int ItemsPerPage { get { return Grid.SettingsPager.ItemsPerPage; } }
		protected override bool HasRootTag() {
			return true;
		}
		protected override HtmlTextWriterTag TagKey {
			get { return HtmlTextWriterTag.Div; }
		}
		protected WebControl CardsContainer { get; private set; }
		/// <summary>
		/// True only when the configured new-item position matches and endless paging allows a new
		/// row. It then needs either inline (non-popup) new-row editing or batch editing. For
		/// example, with the position set to Top and a popup edit form, only batch editing makes
		/// this true.
		/// </summary>
		protected bool CanCreateNewCard(GridViewNewItemRowPosition position) {
			if(Grid.SettingsEditing.NewItemPosition != position || !RenderHelper.CanCreateNewRowInEndlessPaging)
				return false;
			return (DataProxy.IsNewRowEditing && !Grid.SettingsEditing.IsPopupEditForm) || RenderHelper.AllowBatchEditing;
		}
		/// <summary>
		/// The same check runs once for Top and once for Bottom, so a new card can only appear at
		/// the configured end.
		/// </summary>
		protected override void CreateControlHierarchy() {
			CardsContainer = RenderUtils.CreateWebControl(HtmlTextWriterTag.Div);
			Controls.Add(CardsContainer);
			if(CanCreateNewCard(GridViewNewItemRowPosition.Top))
				CreateNewCard(CardsContainer);
			// With no visible rows, the empty placeholder card is added only when no new row is
			// being edited, so a new card never sits next to the empty-data message.
			if(DataProxy.VisibleRowCount > 0)
				CreateDataCards(CardsContainer);
			else if(!DataProxy.IsNewRowEditing)
				CreateEmptyCard(CardsContainer);
			if(CanCreateNewCard(GridViewNewItemRowPosition.Bottom))
				CreateNewCard(CardsContainer);
		}
		protected override void PrepareControlHierarchy() {
			// A fixed ID is assigned on every prepare pass, whatever ID the control had before.
			ID = "DXMainTable";
			BootstrapRenderUtils.SetRenderElement(this, BootstrapRenderElement.Panel);
			BootstrapRenderUtils.SetRenderElement(CardsContainer, BootstrapRenderElement.PanelBody, BootstrapRenderElement.Row);
			RenderUtils.AppendDefaultDXClassName(CardsContainer, "dxbs-content");
			RenderUtils.AppendDefaultDXClassName(CardsContainer, Grid.CssClasses.GetCssClassForRender("Content"));
		}
		protected void CreateDataCards(Control parent) {
			int rowCount = RenderHelper.DataProxy.VisibleRowCountOnPage; 
			for(int i = 0; i < rowCount; i++) {
				// Visible indexes are absolute. For example, with VisibleStartIndex 20 and 10 rows
				// on the page, the cards get indexes 20 to 29.
				int visibleIndex = DataProxy.VisibleStartIndex + i;
				Control rowControl = CreateCardControl(visibleIndex);
				parent.Controls.Add(rowControl);
			}
		}
		protected void CreateNewCard(Control parent) {
			parent.Controls.Add(CreateCardControl(WebDataProxy.NewRowVisibleIndex));
		}
		protected void CreateEmptyCard(Control parent) {
			parent.Controls.Add(CreateCardControl(BootstrapCardViewRenderHelper.EmptyCardVisibleIndex));
		}
		protected virtual Control CreateCardControl(int visibleIndex) {
			return new BSCardViewCardContainer(RenderHelper, visibleIndex);
		}
	}
}
