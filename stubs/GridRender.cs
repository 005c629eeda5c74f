// Stand-in for the outside web-control framework: the grid's rendering side: the render
// helpers of the grid and the grid view, their scripts, text builder, column helper, cell merger,
// edit form layout, command button controls, header filter helpers, the internal table cells and
// rows, and the grid's data access for rendering (WebDataProxy).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Web.Data;
using DevExpress.Web.Internal;
using DevExpress.Web.Rendering;

namespace DevExpress.Data.Browsing { internal static class GridRenderNamespaceMarker { } }

namespace DevExpress.Web {
	public enum GridViewRowType { Data, Group, Preview, Detail, InlineEdit, EditForm, Footer, GroupFooter, Filter, Header, EmptyDataRow, PagerEmptyDataRow, EditingErrorRow, BatchEditEtalon, Title }
	public enum GridViewTableCommandCellType { Data, Filter, FilterRow }
	public enum GridViewDetailRowButtonState { Default, Visible, Hidden }
	public enum GridHeaderLocation { Row, Group, Customization }

	// What owns command buttons (a command column): how its buttons render by default.
	public interface IWebGridCommandItemsOwner {
		GridCommandButtonRenderMode ButtonRenderMode { get; }
	}
	public partial class GridViewCommandColumn : IWebGridCommandItemsOwner {
		public GridCommandButtonRenderMode ButtonRenderMode {
			get { return (GridCommandButtonRenderMode)GetEnumProperty("ButtonRenderMode", GridCommandButtonRenderMode.Default); }
			set { SetEnumProperty("ButtonRenderMode", GridCommandButtonRenderMode.Default, value); Changed(); }
		}
	}

	// The search panel of a grid: whether it shows, its buttons and the searched text.
	public partial class ASPxGridSearchPanelSettings : ASPxGridSettingsBase {
		public ASPxGridSearchPanelSettings(ASPxGridBase grid) : base(grid) { }
		public bool Visible {
			get { return GetBoolProperty("Visible", false); }
			set { SetBoolProperty("Visible", false, value); Changed(); }
		}
		public bool ShowApplyButton {
			get { return GetBoolProperty("ShowApplyButton", false); }
			set { SetBoolProperty("ShowApplyButton", false, value); Changed(); }
		}
		public bool ShowClearButton {
			get { return GetBoolProperty("ShowClearButton", false); }
			set { SetBoolProperty("ShowClearButton", false, value); Changed(); }
		}
		public string Text {
			get { return GetStringProperty("Text", string.Empty); }
			set {
				if(value == Text) return;
				SetStringProperty("Text", string.Empty, value);
				GridBase.ApplySearchFilter();
			}
		}
	}
	public abstract partial class ASPxGridBase {
		ASPxGridSearchPanelSettings settingsSearchPanel;
		public ASPxGridSearchPanelSettings SettingsSearchPanel { get { return settingsSearchPanel ?? (settingsSearchPanel = new ASPxGridSearchPanelSettings(this)); } }
	}

	// A render control of the framework that other controls can build on their own: its child
	// controls may be created from outside (header filter popups build it apart from the grid).
	public partial class ASPxWebControlBase {
		public new void EnsureChildControls() { base.EnsureChildControls(); }
		// Builds and prepares the hierarchy, then writes the children without the root tag.
		internal void RenderPreparedChildren(HtmlTextWriter writer) {
			base.EnsureChildControls();
			PrepareControlHierarchy();
			RenderChildren(writer);
		}
	}

	// Whether a data row shows its detail row button; a handler may change ButtonState.
	public partial class ASPxGridViewDetailRowButtonEventArgs : EventArgs {
		public ASPxGridViewDetailRowButtonEventArgs(int visibleIndex, object keyValue, bool isExpanded) {
			VisibleIndex = visibleIndex;
			KeyValue = keyValue;
			IsExpanded = isExpanded;
			ButtonState = GridViewDetailRowButtonState.Default;
		}
		public int VisibleIndex { get; private set; }
		public object KeyValue { get; private set; }
		public bool IsExpanded { get; private set; }
		public GridViewDetailRowButtonState ButtonState { get; set; }
	}
	public delegate void ASPxGridViewDetailRowButtonEventHandler(object sender, ASPxGridViewDetailRowButtonEventArgs e);

	// The render side of the grid: its render helper and column helper, created once on demand.
	public abstract partial class ASPxGridBase {
		GridRenderHelper renderHelper;
		GridColumnHelper columnHelper;
		protected internal GridRenderHelper RenderHelper { get { return renderHelper ?? (renderHelper = CreateRenderHelper()); } }
		protected virtual GridRenderHelper CreateRenderHelper() { return new GridRenderHelper(this); }
		protected internal GridColumnHelper ColumnHelper { get { return columnHelper ?? (columnHelper = CreateColumnHelper()); } }
		protected virtual GridColumnHelper CreateColumnHelper() { return new GridColumnHelper(this); }
		// Forgets what the render helper computed from the columns and data, so the next render
		// computes it again.
		protected internal void ResetRenderHelpers() {
			if(renderHelper != null) renderHelper.Invalidate();
		}
	}
	public partial class ASPxCardView {
		protected internal new CardViewColumnHelper ColumnHelper { get { return (CardViewColumnHelper)base.ColumnHelper; } }
		protected override GridColumnHelper CreateColumnHelper() { return new CardViewColumnHelper(this); }
	}
	public partial class ASPxGridView {
		protected internal new GridViewRenderHelper RenderHelper { get { return (GridViewRenderHelper)base.RenderHelper; } }
		protected override GridRenderHelper CreateRenderHelper() { return new GridViewRenderHelper(this); }
		protected internal new GridViewColumnHelper ColumnHelper { get { return (GridViewColumnHelper)base.ColumnHelper; } }
		protected override GridColumnHelper CreateColumnHelper() { return new GridViewColumnHelper(this); }
		public int GetColumnGlobalIndex(GridViewColumn column) { return ColumnHelper.GetColumnGlobalIndex(column); }

		static readonly object EventDetailRowGetButtonVisibility = new object();
		public event ASPxGridViewDetailRowButtonEventHandler DetailRowGetButtonVisibility {
			add { Events.AddHandler(EventDetailRowGetButtonVisibility, value); }
			remove { Events.RemoveHandler(EventDetailRowGetButtonVisibility, value); }
		}
		protected internal virtual void RaiseDetailRowGetButtonVisibility(ASPxGridViewDetailRowButtonEventArgs e) {
			ASPxGridViewDetailRowButtonEventHandler handler = (ASPxGridViewDetailRowButtonEventHandler)Events[EventDetailRowGetButtonVisibility];
			if(handler != null) handler(this, e);
		}
		static readonly object EventHtmlEditFormCreated = new object();
		public event EventHandler<ASPxGridViewEditFormEventArgs> HtmlEditFormCreated {
			add { Events.AddHandler(EventHtmlEditFormCreated, value); }
			remove { Events.RemoveHandler(EventHtmlEditFormCreated, value); }
		}
		protected internal virtual void RaiseHtmlEditFormCreated(WebControl editForm) {
			EventHandler<ASPxGridViewEditFormEventArgs> handler = (EventHandler<ASPxGridViewEditFormEventArgs>)Events[EventHtmlEditFormCreated];
			if(handler != null) handler(this, new ASPxGridViewEditFormEventArgs(editForm));
		}
	}
	public partial class ASPxGridViewEditFormEventArgs : EventArgs {
		public ASPxGridViewEditFormEventArgs(WebControl editForm) { EditForm = editForm; }
		public WebControl EditForm { get; private set; }
	}
}

namespace DevExpress.Web.Data {
	public enum WebRowType { Data, Group }

	// Which rows are selected, by row id (WebDataProxy.GetRowId).
	public partial class WebDataSelection {
		readonly WebDataProxy proxy;
		readonly HashSet<string> selected = new HashSet<string>();
		public WebDataSelection(WebDataProxy proxy) { this.proxy = proxy; }
		public int Count { get { return selected.Count; } }
		public IEnumerable<string> RowIds { get { return selected; } }
		public void SetRowIds(IEnumerable<string> ids) {
			selected.Clear();
			selected.UnionWith(ids);
		}
		public bool IsRowSelected(int visibleIndex) {
			string id = proxy.GetRowId(visibleIndex);
			return id != null && selected.Contains(id);
		}
		public void SetSelection(int visibleIndex, bool selected) {
			string id = proxy.GetRowId(visibleIndex);
			if(id == null) return;
			if(selected) this.selected.Add(id); else this.selected.Remove(id);
		}
		public void SelectRow(int visibleIndex) { SetSelection(visibleIndex, true); }
		public void UnselectRow(int visibleIndex) { SetSelection(visibleIndex, false); }
		public void SelectAll() { for(int i = 0; i < proxy.VisibleRowCount; i++) SetSelection(i, true); }
		public void UnselectAll() { selected.Clear(); }
		// Checked when every data row is selected, Indeterminate when some are, else Unchecked.
		public CheckState IsSelectedAllRows() {
			return GetState(Enumerable.Range(0, proxy.VisibleRowCount));
		}
		public CheckState IsSelectedAllRowsOnPage(int pageIndex) {
			int start = proxy.GetPageStartIndex(pageIndex);
			int count = Math.Max(0, Math.Min(proxy.VisibleRowCount, start + proxy.GetPageRowCount()) - start);
			return GetState(Enumerable.Range(start, count));
		}
		CheckState GetState(IEnumerable<int> visibleIndexes) {
			int all = 0, sel = 0;
			foreach(int i in visibleIndexes) {
				if(proxy.GetRowType(i) != WebRowType.Data) continue;
				all++;
				if(IsRowSelected(i)) sel++;
			}
			if(sel == 0) return CheckState.Unchecked;
			return sel == all ? CheckState.Checked : CheckState.Indeterminate;
		}
	}

	// The grid's data as the renderer sees it: the bound rows that RowFilter keeps, sorted by the
	// sorted columns, grouped by the grouped ones and cut into pages; values are read by field
	// name, rows (data rows and group rows) are addressed by visible index.
	public partial class WebDataProxy {
		public const int NewRowVisibleIndex = int.MinValue + 1;
		readonly ASPxGridBase grid;
		IList rows;
		List<VisibleRow> visibleRows;
		readonly HashSet<string> toggledGroups = new HashSet<string>();
		PropertyDescriptorCollection properties;
		readonly WebDataSelection selection;
		readonly Dictionary<string, object> newRowValues = new Dictionary<string, object>();
		int pageIndex;
		int pageSize = 10;
		public WebDataProxy(ASPxGridBase grid) {
			this.grid = grid;
			selection = new WebDataSelection(this);
			FocusedRowVisibleIndex = -1;
		}
		public ASPxGridBase Grid { get { return grid; } }
		public WebDataSelection Selection { get { return selection; } }

		// The data: an IEnumerable (or a DataTable/DataView) handed over by data binding.
		public void SetDataSource(IEnumerable data) {
			DataTable table = data as DataTable;
			if(table != null) data = table.DefaultView;
			rows = data == null ? null : DataUtils.ConvertEnumerableToList(data);
			properties = null;
			ITypedList typedList = data as ITypedList;
			if(typedList != null) properties = typedList.GetItemProperties(null);
			Invalidate();
		}
		public bool IsBound { get { return rows != null; } }
		public int ListSourceRowCount { get { return rows == null ? 0 : rows.Count; } }
		// Drops the computed rows, so filtering, sorting and grouping are computed again.
		public void Invalidate() { visibleRows = null; }

		public string KeyFieldName { get; set; }
		public bool HasCorrectKeyFieldName {
			get { return !string.IsNullOrEmpty(KeyFieldName) && GetPropertyDescriptor(KeyFieldName) != null; }
		}
		public bool HasAnyColumn { get { return GetProperties().Count > 0; } }
		public int PageSize {
			get { return pageSize; }
			set { pageSize = value; }
		}
		// A page size of zero or less shows all rows on one page.
		public int PageIndex {
			get { return Math.Max(0, Math.Min(pageIndex, PageCount - 1)); }
			set { pageIndex = Math.Max(0, value); }
		}
		public int PageCount {
			get {
				if(PageSize <= 0) return 1;
				return Math.Max(1, (VisibleRowCount + PageSize - 1) / PageSize);
			}
		}
		internal int GetPageRowCount() { return PageSize <= 0 ? VisibleRowCount : PageSize; }
		internal int GetPageStartIndex(int page) { return PageSize <= 0 ? 0 : Math.Max(0, page) * PageSize; }
		public int VisibleRowCount { get { return VisibleRows.Count; } }
		public int VisibleStartIndex { get { return Math.Min(GetPageStartIndex(PageIndex), VisibleRowCount); } }
		public int VisibleRowCountOnPage {
			get { return Math.Max(0, Math.Min(VisibleRowCount, VisibleStartIndex + GetPageRowCount()) - VisibleStartIndex); }
		}

