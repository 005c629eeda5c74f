/*
 * Builds the controls shown in a grid column's header filter. A shared base fills a list control
 * from the filter values that GridHeaderFilterHelper computes for the column, and marks the active
 * values as selected. One subclass shows those values in a list box. In checked-list mode it adds
 * a check column and a tri-state select-all check box that reflects how many items start selected.
 * The other subclass shows predefined date ranges in a multi-column check box list and fills it
 * only when the hierarchy is prepared. Control IDs end with the column's global index, so filters
 * for different columns get distinct IDs.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Utils;
using DevExpress.Web.Internal;
using DevExpress.Web.Rendering;
namespace DevExpress.Web.Bootstrap.Internal {
	public abstract class BSGridFilterContainer : BSGridControlBase {
		public BSGridFilterContainer(IWebGridDataColumn column, bool includeFilteredOut)
			: base(column.Adapter.Grid.RenderHelper) {
			this.Column = column;
			this.HeaderFilterHelper = new GridHeaderFilterHelper(column, includeFilteredOut);
		}
		protected IWebGridDataColumn Column { get; private set; }
		protected GridHeaderFilterHelper HeaderFilterHelper { get; private set; }
		protected int ColumnGlobalIndex { get { return RenderHelper.ColumnHelper.GetColumnGlobalIndex(Column); } }
		/// <summary>
		/// Clears the items first, so calling it again replaces the list instead of appending
		/// duplicates.
		/// </summary>
		protected virtual void PopulateFiltersListBoxItems(ASPxListEdit listEdit) {
			ListEditItemCollection items = listEdit.Items;
			items.Clear();
			foreach(FilterValue filterValue in HeaderFilterHelper.FilterValues) {
				items.Add(CreateItem(filterValue));
			}
		}
		/// <summary>
		/// Uses the filter value's DisplayText as the item text and its HtmlValue as the item
		/// value. The item starts selected when the helper reports that the value is active.
		/// </summary>
		BootstrapListEditItem CreateItem(FilterValue filterValue) {
			return new BootstrapListEditItem(filterValue.DisplayText, filterValue.HtmlValue) {
				Selected = HeaderFilterHelper.IsFilterValueActive(filterValue)
			};
		}
	}

	public class BSGridFilterByValueContainer : BSGridFilterContainer {
		public BSGridFilterByValueContainer(IWebGridDataColumn column, bool includeFilteredOut)
			: base(column, includeFilteredOut) {
		}
		protected bool IsCheckedList { get { return Column.Adapter.HeaderFilterMode == GridHeaderFilterMode.CheckedList; } }
		protected BootstrapListBox ListBox { get; private set; }
		protected BootstrapCheckBox SelectAllCheckBox { get; private set; }
		/// <summary>
		/// The select-all box is created before the list box so it comes first in Controls. Its
		/// state can only be computed after the list box exists and has been populated.
		/// </summary>
		protected override void CreateControlHierarchy() {
			if(IsCheckedList)
				CreateSelectAllCheckBox();
			CreateListBox();
			if(SelectAllCheckBox != null)
				SetSelectAllCheckState();
		}
		void CreateSelectAllCheckBox() {
			SelectAllCheckBox = new BootstrapCheckBox();
			SelectAllCheckBox.ID = "HFSACheckBox" + ColumnGlobalIndex;
			this.Controls.Add(SelectAllCheckBox);
			SelectAllCheckBox.ParentSkinOwner = Grid;
			// These two settings let code show the indeterminate state while keeping that state
			// out of what a user click produces.
			SelectAllCheckBox.AllowGrayed = true;
			SelectAllCheckBox.AllowGrayedByClick = false;
			SelectAllCheckBox.CssClasses.Assign(CssClassesEditor);
		}
		void CreateListBox() {
			ListBox = new BootstrapListBox();
			ListBox.ID = "HFListBox" + ColumnGlobalIndex;
			this.Controls.Add(ListBox);
			ListBox.ParentSkinOwner = Grid;
			ListBox.EnableClientSideAPI = true;
			ListBox.EncodeHtml = false;
			// Checked-list mode uses a check column, so several values can be selected. Any other
			// mode allows a single selection.
			ListBox.SelectionMode = IsCheckedList ? ListEditSelectionMode.CheckColumn : ListEditSelectionMode.Single;
			if(IsCheckedList)
				ListBox.TopDividerRequired = true;
			EditorsIntegrationHelper.DisableScrolling(ListBox);
			// Population happens after the selection mode is set. SetSelectAllCheckState reads the
			// resulting selection afterward.
			PopulateFiltersListBoxItems(ListBox);
		}
		/// <summary>
		/// Counts selected items. None gives Unchecked, all give Checked, and anything between
		/// gives Indeterminate, so 3 of 5 is Indeterminate. An empty list matches the all-selected
		/// test (0 == 0) and ends up Checked.
		/// </summary>
		void SetSelectAllCheckState() {
			CheckState state = ListBox.SelectedIndices.Count == 0 ? CheckState.Unchecked : CheckState.Indeterminate;
			if(ListBox.SelectedIndices.Count == ListBox.Items.Count)
				state = CheckState.Checked;
			SelectAllCheckBox.CheckState = state;
		}
		/// <summary>
		/// Depends on CreateControlHierarchy having created SelectAllCheckBox, which it does
		/// whenever IsCheckedList is true.
		/// </summary>
		protected override void PrepareControlHierarchy() {
			if(IsCheckedList)
				SelectAllCheckBox.Text = Grid.SettingsText.GetHeaderFilterSelectAll();
		}
	}

	public class BSGridFilterByDateRangeContainer : BSGridFilterContainer {
		public BSGridFilterByDateRangeContainer(IWebGridDataColumn column, bool includeFilteredOut)
			: base(column, includeFilteredOut) {
		}
		protected GridDataColumnHeaderFilterSettings SettingsHeaderFilter {
			get { return Column.Adapter.SettingsHeaderFilter; }
		}
		protected BootstrapCheckBoxList ListBox { get; private set; }
		protected override void CreateControlHierarchy() {
			ListBox = CreatePredefinedDateRangesListBox();
			this.Controls.Add(ListBox);
		}
		protected BootstrapCheckBoxList CreatePredefinedDateRangesListBox() {
			var listBox = new BootstrapCheckBoxList();
			listBox.ID = "HFListBox" + ColumnGlobalIndex;
			// The value of 2 is only an initial value; PrepareListBoxHierarchy replaces it with
			// the configured DateRangePeriodsSettings.RepeatColumns.
			listBox.RepeatColumns = 2;
			listBox.ParentSkinOwner = Grid;
			listBox.EnableClientSideAPI = true;
			listBox.EncodeHtml = false;
			return listBox;
		}
		protected override void PrepareControlHierarchy() {
			PrepareListBoxHierarchy();
		}
		/// <summary>
		/// Items are filled here, in the prepare step rather than at creation, so the list control
		/// must already exist from CreateControlHierarchy.
		/// </summary>
		void PrepareListBoxHierarchy() {
			ListBox.RepeatColumns = SettingsHeaderFilter.DateRangePeriodsSettings.RepeatColumns;
			PopulateFiltersListBoxItems(ListBox);
		}

	}
}
