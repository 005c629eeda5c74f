/*
 * Builds the Bootstrap markup for a single card view card as nested server controls keyed by the
 * card's visible index. BSCardViewCardContainer is the outer column div and sizes the card on the
 * grid. It holds one BSCardViewCardContent, which picks an empty-card body or the data parts
 * (header, optional error panel, body, footer). Every class shares one render helper, which
 * answers per-index questions such as whether the card is empty, in edit mode or the batch-edit
 * template. Children are added in CreateControlHierarchy, and CSS classes and attributes are
 * applied afterwards in PrepareControlHierarchy.
 */
using DevExpress.Web.Internal;
using DevExpress.Web.Rendering;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// Shared base for every card part: holds the visible index the part renders, always renders a
	/// root div, and narrows the helper and grid to their card view types.
	/// </summary>
	public class BSCardViewCardControlBase : BSGridControlBase {
		public BSCardViewCardControlBase(BootstrapCardViewRenderHelper renderHelper, int visibleIndex) : base(renderHelper) {
			VisibleIndex = visibleIndex;
		}
		/// <summary>
		/// Casts without a check, so these parts only work under a BootstrapCardViewRenderHelper
		/// and a BootstrapCardView.
		/// </summary>
		protected BootstrapCardViewRenderHelper RenderHelper { get { return (BootstrapCardViewRenderHelper)base.RenderHelper; } }
		protected BootstrapCardView Grid { get { return (BootstrapCardView)base.Grid; } }
		protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Div; } }
		protected override bool HasRootTag() { return true; }
		protected int VisibleIndex { get; private set; }
	}
	public class BSCardViewCardContainer : BSCardViewCardControlBase {
		public BSCardViewCardContainer(BootstrapCardViewRenderHelper renderHelper, int visibleIndex) : base(renderHelper, visibleIndex) {
			// The element ID comes from the helper's per-card ID for this visible index, so each
			// card container gets its own ID.
			ID = RenderHelper.GetCardId(VisibleIndex);
		}
		/// <summary>
		/// Default spans used only when the layout settings leave all four card column spans at
		/// zero; they are virtual so a subclass can change them.
		/// </summary>
		protected virtual int DefaultCardColSpanMd {
			get { return 4; }
		}
		protected virtual int DefaultCardColSpanSm {
			get { return 6; }
		}
		protected override void CreateControlHierarchy() {
			Controls.Add(new BSCardViewCardContent(RenderHelper, VisibleIndex));
		}
		protected override void PrepareControlHierarchy() {
			// An empty card takes the full 12-column medium width, so the empty-data message spans
			// the whole row instead of one card slot.
			if(RenderHelper.IsEmptyCard(VisibleIndex))
				BootstrapRenderUtils.SetColumnElement(this, BootstrapGridSizing.Medium, 12);
			else {
				BootstrapCardViewLayoutSettings layoutSettings = Grid.SettingsLayout;
				// With every span at zero the defaults apply: on Bootstrap's 12-column grid, a
				// medium span of 4 gives three cards per row and a small span of 6 gives two.
				if(layoutSettings.CardColSpanXs == 0 && layoutSettings.CardColSpanSm == 0 &&	layoutSettings.CardColSpanMd == 0 && layoutSettings.CardColSpanLg == 0) {
					BootstrapRenderUtils.SetColumnElement(this, BootstrapGridSizing.Medium, DefaultCardColSpanMd);
					BootstrapRenderUtils.SetColumnElement(this, BootstrapGridSizing.Small, DefaultCardColSpanSm);
				}
				else {
					// Once any one span is non-zero, all four are passed through as set, zeros
					// included.
					BootstrapRenderUtils.SetColumnElement(this, BootstrapGridSizing.ExtraSmall, layoutSettings.CardColSpanXs);
					BootstrapRenderUtils.SetColumnElement(this, BootstrapGridSizing.Small, layoutSettings.CardColSpanSm);
					BootstrapRenderUtils.SetColumnElement(this, BootstrapGridSizing.Medium, layoutSettings.CardColSpanMd);
					BootstrapRenderUtils.SetColumnElement(this, BootstrapGridSizing.Large, layoutSettings.CardColSpanLg);
				}
			}
			// The batch-edit template card is hidden with display:none whatever its layout, so it
			// is rendered but not shown.
			if(RenderHelper.IsBatchEditEtalonCard(VisibleIndex))
				Style.Add("display", "none");
		}
	}
	public class BSCardViewCardContent : BSCardViewCardControlBase {
		public BSCardViewCardContent(BootstrapCardViewRenderHelper renderHelper, int visibleIndex) : base(renderHelper, visibleIndex) { }
		protected bool IsEmptyCard { get { return RenderHelper.IsEmptyCard(VisibleIndex); } }
		protected bool IsEmptyHiddenCard { get { return RenderHelper.IsEmptyHiddenCard(VisibleIndex); } }
		/// <summary>
		/// Counts as editing only when the card is in edit mode and DisplayEditingRow is off;
		/// BSCardViewCardBody repeats this test to choose the edit layout.
		/// </summary>
		protected bool IsEditingCard { get { return RenderHelper.IsCardEditing(VisibleIndex) && !Grid.SettingsEditing.DisplayEditingRow; } }
		protected override void CreateControlHierarchy() {
			// The hidden-empty case is checked first and adds no children at all. Other empty
			// cards get the empty body, and anything else gets the data parts.
			if(IsEmptyHiddenCard)
				return;
			if(IsEmptyCard) {
				CreateEmptyCardContent();
				return;
			}
			CreateDataCardContent();
		}
		protected void CreateEmptyCardContent() {
			Controls.Add(new BSCardViewEmptyCardBody(RenderHelper, VisibleIndex));
		}
		protected void CreateDataCardContent() {
			// Children are added in this order: optional header, error panel only for an editing
			// card with an editing error, body, then optional footer.
			if(Grid.Settings.ShowCardHeader)
				Controls.Add(new BSCardViewCardHeader(RenderHelper, VisibleIndex));
			if(IsEditingCard && RenderHelper.HasEditingError)
				CreateErrorPanel();
			Controls.Add(new BSCardViewCardBody(RenderHelper, VisibleIndex));
			if(Grid.Settings.ShowCardFooter)
				Controls.Add(new BSCardViewCardFooter(RenderHelper, VisibleIndex));
		}
		protected virtual void CreateErrorPanel() {
			Controls.Add(new BSCardViewCardErrorContainer(RenderHelper, VisibleIndex));
		}
		protected override void PrepareControlHierarchy() {
			BootstrapRenderUtils.SetRenderElement(this, BootstrapRenderElement.Panel);
			RenderUtils.AppendDefaultDXClassName(this, CssClasses.GetCssClassForRender("Card"));
			if(IsEmptyCard)
				RenderUtils.AppendDefaultDXClassName(this, CssClasses.GetCssClassForRender("EmptyCard"));
			if(IsEditingCard) {
				RenderUtils.AppendDefaultDXClassName(this, CssClasses.GetCssClassForRender("EditFormCard"));
				if(RenderHelper.HasEditingError)
					RenderUtils.AppendDefaultDXClassName(this, CssClasses.GetCssClassForRender("ErrorCard"));
			}
			RenderUtils.AppendDefaultDXClassName(this, "dxbs-card");
			// The HtmlCardPrepared event is raised last, after every CSS class is appended, so
			// handlers see the card's final classes and can still change them.
			Grid.RaiseHtmlCardPrepared(new ASPxCardViewHtmlCardPreparedEventArgs(this, VisibleIndex));
		}
	}
	public class BSCardViewCardHeader : BSCardViewCardControlBase {
		public BSCardViewCardHeader(BootstrapCardViewRenderHelper renderHelper, int visibleIndex) : base(renderHelper, visibleIndex) { }
		protected override void CreateControlHierarchy() {
			// When the helper adds a header template it returns true and the default "Header"
			// literal is skipped.
			if(RenderHelper.AddCardHeaderTemplateControl(VisibleIndex, this))
				return;
			Controls.Add(RenderUtils.CreateLiteralControl("Header"));
		}
		protected override void PrepareControlHierarchy() {
			BootstrapRenderUtils.SetRenderElement(this, BootstrapRenderElement.PanelHeading);
			RenderUtils.AppendDefaultDXClassName(this, CssClasses.GetCssClassForRender("CardHeader"));
		}
	}
	public class BSCardViewCardBody : BSCardViewCardControlBase {
		public BSCardViewCardBody(BootstrapCardViewRenderHelper renderHelper, int visibleIndex) : base(renderHelper, visibleIndex) { }
		protected override void CreateControlHierarchy() {
			// An editing card, as defined by IsEditingCard in BSCardViewCardContent, gets the
			// edit-form layout; every other card gets the read-only layout.
			if(RenderHelper.IsCardEditing(VisibleIndex) && !Grid.SettingsEditing.DisplayEditingRow)
				Controls.Add(new BSCardViewEditCardLayoutContainer(RenderHelper, VisibleIndex));
			else
				Controls.Add(new BSCardViewCardLayoutContainer(RenderHelper, VisibleIndex));
		}
		protected override void PrepareControlHierarchy() {
			BootstrapRenderUtils.SetRenderElement(this, BootstrapRenderElement.PanelBody);
			if(RenderHelper.IsBatchEditEtalonCard(VisibleIndex))
				BootstrapRenderUtils.SetRenderElement(this, BootstrapRenderElement.Background, BootstrapRenderOption.Success);
			// A conditional formatting style is copied onto the body only when it is non-empty, so
			// cards with no matching rule keep their default look.
			AppearanceStyle style = RenderHelper.GetConditionalFormatItemStyle(VisibleIndex);
			if(!style.IsEmpty)
				style.AssignToControl(this);
		}
	}
	public class BSCardViewEmptyCardBody : BSCardViewCardControlBase {
		public BSCardViewEmptyCardBody(BootstrapCardViewRenderHelper renderHelper, int visibleIndex) : base(renderHelper, visibleIndex) { }
		protected override void CreateControlHierarchy() {
			// The New button is created with visible index -1. If the helper returns null, the
			// empty wrapper div is still rendered.
			if(RenderHelper.ShowNewButtonInEmptyCard()) {
				WebControl buttonContainer = RenderUtils.CreateDiv();
				Controls.Add(buttonContainer);
				GridCommandColumnButtonControl buttonControl = RenderHelper.CreateCommandButtonControl(GridCommandButtonType.New, -1, true);
				if (buttonControl != null)
					buttonContainer.Controls.Add(buttonControl);
			}
			WebControl messageContainer = RenderUtils.CreateDiv();
			// The empty-data message div is always added, after the optional button container.
			messageContainer.CssClass = RenderHelper.Styles.FlowLayoutEmptyCardWrapperClassName;
			messageContainer.Controls.Add(RenderUtils.CreateLiteralControl(Grid.SettingsText.GetEmptyDataRow()));
			Controls.Add(messageContainer);
		}
		protected override void PrepareControlHierarchy() {
			BootstrapRenderUtils.SetRenderElement(this, BootstrapRenderElement.PanelBody);			
		}
	}
}