		// Sorting: the sort keys are given by the grid's render side (field name, descending).
		public Func<IList<KeyValuePair<string, bool>>> SortInfoProvider { get; set; }
		// Filtering: whether a bound row shows.
		public Func<object, bool> RowFilter { get; set; }
		// Grouping: the grouped field names, outer first (the sort keys begin with them). A group
		// row stands before its rows, which show while it is expanded: groups start expanded when
		// ExpandAllGroups is set, else collapsed; the toggled groups (by id: the group values, outer
		// first, one a line) are the other way.
		public Func<IList<string>> GroupInfoProvider { get; set; }
		public bool ExpandAllGroups { get; set; }
		public IEnumerable<string> ToggledGroupIds { get { return toggledGroups; } }
		public void SetToggledGroupIds(IEnumerable<string> ids) {
			toggledGroups.Clear();
			toggledGroups.UnionWith(ids);
			Invalidate();
		}
		// A visible row: a data row, or a group row (its level, its id and how many data rows it
		// holds) that stands for its first data row.
		class VisibleRow {
			public int ListIndex, Level, Count;
			public string GroupId;
		}
		List<VisibleRow> VisibleRows {
			get {
				if(visibleRows == null) visibleRows = CreateVisibleRows();
				return visibleRows;
			}
		}
		List<VisibleRow> CreateVisibleRows() {
			List<int> result = Enumerable.Range(0, ListSourceRowCount).Where(i => RowFilter == null || RowFilter(rows[i])).ToList();
			IList<KeyValuePair<string, bool>> sortInfo = SortInfoProvider != null ? SortInfoProvider() : null;
			if(sortInfo != null && sortInfo.Count > 0) {
				Comparison<int> comparison = (a, b) => {
					foreach(KeyValuePair<string, bool> sort in sortInfo) {
						int res = CompareValues(GetListSourceValue(a, sort.Key), GetListSourceValue(b, sort.Key));
						if(res != 0) return sort.Value ? -res : res;
					}
					return a.CompareTo(b);
				};
				result.Sort(comparison);
			}
			List<VisibleRow> visible = new List<VisibleRow>();
			AddVisibleRows(visible, result, 0, result.Count, (GroupInfoProvider != null ? GroupInfoProvider() : null) ?? new string[0], 0, null);
			return visible;
		}
		// The sorted rows from start to end at a group level: a group row for each run of equal
		// values, followed by its rows while it is expanded; below the last level, the data rows.
		void AddVisibleRows(List<VisibleRow> visible, List<int> sorted, int start, int end, IList<string> groups, int level, string parentId) {
			if(level == groups.Count) {
				for(int i = start; i < end; i++) visible.Add(new VisibleRow { ListIndex = sorted[i], Level = level });
				return;
			}
			for(int first = start, next; first < end; first = next) {
				object value = GetListSourceValue(sorted[first], groups[level]);
				for(next = first + 1; next < end && CompareValues(GetListSourceValue(sorted[next], groups[level]), value) == 0; next++) { }
				VisibleRow row = new VisibleRow { ListIndex = sorted[first], Level = level, Count = next - first };
				row.GroupId = (parentId == null ? string.Empty : parentId + "\n") + Convert.ToString(value, CultureInfo.InvariantCulture);
				visible.Add(row);
				if(IsExpanded(row)) AddVisibleRows(visible, sorted, first, next, groups, level + 1, row.GroupId);
			}
		}
		bool IsExpanded(VisibleRow row) { return row.GroupId == null || ExpandAllGroups != toggledGroups.Contains(row.GroupId); }
		VisibleRow GetVisibleRow(int visibleIndex) { return visibleIndex >= 0 && visibleIndex < VisibleRowCount ? VisibleRows[visibleIndex] : null; }
		static int CompareValues(object a, object b) {
			if(a is DBNull) a = null;
			if(b is DBNull) b = null;
			if(a == null) return b == null ? 0 : -1;
			if(b == null) return 1;
			IComparable comparable = a as IComparable;
			if(comparable != null && a.GetType() == b.GetType()) return comparable.CompareTo(b);
			return string.Compare(Convert.ToString(a, CultureInfo.CurrentCulture), Convert.ToString(b, CultureInfo.CurrentCulture), StringComparison.CurrentCulture);
		}

		// Rows.
		public int GetListSourceIndex(int visibleIndex) {
			if(visibleIndex < 0 || visibleIndex >= VisibleRowCount) return -1;
			return VisibleRows[visibleIndex].ListIndex;
		}
		public object GetRow(int visibleIndex) {
			int index = GetListSourceIndex(visibleIndex);
			return index < 0 ? null : rows[index];
		}
		public WebRowType GetRowType(int visibleIndex) {
			VisibleRow row = GetVisibleRow(visibleIndex);
			return row != null && row.GroupId != null ? WebRowType.Group : WebRowType.Data;
		}
		// A group row's level, a data row's the number of group levels.
		public int GetRowLevel(int visibleIndex) {
			VisibleRow row = GetVisibleRow(visibleIndex);
			return row != null ? row.Level : 0;
		}
		public bool IsRowExpanded(int visibleIndex) {
			VisibleRow row = GetVisibleRow(visibleIndex);
			return row == null || IsExpanded(row);
		}
		public void SetRowExpanded(int visibleIndex, bool expanded) {
			VisibleRow row = GetVisibleRow(visibleIndex);
			if(row == null || row.GroupId == null || IsExpanded(row) == expanded) return;
			if(!toggledGroups.Remove(row.GroupId)) toggledGroups.Add(row.GroupId);
			Invalidate();
		}
		// The number of data rows in a group row's group.
		public int GetChildDataRowCount(int visibleIndex) {
			VisibleRow row = GetVisibleRow(visibleIndex);
			return row != null && row.GroupId != null ? row.Count : 0;
		}
		public bool IsGroupRowFitOnPage(int visibleIndex) { return true; }
		// The group rows above the page's first row that lie on earlier pages, outer group first.
		public IEnumerable<int> GetParentRows() {
			List<int> result = new List<int>();
			VisibleRow row = GetVisibleRow(VisibleStartIndex);
			for(int i = VisibleStartIndex - 1; row != null && i >= 0; i--) {
				if(VisibleRows[i].Level >= row.Level) continue;
				row = VisibleRows[i];
				result.Insert(0, i);
			}
			return result;
		}

		// Values.
		PropertyDescriptorCollection GetProperties() {
			if(properties == null) {
				if(rows != null && rows.Count > 0 && rows[0] != null)
					properties = TypeDescriptor.GetProperties(rows[0]);
				else
					properties = new PropertyDescriptorCollection(new PropertyDescriptor[0]);
			}
			return properties;
		}
		PropertyDescriptor GetPropertyDescriptor(string fieldName) {
			if(string.IsNullOrEmpty(fieldName)) return null;
			return GetProperties().Find(fieldName, true);
		}
		public Type GetFieldType(string fieldName) {
			PropertyDescriptor descriptor = GetPropertyDescriptor(fieldName);
			return descriptor == null ? null : descriptor.PropertyType;
		}
		public IEnumerable<string> GetFieldNames() {
			foreach(PropertyDescriptor descriptor in GetProperties()) yield return descriptor.Name;
		}
		object GetListSourceValue(int listSourceIndex, string fieldName) {
			object row = rows[listSourceIndex];
			if(row == null) return null;
			PropertyDescriptor descriptor = GetPropertyDescriptor(fieldName);
			if(descriptor != null && descriptor.ComponentType.IsInstanceOfType(row)) return descriptor.GetValue(row);
			descriptor = TypeDescriptor.GetProperties(row).Find(fieldName, true);
			return descriptor == null ? null : descriptor.GetValue(row);
		}
		public object GetRowValue(int visibleIndex, string fieldName) {
			if(visibleIndex == NewRowVisibleIndex) {
				object value;
				return newRowValues.TryGetValue(fieldName ?? string.Empty, out value) ? value : null;
			}
			int index = GetListSourceIndex(visibleIndex);
			if(index < 0 || string.IsNullOrEmpty(fieldName)) return null;
			object result = GetListSourceValue(index, fieldName);
			return result is DBNull ? null : result;
		}
		public object GetRowKeyValue(int visibleIndex) {
			return HasCorrectKeyFieldName && GetRowType(visibleIndex) == WebRowType.Data ? GetRowValue(visibleIndex, KeyFieldName) : null;
		}
		// A data row's id that outlives the request: its key's text, or its data row index when the
		// grid has no key field; null for no data row.
		public string GetRowId(int visibleIndex) {
			int index = GetListSourceIndex(visibleIndex);
			if(index < 0 || GetRowType(visibleIndex) == WebRowType.Group) return null;
			return Convert.ToString(HasCorrectKeyFieldName ? GetRowKeyValue(visibleIndex) : index, CultureInfo.InvariantCulture);
		}
		public int FindVisibleIndexByKey(object keyValue) {
			if(!HasCorrectKeyFieldName) return -1;
			for(int i = 0; i < VisibleRowCount; i++)
				if(Equals(GetRowKeyValue(i), keyValue)) return i;
			return -1;
		}

		// Focus and editing.
		public int FocusedRowVisibleIndex { get; set; }
		public bool IsRowFocused(int visibleIndex) { return visibleIndex >= 0 && visibleIndex == FocusedRowVisibleIndex; }
		// The row under edit is kept by its id (GetRowId), so it stays that row however the rows
		// are sorted, filtered or changed; its visible index is found again in the data (-1 while
		// it shows in none).
		public string EditingRowId { get; private set; }
		public int EditingRowVisibleIndex {
			get {
				for(int i = 0; EditingRowId != null && i < VisibleRowCount; i++)
					if(GetRowId(i) == EditingRowId) return i;
				return -1;
			}
		}
		public bool IsNewRowEditing { get; private set; }
		public bool IsEditing { get { return IsNewRowEditing || EditingRowVisibleIndex >= 0; } }
		public bool IsRowEditing(int visibleIndex) {
			if(visibleIndex == NewRowVisibleIndex) return IsNewRowEditing;
			return EditingRowId != null && GetRowId(visibleIndex) == EditingRowId;
		}
		// A visible index that holds no data row puts no row in edit.
		public void StartEdit(int visibleIndex) { StartEditById(GetRowId(visibleIndex)); }
		public void StartEditById(string rowId) {
			IsNewRowEditing = false;
			EditingRowId = rowId;
		}
		public void AddNewRow() {
			EditingRowId = null;
			IsNewRowEditing = true;
			DoInitNewRow();
		}
		public void CancelEdit() {
			EditingRowId = null;
			IsNewRowEditing = false;
		}
		public IDictionary<string, object> NewRowValues { get { return newRowValues; } }
		// Starts the new row with no value for each field of the data.
		public void DoInitNewRow() {
			newRowValues.Clear();
			foreach(PropertyDescriptor descriptor in GetProperties())
				newRowValues[descriptor.Name] = null;
		}
	}
}

