/*
 * Popup that shows the chain of parent group rows as nested unordered lists. The constructor sets
 * it up as a headerless popup: not shown on page load, placed above its target, with no animation
 * and no view state. CreateControlHierarchy sets the ID, lets the popup base build its parts, then
 * builds the list. PrepareControlHierarchy styles that list, so it depends on the list having been
 * created first.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Web.Data;
using DevExpress.Web.Internal;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
namespace DevExpress.Web.Bootstrap.Internal {
	[ToolboxItem(false)]
	public class BSGridViewParentRowsWindow : BootstrapPopupControl {
		public BSGridViewParentRowsWindow(BootstrapGridViewRenderHelper renderHelper, WebDataProxy dataProxy) {
			RenderHelper = renderHelper;
			this.dataProxy = dataProxy;
			EnableViewState = false;
			ShowOnPageLoad = false;
			ShowHeader = false;
			PopupVerticalAlign = PopupVerticalAlign.Above;
			PopupHorizontalOffset = -1;
			PopupAnimationType = AnimationType.None;
		}
		protected BootstrapGridViewRenderHelper RenderHelper { get; private set; }
		protected BootstrapGridView Grid { get { return RenderHelper.Grid; } }
		protected WebControl ListControl { get; private set; }
		private WebDataProxy dataProxy;
		protected WebDataProxy DataProxy { get { return dataProxy; } }
		protected override void CreateControlHierarchy() {
			ID = "DXparentrowswindow";
			base.CreateControlHierarchy();
			CreateListControl();
			// The list is added only after base creation, so child controls are ensured again
			// across the whole tree.
			EnsureChildControlsRecursive(this, false);
		}
		/// <summary>
		/// Each parent row after the first is nested inside the previous row's item through a new
		/// ul, so nesting depth follows row order. For rows A, B, C the result is ul&gt;li(A,
		/// ul&gt;li(B, ul&gt;li(C))). No parent rows give an empty ul.
		/// </summary>
		protected void CreateListControl() {
			ListControl = RenderUtils.CreateList(ListType.Ul);
			WebControl currentItem = null;
			var parentRows = DataProxy.GetParentRows();
			foreach(int row in parentRows) {
				int level = DataProxy.GetRowLevel(row);
				// The row's level is the index into SortedColumns that picks the column whose
				// value labels the group.
				GridViewDataColumn column = Grid.SortedColumns[level] as GridViewDataColumn;
				string text = RenderHelper.TextBuilder.GetGroupRowText(column, row);
				// The "continued on next page" note is added only when the group doesn't fit the
				// page and endless paging is off.
				if(!DataProxy.IsGroupRowFitOnPage(row) && !RenderHelper.UseEndlessPaging) {
					text = string.Concat(text, " ", Grid.SettingsText.GetGroupContinuedOnNextPage());
				}
				if(currentItem == null) {
					currentItem = RenderUtils.CreateListItem();
					ListControl.Controls.Add(currentItem);
				} else {
					WebControl nextList = RenderUtils.CreateList(ListType.Ul);
					currentItem.Controls.Add(nextList);
					currentItem = RenderUtils.CreateListItem();
					nextList.Controls.Add(currentItem);
				}
				currentItem.Controls.Add(new LiteralControl(text));
			}
			Controls.Add(ListControl);
		}
		protected override void PrepareControlHierarchy() {
			base.PrepareControlHierarchy();
			BootstrapRenderUtils.SetRenderElement(ListControl, BootstrapRenderElement.ListUnstyled);
			RenderUtils.AppendDefaultDXClassName(ListControl, "dxbs-parent-rows-list");
		}
	}
}
