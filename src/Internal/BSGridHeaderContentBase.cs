/*
 * Abstract Bootstrap grid column header that renders a caption followed by an optional icon
 * container holding filter and sort link buttons. Subclasses supply whether a filter button shows,
 * whether the filter is active, and the data-toggle names for sorting and filtering.
 * CreateControlHierarchy must build the icon container before the buttons, because both buttons
 * are added into it. PrepareControlHierarchy then fills the icon classes into the stored sort and
 * filter icon controls and adds accessibility labels during creation.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Data;
using DevExpress.Web.Internal;
using DevExpress.Web.Rendering;

namespace DevExpress.Web.Bootstrap.Internal {
	public abstract class BSGridHeaderContentBase : BSGridControlBase {
		public BSGridHeaderContentBase(GridRenderHelper renderHelper, IWebGridColumn column, GridHeaderLocation location)
			: base(renderHelper) {
			Column = column;
			Location = location;
		}
		protected abstract bool ShowFilterButton { get; }
		protected abstract bool IsFilterActive { get; }
		protected abstract string SortingDataToggle { get; }
		protected abstract string FilteringDataToggle { get; }
		public IWebGridColumn Column { get; private set; }
		public GridHeaderLocation Location { get; private set; }
		/// <summary>
		/// The sort icon shows whenever the render helper reports a sort order other than None for
		/// this column.
		/// </summary>
		protected bool ShowSortImage { get { return RenderHelper.GetColumnSortOrder(Column) != ColumnSortOrder.None; } }
		/// <summary>
		/// Ellipsis is turned off for headers placed in the Group location, even when the column
		/// allows it.
		/// </summary>
		protected bool AllowEllipsisInText { get { return RenderHelper.IsAllowEllipsis(Column) && Location != GridHeaderLocation.Group; } }
		/// <summary>
		/// Ascending maps to the up icon and any other order to the down icon. It is only read when
		/// ShowSortImage is true, so None never reaches it.
		/// </summary>
		protected string SortIconName { get { return CssClasses.GetIconCssClassForRender(RenderHelper.GetColumnSortOrder(Column) == ColumnSortOrder.Ascending ? "IconHeaderSortUp" : "IconHeaderSortDown"); } }
		protected string FilterIconName { get { return CssClasses.GetIconCssClassForRender("IconHeaderFilter"); } }
		protected WebControl SortImage { get; private set; }
		protected WebControl FilterImage { get; private set; }
		protected WebControl ImageAlignControl { get; private set; }
		protected WebControl IconContainer { get; private set; }
		protected virtual bool IsTextCellHasControls { get { return false; } }
		/// <summary>
		/// The filter button is created before the sort button, so it comes first inside the icon
		/// container.
		/// </summary>
		protected override void CreateControlHierarchy() {
			CreateTextCell();
			CreateIconsContainer();
			CreateFilterButton();
			CreateSortButton();
		}
		#region Sorting and Filtering Buttons
		/// <summary>
		/// The container is created only when at least one button will show. Otherwise
		/// IconContainer stays null, which PrepareControlHierarchy checks.
		/// </summary>
		protected void CreateIconsContainer() {
			if (!ShowFilterButton && !ShowSortImage)
				return;
			IconContainer = RenderUtils.CreateDiv();
			Controls.Add(IconContainer);
		}
		protected virtual void CreateTextCell() {
			CreateTextCellContent();
		}
		protected virtual void CreateTextCellContent() {
			string text = RenderHelper.TextBuilder.GetHeaderCaption(Column);
			IWebGridDataColumn dataColumn = Column as IWebGridDataColumn;
			if (dataColumn != null && dataColumn.Adapter.AllowSort)
				CaptionContainer = CreateCaptionLink(text);
			else
				CaptionContainer = CreateCaption(text);
			Controls.Add(CaptionContainer);
			// A plain space follows a sortable caption link to separate it from what comes next.
			if(CaptionContainer is HyperLink)
				Controls.Add(new LiteralControl(" "));
		}
		protected WebControl CreateCaption(string text) {
			WebControl caption = RenderUtils.CreateSpan();
			// An empty caption renders as a non-breaking space so the span keeps its height.
			caption.Controls.Add(new LiteralControl(string.IsNullOrEmpty(text) ? "&nbsp;" : text));
			return caption;
		}
		protected WebControl CaptionContainer { get; private set; }
		protected HyperLink CreateCaptionLink(string text) {
			HyperLink link = RenderUtils.CreateHyperLink();
			link.Controls.Add(new LiteralControl(text));
			// The link goes nowhere; its data-toggle attribute marks it as the sort trigger.
			link.NavigateUrl = "javascript:;";
			link.Attributes["data-toggle"] = SortingDataToggle;
			if (RenderUtils.IsHtml5Mode(this) && Grid.IsAccessibilityCompliantRender()) {
				string labelText = string.Format(AccessibilityUtils.GridViewHeaderLinkFormatString, text);
				IWebGridDataColumn dataColumn = Column as IWebGridDataColumn;
				if (dataColumn.Adapter.SortOrder != ColumnSortOrder.None)
					labelText += AccessibilityUtils.GetStringSortOrder(dataColumn.Adapter.SortOrder);
				RenderUtils.SetStringAttribute(link, "aria-label", labelText);
			}
			return link;
		}
		protected void CreateSortButton() {
			if (!ShowSortImage)
				return;
			WebControl button = BootstrapRenderUtils.CreateLinkButtonControl();
			button.Attributes["data-toggle"] = SortingDataToggle;
			// The sort icon button is left out of keyboard tab order; the caption link carries the
			// same sort toggle.
			button.TabIndex = -1;
			IconContainer.Controls.Add(button);
			SortImage = BootstrapRenderUtils.CreateIconControl();
			button.Controls.Add(SortImage);
		}
		protected void CreateFilterButton() {
			if(!ShowFilterButton)
				return;
			WebControl filterButton = BootstrapRenderUtils.CreateLinkButtonControl();
			filterButton.Attributes["data-toggle"] = FilteringDataToggle;
			if(IsFilterActive)
				BootstrapRenderUtils.SetRenderState(filterButton, BootstrapRenderState.Active);
			if(RenderUtils.IsHtml5Mode(this) && Grid.IsAccessibilityCompliantRender()) {
				string strStatus = IsFilterActive ? AccessibilityUtils.GridHeaderFilterButtonActive : AccessibilityUtils.GridHeaderFilterButtonInactive;
				string labelText = string.Format(Grid.AccessibleHeaderFilterButtonFormatString, RenderHelper.TextBuilder.GetHeaderCaption(Column), strStatus);
				RenderUtils.SetStringAttribute(filterButton, "aria-label", labelText);
			}
			FilterImage = BootstrapRenderUtils.CreateIconControl();
			filterButton.Controls.Add(FilterImage);
			// Filled before it joins the icon container. The active state and accessibility label
			// reflect IsFilterActive.
			IconContainer.Controls.Add(filterButton);
		}
		#endregion
		/// <summary>
		/// The icon classes are applied here, after creation, because SortIconName reads the
		/// current sort order.
		/// </summary>
		protected override void PrepareControlHierarchy() {
			if (IconContainer != null)
				RenderUtils.AppendDefaultDXClassName(IconContainer, "h-icons");
			if (RenderHelper.AllowColumnResizing && RenderUtils.Browser.IsIE)
				Style[HtmlTextWriterStyle.TextOverflow] = "ellipsis";
			if(SortImage != null)
				BootstrapRenderUtils.PrepareIconControl(SortImage, SortIconName, Grid.IsAccessibilityCompliantRender(), false);
			if(FilterImage != null)
				BootstrapRenderUtils.PrepareIconControl(FilterImage, FilterIconName, Grid.IsAccessibilityCompliantRender(), false);
		}
	}
}