namespace DevExpress.Web.Internal {
	// A table cell that builds its content in CreateControlHierarchy and prepares it before render.
	public partial class InternalTableCell : TableCell {
		public InternalTableCell() { }
		protected virtual void CreateControlHierarchy() { }
		protected virtual void PrepareControlHierarchy() { }
		protected override void CreateChildControls() {
			CreateControlHierarchy();
		}
		// Writes the cell's alignment; by default as the CSS text-align of the cell.
		protected virtual void SetHorizontalAlignCssAttributes(HorizontalAlign align) {
			if(align != HorizontalAlign.NotSet)
				Style[HtmlTextWriterStyle.TextAlign] = align.ToString().ToLowerInvariant();
		}
		protected override void Render(HtmlTextWriter writer) {
			EnsureChildControls();
			PrepareControlHierarchy();
			HorizontalAlign align = HorizontalAlign;
			if(align != HorizontalAlign.NotSet) {
				HorizontalAlign = HorizontalAlign.NotSet;
				SetHorizontalAlignCssAttributes(align);
			}
			base.Render(writer);
			HorizontalAlign = align;
		}
		public new void EnsureChildControls() { base.EnsureChildControls(); }
		// The content is built when anything asks for it, so ASP.NET finds the fields posted in it.
		public override ControlCollection Controls {
			get {
				base.EnsureChildControls();
				return base.Controls;
			}
		}
	}
	// A table row that builds its cells in CreateControlHierarchy and prepares itself before render.
	public partial class InternalTableRow : TableRow {
		public InternalTableRow() { }
		protected virtual void CreateControlHierarchy() { }
		protected virtual void PrepareControlHierarchy() { }
		protected override void CreateChildControls() {
			CreateControlHierarchy();
		}
		protected override void Render(HtmlTextWriter writer) {
			EnsureChildControls();
			PrepareControlHierarchy();
			base.Render(writer);
		}
		public new void EnsureChildControls() { base.EnsureChildControls(); }
		public override ControlCollection Controls {
			get {
				base.EnsureChildControls();
				return base.Controls;
			}
		}
	}
	// A table that builds its rows in CreateControlHierarchy and prepares itself before render.
	public partial class InternalTable : Table {
		public InternalTable() { }
		protected virtual void CreateControlHierarchy() { }
		protected virtual void PrepareControlHierarchy() { }
		protected override void CreateChildControls() {
			CreateControlHierarchy();
		}
		protected override void Render(HtmlTextWriter writer) {
			EnsureChildControls();
			PrepareControlHierarchy();
			base.Render(writer);
		}
		public new void EnsureChildControls() { base.EnsureChildControls(); }
		public override ControlCollection Controls {
			get {
				base.EnsureChildControls();
				return base.Controls;
			}
		}
	}
}

namespace DevExpress.Web {
	// The grid's render helper: what the render controls ask of the grid while they build.
	public partial class GridRenderHelper {
		ASPxGridScripts scripts;
		GridTextBuilder textBuilder;
		EditorsFactory editorsFactory;
		public GridRenderHelper(ASPxGridBase grid) { Grid = grid; }
		public ASPxGridBase Grid { get; private set; }
		public WebDataProxy DataProxy { get { return Grid.DataProxy; } }
		public GridColumnHelper ColumnHelper { get { return Grid.ColumnHelper; } }
		public ASPxGridScripts Scripts { get { return scripts ?? (scripts = CreateScripts()); } }
		protected virtual ASPxGridScripts CreateScripts() { return new ASPxGridScripts(Grid); }
		public GridTextBuilder TextBuilder { get { return textBuilder ?? (textBuilder = CreateTextBuilder()); } }
		protected virtual GridTextBuilder CreateTextBuilder() { return new GridTextBuilder(Grid); }
		public EditorsFactory EditorsFactory { get { return editorsFactory ?? (editorsFactory = CreateEditorsFactory()); } }
		protected virtual EditorsFactory CreateEditorsFactory() { return new EditorsFactory(Grid); }
		// Forgets values computed for one render.
		protected internal virtual void Invalidate() { }

		public bool IsRightToLeft { get { return Grid.IsRightToLeft(); } }
		public bool IsGridEnabled { get { return Grid.IsEnabled(); } }
		public virtual bool AllowBatchEditing { get { return false; } }
		public virtual bool AllowFocusedCell { get { return false; } }
		public virtual bool AllowColumnResizing { get { return false; } }
		public virtual bool ShowHorizontalScrolling { get { return false; } }
		public virtual bool ShowVerticalScrolling { get { return false; } }
		public virtual bool RequireFixedTableLayout { get { return AllowColumnResizing || ShowHorizontalScrolling; } }
		public virtual bool UseEndlessPaging { get { return false; } }
		public virtual bool RequireEndlessPagingPartialLoad { get { return false; } }
		public virtual bool CanCreateNewRowInEndlessPaging { get { return true; } }
		public virtual bool RequireRenderCustomizationDialog { get { return false; } }
		public virtual bool RequireRenderContextMenu { get { return false; } }
		public virtual bool RequireRenderEditFormPopup { get { return false; } }
		public virtual bool HasAdaptivity { get { return Grid.IsAdaptivityEnabled(); } }
		protected internal virtual bool NeedWrapHiglightTextInSpan { get { return true; } }

		// Editing errors: the text the grid shows for a failed update.
		public string EditingErrorText { get; set; }
		public bool HasEditingError { get { return !string.IsNullOrEmpty(EditingErrorText); } }

		// Columns.
		public int GetColumnGlobalIndex(IWebGridColumn column) { return ColumnHelper.GetColumnGlobalIndex(column); }
		public virtual ColumnSortOrder GetColumnSortOrder(IWebGridColumn column) {
			IWebGridDataColumn dataColumn = column as IWebGridDataColumn;
			return dataColumn == null ? ColumnSortOrder.None : dataColumn.Adapter.SortOrder;
		}
		public virtual bool IsAllowEllipsis(IWebGridColumn column) { return Grid.SettingsBehaviorInternal.AllowEllipsisInText; }
		public string GetEditorId(IWebGridDataColumn column) { return "DXEditor" + GetColumnGlobalIndex(column); }

		// Command buttons: the text, image and styles come from the grid's command button settings,
		// then the grid's CommandButtonInitialize handlers may change them or hide the button.
		public GridCommandColumnButtonControl CreateCommandButtonControl(GridCommandButtonType buttonType, int visibleIndex, bool postponeClick) {
			return CreateCommandButtonControl(null, buttonType, visibleIndex, postponeClick);
		}
		public virtual GridCommandColumnButtonControl CreateCommandButtonControl(object owner, GridCommandButtonType buttonType, int visibleIndex, bool postponeClick) {
			GridCommandButtonSettings settings = GetCommandButtonSettings(buttonType);
			GridCommandButtonRenderMode renderMode = GetCommandButtonRenderMode(owner as IWebGridCommandItemsOwner, settings);
			ImageProperties image = GetCommandButtonImage(buttonType, settings);
			string text = settings.Text;
			bool isEditingRow = visibleIndex >= 0 && DataProxy.IsRowEditing(visibleIndex) || visibleIndex == WebDataProxy.NewRowVisibleIndex && DataProxy.IsNewRowEditing;
			ButtonControlStyles styles = new ButtonControlStyles(null);
			styles.CopyFrom(settings.Styles);
			ASPxGridCommandButtonEventArgs e = CreateGridCommandButtonEventArgs(owner, buttonType, text, image, styles, visibleIndex, isEditingRow, renderMode);
			Grid.RaiseCommandButtonInitialize(e);
			if(!e.Visible) return null;
			return new GridCommandColumnButtonControl(new CommandButtonAdapter(e, Grid), GetCommandButtonClickHandlerArgs(buttonType), postponeClick);
		}
		protected virtual ASPxGridCommandButtonEventArgs CreateGridCommandButtonEventArgs(object buttonOwner, GridCommandButtonType buttonType, string text,
			ImageProperties image, ButtonControlStyles style, int visibleIndex, bool isEditingRow, GridCommandButtonRenderMode renderType) {
			return new ASPxGridCommandButtonEventArgs(buttonType, text, image, style, visibleIndex, isEditingRow, renderType);
		}
		// The settings of a button type in the grid's SettingsCommandButton. A button type has a
		// command name and a place name (Edit and DataRowEditButton); either finds the settings.
		protected virtual GridCommandButtonSettings GetCommandButtonSettings(GridCommandButtonType buttonType) {
			ASPxGridCommandButtonSettings settings = Grid.SettingsCommandButton;
			ASPxGridViewCommandButtonSettings viewSettings = settings as ASPxGridViewCommandButtonSettings;
			if(IsButton(buttonType, GridCommandButtonType.Edit, GridCommandButtonType.DataRowEditButton)) return settings.EditButton;
			if(IsButton(buttonType, GridCommandButtonType.New, GridCommandButtonType.NewRowButton)) return settings.NewButton;
			if(IsButton(buttonType, GridCommandButtonType.Delete, GridCommandButtonType.DataRowDeleteButton)) return settings.DeleteButton;
			if(IsButton(buttonType, GridCommandButtonType.Select, GridCommandButtonType.DataRowSelectButton, GridCommandButtonType.DataRowSelectEditorButton)) return settings.SelectButton;
			if(IsButton(buttonType, GridCommandButtonType.Update, GridCommandButtonType.BatchEditSaveAllChanges)) return settings.UpdateButton;
			if(IsButton(buttonType, GridCommandButtonType.Cancel, GridCommandButtonType.BatchEditCancelAllChanges)) return settings.CancelButton;
			if(IsButton(buttonType, GridCommandButtonType.Recover, GridCommandButtonType.DataRowRecoverButton)) return settings.RecoverButton;
			if(IsButton(buttonType, GridCommandButtonType.ApplySearch, GridCommandButtonType.SearchPanelApplyButton)) return settings.SearchPanelApplyButton;
			if(IsButton(buttonType, GridCommandButtonType.ClearSearch, GridCommandButtonType.SearchPanelClearButton)) return settings.SearchPanelClearButton;
			if(viewSettings != null) {
				if(IsButton(buttonType, GridCommandButtonType.Apply, GridCommandButtonType.FilterRowApplyButton)) return viewSettings.ApplyFilterButton;
				if(IsButton(buttonType, GridCommandButtonType.ClearFilter, GridCommandButtonType.FilterRowClearButton)) return viewSettings.ClearFilterButton;
				if(IsButton(buttonType, GridCommandButtonType.ShowAdaptiveDetail, GridCommandButtonType.ShowAdaptiveDetailButton)) return viewSettings.ShowAdaptiveDetailButton;
				if(IsButton(buttonType, GridCommandButtonType.HideAdaptiveDetail, GridCommandButtonType.HideAdaptiveDetailButton)) return viewSettings.HideAdaptiveDetailButton;
				if(IsButton(buttonType, GridCommandButtonType.CustomizationDialogApplyButton)) return viewSettings.CustomizationDialogApplyButton;
				if(IsButton(buttonType, GridCommandButtonType.CustomizationDialogCloseButton)) return viewSettings.CustomizationDialogCloseButton;
			}
			return new GridCommandButtonSettings(null);
		}
		static bool IsButton(GridCommandButtonType buttonType, params GridCommandButtonType[] types) { return types.Contains(buttonType); }
		// The place name of a button type (the name the client tells the button by): DataRowEditButton
		// for Edit, NewRowButton for New, and so on; a type without one is its own.
		public static GridCommandButtonType GetButtonPlaceType(GridCommandButtonType buttonType) {
			GridCommandButtonType result;
			return ButtonPlaceTypes.TryGetValue(buttonType, out result) ? result : buttonType;
		}
		static readonly Dictionary<GridCommandButtonType, GridCommandButtonType> ButtonPlaceTypes = CreateButtonPlaceTypes();
		static Dictionary<GridCommandButtonType, GridCommandButtonType> CreateButtonPlaceTypes() {
			Dictionary<GridCommandButtonType, GridCommandButtonType> result = new Dictionary<GridCommandButtonType, GridCommandButtonType>();
			result[GridCommandButtonType.Edit] = GridCommandButtonType.DataRowEditButton;
			result[GridCommandButtonType.New] = GridCommandButtonType.NewRowButton;
			result[GridCommandButtonType.Delete] = GridCommandButtonType.DataRowDeleteButton;
			result[GridCommandButtonType.Select] = GridCommandButtonType.DataRowSelectButton;
			result[GridCommandButtonType.SelectCheckbox] = GridCommandButtonType.DataRowSelectEditorButton;
			result[GridCommandButtonType.Recover] = GridCommandButtonType.DataRowRecoverButton;
			result[GridCommandButtonType.Update] = GridCommandButtonType.BatchEditSaveAllChanges;
			result[GridCommandButtonType.Cancel] = GridCommandButtonType.BatchEditCancelAllChanges;
			result[GridCommandButtonType.Apply] = GridCommandButtonType.FilterRowApplyButton;
			result[GridCommandButtonType.ClearFilter] = GridCommandButtonType.FilterRowClearButton;
			result[GridCommandButtonType.ApplySearch] = GridCommandButtonType.SearchPanelApplyButton;
			result[GridCommandButtonType.ClearSearch] = GridCommandButtonType.SearchPanelClearButton;
			result[GridCommandButtonType.ShowAdaptiveDetail] = GridCommandButtonType.ShowAdaptiveDetailButton;
			result[GridCommandButtonType.HideAdaptiveDetail] = GridCommandButtonType.HideAdaptiveDetailButton;
			return result;
		}
		// The button's own render mode wins; Default falls to its owner (a command column), then Link.
		protected virtual GridCommandButtonRenderMode GetCommandButtonRenderMode(IWebGridCommandItemsOwner owner, GridCommandButtonSettings buttonSettings) {
			if(buttonSettings.RenderMode != GridCommandButtonRenderMode.Default) return buttonSettings.RenderMode;
			if(owner != null && owner.ButtonRenderMode != GridCommandButtonRenderMode.Default) return owner.ButtonRenderMode;
			return GridCommandButtonRenderMode.Link;
		}
		protected virtual ImageProperties GetCommandButtonImage(GridCommandButtonType buttonType, GridCommandButtonSettings buttonSettings) {
			ImageProperties image = new ImageProperties();
			image.CopyFrom(buttonSettings.Image);
			return image;
		}
		protected virtual GetCommandColumnButtonClickHandlerArgs GetCommandButtonClickHandlerArgs(GridCommandButtonType buttonType) {
			return Scripts.GetCommandButtonFuncArgs;
		}

