/*
 * Renders a page navigator as a Bootstrap pagination list inside a div. CreateControlHierarchy
 * builds the list in order: the first and previous buttons, then the page numbers from
 * CreatePageNumbers, then the next, last and all buttons, then an optional summary div. AddButton
 * and AddEllipsis append list items to List, so List must be set before they run.
 * PrepareControlHierarchy then adds the Bootstrap and CSS classes to the root, list and summary
 * built earlier. ClearControlFields drops both control references before the hierarchy is built
 * again.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// A pager rendered as Bootstrap pagination: previous and next (and, when shown, first, last
	/// and all) buttons around the numbers of a window of pages, with ellipses for the pages left
	/// out, then the summary. Each button carries the command the client sends in data-args: PBP
	/// (previous), PBN (next), PBF (first), PBL (last), PBA (all) and PN{index} (a page).
	/// </summary>
	public class BootstrapPager : ASPxPagerBase {
		BootstrapPagerCssClasses cssClasses;
		public BootstrapPager() { }
		public BootstrapPagerCssClasses CssClasses {
			get {
				if(cssClasses == null)
					cssClasses = new BootstrapPagerCssClasses(this);
				return cssClasses;
			}
		}
		protected WebControl List { get; private set; }
		protected WebControl SummaryControl { get; private set; }
		protected override bool HasRootTag() {
			return true;
		}
		protected override HtmlTextWriterTag TagKey {
			get { return HtmlTextWriterTag.Div; }
		}
		protected override void ClearControlFields() {
			List = null;
			SummaryControl = null;
		}
		protected override void CreateControlHierarchy() {
			List = RenderUtils.CreateWebControl(HtmlTextWriterTag.Ul);
			Controls.Add(List);
			// A page index of zero or less counts as the first page.
			bool isFirstPage = PageIndex <= 0;
			// In all-pages mode every page is shown, so next and last are disabled; with a page
			// count of zero, index 0 >= -1 also counts as last.
			bool isLastPage = IsAllPagesMode || PageIndex >= PageCount - 1;
			if(FirstPageButton.Visible)
				AddButton(FirstPageButton.Text, "PBF", isFirstPage || IsAllPagesMode, false);
			if(PrevPageButton.Visible)
				AddButton(PrevPageButton.Text, "PBP", isFirstPage || IsAllPagesMode, false);
			CreatePageNumbers();
			if(NextPageButton.Visible)
				AddButton(NextPageButton.Text, "PBN", isLastPage, false);
			if(LastPageButton.Visible)
				AddButton(LastPageButton.Text, "PBL", isLastPage, false);
			if(AllButton.Visible)
				AddButton(AllButton.Text, "PBA", false, IsAllPagesMode);
			if(Summary.Visible) {
				// The summary sits after the list, outside it.
				SummaryControl = RenderUtils.CreateDiv();
				SummaryControl.Controls.Add(RenderUtils.CreateLiteralControl(GetSummaryText()));
				Controls.Add(SummaryControl);
			}
		}
		/// <summary>
		/// The numbers of the visible window of pages; a gap before or after the window shows the
		/// first or last page and an ellipsis.
		/// </summary>
		protected virtual void CreatePageNumbers() {
			IList<int> pages = GetVisiblePageIndices();
			if(pages.Count == 0)
				return;
			// Example with window [4, 5, 6] and 10 pages: page 0 is added, then an ellipsis
			// because 4 > 1. With a window starting at 1 no ellipsis is added, since page 0 is
			// next to it.
			if(pages[0] > 0) {
				AddPageNumber(0);
				if(pages[0] > 1)
					AddEllipsis();
			}
			foreach(int pageIndex in pages)
				AddPageNumber(pageIndex);
			// Same example: the last window page is 6 and 6 < 9, so an ellipsis (6 < 8) and page 9
			// follow, giving 1 … 5 6 7 … 10.
			int last = pages[pages.Count - 1];
			if(last < PageCount - 1) {
				if(last < PageCount - 2)
					AddEllipsis();
				AddPageNumber(PageCount - 1);
			}
		}
		protected void AddPageNumber(int pageIndex) {
			// The shown number is one-based, and the current page uses CurrentPageNumberFormat;
			// for index 4 the text is "5" and the command is "PN4".
			string text = string.Format(CultureInfo.CurrentCulture, pageIndex == PageIndex ? CurrentPageNumberFormat : "{0}", pageIndex + 1);
			// The command uses invariant culture so the index is always plain digits; the current
			// page item is marked active.
			WebControl item = AddButton(text, "PN" + pageIndex.ToString(CultureInfo.InvariantCulture), false, pageIndex == PageIndex);
			RenderUtils.AppendDefaultDXClassName(item, CssClasses.GetCssClassForRender("PageNumber"));
			if(pageIndex == PageIndex)
				RenderUtils.AppendDefaultDXClassName(item, CssClasses.GetCssClassForRender("CurrentPageNumber"));
		}
		protected void AddEllipsis() {
			WebControl item = RenderUtils.CreateWebControl(HtmlTextWriterTag.Li);
			BootstrapRenderUtils.SetRenderElement(item, BootstrapRenderElement.PageItem);
			// The ellipsis is disabled and uses a span, so it carries no command.
			BootstrapRenderUtils.SetRenderState(item, BootstrapRenderState.Disabled);
			RenderUtils.AppendDefaultDXClassName(item, CssClasses.GetCssClassForRender("Ellipsis"));
			WebControl span = RenderUtils.CreateSpan();
			BootstrapRenderUtils.SetRenderElement(span, BootstrapRenderElement.PageLink);
			span.Controls.Add(RenderUtils.CreateLiteralControl("&hellip;"));
			item.Controls.Add(span);
			List.Controls.Add(item);
		}
		/// <summary>
		/// Returns the list item so callers can add classes to it.
		/// </summary>
		protected WebControl AddButton(string text, string command, bool disabled, bool active) {
			WebControl item = RenderUtils.CreateWebControl(HtmlTextWriterTag.Li);
			BootstrapRenderUtils.SetRenderElement(item, BootstrapRenderElement.PageItem);
			if(disabled)
				BootstrapRenderUtils.SetRenderState(item, BootstrapRenderState.Disabled);
			if(active)
				BootstrapRenderUtils.SetRenderState(item, BootstrapRenderState.Active);
			WebControl link = RenderUtils.CreateWebControl(HtmlTextWriterTag.A);
			BootstrapRenderUtils.SetRenderElement(link, BootstrapRenderElement.PageLink);
			RenderUtils.AppendDefaultDXClassName(link, CssClasses.GetCssClassForRender("Button"));
			// The href keeps the link from navigating; the command travels in data-args.
			link.Attributes["href"] = "javascript:;";
			link.Attributes["data-args"] = command;
			// Disabled links also leave the tab order.
			if(disabled)
				link.Attributes["tabindex"] = "-1";
			link.Controls.Add(RenderUtils.CreateLiteralControl(text));
			item.Controls.Add(link);
			List.Controls.Add(item);
			return item;
		}
		/// <summary>
		/// "Page {0} of {1} ({2} items)": the page number, the page count and the item count.
		/// </summary>
		protected virtual string GetSummaryText() {
			// EmptyText is only used when there are no items and it is not empty; otherwise the
			// normal formats apply.
			if(ItemCount == 0 && !string.IsNullOrEmpty(Summary.EmptyText))
				return Summary.EmptyText;
			if(IsAllPagesMode)
				return string.Format(CultureInfo.CurrentCulture, Summary.AllPagesText, 1, PageCount, ItemCount);
			// For page index 2 of 5 pages with 47 items, the arguments are 3, 5 and 47.
			return string.Format(CultureInfo.CurrentCulture, Summary.Text, PageIndex + 1, PageCount, ItemCount);
		}
		protected override void PrepareControlHierarchy() {
			RenderUtils.AppendDefaultDXClassName(this, CssClasses.GetControlCssClassForRender());
			// List and SummaryControl are null when the hierarchy was cleared and not rebuilt;
			// SummaryControl is also null whenever the summary is hidden.
			if(List != null) {
				BootstrapRenderUtils.SetRenderElement(List, BootstrapRenderElement.Pagination);
				RenderUtils.AppendDefaultDXClassName(List, CssClasses.GetCssClassForRender("Pager"));
			}
			if(SummaryControl != null)
				RenderUtils.AppendDefaultDXClassName(SummaryControl, CssClasses.GetCssClassForRender("Summary"));
		}
	}
}