		// Templates: a template of the grid is instantiated in a container added to the parent.
		public bool HasTemplate(params ITemplate[] templates) { return templates.Any(t => t != null); }
		protected internal bool AddTemplateControl(ITemplate template, Control parent, string id, object dataItem, int visibleIndex) {
			if(template == null || parent == null) return false;
			GridTemplateContainer container = new GridTemplateContainer(Grid, visibleIndex, dataItem);
			if(!string.IsNullOrEmpty(id)) container.ID = id;
			template.InstantiateIn(container);
			parent.Controls.Add(container);
			return true;
		}
		public virtual bool AddStatusBarTemplateControl(Control parent) { return false; }
		public virtual bool AddPagerBarTemplateControl(Control parent, GridViewPagerBarPosition position, string pagerId) { return false; }

		// Editors of the filter row, the edit form and inline editing.
		public virtual ASPxEditBase CreateEditor(int visibleIndex, IWebGridDataColumn column, Control container, EditorInplaceMode mode, int parentRowSpan) {
			EditPropertiesBase properties = GetColumnEdit(column);
			ASPxEditBase editor = CreateEditorInstance(properties, column, visibleIndex, mode);
			if(editor == null) return null;
			editor.ID = GetEditorId(column);
			// A row's editor of a read-only column is read-only.
			bool isRow = visibleIndex >= 0 || visibleIndex == WebDataProxy.NewRowVisibleIndex;
			if(isRow && column.ReadOnly) editor.ReadOnly = true;
			container.Controls.Add(editor);
			ApplyEditorSettings(editor, column);
			// The grid's CellEditorInitialize handlers get the editor with its row's key and value.
			object keyValue = visibleIndex >= 0 ? DataProxy.GetRowKeyValue(visibleIndex) : null;
			ASPxGridEditorEventArgs e = Grid.CreateCellEditorInitializeEventArgs(column, visibleIndex, editor, keyValue, isRow ? DataProxy.GetRowValue(visibleIndex, column.FieldName) : null);
			if(e != null) Grid.RaiseEditorInitialize(e);
			if(DataProxy.IsRowEditing(visibleIndex)) Grid.AttachEditingRowEditor(column, editor);
			return editor;
		}
		protected virtual ASPxEditBase CreateEditorInstance(EditPropertiesBase properties, IWebGridDataColumn column, int visibleIndex, EditorInplaceMode mode) {
			if(properties == null) return null;
			object value = visibleIndex == WebDataProxy.NewRowVisibleIndex || visibleIndex >= 0 ? DataProxy.GetRowValue(visibleIndex, column.FieldName) : null;
			CreateEditControlArgs args = new CreateEditControlArgs(value, DataProxy.GetFieldType(column.FieldName), null, null, Grid, mode, true);
			return properties.CreateEdit(args, true, EditorsFactory);
		}
		// The editor properties of a column: its own, or those the registration gives for its type.
		public virtual EditPropertiesBase GetColumnEdit(IWebGridDataColumn column) {
			if(column == null) return null;
			EditPropertiesBase properties = column.PropertiesEdit;
			if(properties != null) return properties;
			Type type = DataProxy.GetFieldType(column.FieldName);
			return CreatePropertiesByDataType(type ?? typeof(string));
		}
		public virtual void ApplyEditorSettings(ASPxEditBase baseEditor, IWebGridDataColumn column) { }
		protected virtual bool RequireFullEditorHeight(ASPxEditBase editor, int parentRowSpan) { return parentRowSpan > 1; }
		protected virtual bool RequireFullEditorWidth(ASPxEditBase editor, bool insideFormLayout) { return true; }
		protected internal virtual EditPropertiesBase CreatePropertiesByDataType(Type type) { return null; }
		protected internal virtual EditPropertiesBase CreateProperties(string editType) { return null; }
		public virtual void CreateGridDummyEditors(Control container) { }

		// Header cells: the select-all check box and the new button a command column shows there.
		public virtual bool HasAnySelectAllCheckbox { get { return false; } }
		public virtual GridViewSelectAllCheckBoxMode GetSelectAllButtonMode(IWebGridColumn column) { return GridViewSelectAllCheckBoxMode.None; }
		public virtual bool IsSelectAllCheckboxEnabled(IWebGridColumn column) { return IsGridEnabled && DataProxy.VisibleRowCount > 0; }
		public virtual bool ShouldShowNewButtonInHeader(IWebGridColumn column) { return false; }
		public void AppendAdaptiveIndentCellCssClassName(WebControl cell) {
			RenderUtils.AppendDefaultDXClassName(cell, "dxgvAIC");
		}

		// Header filters.
		public virtual ASPxWebControlBase CreateHeaderFilterContainer(IWebGridDataColumn column, bool includeFilteredOut) { return null; }

		// Search highlighting.
		protected virtual string CreateHighlightHTMLFormat() { return "<span class='dxgvHL'>{0}</span>"; }
		public string HighlightHTMLFormat { get { return CreateHighlightHTMLFormat(); } }

		// A cell's column span is cut down so no row claims more columns than the widest row has.
		public static void NormalizeColSpans(TableRowCollection rows) {
			int max = 0;
			foreach(TableRow row in rows) {
				if(row is InternalTableRow) ((InternalTableRow)row).EnsureChildControls();
				max = Math.Max(max, GetRowColumnCount(row, false));
			}
			if(max == 0) return;
			foreach(TableRow row in rows) {
				int count = GetRowColumnCount(row, true);
				if(count <= max) continue;
				for(int i = row.Cells.Count - 1; i >= 0 && count > max; i--) {
					TableCell cell = row.Cells[i];
					int span = Math.Max(1, cell.ColumnSpan);
					int cut = Math.Min(span - 1, count - max);
					if(cut <= 0) continue;
					cell.ColumnSpan = span - cut;
					count -= cut;
				}
			}
		}
		static int GetRowColumnCount(TableRow row, bool withSpans) {
			int count = 0;
			foreach(TableCell cell in row.Cells)
				count += withSpans || cell.ColumnSpan <= 1 ? Math.Max(1, cell.ColumnSpan) : 1;
			return count;
		}
	}

}

namespace DevExpress.Web.Rendering {
	public delegate string GetCommandColumnButtonClickHandlerArgs(string buttonID, int visibleIndex);
	public enum GridViewHtmlTableRenderPart { All, Headers, Data, Footer }

	// The client functions of a grid; each names the grid's client object by its client ID.
	public partial class ASPxGridScripts {
		public ASPxGridScripts(ASPxGridBase grid) { Grid = grid; }
		public ASPxGridBase Grid { get; private set; }
		protected string Name { get { return Grid.ClientID; } }
		protected string GetFunction(string method, params object[] args) {
			string list = string.Join(",", args.Select(a => a is string ? "'" + a + "'" : Convert.ToString(a, CultureInfo.InvariantCulture)).ToArray());
			return string.Format("function(s,e){{ASPx.{0}('{1}'{2}{3});}}", method, Name, list.Length > 0 ? "," : string.Empty, list);
		}
		public string GetContextMenu() { return string.Empty; }
		public string GetCustomButtonFuncArgs(string buttonID, int visibleIndex) {
			return string.Format(CultureInfo.InvariantCulture, "'{0}',{1}", buttonID, visibleIndex);
		}
		public string GetCommandButtonFuncArgs(string buttonID, int visibleIndex) {
			return string.Format(CultureInfo.InvariantCulture, "'{0}',{1}", buttonID, visibleIndex);
		}
		public string GetFilterOnChangedFunction() { return GetFunction("GFilterChanged"); }
		public string GetFilterOnKeyPressFunction() { return GetFunction("GFilterKeyPress"); }
		public string GetFilterOnSpecKeyPressFunction() { return GetFunction("GFilterSpecKeyPress"); }
		public string GetFilterRowMenuItemClick() { return GetFunction("GFilterRowMenuItemClick"); }
	}
	public partial class ASPxGridViewScripts : ASPxGridScripts {
		public ASPxGridViewScripts(ASPxGridView grid) : base(grid) { }
		public string GetShowDetailRowFunction(int visibleIndex) { return GetFunction("GVShowDetailRow", visibleIndex); }
		public string GetHideDetailRowFunction(int visibleIndex) { return GetFunction("GVHideDetailRow", visibleIndex); }
	}
}

namespace DevExpress.Web.Rendering {
	// A container of an instantiated template: it knows the grid and the row it was made for (its
	// DataItem is what data binding expressions inside read). It is no data item container, so the
	// client ids inside get no row suffix and stay as the grid's render code computes them.
	public partial class GridTemplateContainer : Control, INamingContainer {
		public GridTemplateContainer(ASPxGridBase grid, int visibleIndex, object dataItem) {
			Grid = grid;
			VisibleIndex = visibleIndex;
			DataItem = dataItem;
		}
		public ASPxGridBase Grid { get; private set; }
		public int VisibleIndex { get; private set; }
		public object DataItem { get; private set; }
	}


	// The grid view's render helper: rows, cells, indents, templates and display texts.
	public partial class GridViewRenderHelper : GridRenderHelper {
		GridViewCellMerger cellMerger;
		public GridViewRenderHelper(ASPxGridView grid) : base(grid) { }
		public new ASPxGridView Grid { get { return (ASPxGridView)base.Grid; } }
		public new ASPxGridViewScripts Scripts { get { return (ASPxGridViewScripts)base.Scripts; } }
		protected override ASPxGridScripts CreateScripts() { return new ASPxGridViewScripts(Grid); }
		public new GridViewTextBuilder TextBuilder { get { return (GridViewTextBuilder)base.TextBuilder; } }
		protected override GridTextBuilder CreateTextBuilder() { return new GridViewTextBuilder(Grid); }
		public new GridViewColumnHelper ColumnHelper { get { return Grid.ColumnHelper; } }
		public GridViewStyles Styles { get { return Grid.Styles; } }
		public GridViewCellMerger CellMerger { get { return cellMerger ?? (cellMerger = new GridViewCellMerger(this)); } }
		protected internal override void Invalidate() {
			base.Invalidate();
			cellMerger = null;
		}

		// Editing and selection.
		public override bool AllowBatchEditing { get { return Grid.SettingsEditing.Mode == GridViewEditingMode.Batch; } }
		public bool IsBatchEditDblClickStartAction { get { return false; } }
		public override bool AllowColumnResizing { get { return Grid.SettingsResizing.ColumnResizeMode; } }
		public override bool ShowHorizontalScrolling { get { return Grid.Settings.HorizontalScrollBarMode != ScrollBarMode.Hidden; } }
		public override bool ShowVerticalScrolling { get { return Grid.Settings.VerticalScrollBarMode != ScrollBarMode.Hidden; } }
		public override bool UseEndlessPaging { get { return Grid.SettingsPager.Mode == GridViewPagerMode.EndlessPaging; } }
		public bool AllowSelectByItemClick { get { return Grid.SettingsBehavior.AllowSelectByRowClick; } }
		public bool AllowSelectSingleItemOnly { get { return Grid.SettingsBehavior.AllowSelectSingleRowOnly; } }
		public bool AllowMultiColumnAutoFilter { get { return false; } }
		public bool UseCellMerging { get { return Grid.SettingsBehavior.AllowCellMerge; } }
		public bool UseFixedGroups { get { return Grid.SettingsBehavior.AllowFixedGroups && GroupCount > 0; } }
		public bool HasFixedColumns { get { return false; } }
		public bool ShowVerticalGridLine { get { return Grid.Settings.GridLines == GridLines.Both || Grid.Settings.GridLines == GridLines.Vertical; } }
		public bool ShowHorizontalGridLine { get { return Grid.Settings.GridLines == GridLines.Both || Grid.Settings.GridLines == GridLines.Horizontal; } }
		public bool RequireExtraCell { get { return ShowHorizontalScrolling; } }

		// The panels around the table.
		public bool RequireRenderTitlePanel { get { return Grid.Settings.ShowTitlePanel; } }
		public string TitleText { get { return Grid.SettingsText.Title; } }
		public bool RequireRenderSearchPanel { get { return Grid.SettingsSearchPanel.Visible; } }
		public bool RequireRenderGroupPanel { get { return Grid.Settings.ShowGroupPanel; } }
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
				ASPxGridViewPagerSettings pager = Grid.SettingsPager;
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

		// Indents: one column per group level, one for the detail button (the rows have one when
		// the grid has a detail row template), one for the adaptive button on the left.
		public int GroupCount { get { return ColumnHelper.AllVisibleDataColumns.Count(c => c.GroupIndex >= 0); } }
		public bool HasDetailButton { get { return Grid.Templates.DetailRow != null; } }
		// With adaptivity the rows get an adaptive detail button: beside a command column that
		// comes first, else at the end of the row.
		public bool HasAdaptiveDetailButtonOnTheLeft { get { return HasAdaptivity && ColumnHelper.Leafs.Count > 0 && ColumnHelper.Leafs[0].Column is GridViewCommandColumn; } }
		public bool HasAdaptiveDetailButtonOnTheRight { get { return HasAdaptivity && !HasAdaptiveDetailButtonOnTheLeft; } }
		public int IndentColumnCount { get { return GroupCount + (HasDetailButton ? 1 : 0) + (HasAdaptiveDetailButtonOnTheLeft ? 1 : 0); } }
		// The number of columns a cell spans to fill the row between its indent cells.
		public int ColumnSpanCount { get { return Math.Max(1, ColumnHelper.Leafs.Count); } }
		public void AddHorzScrollExtraCell(TableRow row, bool isDataRow) {
			if(RequireExtraCell) row.Cells.Add(CreateHorzScrollExtraCell());
		}
		protected virtual TableCell CreateHorzScrollExtraCell() { return RenderUtils.CreateTableCell(); }
		public bool ShouldRemoveRightBorder(int index) { return false; }
		public void SetCellWidthIfRequired(GridViewColumn column, TableCell cell, int visibleIndex) {
			if(RequireFixedTableLayout && !column.Width.IsEmpty && visibleIndex == DataProxy.VisibleStartIndex)
				cell.Width = column.Width;
		}

		// Row kinds: a detail row under a row whose detail button expanded it, a preview row under
		// each row while the grid shows previews.
		public bool HasDetailRow(int visibleIndex) { return HasDetailButton && Grid.IsDetailRowExpanded(visibleIndex); }
		public bool HasPreviewRow(int visibleIndex) { return Grid.Settings.ShowPreview; }
		public bool HasEmptyDataRow { get { return DataProxy.VisibleRowCount == 0 && !DataProxy.IsNewRowEditing || AllowBatchEditing; } }
		public int EmptyPagerDataRowCount {
			get {
				ASPxGridViewPagerSettings pager = Grid.SettingsPager;
				if(!pager.ShowEmptyDataRows || DataProxy.VisibleRowCount == 0 || DataProxy.PageSize <= 0) return 0;
				return Math.Max(0, DataProxy.PageSize - DataProxy.VisibleRowCountOnPage);
			}
		}
		// The group footers that close after a row; none without grouping.
		public List<int> GetGroupFooterVisibleIndexes(int visibleIndex) { return null; }
		public bool HasRowTemplate(GridViewRowType rowType) {
			if(rowType == GridViewRowType.Data) return Grid.Templates.DataRow != null;
			return false;
		}

		// Ids of rows, as the client finds them.
		public static string GetDataRowId(int visibleIndex) { return "DXDataRow" + visibleIndex.ToString(CultureInfo.InvariantCulture); }
		public string GetDetailRowId(int visibleIndex) { return "DXDRow" + visibleIndex.ToString(CultureInfo.InvariantCulture); }
		public string GetPreviewRowId(int visibleIndex) { return "DXPRow" + visibleIndex.ToString(CultureInfo.InvariantCulture); }
		public string GetSampleAdaptiveDetailRowId() { return "DXADRow"; }
		public string GetSelectButtonId(int visibleIndex) { return "DXSelBtn" + visibleIndex.ToString(CultureInfo.InvariantCulture); }

		// Conditional formatting: the styles that matched; empty when none did.
		public AppearanceStyle GetConditionalFormatItemStyle(int visibleIndex) { return new AppearanceStyle(); }
		public AppearanceStyle GetConditionalFormatCellStyle(GridViewDataColumn column, int visibleIndex) { return new AppearanceStyle(); }

		// Command columns.
		public int CommandColumnsCount { get { return ColumnHelper.AllVisibleColumns.OfType<GridViewCommandColumn>().Count(); } }
		public GridViewCommandColumn FirstCommandColumnWithNewButton {
			get { return ColumnHelper.AllVisibleColumns.OfType<GridViewCommandColumn>().FirstOrDefault(c => c.ShowNewButton || c.ShowNewButtonInHeader); }
		}
		public override bool ShouldShowNewButtonInHeader(IWebGridColumn column) {
			GridViewCommandColumn commandColumn = column as GridViewCommandColumn;
			return commandColumn != null && commandColumn.ShowNewButtonInHeader;
		}
		public override bool HasAnySelectAllCheckbox {
			get { return ColumnHelper.AllVisibleColumns.OfType<GridViewCommandColumn>().Any(c => c.SelectAllCheckboxMode != GridViewSelectAllCheckBoxMode.None); }
		}
		public override GridViewSelectAllCheckBoxMode GetSelectAllButtonMode(IWebGridColumn column) {
			GridViewCommandColumn commandColumn = column as GridViewCommandColumn;
			return commandColumn == null ? GridViewSelectAllCheckBoxMode.None : commandColumn.SelectAllCheckboxMode;
		}

		// Cells of data rows: the column's display text, or the control its editor shows values with.
		public HorizontalAlign GetColumnDisplayControlDefaultAlignment(GridViewColumn column) {
			GridViewDataColumn dataColumn = column as GridViewDataColumn;
			if(dataColumn == null) return HorizontalAlign.NotSet;
			Type type = DataProxy.GetFieldType(dataColumn.FieldName);
			if(type == null) return HorizontalAlign.NotSet;
			type = Nullable.GetUnderlyingType(type) ?? type;
			if(type == typeof(bool)) return HorizontalAlign.Center;
			switch(Type.GetTypeCode(type)) {
				case TypeCode.Byte: case TypeCode.SByte: case TypeCode.Int16: case TypeCode.UInt16: case TypeCode.Int32: case TypeCode.UInt32:
				case TypeCode.Int64: case TypeCode.UInt64: case TypeCode.Single: case TypeCode.Double: case TypeCode.Decimal: case TypeCode.DateTime:
					return HorizontalAlign.Right;
			}
			return HorizontalAlign.NotSet;
		}
		public void AddDisplayControlToDataCell(TableCell cell, GridViewDataColumn column, int visibleIndex, IValueProvider row) {
			Control control = CreateDataCellDisplayControl(column, visibleIndex, row);
			if(control != null) cell.Controls.Add(control);
		}
		// The text is the grid's display text of the value (formatted by the column's editor
		// settings, then changed by CustomColumnDisplayText handlers); editors that show values
		// with a control of their own (check boxes, links, images) make that control.
		protected virtual Control CreateDataCellDisplayControl(IWebGridDataColumn column, int visibleIndex, IValueProvider row) {
			if(column == null) return RenderUtils.CreateLiteralControl("&nbsp;");
			if(row == null) row = new GridRowValueProvider(DataProxy, visibleIndex);
			object value = row.GetValue(column.FieldName);
			EditPropertiesBase properties = GetColumnEdit(column);
			if(properties is CheckBoxProperties || properties is HyperLinkProperties || properties is ImageEditPropertiesBase) {
				CreateDisplayControlArgs args = new CreateDisplayControlArgs(value, DataProxy.GetFieldType(column.FieldName), null, null, Grid, row);
				return properties.CreateDisplayControl(args, EditorsFactory);
			}
			string text = TextBuilder.GetRowDisplayText(column, visibleIndex, row);
			return RenderUtils.CreateLiteralControl(RenderUtils.CheckEmptyRenderText(text));
		}

		// Templates of rows and cells.
		public bool AddDataRowTemplateControl(int visibleIndex, TableRow row, int columnCount) {
			return AddRowTemplate(Grid.Templates.DataRow, row, columnCount, visibleIndex, "DataRowTemplate");
		}
		public bool AddEmptyDataRowTemplateControl(TableRow row, int columnCount) {
			return AddRowTemplate(Grid.Templates.EmptyDataRow, row, columnCount, -1, "EmptyDataRowTemplate");
		}
		public bool AddPreviewRowTemplateControl(int visibleIndex, TableRow row, int columnCount) {
			return AddRowTemplate(Grid.Templates.PreviewRow, row, columnCount, visibleIndex, "PreviewRowTemplate");
		}
		public bool AddDetailRowTemplateControl(int visibleIndex, TableRow row, int columnCount) {
			return AddRowTemplate(Grid.Templates.DetailRow, row, columnCount, visibleIndex, "DetailRowTemplate");
		}
		public bool AddFooterRowTemplateControl(TableRow row, int columnCount) {
			return AddRowTemplate(Grid.Templates.FooterRow, row, columnCount, -1, "FooterRowTemplate");
		}
		public bool AddFilterRowTemplateControl(TableRow row, int columnCount) {
			return AddRowTemplate(Grid.Templates.FilterRow, row, columnCount, -1, "FilterRowTemplate");
		}
		public Control AddAdaptiveDetailRowControl(TableRow row, int columnCount) {
			return CreateTemplateCell(row, columnCount);
		}
		// A row's template container is named with the row's visible index.
		protected bool AddRowTemplate(ITemplate template, TableRow row, int columnCount, int visibleIndex, string id) {
			if(template == null) return false;
			TableCell cell = CreateTemplateCell(row, Math.Max(1, columnCount));
			return AddTemplateControl(template, cell, visibleIndex >= 0 ? id + visibleIndex : id, DataProxy.GetRow(visibleIndex), visibleIndex);
		}
		protected virtual TableCell CreateTemplateCell(TableRow row, int spanCount) {
			TableCell cell = RenderUtils.CreateTableCell();
			cell.ColumnSpan = spanCount;
			row.Cells.Add(cell);
			return cell;
		}
		protected virtual TableCell CreateGridTableCell(bool removeLeftBorder, bool removeRightBorder) { return RenderUtils.CreateTableCell(); }
		// A cell's template container is named with its column's index (and its row's visible index),
		// so the containers of a template the columns or rows share have ids of their own.
		public bool AddDataItemTemplateControl(int visibleIndex, GridViewDataColumn column, TableCell cell) {
			return AddTemplateControl(column != null && column.DataItemTemplate != null ? column.DataItemTemplate : Grid.Templates.DataItem, cell, "DataItemTemplate" + visibleIndex + "_" + GetColumnGlobalIndex(column), DataProxy.GetRow(visibleIndex), visibleIndex);
		}
		public bool AddFilterCellTemplateControl(GridViewColumn column, TableCell cell) {
			return AddTemplateControl(column != null && column.FilterTemplate != null ? column.FilterTemplate : Grid.Templates.FilterCell, cell, "FilterCellTemplate" + GetColumnGlobalIndex(column), null, -1);
		}
		public bool AddFooterCellTemplateControl(GridViewColumn column, TableCell cell) {
			return AddTemplateControl(column != null && column.FooterTemplate != null ? column.FooterTemplate : Grid.Templates.FooterCell, cell, "FooterCellTemplate" + GetColumnGlobalIndex(column), null, -1);
		}
		public bool AddGroupFooterCellTemplateControl(TableCell cell, GridViewDataColumn groupedColumn, GridViewColumn column, int visibleIndex) {
			return AddTemplateControl(column != null && column.GroupFooterTemplate != null ? column.GroupFooterTemplate : Grid.Templates.GroupFooterCell, cell, "GroupFooterCellTemplate" + visibleIndex + "_" + GetColumnGlobalIndex(column), null, visibleIndex);
		}
		public bool AddHeaderCaptionTemplateControl(GridViewColumn column, Control container, GridHeaderLocation location) {
			return AddTemplateControl(column != null && column.HeaderCaptionTemplate != null ? column.HeaderCaptionTemplate : Grid.Templates.HeaderCaption, container, "HeaderCaptionTemplate" + location + GetColumnGlobalIndex(column), null, -1);
		}
		// The edit form template is instantiated in an edit form container, where template
		// replacements find the grid and the edited row.
		public bool AddEditFormTemplateControl(Control container, int visibleIndex) {
			ITemplate template = Grid.Templates.EditForm;
			if(template == null || container == null) return false;
			GridViewEditFormTemplateContainer templateContainer = new GridViewEditFormTemplateContainer(Grid, visibleIndex, DataProxy.GetRow(visibleIndex));
			templateContainer.ID = "EditFormTemplate";
			template.InstantiateIn(templateContainer);
			container.Controls.Add(templateContainer);
			return true;
		}
		public bool AddEditItemTemplateControl(int visibleIndex, GridViewDataColumn column, Control container, GridViewEditFormLayoutItem layoutItem) {
			return AddTemplateControl(column != null && column.EditItemTemplate != null ? column.EditItemTemplate : Grid.Templates.EditItem, container, "EditItemTemplate" + GetColumnGlobalIndex(column), DataProxy.GetRow(visibleIndex), visibleIndex);
		}
		public bool AddTitleTemplateControl(Control parent) {
			return AddTemplateControl(Grid.Templates.TitlePanel, parent, "TitlePanelTemplate", null, -1);
		}
		public override bool AddStatusBarTemplateControl(Control parent) {
			return AddTemplateControl(Grid.Templates.StatusBar, parent, "StatusBarTemplate", null, -1);
		}
		public override bool AddPagerBarTemplateControl(Control parent, GridViewPagerBarPosition position, string pagerId) {
			return AddTemplateControl(Grid.Templates.PagerBar, parent, pagerId + "Template", null, -1);
		}

		// Inline editing: one cell per leaf column of the layout.
		public TableCell CreateInlineEditorCell(GridViewColumnVisualTreeNode node, int index, int visibleRowIndex) {
			return CreateInlineEditorCell(node.Column, index, visibleRowIndex);
		}
		protected virtual TableCell CreateInlineEditorCell(GridViewColumn column, int index, int visibleRowIndex) {
			return RenderUtils.CreateTableCell();
		}
		public virtual List<object> GetCustDialogCheckBoxProperties() { return new List<object>(); }
	}

	// The texts the grid shows: header captions, cell display texts, footers and previews.
	public partial class GridTextBuilder {
		public GridTextBuilder(ASPxGridBase grid) { Grid = grid; }
		public ASPxGridBase Grid { get; private set; }
		protected WebDataProxy DataProxy { get { return Grid.DataProxy; } }
		protected string Encode(string text) { return Grid.EncodeHtml ? HtmlConvertor.EncodeHtml(text) : text; }
		// The caption of a column: its own, or the one made from its field name.
		public string GetHeaderCaption(IWebGridColumn column) {
			if(column == null) return string.Empty;
			string caption = column.Caption;
			if(string.IsNullOrEmpty(caption)) {
				IWebGridDataColumnBase dataColumn = column as IWebGridDataColumnBase;
				caption = CaptionHelper.GetCaptionFromFieldName(dataColumn != null && !string.IsNullOrEmpty(dataColumn.FieldName) ? dataColumn.FieldName : column.Name);
			}
			return Encode(caption);
		}
		// The text of a row's value of a data column, as its editor settings format it; the grid's
		// CustomColumnDisplayText handlers may change it. The search panel's text is highlighted in it.
		public string GetRowDisplayText(IWebGridDataColumn column, int visibleIndex, IValueProvider provider) {
			if(column == null) return string.Empty;
			if(provider == null) provider = new GridRowValueProvider(DataProxy, visibleIndex);
			object value = provider.GetValue(column.FieldName);
			string text = Grid.GetColumnDisplayText(column, visibleIndex, provider, value);
			string search = Grid.SettingsSearchPanel.Text;
			if(string.IsNullOrEmpty(search)) return Encode(text);
			// The raw text is split at the search text's matches (the odd pieces), each piece encoded.
			string[] pieces = Regex.Split(text, "(" + Regex.Escape(search) + ")", RegexOptions.IgnoreCase);
			return string.Concat(pieces.Select((piece, i) => i % 2 == 0 ? Encode(piece) : string.Format(Grid.RenderHelper.HighlightHTMLFormat, Encode(piece))));
		}
		public string GetDisplayText(IWebGridDataColumn column, object value) {
			EditPropertiesBase properties = column.PropertiesEdit;
			if(properties != null) return properties.GetDisplayText(value);
			if(value == null || value is DBNull) return string.Empty;
			return Convert.ToString(value, CultureInfo.CurrentCulture);
		}
	}
	public partial class GridViewTextBuilder : GridTextBuilder {
		public GridViewTextBuilder(ASPxGridView grid) : base(grid) { }
		public new ASPxGridView Grid { get { return (ASPxGridView)base.Grid; } }
		// The total summary texts of a column, one per line; no summaries give an empty text.
		public virtual string GetFooterCaption(GridViewColumn column, string separator) {
			return string.Join(separator, GetFooterTexts(column).ToArray());
		}
		protected virtual IEnumerable<string> GetFooterTexts(GridViewColumn column) { return new string[0]; }
		public virtual string GetGroupRowFooterText(GridViewColumn column, int visibleIndex) { return string.Empty; }
		// A row's preview: its value of the grid's PreviewFieldName.
		public virtual string GetPreviewText(int visibleIndex, bool encode) {
			string text = Convert.ToString(DataProxy.GetRowValue(visibleIndex, Grid.PreviewFieldName), CultureInfo.CurrentCulture);
			return encode ? Encode(text) : text;
		}
		// A group row's text: the column caption, the group's value of it and its row count.
		public virtual string GetGroupRowText(GridViewDataColumn column, int visibleIndex) {
			if(column == null) return string.Empty;
			string value = Encode(GetDisplayText(column, DataProxy.GetRowValue(visibleIndex, column.FieldName)));
			return GetHeaderCaption(column) + ": " + value + " (Count=" + DataProxy.GetChildDataRowCount(visibleIndex).ToString(CultureInfo.InvariantCulture) + ")";
		}
	}

	// Merges the cells of a column over neighbouring rows on the page that show the same text.
	public partial class GridViewCellMerger {
		readonly Dictionary<GridViewColumn, Dictionary<int, int>> ranges = new Dictionary<GridViewColumn, Dictionary<int, int>>();
		readonly Dictionary<GridViewColumn, HashSet<int>> merged = new Dictionary<GridViewColumn, HashSet<int>>();
		public GridViewCellMerger(GridViewRenderHelper renderHelper) { RenderHelper = renderHelper; }
		public GridViewRenderHelper RenderHelper { get; private set; }
		public void CalculateMergeRanges() {
			ranges.Clear();
			merged.Clear();
			WebDataProxy proxy = RenderHelper.DataProxy;
			int start = proxy.VisibleStartIndex, end = start + proxy.VisibleRowCountOnPage;
			foreach(GridViewDataColumn column in RenderHelper.ColumnHelper.AllVisibleDataColumns) {
				Dictionary<int, int> columnRanges = new Dictionary<int, int>();
				HashSet<int> columnMerged = new HashSet<int>();
				int first = start;
				for(int i = start + 1; i <= end; i++) {
					bool same = i < end && proxy.GetRowType(i) == WebRowType.Data && proxy.GetRowType(first) == WebRowType.Data &&
						!proxy.IsRowEditing(i) && !proxy.IsRowEditing(first) &&
						RenderHelper.TextBuilder.GetRowDisplayText(column, i, null) == RenderHelper.TextBuilder.GetRowDisplayText(column, first, null);
					if(same) { columnMerged.Add(i); continue; }
					if(i - first > 1) columnRanges[first] = i - first;
					first = i;
				}
				ranges[column] = columnRanges;
				merged[column] = columnMerged;
			}
		}
		public bool IsMergedCell(GridViewColumn column, int visibleIndex) {
			HashSet<int> set;
			return column != null && merged.TryGetValue(column, out set) && set.Contains(visibleIndex);
		}
		public int GetMergedCellCount(GridViewColumn column, int visibleIndex) {
			Dictionary<int, int> columnRanges;
			int count;
			if(column != null && ranges.TryGetValue(column, out columnRanges) && columnRanges.TryGetValue(visibleIndex, out count)) return count;
			return 1;
		}
	}

	// An item of the edit form layout: a column's editor, or an empty place, and its spans.
	public partial class GridViewEditFormLayoutItem {
		public GridViewEditFormLayoutItem(GridViewDataColumn column, int colSpan, int rowSpan) {
			Column = column;
			ColSpan = colSpan;
			RowSpan = rowSpan;
		}
		public GridViewDataColumn Column { get; private set; }
		public int ColSpan { get; set; }
		public int RowSpan { get; set; }
		public bool IsEmpty { get { return Column == null; } }
	}

	// Places the edit form's columns on a grid of ColCount layout columns: each column takes the
	// first free place, left to right and top to bottom, of its column and row span; then the
	// layout is read row by row.
	public partial class GridViewEditFormLayout {
		List<List<GridViewEditFormLayoutItem>> layout;
		public GridViewEditFormLayout(ASPxGridView grid) {
			Grid = grid;
			Columns = GetEditFormColumns();
			Rectangles = new Dictionary<Rectangle, GridViewDataColumn>();
			MaxCellCountInLayoutColumn = new int[Math.Max(1, ColCount)];
		}
		protected ASPxGridView Grid { get; private set; }
		protected List<GridViewDataColumn> Columns { get; private set; }
		protected Dictionary<Rectangle, GridViewDataColumn> Rectangles { get; private set; }
		protected int[] MaxCellCountInLayoutColumn { get; private set; }
		protected int ColCount { get { return Math.Max(1, Grid.SettingsEditing.EditFormColumnCount); } }
		public List<List<GridViewEditFormLayoutItem>> Layout {
			get {
				if(layout == null) {
					layout = new List<List<GridViewEditFormLayoutItem>>();
					PlaceColumns();
					BuildLayout();
				}
				return layout;
			}
		}
		protected virtual List<GridViewDataColumn> GetEditFormColumns() {
			return Grid.ColumnHelper.AllDataColumns.OfType<GridViewDataColumn>()
				.Where(c => c.EditFormSettings.Visible == DefaultBoolean.True || c.EditFormSettings.Visible == DefaultBoolean.Default && c.Visible)
				.OrderBy(c => c.Visible ? c.VisibleIndex : int.MaxValue).ToList();
		}
		protected virtual int GetColSpan(GridViewDataColumn column) {
			return Math.Max(1, Math.Min(column.EditFormSettings.ColumnSpan > 0 ? column.EditFormSettings.ColumnSpan : 1, ColCount));
		}
		protected virtual int GetRowSpan(GridViewDataColumn column) { return Math.Max(1, column.EditFormSettings.RowSpan); }
		// A column's editor and caption take one cell of the layout.
		protected virtual int GetCellCount(GridViewDataColumn column) { return 1; }
		void PlaceColumns() {
			int colCount = ColCount;
			List<bool[]> used = new List<bool[]>();
			for(int i = 0; i < MaxCellCountInLayoutColumn.Length; i++) MaxCellCountInLayoutColumn[i] = 1;
			foreach(GridViewDataColumn column in Columns) {
				int width = Math.Min(GetColSpan(column), colCount), height = GetRowSpan(column);
				for(int row = 0; ; row++) {
					int col = FindFreePlace(used, row, width, height, colCount);
					if(col < 0) continue;
					for(int y = row; y < row + height; y++) {
						while(used.Count <= y) used.Add(new bool[colCount]);
						for(int x = col; x < col + width; x++) used[y][x] = true;
					}
					Rectangles[new Rectangle(col, row, width, height)] = column;
					MaxCellCountInLayoutColumn[col] = Math.Max(MaxCellCountInLayoutColumn[col], GetCellCount(column));
					break;
				}
			}
		}
		static int FindFreePlace(List<bool[]> used, int row, int width, int height, int colCount) {
			for(int col = 0; col + width <= colCount; col++) {
				bool free = true;
				for(int y = row; y < row + height && free; y++)
					for(int x = col; x < col + width && free; x++)
						if(y < used.Count && used[y][x]) free = false;
				if(free) return col;
			}
			return -1;
		}
		// Reads the placed columns row by row; an empty place becomes an empty item.
		public virtual void BuildLayout() {
			if(Rectangles.Count == 0) return;
			int maxRow = Rectangles.Keys.Max(r => r.Bottom);
			for(int row = 0; row < maxRow; row++) {
				List<GridViewEditFormLayoutItem> items = new List<GridViewEditFormLayoutItem>();
				Layout.Add(items);
				for(int col = 0; col < ColCount; col++) {
					Rectangle rect = Rectangles.Keys.FirstOrDefault(r => r.Contains(col, row));
					if(rect == Rectangle.Empty) { CreateEmptyItem(items, MaxCellCountInLayoutColumn[col]); continue; }
					GridViewDataColumn column = Rectangles[rect];
					if(!Columns.Contains(column)) continue;
					Columns.Remove(column);
					CreateEditorItem(items, column, MaxCellCountInLayoutColumn.Skip(rect.X).Take(rect.Width).Sum(), rect.Height);
				}
			}
		}
		protected void CreateEmptyItem(List<GridViewEditFormLayoutItem> items, int cellCount) {
			items.Add(new GridViewEditFormLayoutItem(null, cellCount, 1));
		}
		protected void CreateEditorItem(List<GridViewEditFormLayoutItem> items, GridViewDataColumn column, int cellCount, int rowSpan) {
			items.Add(new GridViewEditFormLayoutItem(column, cellCount, rowSpan));
		}
	}

	// What a command button control shows: read from the initialize event's arguments.
	public abstract partial class GridCommandButtonAdapterBase {
		protected GridCommandButtonAdapterBase(ASPxGridBase grid) { Grid = grid; }
		public ASPxGridBase Grid { get; private set; }
		public abstract string Text { get; }
		public abstract ImageProperties Image { get; }
		public abstract ButtonControlStyles Styles { get; }
		public abstract bool ButtonEnabled { get; }
		public abstract GridCommandButtonRenderMode ButtonRenderMode { get; }
		public abstract GridCommandButtonType ButtonType { get; }
		public abstract string ButtonID { get; }
		public abstract int VisibleIndex { get; }
	}
	public partial class CommandButtonAdapter : GridCommandButtonAdapterBase {
		public CommandButtonAdapter(ASPxGridCommandButtonEventArgs args, ASPxGridBase grid) : base(grid) { Args = args; }
		public ASPxGridCommandButtonEventArgs Args { get; private set; }
		public override string Text { get { return Args.Text; } }
		public override ImageProperties Image { get { return Args.Image; } }
		public override ButtonControlStyles Styles { get { return Args.Styles; } }
		public override bool ButtonEnabled { get { return Args.Enabled; } }
		public override GridCommandButtonRenderMode ButtonRenderMode { get { return Args.RenderMode; } }
		public override GridCommandButtonType ButtonType { get { return Args.ButtonType; } }
		public override string ButtonID { get { return Args.ButtonType.ToString(); } }
		public override int VisibleIndex { get { return Args.VisibleIndex; } }
	}
	public partial class CustomButtonAdapter : GridCommandButtonAdapterBase {
		public CustomButtonAdapter(ASPxGridCustomCommandButtonEventArgs args, ASPxGridBase grid) : base(grid) { Args = args; }
		public ASPxGridCustomCommandButtonEventArgs Args { get; private set; }
		public override string Text { get { return Args.Text; } }
		public override ImageProperties Image { get { return Args.Image; } }
		public override ButtonControlStyles Styles { get { return Args.Styles; } }
		public override bool ButtonEnabled { get { return Args.Enabled; } }
		public override GridCommandButtonRenderMode ButtonRenderMode { get { return Args.RenderMode; } }
		public override GridCommandButtonType ButtonType { get { return GridCommandButtonType.Link; } }
		public override string ButtonID { get { return Args.ButtonID; } }
		public override int VisibleIndex { get { return Args.VisibleIndex; } }
	}

	// A command button of the grid: by default a link (or an image) whose click the client script
	// handles with the button's arguments.
	public partial class GridCommandColumnButtonControl : ASPxInternalWebControl {
		readonly GetCommandColumnButtonClickHandlerArgs getClickHandlerArgs;
		public GridCommandColumnButtonControl(GridCommandButtonAdapterBase adapter, GetCommandColumnButtonClickHandlerArgs getClickHandlerArgs, bool postponeClick) {
			AdapterInstance = adapter;
			this.getClickHandlerArgs = getClickHandlerArgs;
			PostponeClick = postponeClick;
		}
		protected internal GridCommandButtonAdapterBase AdapterInstance { get; private set; }
		protected ASPxGridBase Grid { get { return AdapterInstance.Grid; } }
		protected bool PostponeClick { get; private set; }
		protected WebControl Link { get; private set; }
		public GridCommandButtonType ButtonType { get { return AdapterInstance.ButtonType; } }
		public string GetClickHandlerArgs() {
			return getClickHandlerArgs != null ? getClickHandlerArgs(AdapterInstance.ButtonID, AdapterInstance.VisibleIndex) : string.Empty;
		}
		protected string GetButtonText() { return AdapterInstance.Text ?? string.Empty; }
		protected override void ClearControlFields() { Link = null; }
		protected override void CreateControlHierarchy() {
			Link = RenderUtils.CreateWebControl(HtmlTextWriterTag.A);
			Controls.Add(Link);
			if(AdapterInstance.ButtonRenderMode == GridCommandButtonRenderMode.Image && !AdapterInstance.Image.IsEmpty) {
				WebControl image = RenderUtils.CreateWebControl(HtmlTextWriterTag.Img);
				if(!string.IsNullOrEmpty(AdapterInstance.Image.Url)) image.Attributes["src"] = AdapterInstance.Image.Url;
				RenderUtils.AppendDefaultDXClassName(image, AdapterInstance.Image.SpriteProperties.CssClass);
				image.Attributes["alt"] = GetButtonText();
				Link.Controls.Add(image);
			} else
				Link.Controls.Add(RenderUtils.CreateLiteralControl(GetButtonText()));
		}
		protected override void PrepareControlHierarchy() {
			if(Link == null) return;
			Link.Attributes["href"] = "javascript:;";
			RenderUtils.AppendDefaultDXClassName(Link, AdapterInstance.Styles.Style.CssClass);
			if(!AdapterInstance.ButtonEnabled || !Grid.IsEnabled()) Link.Enabled = false;
		}
		protected internal virtual void AssignInnerControlCssClass(string cssClass) {
			RenderUtils.AppendDefaultDXClassName(Link ?? this, cssClass);
		}
	}

	// A cell of command buttons (of the edit form, the status bar or the search panel).
	public partial class GridCommandButtonsCell : InternalTableCell {
		public GridCommandButtonsCell(GridRenderHelper renderHelper, IEnumerable<GridCommandButtonType> buttonTypes) {
			RenderHelper = renderHelper;
			ButtonTypes = buttonTypes.ToList();
		}
		protected GridRenderHelper RenderHelper { get; private set; }
		protected ASPxGridBase Grid { get { return RenderHelper.Grid; } }
		protected List<GridCommandButtonType> ButtonTypes { get; private set; }
		protected virtual Unit ItemSpacing { get { return Unit.Empty; } }
		protected override void CreateControlHierarchy() {
			foreach(GridCommandButtonType buttonType in ButtonTypes) {
				GridCommandColumnButtonControl button = CreateButtonControl(buttonType);
				if(button == null) continue;
				if(Controls.Count > 0 && !ItemSpacing.IsEmpty) {
					WebControl spacer = RenderUtils.CreateSpan();
					spacer.Style[HtmlTextWriterStyle.MarginLeft] = ItemSpacing.ToString();
					Controls.Add(spacer);
				}
				Controls.Add(button);
			}
		}
		protected virtual GridCommandColumnButtonControl CreateButtonControl(GridCommandButtonType buttonType) {
			return RenderHelper.CreateCommandButtonControl(buttonType, -1, false);
		}
	}

	// The values of a column's header filter (the distinct values the grid offers for it) and
	// which of them are applied.
	public partial class GridHeaderFilterHelper {
		List<FilterValue> filterValues;
		public GridHeaderFilterHelper(IWebGridDataColumn column, bool includeFilteredOut) {
			Column = column;
			IncludeFilteredOut = includeFilteredOut;
		}
		public IWebGridDataColumn Column { get; private set; }
		public bool IncludeFilteredOut { get; private set; }
		protected ASPxGridBase Grid { get { return Column.Adapter.Grid; } }
		public List<FilterValue> FilterValues { get { return filterValues ?? (filterValues = Grid.GetHeaderFilterItems(Column)); } }
		public bool IsFilterValueActive(FilterValue value) {
			if(value == null) return false;
			foreach(object active in Grid.GetHeaderFilterValues(Column))
				if(Convert.ToString(active, CultureInfo.InvariantCulture) == value.Value) return true;
			return false;
		}
	}

	// The grid's filter row editors and filter menu.
	public partial class GridFilterHelper {
		public GridFilterHelper(ASPxGridBase grid) { Grid = grid; }
		public ASPxGridBase Grid { get; private set; }
	}
	public partial class GridViewFilterHelper : GridFilterHelper {
		public GridViewFilterHelper(ASPxGridView grid) : base(grid) { }
		public new ASPxGridView Grid { get { return (ASPxGridView)base.Grid; } }
		// The filter row editor of a column: an editor of the column's kind, in the container.
		public virtual ASPxEditBase CreateAutoFilterEditor(WebControl container, GridViewDataColumn column) {
			if(column == null) return null;
			ASPxEditBase editor = Grid.RenderHelper.CreateEditor(-1, column, container, EditorInplaceMode.Inplace, 1);
			if(editor == null) return null;
			editor.ID = "DXFREditorcol" + Grid.ColumnHelper.GetColumnGlobalIndex(column).ToString(CultureInfo.InvariantCulture);
			string text = Grid.GetFilterRowText(column);
			if(text.Length > 0) editor.Value = text;
			return editor;
		}
		public virtual bool IsFilterRowMenuIconVisible(GridViewDataColumn column) { return false; }
	}

	// Takes the bottom border off the last row of a table, as the table's own border shows there.
	public partial class BottomBorderRemovalHelper {
		public BottomBorderRemovalHelper(TableRowCollection rows, GridRenderHelper renderHelper) {
			Rows = rows;
			RenderHelper = renderHelper;
		}
		protected TableRowCollection Rows { get; private set; }
		protected GridRenderHelper RenderHelper { get; private set; }
		// Borders are the style sheets' part; the stand-in changes no markup here.
		public void Run() { }
	}

	// The row of a fixed layout table that gives each column its width.
	public partial class GridViewTableArmatureRow : InternalTableRow {
		// It comes first in the table, so it stands in the table head.
		public GridViewTableArmatureRow(GridViewRenderHelper renderHelper) {
			RenderHelper = renderHelper;
			TableSection = TableRowSection.TableHeader;
		}
		protected GridViewRenderHelper RenderHelper { get; private set; }
		protected override void CreateControlHierarchy() {
			for(int i = 0; i < RenderHelper.IndentColumnCount; i++)
				Cells.Add(RenderUtils.CreateTableCell());
			foreach(GridViewColumnVisualTreeNode node in RenderHelper.ColumnHelper.Leafs) {
				TableCell cell = RenderUtils.CreateTableCell();
				cell.Width = node.Column.Width;
				Cells.Add(cell);
			}
			if(RenderHelper.RequireExtraCell) Cells.Add(RenderUtils.CreateTableCell());
		}
		protected override void PrepareControlHierarchy() {
			RenderUtils.AppendDefaultDXClassName(this, "dxgvArm");
		}
	}
}

namespace DevExpress.Web.Internal {
	// What the render code asks of the browser; the stand-in serves no browser of its own.
	public partial class BrowserPlatformInfo {
		public bool IsMSTouchUI { get; set; }
	}
	public partial class BrowserInfo {
		readonly BrowserPlatformInfo platform = new BrowserPlatformInfo();
		public bool IsOpera { get; set; }
		public bool IsIE { get; set; }
		public BrowserPlatformInfo Platform { get { return platform; } }
	}
	public static partial class RenderUtils {
		static readonly BrowserInfo browser = new BrowserInfo();
		public static BrowserInfo Browser { get { return browser; } }
		public static Table CreateTable() { return new Table(); }
		public static TableRow CreateTableRow() { return new TableRow(); }
		public static TableCell CreateTableCell() { return new TableCell(); }
		public static HyperLink CreateHyperLink() { return new HyperLink(); }
		// Markup is written as HTML5 (the stand-in writes no other doctype).
		public static bool IsHtml5Mode(Control control) { return true; }
		// Long texts end with an ellipsis instead of wrapping.
		public static void AllowEllipsisInText(WebControl control, bool allow) {
			if(allow) AppendDefaultDXClassName(control, "dx-ellipsis");
		}
	}
	// Texts that assistive technologies read for the grid.
	public static partial class AccessibilityUtils {
		public const string GridViewFilterRowButtonFormatString = "Filter row menu for column {0}";
		public const string GridViewHeaderLinkFormatString = "Sort by {0}";
		public const string GridHeaderFilterButtonActive = "(filtered)";
		public const string GridHeaderFilterButtonInactive = "(not filtered)";
		public const string GridStatusBarDescriptionText = "Status bar";
		public const string GridToolbarDescriptionText = "Toolbar";
		public const string GridViewHeaderTableCaptionText = "Column headers";
		public const string GridViewDataTableCaptionText = "Data table";
		public const string GridViewFooterTableCaptionText = "Footer";
		public static string GetStringSortOrder(ColumnSortOrder sortOrder) {
			switch(sortOrder) {
				case ColumnSortOrder.Ascending: return " (Ascending)";
				case ColumnSortOrder.Descending: return " (Descending)";
			}
			return string.Empty;
		}
	}
}

namespace DevExpress.Web.Internal.InternalCheckBox {
	// What an internal check box shows: its check state.
	public interface IInternalCheckBoxOwner {
		CheckState CheckState { get; }
	}
}

namespace DevExpress.Web.Localization {
	public enum ASPxGridViewStringId {
		AriaHeaderSelectAllCheckBoxTitle, AriaHeaderPageSelectAllCheckBoxTitle, AutoFilterContains, AutoFilterBeginsWith, AutoFilterEndsWith,
		AutoFilterDoesNotContain, AutoFilterEquals, AutoFilterNotEqual, AutoFilterGreater, AutoFilterGreaterOrEqual, AutoFilterLess,
		AutoFilterLessOrEqual, AutoFilterLike, AutoFilterLikeToolTip
	}
	// The grid view's texts by their id.
	public static partial class ASPxGridViewLocalizer {
		static readonly Dictionary<ASPxGridViewStringId, string> texts = new Dictionary<ASPxGridViewStringId, string> {
			{ ASPxGridViewStringId.AriaHeaderSelectAllCheckBoxTitle, "Select all rows" },
			{ ASPxGridViewStringId.AriaHeaderPageSelectAllCheckBoxTitle, "Select all rows on the page" },
			{ ASPxGridViewStringId.AutoFilterContains, "Contains" },
			{ ASPxGridViewStringId.AutoFilterBeginsWith, "Begins with" },
			{ ASPxGridViewStringId.AutoFilterEndsWith, "Ends with" },
			{ ASPxGridViewStringId.AutoFilterDoesNotContain, "Doesn't contain" },
			{ ASPxGridViewStringId.AutoFilterEquals, "Equals" },
			{ ASPxGridViewStringId.AutoFilterNotEqual, "Doesn't equal" },
			{ ASPxGridViewStringId.AutoFilterGreater, "Is greater than" },
			{ ASPxGridViewStringId.AutoFilterGreaterOrEqual, "Is greater than or equal to" },
			{ ASPxGridViewStringId.AutoFilterLess, "Is less than" },
			{ ASPxGridViewStringId.AutoFilterLessOrEqual, "Is less than or equal to" },
			{ ASPxGridViewStringId.AutoFilterLike, "Like ('%', '_')" },
			{ ASPxGridViewStringId.AutoFilterLikeToolTip, "'%' matches any text, '_' any single character" }
		};
		public static string GetString(ASPxGridViewStringId id) {
			string text;
			return texts.TryGetValue(id, out text) ? text : id.ToString();
		}
	}
}

namespace DevExpress.Web.Internal {
	// The kinds of values a filter row cell filters, and which conditions of its menu fit each:
	// text conditions fit text, comparisons fit numbers and dates, equality fits every kind. The
	// menu tells the client the kinds by one symbol each.
	public enum FilterRowTypeKind { Text, Number, DateTime, Boolean }
	public static partial class GridFilterUtils {
		public const string LikeConditionSymbol = "L";
		public static bool IsValidCondition(FilterRowTypeKind kind, AutoFilterCondition condition) {
			switch(condition) {
				case AutoFilterCondition.Equals: case AutoFilterCondition.NotEqual: return true;
				case AutoFilterCondition.Contains: case AutoFilterCondition.BeginsWith: case AutoFilterCondition.EndsWith:
				case AutoFilterCondition.DoesNotContain: case AutoFilterCondition.Like: return kind == FilterRowTypeKind.Text;
				case AutoFilterCondition.Greater: case AutoFilterCondition.GreaterOrEqual: case AutoFilterCondition.Less:
				case AutoFilterCondition.LessOrEqual: return kind == FilterRowTypeKind.Number || kind == FilterRowTypeKind.DateTime;
			}
			return false;
		}
		public static string GetFilterRowTypeKindSymbol(FilterRowTypeKind kind) { return kind.ToString().Substring(0, 1); }
	}
}

namespace DevExpress.Web.Rendering {
	// A panel of the grid view's total summaries: one item per visible column that has summary
	// text, the panel and the items in their styles.
	public partial class GridHtmlSummaryPanel : ASPxInternalWebControl {
		public GridHtmlSummaryPanel(GridViewRenderHelper renderHelper) { RenderHelper = renderHelper; }
		public GridViewRenderHelper RenderHelper { get; private set; }
		public ASPxGridView Grid { get { return RenderHelper.Grid; } }
		protected virtual AppearanceStyle PanelStyle { get { return new AppearanceStyle(); } }
		protected virtual AppearanceStyle ItemStyle { get { return new AppearanceStyle(); } }
		protected override bool HasRootTag() { return true; }
		protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Div; } }
		protected override void CreateControlHierarchy() {
			foreach(GridViewColumn column in RenderHelper.ColumnHelper.AllVisibleColumns) {
				string text = RenderHelper.TextBuilder.GetFooterCaption(column, "<br />");
				if(string.IsNullOrEmpty(text)) continue;
				WebControl item = RenderUtils.CreateDiv();
				item.Controls.Add(RenderUtils.CreateLiteralControl(text));
				ItemStyle.AssignToControl(item);
				Controls.Add(item);
			}
		}
		protected override void PrepareControlHierarchy() { PanelStyle.AssignToControl(this); }
	}
}

namespace DevExpress.Web {
	public partial class GridViewStyleBase : AppearanceStyle { }
	// What the grid's cells and rows need of styles: whether one holds anything, and putting it
	// on a control (its classes added to the control's own).
	public partial class AppearanceStyleBase {
		public new bool IsEmpty { get { return base.IsEmpty; } }
		public void AssignToControl(WebControl control) {
			if(control == null || IsEmpty) return;
			string cssClass = control.CssClass;
			control.ApplyStyle(this);
			control.CssClass = RenderUtils.CombineCssClasses(cssClass, CssClass);
		}
	}
	public partial class ButtonControlStyles {
		public void CopyFrom(ButtonControlStyles source) {
			if(source == null) return;
			Assign(source);
			Style.CopyFrom(source.Style);
		}
	}
	public partial class ImagePropertiesBase {
		public void CopyFrom(ImagePropertiesBase source) {
			if(source != null) Assign(source);
		}
	}
}

namespace DevExpress.Web {
	public partial class FilterValue {
		// The value as a list item carries it: the client sends it back to apply the filter.
		public string HtmlValue { get { return Value; } }
	}
	public abstract partial class ASPxGridBase {
		GridEndlessPagingHelper endlessPagingHelper;
		public ASPxGridTextSettings SettingsText { get { return SettingsTextInternal; } }
		// The text of a header's filter button for assistive technologies: {0} the caption, {1} the
		// filter state.
		public virtual string AccessibleHeaderFilterButtonFormatString { get { return "Header filter for {0} {1}"; } }
		protected internal GridEndlessPagingHelper EndlessPagingHelper { get { return endlessPagingHelper ?? (endlessPagingHelper = new GridEndlessPagingHelper(this)); } }
	}
	// What endless paging keeps between loads: the data rows the client has and the row edited
	// before the load.
	public partial class GridEndlessPagingHelper {
		public GridEndlessPagingHelper(ASPxGridBase grid) {
			Grid = grid;
			PrevEditedRowIndex = -1;
		}
		public ASPxGridBase Grid { get; private set; }
		public int ClientDataRowCount { get; set; }
		public int PrevEditedRowIndex { get; set; }
	}
	public partial class GridBatchEditHelper {
		Dictionary<string, object> newRowInitValues;
		// The values a new row starts with in batch editing.
		public Dictionary<string, object> NewRowInitValues { get { return newRowInitValues ?? (newRowInitValues = new Dictionary<string, object>()); } }
	}
	public partial class GridViewColumn {
		// Whether the header shows a filter button, and whether the column is filtered; only data
		// columns filter.
		public bool GetHasFilterButton() {
			GridViewDataColumn column = this as GridViewDataColumn;
			return column != null && column.Adapter.HasFilterButton;
		}
		public bool GetIsFiltered() {
			GridViewDataColumn column = this as GridViewDataColumn;
			return column != null && column.Adapter.IsFiltered;
		}
	}
	public partial class GridViewClientSideEvents {
		public string RowDblClick { get { return GetEventHandler("RowDblClick"); } set { SetEventHandler("RowDblClick", value); } }
	}
	// The predefined periods of a date-range header filter, laid out in columns.
	public partial class GridColumnDateRangePeriodsSettings : PropertiesBase {
		public GridColumnDateRangePeriodsSettings(IPropertiesOwner owner) : base(owner) { }
		public int RepeatColumns {
			get { return GetIntProperty("RepeatColumns", 2); }
			set { SetIntProperty("RepeatColumns", 2, value); Changed(); }
		}
	}
	public partial class GridDataColumnHeaderFilterSettings {
		GridColumnDateRangePeriodsSettings periodsSettings;
		public GridColumnDateRangePeriodsSettings DateRangePeriodsSettings { get { return periodsSettings ?? (periodsSettings = new GridColumnDateRangePeriodsSettings(Owner)); } }
	}
}

namespace DevExpress.Web {
	// The base of the columns of the framework's grids.
	public abstract partial class WebColumnBase : CollectionItem { }
}
