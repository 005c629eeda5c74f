// Stand-in for the outside web-control framework: the grid and card view base controls:
// data binding, paging, sorting, editing, callbacks and events, their settings, event
// arguments, styles and images.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Collections.Specialized;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Web.Data;
using DevExpress.Web.Internal;
using DevExpress.Web.Rendering;

namespace DevExpress.Data.Access { internal static class GridNamespaceMarker { } }
namespace DevExpress.Data.Helpers { internal static class GridNamespaceMarker { } }
namespace DevExpress.Data.Filtering { internal static class GridNamespaceMarker { } }
namespace DevExpress.Utils.Design {
	// A collection property's converter for the designer: shows the collection as expandable.
	public partial class UniversalCollectionTypeConverter : ExpandableObjectConverter {
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
			if(destinationType == typeof(string) && value is ICollection) return "(Collection)";
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}

namespace DevExpress.Web {
	public enum GridCommandButtonRenderMode { Default, Link, Image, Button }
	public enum PopupControlAdaptivityMode { Disabled, OnWindowInnerWidth, Always }
	public enum ASPxColumnCaptionLocation { Default, Near, Top, None }
	public enum GridViewEditingMode { Inline, EditForm, EditFormAndDisplayRow, PopupEditForm, Batch }
	public enum CardViewEditingMode { EditForm, PopupEditForm, Batch }
	public enum GridViewNewItemRowPosition { Top, Bottom }
	public enum GridViewLoadingPanelMode { ShowAsPopup, ShowOnStatusBar, Disabled }
	public enum GridViewStatusBarMode { Auto, Hidden, Visible }
	public enum ScrollBarMode { Hidden, Visible, Auto }
	public enum GridViewAdaptivityMode { Off, HideDataCells, HideDataCellsWindowLimit }
	public enum AutoBoolean { Auto, True, False }
	public enum GridBatchEditMode { Cell, Row }
	public enum GridBatchEditErrorImagePosition { Left, Right }
	public enum GridBatchEditStartEditAction { Click, DblClick, FocusedCellClick }

	// The grid base: binds its data source, pages and sorts the rows through its data proxy, and
	// routes its callbacks (paging, sorting, editing, toolbar clicks, header filter popups) and its
	// events through overridable Raise and Create methods.
	//
	// A callback argument is a command and its arguments, separated by '|':
	//   PAGERONCLICK|PN<n> (page n, 0-based), PBN (next), PBP (previous), PBF (first), PBL (last),
	//     PBA (all rows on one page), PSP<size> (page size; -1 shows all rows)
	//   GOTOPAGE|<n>
	//   SORT|<column key>|<ASC, DSC, NONE or nothing to toggle>|<reset other sorts: true (default) or false>
	//   CLEARSORT
	//   STARTEDIT|<visible index>, ADDNEWROW, CANCELEDIT, DELETEROW|<visible index>
	//   UPDATEEDIT|<field name>=<editor text>|... (text for a field's editor, in place of what the
	//     form posted under the editor's name)
	//   SELECTROWS|<visible index>|<true or false>, FOCUSEDROW|<visible index>
	//   TOOLBAR|<toolbar index>|<item index path, e.g. 0 or 1.2, or the item name>
	//   CUSTOMBUTTON|<button id>|<visible index>
	//   FILTERPOPUP|<token>|<column key>|<T for the customization window>
	//   APPLYFILTER|<filter expression>, APPLYHEADERFILTER|<column key>|<value>|<value>..., CLEARFILTER
	//   APPLYCOLUMNFILTER|<column key>|<filter row text>, FILTERROWMENU|<column key>|<AutoFilterCondition number>
	//   APPLYSEARCHPANELFILTER|<search text>
	//   REFRESH
	// and the grid view's: EXPANDROW|<visible index>, COLLAPSEROW|<visible index> (a group row),
	// SHOWDETAILROW|<visible index>, HIDEDETAILROW|<visible index>.
	// A column key is the column's index among all columns, its name, field name or caption.
	// A FILTERPOPUP callback answers with the JSON of FBFilterPopup (nothing when it gives null);
	// the others answer with the re-rendered grid (GetContainerRenderResult).
	//
	// The grid's state between requests (the page, the sort, the row under edit, the selection,
	// the header filter values, the search text and the filter row; the grid view's group rows
	// and detail rows) travels in a hidden input inside the grid's markup, named by its
	// UniqueID and read back from the posted form before the callback or postback runs (see
	// SaveClientState).
	public abstract partial class ASPxGridBase : ASPxDataWebControl {
		protected internal static readonly object EventBeforeColumnSortingGrouping = new object();
		protected internal static readonly object EventBeforeHeaderFilterFillItems = new object();
		protected internal static readonly object EventCustomColumnGroup = new object();
		protected internal static readonly object EventCustomColumnSort = new object();
		protected internal static readonly object EventCustomUnboundColumnData = new object();
		protected internal static readonly object EventHeaderFilterFillItems = new object();
		protected internal static readonly object EventCellEditorInitialize = new object();
		protected internal static readonly object EventCommandButtonInitialize = new object();
		protected internal static readonly object EventCustomButtonInitialize = new object();
		protected internal static readonly object EventCustomColumnDisplayText = new object();
		protected internal static readonly object EventCustomGroupDisplayText = new object();
		protected internal static readonly object EventHtmlCommandCellPrepared = new object();
		protected internal static readonly object EventHtmlDataCellPrepared = new object();
		protected internal static readonly object EventHtmlFooterCellPrepared = new object();
		protected internal static readonly object EventHtmlRowCreated = new object();
		protected internal static readonly object EventHtmlRowPrepared = new object();
		protected internal static readonly object EventToolbarItemClick = new object();
		protected internal static readonly object EventSummaryDisplayText = new object();
		protected internal static readonly object EventRowUpdating = new object();
		protected internal static readonly object EventRowUpdated = new object();
		protected internal static readonly object EventRowInserting = new object();
		protected internal static readonly object EventRowInserted = new object();
		protected internal static readonly object EventRowDeleting = new object();
		protected internal static readonly object EventRowDeleted = new object();
		protected internal static readonly object EventStartRowEditing = new object();
		protected internal static readonly object EventCancelRowEditing = new object();
		protected internal static readonly object EventInitNewRow = new object();
		protected internal static readonly object EventPageIndexChanged = new object();
		protected internal static readonly object EventCustomCallback = new object();
		protected internal static readonly object EventCustomButtonCallback = new object();
		protected internal static readonly object EventBatchUpdate = new object();
		protected internal static readonly object EventProcessColumnAutoFilter = new object();
		protected internal static readonly object EventProcessOnClickRowFilter = new object();
		protected internal static readonly object EventAutoFilterCellEditorCreate = new object();
		protected internal static readonly object EventAutoFilterCellEditorInitialize = new object();
		protected internal static readonly object EventContextMenuItemClick = new object();
		protected internal static readonly object EventContextMenuItemVisibility = new object();
		protected internal static readonly object EventFillContextMenuItems = new object();
		protected internal static readonly object EventAddSummaryItemViaContextMenu = new object();
		protected internal static readonly object EventCustomCellMerge = new object();
		protected internal static readonly object EventFilterControlColumnsCreated = new object();
		protected internal static readonly object EventFilterControlCriteriaValueEditorCreate = new object();
		protected internal static readonly object EventFilterControlCriteriaValueEditorInitialize = new object();
		protected internal static readonly object EventFilterControlCustomValueDisplayText = new object();
		protected internal static readonly object EventFilterControlOperationVisibility = new object();
		protected internal static readonly object EventFilterControlParseValue = new object();
		protected internal static readonly object EventCustomFilterExpressionDisplayText = new object();

		GridColumnCollection columns;
		WebDataProxy dataProxy;
		ASPxGridSettings settings;
		ASPxGridBehaviorSettings settingsBehavior;
		ASPxGridPagerSettings settingsPager;
		ASPxGridEditingSettings settingsEditing;
		ASPxGridTextSettings settingsText;
		ASPxGridCookiesSettings settingsCookies;
		ASPxGridCommandButtonSettings settingsCommandButton;
		ASPxGridPopupControlSettings settingsPopup;
		ASPxGridDataSecuritySettings settingsDataSecurity;
		GridViewLoadingPanelSettings settingsLoadingPanel;
		GridToolbarCollection toolbars;
		GridToolbarHelper toolbarHelper;
		GridFilterHelper filterHelper;
		GridBatchEditHelper batchEditHelper;
		GridFormLayoutProperties editFormLayoutProperties;
		Control dummyNamingContainer;
		Paddings paddings;
		BackgroundImage backgroundImage;
		BorderWrapper border;
		Border borderLeft, borderTop, borderRight, borderBottom;
		object callbackResult;
		bool hasCallbackResult;
		readonly Dictionary<string, List<object>> headerFilterValues = new Dictionary<string, List<object>>();
		readonly Dictionary<string, string> filterRowTexts = new Dictionary<string, string>();
		readonly Dictionary<string, AutoFilterCondition> filterRowConditions = new Dictionary<string, AutoFilterCondition>();

		protected ASPxGridBase() { }

		// Data.
		public virtual string KeyFieldName {
			get { return GetStringProperty("KeyFieldName", string.Empty); }
			set { SetStringProperty("KeyFieldName", string.Empty, value); ResetData(); }
		}
		public bool AutoGenerateColumns {
			get { return GetBoolProperty("AutoGenerateColumns", true); }
			set { SetBoolProperty("AutoGenerateColumns", true, value); }
		}
		public virtual string FilterExpression {
			get { return GetStringProperty("FilterExpression", string.Empty); }
			set { SetStringProperty("FilterExpression", string.Empty, value); ResetData(); }
		}
		public string Caption {
			get { return GetStringProperty("Caption", string.Empty); }
			set { SetStringProperty("Caption", string.Empty, value); }
		}
		public virtual string SummaryText {
			get { return GetStringProperty("SummaryText", string.Empty); }
			set { SetStringProperty("SummaryText", string.Empty, value); }
		}
		public override object DataSource {
			get { return base.DataSource; }
			set { base.DataSource = value; }
		}
		protected internal GridColumnCollection ColumnsInternal { get { return columns ?? (columns = CreateColumnCollection()); } }
		protected abstract GridColumnCollection CreateColumnCollection();
		protected internal virtual void OnColumnsChanged() { ResetData(); }
		// The data proxy, kept in step with the key field, the page and the page size.
		protected internal WebDataProxy DataProxy {
			get {
				if(dataProxy == null) {
					dataProxy = new WebDataProxy(this);
					dataProxy.SortInfoProvider = GetSortInfo;
					dataProxy.RowFilter = FitsSearchAndFilterRow;
					dataProxy.GroupInfoProvider = () => ColumnHelper.GroupedColumns.Select(c => c.FieldName).ToList();
				}
				dataProxy.ExpandAllGroups = ExpandAllGroups;
				dataProxy.KeyFieldName = KeyFieldName;
				dataProxy.PageSize = GetDataProxyPageSize();
				dataProxy.PageIndex = Math.Max(0, PageIndexInternal);
				return dataProxy;
			}
		}
		protected virtual int GetDataProxyPageSize() {
			if(PageIndexInternal < 0 || SettingsPagerInternal.Mode == GridViewPagerMode.ShowAllRecords) return 0;
			return SettingsPagerInternal.PageSize;
		}
		// The sort keys of the data: the sorted columns' field names and whether each descends.
		IList<KeyValuePair<string, bool>> GetSortInfo() {
			List<KeyValuePair<string, bool>> result = new List<KeyValuePair<string, bool>>();
			foreach(IWebGridDataColumn column in ColumnHelper.SortedColumns)
				if(!string.IsNullOrEmpty(column.FieldName))
					result.Add(new KeyValuePair<string, bool>(column.FieldName, column.SortOrder == ColumnSortOrder.Descending));
			return result;
		}
		protected internal int GetSortedColumnCount() { return ColumnHelper.SortedColumns.Count; }
		protected virtual bool ExpandAllGroups { get { return false; } }
		protected void ResetData() {
			if(dataProxy != null) dataProxy.Invalidate();
			ResetRenderHelpers();
			ResetControlHierarchy();
		}
		public override void DataBind() {
			base.DataBind();
		}
		// Hands the data to the proxy and, when the grid has no columns, creates one per field.
		protected internal override void PerformDataBinding(string dataHelperName, IEnumerable data) {
			IEnumerable filtered = ApplyHeaderFilters(data);
			DataProxy.SetDataSource(filtered);
			DataBoundInternal = true;
			if(AutoGenerateColumns && ColumnsInternal.Count == 0 && !DesignMode)
				CreateAutoGeneratedColumns();
			LoadSort();
			ResetRenderHelpers();
		}
		protected bool DataBoundInternal { get; private set; }
		public int VisibleRowCount { get { return DataProxy.VisibleRowCount; } }
		protected void EnsureDataBound() {
			if(DataBoundInternal) return;
			if(DataSource != null || !string.IsNullOrEmpty(DataSourceID)) DataBind();
		}
		// Binds the data without building the control tree (the header filter popup needs the
		// current values only).
		protected void DataBindNoControls() {
			OnDataBinding(EventArgs.Empty);
			PerformDataBinding(string.Empty, DataUtils.GetDataSourceItems(this));
		}
		protected virtual void CreateAutoGeneratedColumns() {
			foreach(string fieldName in DataProxy.GetFieldNames()) {
				IWebGridDataColumn column = CreateEditColumn(DataProxy.GetFieldType(fieldName) ?? typeof(string));
				if(column == null) continue;
				column.FieldName = fieldName;
				ColumnsInternal.Add((CollectionItem)column);
			}
		}
		protected virtual IWebGridDataColumn CreateEditColumn(Type dataType) { return null; }
		protected override void CreateChildControls() {
			// On a postback the state input is read before the tree is first built, so ASP.NET hands
			// the posted values to the tree that state asks for.
			if(Page != null && Page.IsPostBack) LoadPostData(Page.Request.Form);
			EnsureDataBound();
			// A tree built anew (a callback's answer, a postback's change) while the row stays in edit:
			// its editors keep what they hold, that is what was posted to them.
			foreach(KeyValuePair<IWebGridDataColumn, ASPxEditBase> entry in EditingRowEditors)
				if(!entry.Key.ReadOnly) EditorValues[entry.Key.FieldName] = entry.Value.Value;
			EditingRowEditors.Clear();
			base.CreateChildControls();
			// The render controls are built anew from the state input and the data on every request,
			// so they keep no view state: ASP.NET loads it by position into a tree it builds before the
			// page binds the data, and callbacks change the tree without saving any.
			foreach(Control child in Controls) child.EnableViewState = false;
			// The state input ends the render control that carries the grid's root tag, so the
			// markup of a callback's answer carries it too.
			if(Controls.Count > 0) Controls[Controls.Count - 1].Controls.Add(new GridClientStateInput(this));
			// Built anew after the posted data was handed: the edit templates' own controls read it.
			if(postedDataHanded && !editorsChanged && DataProxy.IsEditing) LoadEditTemplatePostData(this, false);
		}

		// The state the grid keeps between requests, as named fields of a GridClientState: the page,
		// the sorted columns (global index and A or D), the row under edit (its id, or
		// "new"), the selected rows (their ids), the header filter values (field name, then the
		// values), the search text and the filter row (field name, condition number, text). A grid
		// that keeps more adds its fields in both methods.
		protected internal virtual void SaveClientState(GridClientState state) {
			state.Add("page", PageIndexInternal);
			state.Add("sort", ColumnHelper.SortedColumns.Select(c => (object)(ColumnHelper.GetColumnGlobalIndex(c) + (c.SortOrder == ColumnSortOrder.Descending ? "D" : "A"))).ToArray());
			if(DataProxy.IsEditing) state.Add("edit", DataProxy.IsNewRowEditing ? "new" : DataProxy.EditingRowId);
			state.Add("sel", DataProxy.Selection.RowIds.ToArray());
			foreach(KeyValuePair<string, List<object>> filter in headerFilterValues)
				state.Add("filter", new object[] { filter.Key }.Concat(filter.Value).ToArray());
			if(SettingsSearchPanel.Text.Length > 0) state.Add("search", SettingsSearchPanel.Text);
			foreach(string field in filterRowTexts.Keys.Union(filterRowConditions.Keys)) {
				AutoFilterCondition condition;
				filterRowConditions.TryGetValue(field, out condition);
				state.Add("frow", field, (int)condition, GetFilterRowText(field));
			}
		}
		protected internal virtual void LoadClientState(GridClientState state) {
			// The search text first: setting it goes to the first page.
			SettingsSearchPanel.Text = state.Get("search").FirstOrDefault() ?? string.Empty;
			PageIndexInternal = ParseInt(state.Get("page").FirstOrDefault(), 0);
			sortToLoad = state.Get("sort");
			LoadSort();
			// No "edit" field: no row under edit.
			string edit = state.Get("edit").FirstOrDefault();
			if(edit == "new") DataProxy.AddNewRow();
			else DataProxy.StartEditById(edit);
			DataProxy.Selection.SetRowIds(state.Get("sel"));
			if(headerFilterValues.Count > 0 || state.GetAll("filter").Any()) {
				headerFilterValues.Clear();
				foreach(string[] filter in state.GetAll("filter"))
					if(filter.Length > 1) headerFilterValues[filter[0]] = filter.Skip(1).Cast<object>().ToList();
				DataBoundInternal = false;
			}
			filterRowTexts.Clear();
			filterRowConditions.Clear();
			foreach(string[] filter in state.GetAll("frow").Where(f => f.Length == 3)) {
				filterRowConditions[filter[0]] = (AutoFilterCondition)ParseInt(filter[1], 0);
				if(filter[2].Length > 0) filterRowTexts[filter[0]] = filter[2];
			}
			ResetData();
		}
		// Applies a loaded sort once the grid has columns (auto-generated ones come with the data).
		void LoadSort() {
			if(sortToLoad == null || ColumnsInternal.Count == 0) return;
			foreach(IWebGridDataColumn column in ColumnHelper.AllDataColumns) column.Adapter.SortOrder = ColumnSortOrder.None;
			foreach(string sort in sortToLoad) {
				IWebGridDataColumn column = ColumnHelper.FindColumnByKey(sort.TrimEnd('A', 'D')) as IWebGridDataColumn;
				if(column != null) column.Adapter.SortOrder = sort.EndsWith("D") ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
			}
			sortToLoad = null;
			ResetData();
		}
		string[] sortToLoad;
		protected internal string GetClientStateText() {
			GridClientState state = new GridClientState();
			SaveClientState(state);
			return state.ToString();
		}
		bool clientStateLoaded;
		protected override bool LoadPostData(NameValueCollection postCollection) {
			if(clientStateLoaded) return false;
			clientStateLoaded = true;
			string state = postCollection[UniqueID];
			if(state != null) LoadClientState(GridClientState.Parse(state));
			return false;
		}
		protected override void OnPreRender(EventArgs e) {
			EnsureDataBound();
			base.OnPreRender(e);
		}
		// A row in edit since the posted form reads the form as the Update does: a box left unchecked
		// posts nothing, and ASP.NET hands that to the box only when the last full page (not a
		// callback's answer) registered it. The edit templates' own controls read it once ASP.NET has
		// handed the posted data before Page_Load (at PreLoad, or at the grid's Load when it joins the
		// page later), so that what page code sets after stands; the editors once the postback events
		// are done.
		protected override void OnInit(EventArgs e) {
			base.OnInit(e);
			if(Page == null) return;
			Page.PreLoad += delegate { LoadPostedEditTemplates(); };
			Page.LoadComplete += delegate {
				if(Page.IsPostBack && !editorsChanged)
					foreach(ASPxEditBase editor in EditingRowEditors.Values) ((IPostBackDataHandler)editor).LoadPostData(editor.UniqueID, Page.Request.Form);
			};
		}
		protected override void OnLoad(EventArgs e) {
			LoadPostedEditTemplates();
			base.OnLoad(e);
		}
		void LoadPostedEditTemplates() {
			if(postedDataHanded || !Page.IsPostBack) return;
			if(!editorsChanged && DataProxy.IsEditing) LoadEditTemplatePostData(this, false);
			postedDataHanded = true;
		}
		// Set on a postback or callback once the edit templates there have read the posted form: those
		// built since read it as they are built.
		bool postedDataHanded;
		// The edit form template and the edit item templates, built anew after ASP.NET handed the posted
		// data (or first drawn by a callback's answer) while their row stays in edit since the posted form:
		// when the form posted a template, its own controls (not the grid's editors, which keep their
		// values) read it again, as ASP.NET had the ones they replace do.
		void LoadEditTemplatePostData(Control control, bool posted) {
			foreach(Control child in control.Controls) {
				ASPxEditBase editor = child as ASPxEditBase;
				if(editor != null && EditingRowEditors.ContainsValue(editor)) continue;
				if(posted && child is IPostBackDataHandler) ((IPostBackDataHandler)child).LoadPostData(child.UniqueID, Page.Request.Form);
				bool template = child is GridViewEditFormTemplateContainer || child is GridTemplateContainer && child.ID.StartsWith("EditItemTemplate");
				LoadEditTemplatePostData(child, posted || template && EditRowPosted());
			}
		}
		// The form posted the row in edit: one of the grid's editors or a control of the edit templates,
		// whose containers the grid names.
		bool EditRowPosted() {
			string prefix = UniqueID + IdSeparator;
			return Page.Request.Form.AllKeys.Any(k => k != null && (EditingRowEditors.Values.Any(e => e.UniqueID == k) || k.StartsWith(prefix + "EditItemTemplate") || k.StartsWith(prefix + "EditFormTemplate" + IdSeparator)));
		}
		protected internal bool GridHierarchyCreated { get; set; }
		protected internal Control DummyNamingContainer {
			get {
				if(dummyNamingContainer == null) {
					dummyNamingContainer = new GridDummyNamingContainer();
					dummyNamingContainer.ID = "DXDummy";
				}
				return dummyNamingContainer;
			}
		}
		protected override void ClearControlFields() {
			base.ClearControlFields();
			GridHierarchyCreated = false;
		}

		// Values and display text.
		public object GetRowValues(int visibleIndex, params string[] fieldNames) {
			if(fieldNames.Length == 1) return DataProxy.GetRowValue(visibleIndex, fieldNames[0]);
			return fieldNames.Select(f => DataProxy.GetRowValue(visibleIndex, f)).ToArray();
		}
		public object GetRow(int visibleIndex) { return DataProxy.GetRow(visibleIndex); }
		// The text a data cell shows: the value formatted by the column's editor settings, then
		// whatever a CustomColumnDisplayText handler sets.
		protected internal virtual string GetColumnDisplayText(IWebGridDataColumn column, int visibleIndex, IValueProvider provider, object value) {
			string text = FormatDisplayValue(column, value);
			if(Events[EventCustomColumnDisplayText] != null) {
				ASPxGridColumnDisplayTextEventArgs e = CreateColumnDisplayTextEventArgs(column, visibleIndex, provider, value);
				e.DisplayText = text;
				RaiseCustomColumnDisplayText(e);
				text = e.DisplayText ?? string.Empty;
			}
			return text;
		}
		public string GetColumnDisplayText(IWebGridDataColumn column, int visibleIndex) {
			object value = DataProxy.GetRowValue(visibleIndex, column.FieldName);
			return GetColumnDisplayText(column, visibleIndex, new GridRowValueProvider(DataProxy, visibleIndex), value);
		}
		protected virtual string FormatDisplayValue(IWebGridDataColumn column, object value) {
			if(value == null || value is DBNull) return string.Empty;
			string format = column.PropertiesEdit != null ? column.PropertiesEdit.DisplayFormatString : string.Empty;
			if(!string.IsNullOrEmpty(format)) {
				try {
					return format.Contains("{") ? string.Format(CultureInfo.CurrentCulture, format, value) : string.Format(CultureInfo.CurrentCulture, "{0:" + format + "}", value);
				} catch(FormatException) { }
			}
			return Convert.ToString(value, CultureInfo.CurrentCulture);
		}
		public string HtmlEncode(string text) { return EncodeHtml ? HtmlConvertor.EncodeHtml(text) : text; }

		// Paging.
		protected int PageIndexInternal {
			get { return GetIntProperty("PageIndex", 0); }
			set { SetIntProperty("PageIndex", 0, value); }
		}
		// -1 shows all rows on one page.
		public virtual int PageIndex {
			get {
				if(PageIndexInternal < 0) return -1;
				return DataBoundInternal ? DataProxy.PageIndex : PageIndexInternal;
			}
			set {
				int newValue = Math.Max(-1, value);
				if(newValue == PageIndexInternal) return;
				PageIndexInternal = newValue;
				if(dataProxy != null && newValue >= 0) PageIndexInternal = DataProxy.PageIndex;
				ResetData();
				RaisePageIndexChanged();
			}
		}
		public int PageCount { get { return DataProxy.PageCount; } }
		protected virtual void SetPageSizeInternal(int newPageSize) {
			if(newPageSize < 0) {
				PageIndexInternal = -1;
			} else {
				SettingsPagerInternal.PageSize = newPageSize;
				if(PageIndexInternal < 0) PageIndexInternal = 0;
			}
			ResetData();
		}
		protected virtual void RaisePageIndexChanged() {
			EventHandler handler = (EventHandler)Events[EventPageIndexChanged];
			if(handler != null) handler(this, EventArgs.Empty);
		}
		public event EventHandler PageIndexChanged {
			add { Events.AddHandler(EventPageIndexChanged, value); }
			remove { Events.RemoveHandler(EventPageIndexChanged, value); }
		}

		// Sorting.
		// Sorts by a column: the previous sort of other columns is cleared unless reset is false.
		// Returns false when BeforeColumnSortingGrouping's handler or the column forbids it.
		public virtual bool SortBy(IWebGridDataColumn column, ColumnSortOrder value, bool reset) {
			if(column == null) return false;
			ASPxGridBeforeColumnGroupingSortingEventArgs e = CreateBeforeColumnSortingGroupingEventArgs(column, column.SortOrder, column.SortIndex, column.Adapter.GroupIndex);
			if(e != null) RaiseBeforeColumnSortingGrouping(e);
			if(reset) {
				foreach(IWebGridDataColumn other in ColumnHelper.SortedColumns)
					if(other != column) other.Adapter.SortOrder = ColumnSortOrder.None;
			}
			column.Adapter.SortOrder = value;
			if(value != ColumnSortOrder.None && reset) column.Adapter.SortIndex = 0;
			NormalizeSortIndices();
			ResetData();
			return true;
		}
		public bool SortBy(IWebGridDataColumn column, ColumnSortOrder value) { return SortBy(column, value, true); }
		public void ClearSort() {
			foreach(IWebGridDataColumn column in ColumnHelper.SortedColumns)
				column.Adapter.SortOrder = ColumnSortOrder.None;
			ResetData();
		}
		void NormalizeSortIndices() {
			List<IWebGridDataColumn> sorted = ColumnHelper.SortedColumns;
			for(int i = 0; i < sorted.Count; i++)
				if(sorted[i].Adapter.SortIndex != i) sorted[i].Adapter.SortIndex = i;
		}
		public List<IWebGridDataColumn> SortedColumns { get { return ColumnHelper.SortedColumns; } }

		// Filtering by header filter values: a column keeps the values it shows.
		protected internal bool IsColumnFiltered(IWebGridDataColumn column) {
			return column != null && headerFilterValues.ContainsKey(column.FieldName ?? string.Empty);
		}
		public void ApplyHeaderFilter(IWebGridDataColumn column, IEnumerable<object> values) {
			if(column == null || string.IsNullOrEmpty(column.FieldName)) return;
			List<object> list = values == null ? null : values.ToList();
			if(list == null || list.Count == 0) headerFilterValues.Remove(column.FieldName);
			else headerFilterValues[column.FieldName] = list;
			PageIndexInternal = 0;
			ResetData();
			DataBoundInternal = false;
		}
		public void ClearFilter() {
			headerFilterValues.Clear();
			filterRowTexts.Clear();
			FilterExpression = string.Empty;
			DataBoundInternal = false;
		}
		public IList<object> GetHeaderFilterValues(IWebGridDataColumn column) {
			List<object> values;
			return column != null && headerFilterValues.TryGetValue(column.FieldName ?? string.Empty, out values) ? values : new List<object>();
		}
		// The search panel and the filter row: a row shows when a visible data column's text
		// contains the search text and each filter row text fits its column's value by the column's
		// condition (its menu's choice, else the column's setting, else BeginsWith for text and
		// Equals for other values).
		// A new search text, from the search panel or code, shows its rows from the first page.
		protected internal void ApplySearchFilter() {
			PageIndexInternal = 0;
			ResetData();
		}
		void ApplyFilterRowText(IWebGridDataColumn column, string text) {
			if(column == null || string.IsNullOrEmpty(column.FieldName)) return;
			if(string.IsNullOrEmpty(text)) filterRowTexts.Remove(column.FieldName);
			else filterRowTexts[column.FieldName] = text;
			PageIndexInternal = 0;
			ResetData();
		}
		void SetFilterRowCondition(IWebGridDataColumn column, AutoFilterCondition condition) {
			if(column == null || string.IsNullOrEmpty(column.FieldName)) return;
			filterRowConditions[column.FieldName] = condition;
			ResetData();
		}
		protected internal string GetFilterRowText(IWebGridDataColumn column) { return column == null ? string.Empty : GetFilterRowText(column.FieldName); }
		string GetFilterRowText(string fieldName) {
			string text;
			return filterRowTexts.TryGetValue(fieldName ?? string.Empty, out text) ? text : string.Empty;
		}
		AutoFilterCondition GetFilterRowCondition(string fieldName) {
			AutoFilterCondition condition;
			if(filterRowConditions.TryGetValue(fieldName, out condition) && condition != AutoFilterCondition.Default) return condition;
			IWebGridDataColumn column = ColumnHelper.FindColumnByFieldName(fieldName);
			if(column != null && column.Adapter.Settings.AutoFilterCondition != AutoFilterCondition.Default) return column.Adapter.Settings.AutoFilterCondition;
			return (DataProxy.GetFieldType(fieldName) ?? typeof(string)) == typeof(string) ? AutoFilterCondition.BeginsWith : AutoFilterCondition.Equals;
		}
		bool FitsSearchAndFilterRow(object row) {
			string search = SettingsSearchPanel.Text;
			if(search.Length > 0 && !ColumnHelper.AllVisibleColumnsBase.OfType<IWebGridDataColumn>().Any(c => FormatDisplayValue(c, GetFieldValue(row, c.FieldName)).IndexOf(search, StringComparison.CurrentCultureIgnoreCase) >= 0))
				return false;
			foreach(KeyValuePair<string, string> filter in filterRowTexts) {
				IWebGridDataColumn column = ColumnHelper.FindColumnByFieldName(filter.Key);
				if(column == null) continue;
				object value = GetFieldValue(row, filter.Key);
				if(!FitsCondition(GetFilterRowCondition(filter.Key), value, FormatDisplayValue(column, value), filter.Value)) return false;
			}
			return true;
		}
		static object GetFieldValue(object row, string fieldName) {
			object value;
			ReflectionUtils.TryToGetPropertyValue(row, fieldName, out value);
			return value is DBNull ? null : value;
		}
		static bool FitsCondition(AutoFilterCondition condition, object value, string displayText, string text) {
			StringComparison comparison = StringComparison.CurrentCultureIgnoreCase;
			switch(condition) {
				case AutoFilterCondition.Contains: return displayText.IndexOf(text, comparison) >= 0;
				case AutoFilterCondition.DoesNotContain: return displayText.IndexOf(text, comparison) < 0;
				case AutoFilterCondition.BeginsWith: return displayText.StartsWith(text, comparison);
				case AutoFilterCondition.EndsWith: return displayText.EndsWith(text, comparison);
				case AutoFilterCondition.Like:
					string pattern = "^" + System.Text.RegularExpressions.Regex.Escape(text).Replace("%", ".*").Replace("_", ".") + "$";
					return System.Text.RegularExpressions.Regex.IsMatch(displayText, pattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
			}
			// The comparisons take the text as a value of the row value's type when it reads as one.
			int compared;
			try {
				compared = value is IComparable && !(value is string) ? ((IComparable)value).CompareTo(Convert.ChangeType(text, value.GetType(), CultureInfo.CurrentCulture)) : string.Compare(displayText, text, comparison);
			} catch(Exception ex) when(ex is FormatException || ex is InvalidCastException || ex is OverflowException) {
				compared = string.Compare(displayText, text, comparison);
			}
			switch(condition) {
				case AutoFilterCondition.NotEqual: return compared != 0;
				case AutoFilterCondition.Greater: return compared > 0;
				case AutoFilterCondition.GreaterOrEqual: return compared >= 0;
				case AutoFilterCondition.Less: return compared < 0;
				case AutoFilterCondition.LessOrEqual: return compared <= 0;
			}
			return compared == 0;
		}
		IEnumerable ApplyHeaderFilters(IEnumerable data) {
			if(data == null || headerFilterValues.Count == 0) return data;
			IList rows = DataUtils.ConvertEnumerableToList(data);
			ArrayList result = new ArrayList();
			foreach(object row in rows) {
				bool fits = true;
				foreach(KeyValuePair<string, List<object>> filter in headerFilterValues) {
					object value;
					ReflectionUtils.TryToGetPropertyValue(row, filter.Key, out value);
					string text = Convert.ToString(value is DBNull ? null : value, CultureInfo.InvariantCulture);
					if(!filter.Value.Any(v => Equals(v, value) || Convert.ToString(v, CultureInfo.InvariantCulture) == text)) { fits = false; break; }
				}
				if(fits) result.Add(row);
			}
			return result;
		}

		// Editing: starts, cancels, updates, inserts and deletes rows through the editing events,
		// as far as the data security settings allow each.
		public virtual void StartEdit(int visibleIndex) {
			CheckDataSecurity(SettingsDataSecurity.AllowEdit, "Edit");
			ASPxStartRowEditingEventArgs e = new ASPxStartRowEditingEventArgs(DataProxy.GetRowKeyValue(visibleIndex));
			RaiseStartRowEditing(e);
			if(e.Cancel) return;
			DataProxy.StartEdit(visibleIndex);
			ClearEditorValues();
			ResetControlHierarchy();
		}
		public virtual void AddNewRow() {
			CheckDataSecurity(SettingsDataSecurity.AllowInsert, "Insert");
			DataProxy.AddNewRow();
			ClearEditorValues();
			RaiseInitNewRow(new ASPxDataInitNewRowEventArgs(DataProxy.NewRowValues));
			ResetControlHierarchy();
		}
		public virtual void CancelEdit() {
			ASPxStartRowEditingEventArgs e = new ASPxStartRowEditingEventArgs(DataProxy.IsNewRowEditing ? null : DataProxy.GetRowKeyValue(DataProxy.EditingRowVisibleIndex));
			RaiseCancelRowEditing(e);
			DataProxy.CancelEdit();
			ClearEditorValues();
			ResetControlHierarchy();
		}
		public bool IsEditing { get { return DataProxy.IsEditing; } }
		public bool IsNewRowEditing { get { return DataProxy.IsNewRowEditing; } }
		public int EditingRowVisibleIndex { get { return DataProxy.EditingRowVisibleIndex; } }
		// The values the editors of the row under edit gave at the last update or held when the tree
		// was built anew and the errors of those that failed validation, by field name; the editors
		// show them until editing ends.
		protected internal Dictionary<string, object> EditorValues { get; } = new Dictionary<string, object>();
		protected internal Dictionary<string, string> EditorErrors { get; } = new Dictionary<string, string>();
		// The editors of the row under edit, by column, as the render side creates them, and the
		// texts an UPDATEEDIT callback gives them by field name.
		protected internal Dictionary<IWebGridDataColumn, ASPxEditBase> EditingRowEditors { get; } = new Dictionary<IWebGridDataColumn, ASPxEditBase>();
		readonly Dictionary<string, string> postedEditorTexts = new Dictionary<string, string>();
		// Editing started, ended or restarted in this request: the editors since were not posted.
		bool editorsChanged;
		void ClearEditorValues() {
			editorsChanged = true;
			EditorValues.Clear();
			EditorErrors.Clear();
			EditingRowEditors.Clear();
		}
		protected internal void AttachEditingRowEditor(IWebGridDataColumn column, ASPxEditBase editor) {
			EditingRowEditors[column] = editor;
			object value;
			string error;
			if(EditorValues.TryGetValue(column.FieldName, out value)) editor.Value = value;
			ASPxEdit edit = editor as ASPxEdit;
			if(edit != null && EditorErrors.TryGetValue(column.FieldName, out error)) {
				edit.IsValid = false;
				edit.ErrorText = error;
			}
		}
		// Each editor of the row under edit (but a read-only column's) reads its value from the
		// posted form, or from the text an UPDATEEDIT callback gives its field, and validates it.
		// False when an editor's value fails validation.
		bool LoadEditorValues() {
			RenderUtils.EnsureChildControlsRecursive(this, false);
			NameValueCollection form = Context != null ? Context.Request.Form : null;
			EditorErrors.Clear();
			foreach(KeyValuePair<IWebGridDataColumn, ASPxEditBase> entry in EditingRowEditors.ToList()) {
				if(entry.Key.ReadOnly) continue;
				string fieldName = entry.Key.FieldName, text;
				NameValueCollection posted = form;
				if(postedEditorTexts.TryGetValue(fieldName, out text)) {
					posted = new NameValueCollection();
					posted[entry.Value.UniqueID] = text;
				}
				if(posted != null) ((IPostBackDataHandler)entry.Value).LoadPostData(entry.Value.UniqueID, posted);
				ASPxEdit edit = entry.Value as ASPxEdit;
				if(edit != null && !edit.Validate()) EditorErrors[fieldName] = edit.ErrorText;
				EditorValues[fieldName] = entry.Value.Value;
			}
			postedEditorTexts.Clear();
			return EditorErrors.Count == 0;
		}
		// Ends editing: the editors' values are read and validated; RowUpdating (or RowInserting for
		// a new row) gets the old and new values; when no handler cancels it, the values are
		// written into the row object itself. An invalid value keeps the row in edit mode.
		public virtual void UpdateEdit() {
			if(!DataProxy.IsEditing) return;
			if(DataProxy.IsNewRowEditing) CheckDataSecurity(SettingsDataSecurity.AllowInsert, "Insert");
			else CheckDataSecurity(SettingsDataSecurity.AllowEdit, "Edit");
			if(!LoadEditorValues()) {
				ResetControlHierarchy();
				return;
			}
			try {
				if(DataProxy.IsNewRowEditing) {
					ASPxDataInsertingEventArgs e = new ASPxDataInsertingEventArgs();
					foreach(KeyValuePair<string, object> entry in DataProxy.NewRowValues) e.NewValues[entry.Key] = entry.Value;
					foreach(KeyValuePair<string, object> entry in EditorValues) e.NewValues[entry.Key] = entry.Value;
					RaiseRowInserting(e);
					// This stub adds no row to the bound data, yet RowInserted still reports one
					// affected record. DevExpress inserts the row through the bound data source
					// control.
					if(!e.Cancel) RaiseRowInserted(new ASPxDataInsertedEventArgs(1, null, e.NewValues));
				} else {
					int visibleIndex = DataProxy.EditingRowVisibleIndex;
					ASPxDataUpdatingEventArgs e = new ASPxDataUpdatingEventArgs();
					object key = DataProxy.GetRowKeyValue(visibleIndex);
					if(DataProxy.HasCorrectKeyFieldName) e.Keys[KeyFieldName] = key;
					foreach(IWebGridDataColumn column in ColumnHelper.AllDataColumns) {
						if(string.IsNullOrEmpty(column.FieldName)) continue;
						e.OldValues[column.FieldName] = DataProxy.GetRowValue(visibleIndex, column.FieldName);
						if(!column.ReadOnly)
							e.NewValues[column.FieldName] = EditorValues.ContainsKey(column.FieldName) ? EditorValues[column.FieldName] : e.OldValues[column.FieldName];
					}
					RaiseRowUpdating(e);
					// This stub writes the new values into the row object itself, through
					// SetRowValue, and never updates a data source. DevExpress instead hands
					// changes that no handler cancels to the bound data source control, and it
					// throws when nothing there can update them.
					if(!e.Cancel) {
						object row = DataProxy.GetRow(visibleIndex);
						foreach(DictionaryEntry entry in e.NewValues) SetRowValue(row, (string)entry.Key, entry.Value);
						RaiseRowUpdated(new ASPxDataUpdatedEventArgs(1, null, e.Keys, e.OldValues, e.NewValues));
					}
				}
				DataProxy.CancelEdit();
				ClearEditorValues();
				RenderHelper.EditingErrorText = null;
			} catch(Exception ex) {
				RenderHelper.EditingErrorText = HtmlEncode(ex.Message);
			}
			ResetData();
		}
		static void CheckDataSecurity(bool allowed, string operation) {
			if(!allowed) throw new InvalidOperationException("The " + operation + " operation is not allowed by the grid's SettingsDataSecurity.");
		}
		static void SetRowValue(object row, string fieldName, object value) {
			if(row == null) return;
			PropertyDescriptor descriptor = TypeDescriptor.GetProperties(row).Find(fieldName, true);
			if(descriptor == null || descriptor.IsReadOnly) return;
			if(value != null && !descriptor.PropertyType.IsInstanceOfType(value)) {
				Type type = ReflectionUtils.StripNullableType(descriptor.PropertyType);
				try { value = Convert.ChangeType(value, type, CultureInfo.CurrentCulture); } catch(Exception) { return; }
			}
			descriptor.SetValue(row, value ?? (row is System.Data.DataRowView ? DBNull.Value : null));
		}
		public virtual void DeleteRow(int visibleIndex) {
			CheckDataSecurity(SettingsDataSecurity.AllowDelete, "Delete");
			ASPxDataDeletingEventArgs e = new ASPxDataDeletingEventArgs();
			if(DataProxy.HasCorrectKeyFieldName) e.Keys[KeyFieldName] = DataProxy.GetRowKeyValue(visibleIndex);
			foreach(IWebGridDataColumn column in ColumnHelper.AllDataColumns)
				if(!string.IsNullOrEmpty(column.FieldName)) e.Values[column.FieldName] = DataProxy.GetRowValue(visibleIndex, column.FieldName);
			RaiseRowDeleting(e);
			// This stub removes nothing from the bound data, yet RowDeleted still reports one
			// affected record once RowDeleting is not cancelled. DevExpress deletes the row
			// through the bound data source control.
			if(!e.Cancel) RaiseRowDeleted(new ASPxDataDeletedEventArgs(1, null, e.Keys, e.Values));
			ResetData();
		}
		protected virtual void RaiseStartRowEditing(ASPxStartRowEditingEventArgs e) { RaiseEvent(EventStartRowEditing, e); }
		protected virtual void RaiseCancelRowEditing(ASPxStartRowEditingEventArgs e) { RaiseEvent(EventCancelRowEditing, e); }
		protected virtual void RaiseInitNewRow(ASPxDataInitNewRowEventArgs e) { RaiseEvent(EventInitNewRow, e); }
		protected virtual void RaiseRowUpdating(ASPxDataUpdatingEventArgs e) { RaiseEvent(EventRowUpdating, e); }
		protected virtual void RaiseRowUpdated(ASPxDataUpdatedEventArgs e) { RaiseEvent(EventRowUpdated, e); }
		protected virtual void RaiseRowInserting(ASPxDataInsertingEventArgs e) { RaiseEvent(EventRowInserting, e); }
		protected virtual void RaiseRowInserted(ASPxDataInsertedEventArgs e) { RaiseEvent(EventRowInserted, e); }
		protected virtual void RaiseRowDeleting(ASPxDataDeletingEventArgs e) { RaiseEvent(EventRowDeleting, e); }
		protected virtual void RaiseRowDeleted(ASPxDataDeletedEventArgs e) { RaiseEvent(EventRowDeleted, e); }
		public event ASPxStartRowEditingEventHandler StartRowEditing { add { Events.AddHandler(EventStartRowEditing, value); } remove { Events.RemoveHandler(EventStartRowEditing, value); } }
		public event ASPxStartRowEditingEventHandler CancelRowEditing { add { Events.AddHandler(EventCancelRowEditing, value); } remove { Events.RemoveHandler(EventCancelRowEditing, value); } }
		public event ASPxDataInitNewRowEventHandler InitNewRow { add { Events.AddHandler(EventInitNewRow, value); } remove { Events.RemoveHandler(EventInitNewRow, value); } }
		public event ASPxDataUpdatingEventHandler RowUpdating { add { Events.AddHandler(EventRowUpdating, value); } remove { Events.RemoveHandler(EventRowUpdating, value); } }
		public event ASPxDataUpdatedEventHandler RowUpdated { add { Events.AddHandler(EventRowUpdated, value); } remove { Events.RemoveHandler(EventRowUpdated, value); } }
		public event ASPxDataInsertingEventHandler RowInserting { add { Events.AddHandler(EventRowInserting, value); } remove { Events.RemoveHandler(EventRowInserting, value); } }
		public event ASPxDataInsertedEventHandler RowInserted { add { Events.AddHandler(EventRowInserted, value); } remove { Events.RemoveHandler(EventRowInserted, value); } }
		public event ASPxDataDeletingEventHandler RowDeleting { add { Events.AddHandler(EventRowDeleting, value); } remove { Events.RemoveHandler(EventRowDeleting, value); } }
		public event ASPxDataDeletedEventHandler RowDeleted { add { Events.AddHandler(EventRowDeleted, value); } remove { Events.RemoveHandler(EventRowDeleted, value); } }
		public event DevExpress.Web.Data.ASPxDataBatchUpdateEventHandler BatchUpdate { add { Events.AddHandler(EventBatchUpdate, value); } remove { Events.RemoveHandler(EventBatchUpdate, value); } }
		public event ASPxGridCustomCallbackEventHandler CustomCallback { add { Events.AddHandler(EventCustomCallback, value); } remove { Events.RemoveHandler(EventCustomCallback, value); } }
		public event ASPxGridCustomButtonCallbackEventHandler CustomButtonCallback { add { Events.AddHandler(EventCustomButtonCallback, value); } remove { Events.RemoveHandler(EventCustomButtonCallback, value); } }

		// Selection and focus.
		public void SelectRow(int visibleIndex, bool value) { DataProxy.Selection.SetSelection(visibleIndex, value); ResetControlHierarchy(); }
		public bool IsRowSelected(int visibleIndex) { return DataProxy.Selection.IsRowSelected(visibleIndex); }
		public int FocusedRowIndex {
			get { return DataProxy.FocusedRowVisibleIndex; }
			set { DataProxy.FocusedRowVisibleIndex = value; ResetControlHierarchy(); }
		}

		// Raises any event kept under key with the handlers' own delegate type.
		// A handler's exception reaches the caller as the handler threw it.
		protected void RaiseEvent(object key, EventArgs e) {
			Delegate handler = Events[key];
			if(handler == null) return;
			try {
				handler.DynamicInvoke(this, e);
			} catch(System.Reflection.TargetInvocationException ex) {
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException ?? ex).Throw();
			}
		}

		// The overridable events: each Create method builds the arguments, each Raise method calls
		// the handlers.
		protected internal virtual ASPxGridBeforeColumnGroupingSortingEventArgs CreateBeforeColumnSortingGroupingEventArgs(IWebGridDataColumn column, ColumnSortOrder sortOrder, int sortIndex, int groupIndex) {
			return new ASPxGridBeforeColumnGroupingSortingEventArgs(column, sortOrder, sortIndex, groupIndex);
		}
		protected internal virtual void RaiseBeforeColumnSortingGrouping(ASPxGridBeforeColumnGroupingSortingEventArgs e) { RaiseEvent(EventBeforeColumnSortingGrouping, e); }
		protected internal virtual ASPxGridBeforeHeaderFilterFillItemsEventArgs CreateBeforeHeaderFilterFillItemsEventArgs(IWebGridDataColumnBase column) {
			return new ASPxGridBeforeHeaderFilterFillItemsEventArgs(column);
		}
		protected internal virtual void RaiseBeforeHeaderFilterFillItems(ASPxGridBeforeHeaderFilterFillItemsEventArgs e) { RaiseEvent(EventBeforeHeaderFilterFillItems, e); }
		protected internal virtual GridCustomColumnSortEventArgs CreateCustomColumnSortEventArgs(IWebGridDataColumn column, object value1, object value2, ColumnSortOrder sortOrder) {
			return new GridCustomColumnSortEventArgs(column, value1, value2, sortOrder);
		}
		protected internal virtual void RaiseCustomColumnSort(GridCustomColumnSortEventArgs e) { RaiseEvent(EventCustomColumnSort, e); }
		protected internal virtual void RaiseCustomColumnGroup(GridCustomColumnSortEventArgs e) { RaiseEvent(EventCustomColumnGroup, e); }
		protected virtual ASPxGridColumnDataEventArgs CreateColumnDataEventArgs(IWebGridDataColumn column, int listSourceRowIndex, object value, bool isGetAction) {
			return new ASPxGridColumnDataEventArgs(column, listSourceRowIndex, value, isGetAction);
		}
		protected virtual void RaiseCustomUnboundColumnData(ASPxGridColumnDataEventArgs e) { RaiseEvent(EventCustomUnboundColumnData, e); }
		// The value of an unbound column for a row: what a CustomUnboundColumnData handler gives.
		protected internal object GetUnboundColumnValue(IWebGridDataColumn column, int visibleIndex) {
			ASPxGridColumnDataEventArgs e = CreateColumnDataEventArgs(column, DataProxy.GetListSourceIndex(visibleIndex), null, true);
			e.RowValueProvider = new GridRowValueProvider(DataProxy, visibleIndex);
			RaiseCustomUnboundColumnData(e);
			return e.Value;
		}
		protected internal virtual ASPxGridHeaderFilterEventArgs CreateHeaderFilterFillItemsEventArgs(IWebGridDataColumnBase column, GridHeaderFilterValues values) {
			return new ASPxGridHeaderFilterEventArgs(column, values);
		}
		protected internal virtual void RaiseHeaderFilterFillItems(ASPxGridHeaderFilterEventArgs e) { RaiseEvent(EventHeaderFilterFillItems, e); }
		// The values a column's header filter offers: the column's distinct values in the bound
		// data, then what the fill-items handlers change.
		public GridHeaderFilterValues GetHeaderFilterItems(IWebGridDataColumn column) {
			ASPxGridBeforeHeaderFilterFillItemsEventArgs before = CreateBeforeHeaderFilterFillItemsEventArgs(column);
			if(before != null) RaiseBeforeHeaderFilterFillItems(before);
			GridHeaderFilterValues values = new GridHeaderFilterValues();
			if(before == null || !before.Handled) {
				HashSet<string> seen = new HashSet<string>();
				IEnumerable data = DataUtils.GetDataSourceItems(this);
				if(data != null) {
					foreach(object row in data) {
						object value;
						ReflectionUtils.TryToGetPropertyValue(row, column.FieldName, out value);
						if(value is DBNull) value = null;
						string text = FormatDisplayValue(column, value);
						if(seen.Add(text)) values.Add(new FilterValue(text, Convert.ToString(value, CultureInfo.InvariantCulture)));
					}
				}
				values.Sort((a, b) => string.Compare(a.DisplayText, b.DisplayText, StringComparison.CurrentCulture));
			} else
				values.AddRange(before.Values);
			ASPxGridHeaderFilterEventArgs e = CreateHeaderFilterFillItemsEventArgs(column, values);
			if(e != null) RaiseHeaderFilterFillItems(e);
			return values;
		}
		protected internal virtual ASPxGridEditorEventArgs CreateCellEditorInitializeEventArgs(IWebGridDataColumn column, int visibleIndex, ASPxEditBase editor, object keyValue, object value) {
			return new ASPxGridEditorEventArgs(column, visibleIndex, editor, keyValue, value);
		}
		protected internal virtual void RaiseEditorInitialize(ASPxGridEditorEventArgs e) { RaiseEvent(EventCellEditorInitialize, e); }
		protected internal virtual void RaiseCommandButtonInitialize(ASPxGridCommandButtonEventArgs e) { RaiseEvent(EventCommandButtonInitialize, e); }
		protected internal virtual void RaiseCustomButtonInitialize(ASPxGridCustomCommandButtonEventArgs e) { RaiseEvent(EventCustomButtonInitialize, e); }
		protected internal virtual ASPxGridColumnDisplayTextEventArgs CreateColumnDisplayTextEventArgs(IWebGridDataColumn column, int visibleIndex, IValueProvider provider, object value) {
			return new ASPxGridColumnDisplayTextEventArgs(column, visibleIndex, provider, value);
		}
		protected internal virtual void RaiseCustomColumnDisplayText(ASPxGridColumnDisplayTextEventArgs e) { RaiseEvent(EventCustomColumnDisplayText, e); }
		protected internal virtual ASPxGridSummaryDisplayTextEventArgs CreateSummaryDisplayTextEventArgs(ASPxSummaryItemBase item, object value, string text, int visibleIndex) {
			return new ASPxGridSummaryDisplayTextEventArgs(item, value, text);
		}
		protected internal virtual string RaiseSummaryDisplayTextCore(ASPxGridSummaryDisplayTextEventArgs e) {
			RaiseEvent(EventSummaryDisplayText, e);
			return e.Text;
		}
		protected virtual ASPxGridToolbarItemClickEventArgs CreateToolbarItemClickEventArgs(GridToolbarItem item) {
			return new ASPxGridToolbarItemClickEventArgs(item);
		}
		protected virtual void RaiseToolbarItemClick(ASPxGridToolbarItemClickEventArgs e) { RaiseEvent(EventToolbarItemClick, e); }
		// A click on a toolbar item: its arguments are built and the handlers called.
		// A command item runs its grid command; a Custom item (command 0) raises ToolbarItemClick.
		public void DoToolbarItemClick(GridToolbarItem item) {
			if(item == null) return;
			if(Convert.ToInt32(item.CommandInternal, CultureInfo.InvariantCulture) != 0 && ProcessToolbarItemCommand(item)) return;
			ASPxGridToolbarItemClickEventArgs e = CreateToolbarItemClickEventArgs(item);
			RaiseToolbarItemClick(e);
		}
		// Runs the command of a toolbar item; false when the grid has no such command.
		protected virtual bool ProcessToolbarItemCommand(GridToolbarItem item) {
			switch(item.CommandInternal.ToString()) {
				case "ClearSorting": ClearSort(); return true;
				case "ClearFilter": ClearFilter(); EnsureDataBound(); return true;
				case "Refresh": ResetData(); DataBoundInternal = false; EnsureDataBound(); return true;
				case "New": AddNewRow(); return true;
				case "Edit": if(FocusedRowIndex >= 0) StartEdit(FocusedRowIndex); return true;
				case "Delete": if(FocusedRowIndex >= 0) DeleteRow(FocusedRowIndex); return true;
				case "Update": UpdateEdit(); return true;
				case "Cancel": CancelEdit(); return true;
				case "ShowFilterRow": SettingsInternal.ShowFilterRow = !SettingsInternal.ShowFilterRow; return true;
				case "ShowFilterRowMenu": SettingsInternal.ShowFilterRowMenu = !SettingsInternal.ShowFilterRowMenu; return true;
				case "ShowFooter": SettingsInternal.ShowFooter = !SettingsInternal.ShowFooter; return true;
				case "DeleteSelectedRowsOnPage":
				case "DeleteSelectedCardsOnPage":
					for(int i = DataProxy.VisibleStartIndex + DataProxy.VisibleRowCountOnPage - 1; i >= DataProxy.VisibleStartIndex; i--)
						if(DataProxy.Selection.IsRowSelected(i)) DeleteRow(i);
					return true;
			}
			return false;
		}

		// Settings, each created once by its factory.
		protected internal ASPxGridSettings SettingsInternal { get { return settings ?? (settings = CreateGridSettings()); } }
		protected abstract ASPxGridSettings CreateGridSettings();
		protected internal ASPxGridBehaviorSettings SettingsBehaviorInternal { get { return settingsBehavior ?? (settingsBehavior = CreateBehaviorSettings()); } }
		protected abstract ASPxGridBehaviorSettings CreateBehaviorSettings();
		protected internal ASPxGridPagerSettings SettingsPagerInternal { get { return settingsPager ?? (settingsPager = CreateSettingsPager()); } }
		protected abstract ASPxGridPagerSettings CreateSettingsPager();
		protected internal ASPxGridEditingSettings SettingsEditingInternal { get { return settingsEditing ?? (settingsEditing = CreateSettingsEditing()); } }
		public ASPxGridEditingSettings SettingsEditing { get { return SettingsEditingInternal; } }
		protected abstract ASPxGridEditingSettings CreateSettingsEditing();
		protected internal ASPxGridTextSettings SettingsTextInternal { get { return settingsText ?? (settingsText = CreateSettingsText()); } }
		protected abstract ASPxGridTextSettings CreateSettingsText();
		protected internal ASPxGridCookiesSettings SettingsCookiesInternal { get { return settingsCookies ?? (settingsCookies = CreateCookiesSettings()); } }
		protected abstract ASPxGridCookiesSettings CreateCookiesSettings();
		public ASPxGridCommandButtonSettings SettingsCommandButton { get { return settingsCommandButton ?? (settingsCommandButton = CreateCommandButtonSettings()); } }
		protected abstract ASPxGridCommandButtonSettings CreateCommandButtonSettings();
		public ASPxGridPopupControlSettings SettingsPopup { get { return settingsPopup ?? (settingsPopup = CreatePopupSettings()); } }
		protected abstract ASPxGridPopupControlSettings CreatePopupSettings();
		public ASPxGridDataSecuritySettings SettingsDataSecurity { get { return settingsDataSecurity ?? (settingsDataSecurity = CreateDataSecuritySettings()); } }
		protected abstract ASPxGridDataSecuritySettings CreateDataSecuritySettings();
		public GridViewLoadingPanelSettings SettingsLoadingPanel { get { return settingsLoadingPanel ?? (settingsLoadingPanel = new GridViewLoadingPanelSettings(this)); } }
		protected internal GridFormLayoutProperties EditFormLayoutPropertiesInternal { get { return editFormLayoutProperties ?? (editFormLayoutProperties = CreateEditFormLayoutProperties()); } }
		protected abstract GridFormLayoutProperties CreateEditFormLayoutProperties();
		public GridToolbarCollection ToolbarsInternal { get { return toolbars ?? (toolbars = CreateToolbars()); } }
		protected abstract GridToolbarCollection CreateToolbars();
		protected internal GridToolbarHelper ToolbarHelper { get { return toolbarHelper ?? (toolbarHelper = CreateToolbarHelper()); } }
		protected abstract GridToolbarHelper CreateToolbarHelper();
		protected internal GridFilterHelper FilterHelperInternal { get { return filterHelper ?? (filterHelper = CreateFilterHelper()); } }
		protected virtual GridFilterHelper CreateFilterHelper() { return new GridFilterHelper(this); }
		protected internal GridBatchEditHelper BatchEditHelper { get { return batchEditHelper ?? (batchEditHelper = CreateBatchEditHelper()); } }
		protected virtual GridBatchEditHelper CreateBatchEditHelper() { return new GridBatchEditHelper(this); }
		protected virtual void InitBatchEditNewRowValues() { }
		protected internal virtual ASPxPagerBase CreatePagerControl(string id) {
			ASPxPagerBase pager = new ASPxPagerBase();
			pager.ID = id;
			return pager;
		}
		// Sets a pager's page, count and settings from the grid.
		protected internal virtual void PreparePagerControl(ASPxPagerBase pager) {
			pager.AssignPagerSettings(SettingsPagerInternal);
			pager.ItemsPerPage = Math.Max(1, SettingsPagerInternal.PageSize);
			pager.ItemCount = DataProxy.VisibleRowCount;
			pager.PageIndex = PageIndex;
		}
		protected override IStateManager[] GetStateManagedObjects() {
			return new IStateManager[] { ColumnsInternal, SettingsInternal, SettingsBehaviorInternal, SettingsPagerInternal, SettingsEditingInternal,
				SettingsTextInternal, SettingsCookiesInternal, SettingsCommandButton, SettingsPopup, SettingsDataSecurity, SettingsLoadingPanel, ToolbarsInternal };
		}

		// Appearance kept for the hidden API.
		public virtual bool EnablePagingCallbackAnimation {
			get { return GetBoolProperty("EnablePagingCallbackAnimation", false); }
			set { SetBoolProperty("EnablePagingCallbackAnimation", false, value); }
		}
		public virtual bool EnableCallBacks {
			get { return GetBoolProperty("EnableCallBacks", true); }
			set { SetBoolProperty("EnableCallBacks", true, value); }
		}
		public virtual AutoBoolean EnablePagingGestures {
			get { return (AutoBoolean)GetEnumProperty("EnablePagingGestures", AutoBoolean.Auto); }
			set { SetEnumProperty("EnablePagingGestures", AutoBoolean.Auto, value); }
		}
		public virtual string Theme {
			get { return GetStringProperty("Theme", string.Empty); }
			set { SetStringProperty("Theme", string.Empty, value); }
		}
		public virtual string CssFilePath {
			get { return GetStringProperty("CssFilePath", string.Empty); }
			set { SetStringProperty("CssFilePath", string.Empty, value); }
		}
		public virtual string CssPostfix {
			get { return GetStringProperty("CssPostfix", string.Empty); }
			set { SetStringProperty("CssPostfix", string.Empty, value); }
		}
		public virtual string Cursor {
			get { return GetStringProperty("Cursor", string.Empty); }
			set { SetStringProperty("Cursor", string.Empty, value); }
		}
		public virtual BackgroundImage BackgroundImage { get { return backgroundImage ?? (backgroundImage = new BackgroundImage()); } }
		public virtual BorderWrapper Border { get { return border ?? (border = new BorderWrapper()); } }
		public virtual Border BorderLeft { get { return borderLeft ?? (borderLeft = new Border()); } }
		public virtual Border BorderTop { get { return borderTop ?? (borderTop = new Border()); } }
		public virtual Border BorderRight { get { return borderRight ?? (borderRight = new Border()); } }
		public virtual Border BorderBottom { get { return borderBottom ?? (borderBottom = new Border()); } }
		public Paddings Paddings { get { return paddings ?? (paddings = new Paddings()); } }
		public new DefaultBoolean RightToLeft {
			get { return RightToLeftInternal; }
			set { RightToLeftInternal = value; }
		}
		public bool KeyboardSupport {
			get { return GetBoolProperty("KeyboardSupport", false); }
			set { SetBoolProperty("KeyboardSupport", false, value); }
		}
		public bool IsFilterControlVisible { get { return GetBoolProperty("IsFilterControlVisible", false); } }
		public int ScrollToVisibleIndexOnClient {
			get { return GetIntProperty("ScrollToVisibleIndexOnClient", -1); }
			set { SetIntProperty("ScrollToVisibleIndexOnClient", -1, value); }
		}
		public ImagesBase ParentImages { get; set; }
		public StylesBase ParentStyles { get; set; }
		public GridFormatConditionCollection FormatConditions { get { return formatConditions ?? (formatConditions = new GridFormatConditionCollection(this)); } }
		GridFormatConditionCollection formatConditions;
		protected internal bool IsAdaptivityEnabledCore() { return IsAdaptivityEnabledByProperties(); }
		protected virtual bool IsAdaptivityEnabledByProperties() { return false; }

		// Callbacks.
		protected internal override bool IsCallBacksEnabled() { return EnableCallBacks; }
		protected override void RaiseCallbackEvent(string eventArgument) {
			callbackResult = null;
			hasCallbackResult = false;
			EnsureDataBound();
			ProcessCallbackCommand(eventArgument ?? string.Empty);
		}
		protected override object GetCallbackResult() {
			if(hasCallbackResult) return callbackResult;
			ResetControlHierarchy();
			EnsureChildControls();
			return GetContainerRenderResult();
		}
		// Carries out one callback command (see the class comment).
		protected virtual void ProcessCallbackCommand(string argument) {
			string[] parts = argument.Split('|');
			string command = parts[0].ToUpperInvariant();
			string[] args = parts.Skip(1).ToArray();
			switch(command) {
				case "PAGERONCLICK": if(args.Length > 0) ProcessPagerCommand(args[0]); break;
				case "GOTOPAGE": if(args.Length > 0) PageIndex = ParseInt(args[0], PageIndex); break;
				case "SORT": ProcessSortCommand(args); break;
				case "CLEARSORT": ClearSort(); break;
				case "STARTEDIT": if(args.Length > 0) StartEdit(ParseInt(args[0], -1)); break;
				case "ADDNEWROW": AddNewRow(); break;
				case "CANCELEDIT": CancelEdit(); break;
				case "UPDATEEDIT": ReadEditorValues(args); UpdateEdit(); break;
				case "DELETEROW": if(args.Length > 0) DeleteRow(ParseInt(args[0], -1)); break;
				case "SELECTROWS": if(args.Length > 0) SelectRow(ParseInt(args[0], -1), args.Length < 2 || args[1] != "false"); break;
				case "FOCUSEDROW": if(args.Length > 0) FocusedRowIndex = ParseInt(args[0], -1); break;
				case "TOOLBAR": ProcessToolbarCommand(args); break;
				case "CUSTOMBUTTON":
					if(args.Length > 0) RaiseEvent(EventCustomButtonCallback, new ASPxGridCustomButtonCallbackEventArgs(args[0], args.Length > 1 ? ParseInt(args[1], -1) : -1));
					break;
				case "FILTERPOPUP": callbackResult = FBFilterPopup(args); hasCallbackResult = true; break;
				case "APPLYFILTER": FilterExpression = args.Length > 0 ? args[0] : string.Empty; break;
				case "APPLYHEADERFILTER":
					if(args.Length > 0) ApplyHeaderFilter(ColumnHelper.FindColumnByKey(args[0]) as IWebGridDataColumn, args.Skip(1).Cast<object>());
					EnsureDataBound();
					break;
				case "CLEARFILTER": ClearFilter(); EnsureDataBound(); break;
				case "APPLYCOLUMNFILTER": if(args.Length > 0) ApplyFilterRowText(ColumnHelper.FindColumnByKey(args[0]) as IWebGridDataColumn, args.Length > 1 ? args[1] : null); break;
				case "FILTERROWMENU":
					if(args.Length > 1) SetFilterRowCondition(ColumnHelper.FindColumnByKey(args[0]) as IWebGridDataColumn, (AutoFilterCondition)ParseInt(args[1], 0));
					break;
				case "APPLYSEARCHPANELFILTER": SettingsSearchPanel.Text = args.Length > 0 ? string.Join("|", args) : string.Empty; break;
				case "CUSTOMCALLBACK": RaiseEvent(EventCustomCallback, new ASPxGridCustomCallbackEventArgs(args.Length > 0 ? string.Join("|", args) : string.Empty)); break;
				case "REFRESH": ResetData(); DataBoundInternal = false; EnsureDataBound(); break;
			}
		}
		// Editor texts of an UPDATEEDIT callback: field=text pairs.
		void ReadEditorValues(string[] args) {
			postedEditorTexts.Clear();
			foreach(string pair in args) {
				int index = pair.IndexOf('=');
				if(index > 0) postedEditorTexts[pair.Substring(0, index)] = pair.Substring(index + 1);
			}
		}
		protected static int ParseInt(string text, int defaultValue) {
			int result;
			return int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out result) ? result : defaultValue;
		}
		protected virtual void ProcessPagerCommand(string command) {
			if(command.StartsWith("PN")) PageIndex = ParseInt(command.Substring(2), PageIndex);
			else if(command == "PBN") PageIndex = Math.Min(PageIndex + 1, PageCount - 1);
			else if(command == "PBP") PageIndex = Math.Max(PageIndex - 1, 0);
			else if(command == "PBF") PageIndex = 0;
			else if(command == "PBL") PageIndex = PageCount - 1;
			else if(command == "PBA") PageIndex = -1;
			else if(command.StartsWith("PSP")) {
				int size = ParseInt(command.Substring(3), 0);
				if(size != 0) SetPageSizeInternal(size);
			}
		}
		protected virtual void ProcessSortCommand(string[] args) {
			if(args.Length == 0) return;
			IWebGridDataColumn column = ColumnHelper.FindColumnByKey(args[0]) as IWebGridDataColumn;
			if(column == null || !column.Adapter.AllowSort) return;
			ColumnSortOrder order;
			string orderText = args.Length > 1 ? args[1].ToUpperInvariant() : string.Empty;
			if(orderText == "ASC") order = ColumnSortOrder.Ascending;
			else if(orderText == "DSC" || orderText == "DESC") order = ColumnSortOrder.Descending;
			else if(orderText == "NONE") order = ColumnSortOrder.None;
			else order = column.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
			bool reset = args.Length < 3 || !string.Equals(args[2], "false", StringComparison.OrdinalIgnoreCase);
			SortBy(column, order, reset);
		}
		protected virtual void ProcessToolbarCommand(string[] args) {
			if(args.Length < 2) return;
			int toolbarIndex = ParseInt(args[0], -1);
			if(toolbarIndex < 0 || toolbarIndex >= ToolbarsInternal.Count) return;
			GridToolbar toolbar = (GridToolbar)ToolbarsInternal.GetItem(toolbarIndex);
			DoToolbarItemClick(toolbar.FindItemByPath(args[1]));
		}
		// The answer to a header filter popup callback; the grid views override it.
		protected virtual object FBFilterPopup(string[] args) { return null; }
		protected virtual string GetContainerRenderResult() { return RenderUtils.GetControlChildrenRenderResult(this); }
		protected string GetCallbackClientObjectScript() {
			if(!HasClientInitialization()) return string.Empty;
			string full = GetClientObjectScript();
			string postponed = GetPostponedStartupScript();
			if(!string.IsNullOrEmpty(postponed) && full.EndsWith(postponed)) full = full.Substring(0, full.Length - postponed.Length);
			return string.IsNullOrEmpty(full) ? string.Empty : "<script id=\"dxss_" + ClientID + "\" type=\"text/javascript\">\n" + full + "</script>";
		}
		protected string GetPostponedScriptHtml() {
			string script = GetPostponedStartupScript();
			return string.IsNullOrEmpty(script) ? string.Empty : "<script type=\"text/javascript\">\n" + script + "</script>";
		}
		protected override void GetCreateClientObjectProperties(IDictionary properties) {
			base.GetCreateClientObjectProperties(properties);
			properties["pageIndex"] = PageIndex;
			properties["pageCount"] = PageCount;
			properties["visibleStartIndex"] = DataProxy.VisibleStartIndex;
			properties["pageRowCount"] = DataProxy.VisibleRowCountOnPage;
			properties["editingRowVisibleIndex"] = DataProxy.EditingRowVisibleIndex;
			properties["isNewRowEditing"] = DataProxy.IsNewRowEditing;
			properties["allowFocusedRow"] = SettingsBehaviorInternal.AllowFocusedRow;
			properties["callBacksEnabled"] = IsCallBacksEnabled();
			if(DataProxy.HasCorrectKeyFieldName) {
				List<object> keys = new List<object>();
				for(int i = DataProxy.VisibleStartIndex; i < DataProxy.VisibleStartIndex + DataProxy.VisibleRowCountOnPage; i++)
					keys.Add(DataProxy.GetRowKeyValue(i));
				properties["keys"] = keys;
			}
		}
	}

	// The container of a grid view's edit form template: the grid and the edited row.
	public partial class GridViewEditFormTemplateContainer : DevExpress.Web.Rendering.GridTemplateContainer {
		public GridViewEditFormTemplateContainer(ASPxGridView grid, int visibleIndex, object dataItem) : base(grid, visibleIndex, dataItem) { }
		public new ASPxGridView Grid { get { return (ASPxGridView)base.Grid; } }
	}
	public enum GridViewTemplateReplacementType { EditFormEditors, EditFormCellEditor, EditFormUpdateButton, EditFormCancelButton, Pager, FooterRow }

	// Placed inside a grid view's edit form template, it renders the editors, the editor of the
	// column ColumnID names, the Update or the Cancel button that ReplacementType names, as the
	// grid would render them; inside the pager bar template, the pager.
	public partial class ASPxGridViewTemplateReplacement : ASPxWebControl {
		public ASPxGridViewTemplateReplacement() { }
		public GridViewTemplateReplacementType ReplacementType {
			get { return (GridViewTemplateReplacementType)GetEnumProperty("ReplacementType", GridViewTemplateReplacementType.EditFormEditors); }
			set { SetEnumProperty("ReplacementType", GridViewTemplateReplacementType.EditFormEditors, value); }
		}
		public string ColumnID {
			get { return GetStringProperty("ColumnID", string.Empty); }
			set { SetStringProperty("ColumnID", string.Empty, value); }
		}
		public bool PostponeButtonClick {
			get { return GetBoolProperty("PostponeButtonClick", false); }
			set { SetBoolProperty("PostponeButtonClick", false, value); }
		}
		// The grid template container this replacement sits in.
		protected GridTemplateContainer Container {
			get {
				for(Control parent = Parent; parent != null; parent = parent.Parent) {
					GridTemplateContainer container = parent as GridTemplateContainer;
					if(container != null) return container;
				}
				return null;
			}
		}
		protected virtual string OutOfTemplateExceptionMessage { get { return "The control can only be placed inside a grid template."; } }
		protected virtual string InvalidReplacementTypeExceptionMessage { get { return "The replacement type is not supported here."; } }
		protected override void CreateControlHierarchy() {
			if(DesignMode) return;
			if(Container == null) throw new InvalidOperationException(OutOfTemplateExceptionMessage);
			if(ReplacementType == GridViewTemplateReplacementType.Pager) {
				Controls.Add(Container.Grid.CreatePagerControl("DXPager"));
				return;
			}
			IWebGridDataColumn column = Container.Grid.ColumnHelper.FindColumnByKey(ColumnID) as IWebGridDataColumn;
			if(ReplacementType == GridViewTemplateReplacementType.EditFormEditors && !(Container is GridViewEditFormTemplateContainer) || ReplacementType == GridViewTemplateReplacementType.EditFormCellEditor && column == null)
				throw new InvalidOperationException(InvalidReplacementTypeExceptionMessage);
			switch(ReplacementType) {
				case GridViewTemplateReplacementType.EditFormEditors: CreateEditorsTable(false); break;
				case GridViewTemplateReplacementType.EditFormCellEditor: Container.Grid.RenderHelper.CreateEditor(Container.VisibleIndex, column, this, EditorInplaceMode.EditForm, 1); break;
				case GridViewTemplateReplacementType.EditFormUpdateButton: CreateUpdateButton(); break;
				case GridViewTemplateReplacementType.EditFormCancelButton: CreateCancelButton(); break;
				default: throw new InvalidOperationException(InvalidReplacementTypeExceptionMessage);
			}
		}
		/// <summary>
		/// These three methods have empty bodies in this stub, so the EditFormEditors,
		/// EditFormUpdateButton and EditFormCancelButton replacements render nothing unless a
		/// subclass overrides them. In DevExpress these replacements render the edit form's editors
		/// and its Update and Cancel buttons.
		/// </summary>
		protected virtual void CreateEditorsTable(bool renderUpdateCancelButtons) { }
		protected virtual void CreateUpdateButton() { }
		protected virtual void CreateCancelButton() { }
	}

	// The state a grid keeps between requests as text: named fields "name=atom,atom;name=atom",
	// each atom escaped as URI data, so the text needs no escaping in markup. A name may repeat.
	public partial class GridClientState {
		readonly List<KeyValuePair<string, string[]>> fields = new List<KeyValuePair<string, string[]>>();
		public void Add(string name, params object[] atoms) {
			fields.Add(new KeyValuePair<string, string[]>(name, atoms.Select(a => Convert.ToString(a, CultureInfo.InvariantCulture)).ToArray()));
		}
		// The atoms of each field of the name, in order; Get gives the first field's (none when absent).
		public IEnumerable<string[]> GetAll(string name) { return fields.Where(f => f.Key == name).Select(f => f.Value); }
		public string[] Get(string name) { return GetAll(name).FirstOrDefault() ?? new string[0]; }
		public override string ToString() {
			return string.Join(";", fields.Select(f => f.Key + "=" + string.Join(",", f.Value.Select(Uri.EscapeDataString))));
		}
		public static GridClientState Parse(string text) {
			GridClientState state = new GridClientState();
			foreach(string field in text.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)) {
				int equals = field.IndexOf('=');
				if(equals <= 0) continue;
				string value = field.Substring(equals + 1);
				state.Add(field.Substring(0, equals), value.Length == 0 ? new object[0] : value.Split(',').Select(Uri.UnescapeDataString).Cast<object>().ToArray());
			}
			return state;
		}
	}
	// The hidden input that carries a grid's state, named by the grid's UniqueID.
	public partial class GridClientStateInput : Control {
		readonly ASPxGridBase grid;
		public GridClientStateInput(ASPxGridBase grid) { this.grid = grid; }
		protected override void Render(HtmlTextWriter writer) {
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
			writer.AddAttribute(HtmlTextWriterAttribute.Name, grid.UniqueID);
			writer.AddAttribute(HtmlTextWriterAttribute.Value, grid.GetClientStateText());
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
		}
	}

	// A placeholder that gives dummy editors a naming container of their own.
	public partial class GridDummyNamingContainer : Control, INamingContainer { }

	// The values of one visible row, by field name.
	public partial class GridRowValueProvider : IValueProvider {
		readonly WebDataProxy proxy;
		readonly int visibleIndex;
		public GridRowValueProvider(WebDataProxy proxy, int visibleIndex) { this.proxy = proxy; this.visibleIndex = visibleIndex; }
		public object GetValue(string fieldName) { return proxy.GetRowValue(visibleIndex, fieldName); }
	}

	// The grid view: its columns, settings, templates and toolbars, typed for the grid view.
	public partial class ASPxGridView : ASPxGridBase {
		ASPxGridViewAdaptivitySettings settingsAdaptivity;
		ASPxGridViewResizingSettings settingsResizing;
		ASPxGridViewContextMenuSettings settingsContextMenu;
		ASPxGridViewFilterControlSettings settingsFilterControl;
		GridViewTemplates templates;
		GridViewImages images;
		GridViewEditorImages imagesEditors;
		FilterControlImages imagesFilterControl;
		GridViewStyles styles;
		GridViewPagerStyles stylesPager;
		MenuStyles stylesToolbar;
		GridViewEditorStyles stylesEditors;
		GridViewPopupControlStyles stylesPopup;
		GridViewContextMenuStyles stylesContextMenu;
		FilterControlStyles stylesFilterControl;
		List<List<GridViewEditFormLayoutItem>> layout;
		readonly HashSet<string> expandedDetailRows = new HashSet<string>();
		public ASPxGridView() { }
		// The field whose text a row's preview row shows.
		public string PreviewFieldName {
			get { return GetStringProperty("PreviewFieldName", string.Empty); }
			set { SetStringProperty("PreviewFieldName", string.Empty, value); }
		}
		protected override bool ExpandAllGroups { get { return SettingsBehavior.AutoExpandAllGroups; } }
		// The detail rows expanded by their buttons, by row id.
		protected internal bool IsDetailRowExpanded(int visibleIndex) {
			string id = DataProxy.GetRowId(visibleIndex);
			return id != null && expandedDetailRows.Contains(id);
		}
		protected override void ProcessCallbackCommand(string argument) {
			string[] parts = argument.Split('|');
			int visibleIndex = parts.Length > 1 ? ParseInt(parts[1], -1) : -1;
			switch(parts[0].ToUpperInvariant()) {
				case "EXPANDROW": DataProxy.SetRowExpanded(visibleIndex, true); break;
				case "COLLAPSEROW": DataProxy.SetRowExpanded(visibleIndex, false); break;
				case "SHOWDETAILROW": if(DataProxy.GetRowId(visibleIndex) != null) expandedDetailRows.Add(DataProxy.GetRowId(visibleIndex)); break;
				case "HIDEDETAILROW": expandedDetailRows.Remove(DataProxy.GetRowId(visibleIndex) ?? string.Empty); break;
				default: base.ProcessCallbackCommand(argument); return;
			}
			ResetData();
		}
		// Besides the base fields: the toggled group rows (their group values, outer first) and the
		// expanded detail rows (their ids).
		protected internal override void SaveClientState(GridClientState state) {
			base.SaveClientState(state);
			foreach(string group in DataProxy.ToggledGroupIds) state.Add("group", group.Split('\n'));
			if(expandedDetailRows.Count > 0) state.Add("detail", expandedDetailRows.ToArray());
		}
		protected internal override void LoadClientState(GridClientState state) {
			base.LoadClientState(state);
			DataProxy.SetToggledGroupIds(state.GetAll("group").Select(values => string.Join("\n", values)));
			expandedDetailRows.Clear();
			expandedDetailRows.UnionWith(state.Get("detail"));
		}
		public GridViewColumnCollection Columns { get { return (GridViewColumnCollection)ColumnsInternal; } }
		protected override GridColumnCollection CreateColumnCollection() { return new GridViewColumnCollection(this); }
		protected override IWebGridDataColumn CreateEditColumn(Type dataType) { return new GridViewDataColumn(); }
		public GridViewClientSideEvents ClientSideEvents { get { return (GridViewClientSideEvents)ClientSideEventsInternal; } }
		protected override ClientSideEventsBase CreateClientSideEvents() { return new GridViewClientSideEvents(this); }
		public ASPxGridViewSettings Settings { get { return (ASPxGridViewSettings)SettingsInternal; } }
		protected override ASPxGridSettings CreateGridSettings() { return new ASPxGridViewSettings(this); }
		public ASPxGridViewBehaviorSettings SettingsBehavior { get { return (ASPxGridViewBehaviorSettings)SettingsBehaviorInternal; } }
		protected override ASPxGridBehaviorSettings CreateBehaviorSettings() { return new ASPxGridViewBehaviorSettings(this); }
		public ASPxGridViewPagerSettings SettingsPager { get { return (ASPxGridViewPagerSettings)SettingsPagerInternal; } }
		protected override ASPxGridPagerSettings CreateSettingsPager() { return new ASPxGridViewPagerSettings(this); }
		public new ASPxGridViewEditingSettings SettingsEditing { get { return (ASPxGridViewEditingSettings)SettingsEditingInternal; } }
		protected override ASPxGridEditingSettings CreateSettingsEditing() { return new ASPxGridViewEditingSettings(this); }
		public ASPxGridViewTextSettings SettingsText { get { return (ASPxGridViewTextSettings)SettingsTextInternal; } }
		protected override ASPxGridTextSettings CreateSettingsText() { return new ASPxGridViewTextSettings(this); }
		public ASPxGridViewCookiesSettings SettingsCookies { get { return (ASPxGridViewCookiesSettings)SettingsCookiesInternal; } }
		protected override ASPxGridCookiesSettings CreateCookiesSettings() { return new ASPxGridViewCookiesSettings(this); }
		public new ASPxGridViewCommandButtonSettings SettingsCommandButton { get { return (ASPxGridViewCommandButtonSettings)base.SettingsCommandButton; } }
		protected override ASPxGridCommandButtonSettings CreateCommandButtonSettings() { return new ASPxGridViewCommandButtonSettings(this); }
		public new ASPxGridViewPopupControlSettings SettingsPopup { get { return (ASPxGridViewPopupControlSettings)base.SettingsPopup; } }
		protected override ASPxGridPopupControlSettings CreatePopupSettings() { return new ASPxGridViewPopupControlSettings(this); }
		public new ASPxGridViewDataSecuritySettings SettingsDataSecurity { get { return (ASPxGridViewDataSecuritySettings)base.SettingsDataSecurity; } }
		protected override ASPxGridDataSecuritySettings CreateDataSecuritySettings() { return new ASPxGridViewDataSecuritySettings(this); }
		public ASPxGridViewAdaptivitySettings SettingsAdaptivity { get { return settingsAdaptivity ?? (settingsAdaptivity = CreateAdaptivitySettings()); } }
		protected virtual ASPxGridViewAdaptivitySettings CreateAdaptivitySettings() { return new ASPxGridViewAdaptivitySettings(this); }
		public ASPxGridViewResizingSettings SettingsResizing { get { return settingsResizing ?? (settingsResizing = new ASPxGridViewResizingSettings(this)); } }
		public ASPxGridViewContextMenuSettings SettingsContextMenu { get { return settingsContextMenu ?? (settingsContextMenu = new ASPxGridViewContextMenuSettings(this)); } }
		public ASPxGridViewFilterControlSettings SettingsFilterControl { get { return settingsFilterControl ?? (settingsFilterControl = new ASPxGridViewFilterControlSettings(this)); } }
		public GridFormLayoutProperties EditFormLayoutProperties { get { return EditFormLayoutPropertiesInternal; } }
		protected override GridFormLayoutProperties CreateEditFormLayoutProperties() { return new GridViewFormLayoutProperties(this); }
		public GridViewTemplates Templates { get { return templates ?? (templates = CreateTemplates()); } }
		protected virtual GridViewTemplates CreateTemplates() { return new GridViewTemplates(this); }
		public GridViewToolbarCollection Toolbars { get { return (GridViewToolbarCollection)ToolbarsInternal; } }
		protected override GridToolbarCollection CreateToolbars() { return new GridViewToolbarCollection(this); }
		protected override GridToolbarHelper CreateToolbarHelper() { return new GridViewToolbarHelper(this); }
		public GridViewFilterHelper FilterHelper { get { return FilterHelperInternal as GridViewFilterHelper; } }
		protected override GridFilterHelper CreateFilterHelper() { return new GridViewFilterHelper(this); }
		protected override bool IsAdaptivityEnabledByProperties() { return SettingsAdaptivity.AdaptivityMode != GridViewAdaptivityMode.Off; }
		public virtual int FixedColumnCount { get { return Columns.Cast<GridViewColumn>().Count(c => c.Visible && c.FixedStyle == GridViewColumnFixedStyle.Left); } }
		protected override IStateManager[] GetStateManagedObjects() {
			return base.GetStateManagedObjects().Concat(new IStateManager[] { SettingsAdaptivity, SettingsResizing, Templates, EditFormLayoutProperties }).ToArray();
		}

		public GridViewImages Images { get { return images ?? (images = new GridViewImages(this)); } }
		public GridViewEditorImages ImagesEditors { get { return imagesEditors ?? (imagesEditors = new GridViewEditorImages(this)); } }
		public FilterControlImages ImagesFilterControl { get { return imagesFilterControl ?? (imagesFilterControl = new FilterControlImages(this)); } }
		public GridViewStyles Styles { get { return styles ?? (styles = new GridViewStyles(this)); } }
		public GridViewPagerStyles StylesPager { get { return stylesPager ?? (stylesPager = new GridViewPagerStyles(this)); } }
		public MenuStyles StylesToolbar { get { return stylesToolbar ?? (stylesToolbar = new MenuStyles(this)); } }
		public GridViewEditorStyles StylesEditors { get { return stylesEditors ?? (stylesEditors = new GridViewEditorStyles(this)); } }
		public GridViewPopupControlStyles StylesPopup { get { return stylesPopup ?? (stylesPopup = new GridViewPopupControlStyles(this)); } }
		public GridViewContextMenuStyles StylesContextMenu { get { return stylesContextMenu ?? (stylesContextMenu = new GridViewContextMenuStyles(this)); } }
		public FilterControlStyles StylesFilterControl { get { return stylesFilterControl ?? (stylesFilterControl = new FilterControlStyles(this)); } }

		// The edit form layout: built once from the columns by CreateLayout.
		protected internal List<List<GridViewEditFormLayoutItem>> EditFormLayout { get { return layout ?? (layout = CreateLayout()); } }
		protected virtual List<List<GridViewEditFormLayoutItem>> CreateLayout() { return new List<List<GridViewEditFormLayoutItem>>(); }
		protected internal override void OnColumnsChanged() {
			layout = null;
			base.OnColumnsChanged();
		}
		// The layout properties of an edit form the grid builds itself: a group holding one item
		// per edited column and the command item.
		protected virtual GridViewFormLayoutProperties CreateDefaultLayoutProperties() { return new GridViewFormLayoutProperties(this); }
		protected virtual GridViewColumnLayoutItem CreateDefaultLayoutItem(GridViewColumn column, GridUniqueColumnInfo info) {
			if(info != null) return new GridViewColumnLayoutItem() { ColumnName = info.GetUniqueColumnName(column) };
			return new GridViewColumnLayoutItem(column);
		}
		protected virtual EditModeCommandLayoutItem CreateDefaultEditModeCommandLayoutItem(int colCount, Unit width) {
			return new EditModeCommandLayoutItem() { ColSpan = colCount, HorizontalAlign = CommandLayoutItemDefaultHorizontalAlign, Width = width };
		}
		protected virtual FormLayoutHorizontalAlign CommandLayoutItemDefaultHorizontalAlign { get { return FormLayoutHorizontalAlign.Right; } }
		protected virtual void AssignColumnEditFormSettingsToLayoutItem(ColumnLayoutItem layoutItem, GridViewEditFormLayoutItem item, int colCount) {
			layoutItem.ColSpan = item.ColSpan;
			layoutItem.RowSpan = item.RowSpan;
		}
		// The layout of an adaptive detail row when none is set: an item per visible column, or
		// per hidden-able column only.
		public FormLayoutProperties GenerateAdaptiveDefaultLayout(bool onlyHideableColumns) {
			GridViewFormLayoutProperties properties = CreateDefaultLayoutProperties();
			GridUniqueColumnInfo info = new GridUniqueColumnInfo(this);
			foreach(GridViewColumn column in ColumnHelper.AllVisibleColumns)
				properties.Items.Add(CreateDefaultLayoutItem(column, info));
			return properties;
		}
		// Builds the default edit form layout properties from the computed layout.
		public GridViewFormLayoutProperties CreateDefaultEditFormLayoutProperties() {
			GridViewFormLayoutProperties properties = CreateDefaultLayoutProperties();
			GridUniqueColumnInfo info = new GridUniqueColumnInfo(this);
			int colCount = Math.Max(1, properties.ColCount);
			foreach(List<GridViewEditFormLayoutItem> row in EditFormLayout) {
				foreach(GridViewEditFormLayoutItem item in row) {
					if(item.Column == null) continue;
					GridViewColumnLayoutItem layoutItem = CreateDefaultLayoutItem(item.Column, info);
					AssignColumnEditFormSettingsToLayoutItem(layoutItem, item, colCount);
					properties.Items.Add(layoutItem);
				}
			}
			properties.Items.Add(CreateDefaultEditModeCommandLayoutItem(colCount, Unit.Empty));
			return properties;
		}

		// Events of the grid view.
		protected internal virtual void RaiseHtmlFooterCellPrepared(GridViewColumn column, int visibleIndex, TableCell cell) {
			RaiseEvent(EventHtmlFooterCellPrepared, new ASPxGridViewTableFooterCellEventArgs(this, column, visibleIndex, cell));
		}
		protected internal virtual void RaiseCustomGroupDisplayText(ASPxGridViewColumnDisplayTextEventArgs e) { RaiseEvent(EventCustomGroupDisplayText, e); }
		protected internal override ASPxGridColumnDisplayTextEventArgs CreateColumnDisplayTextEventArgs(IWebGridDataColumn column, int visibleIndex, IValueProvider provider, object value) {
			return new ASPxGridViewColumnDisplayTextEventArgs(column as GridViewDataColumn, visibleIndex, value, provider);
		}
		public event ASPxGridViewTableRowEventHandler HtmlRowCreated { add { Events.AddHandler(EventHtmlRowCreated, value); } remove { Events.RemoveHandler(EventHtmlRowCreated, value); } }
		public event ASPxGridViewTableRowEventHandler HtmlRowPrepared { add { Events.AddHandler(EventHtmlRowPrepared, value); } remove { Events.RemoveHandler(EventHtmlRowPrepared, value); } }
		public event ASPxGridViewAutoFilterEventHandler ProcessColumnAutoFilter { add { Events.AddHandler(EventProcessColumnAutoFilter, value); } remove { Events.RemoveHandler(EventProcessColumnAutoFilter, value); } }
		public event ASPxGridViewOnClickRowFilterEventHandler ProcessOnClickRowFilter { add { Events.AddHandler(EventProcessOnClickRowFilter, value); } remove { Events.RemoveHandler(EventProcessOnClickRowFilter, value); } }
		public event ASPxGridViewEditorCreateEventHandler AutoFilterCellEditorCreate { add { Events.AddHandler(EventAutoFilterCellEditorCreate, value); } remove { Events.RemoveHandler(EventAutoFilterCellEditorCreate, value); } }
		public event ASPxGridViewEditorEventHandler AutoFilterCellEditorInitialize { add { Events.AddHandler(EventAutoFilterCellEditorInitialize, value); } remove { Events.RemoveHandler(EventAutoFilterCellEditorInitialize, value); } }
		public event ASPxGridViewContextMenuItemClickEventHandler ContextMenuItemClick { add { Events.AddHandler(EventContextMenuItemClick, value); } remove { Events.RemoveHandler(EventContextMenuItemClick, value); } }
		public event ASPxGridViewContextMenuItemVisibilityEventHandler ContextMenuItemVisibility { add { Events.AddHandler(EventContextMenuItemVisibility, value); } remove { Events.RemoveHandler(EventContextMenuItemVisibility, value); } }
		public event ASPxGridViewFillContextMenuItemsEventHandler FillContextMenuItems { add { Events.AddHandler(EventFillContextMenuItems, value); } remove { Events.RemoveHandler(EventFillContextMenuItems, value); } }
		public event ASPxGridViewAddSummaryItemViaContextMenuEventHandler AddSummaryItemViaContextMenu { add { Events.AddHandler(EventAddSummaryItemViaContextMenu, value); } remove { Events.RemoveHandler(EventAddSummaryItemViaContextMenu, value); } }
		public event ASPxGridViewCustomCellMergeEventHandler CustomCellMerge { add { Events.AddHandler(EventCustomCellMerge, value); } remove { Events.RemoveHandler(EventCustomCellMerge, value); } }
		public event FilterControlColumnsCreatedEventHandler FilterControlColumnsCreated { add { Events.AddHandler(EventFilterControlColumnsCreated, value); } remove { Events.RemoveHandler(EventFilterControlColumnsCreated, value); } }
		public event FilterControlCriteriaValueEditorCreateEventHandler FilterControlCriteriaValueEditorCreate { add { Events.AddHandler(EventFilterControlCriteriaValueEditorCreate, value); } remove { Events.RemoveHandler(EventFilterControlCriteriaValueEditorCreate, value); } }
		public event FilterControlCriteriaValueEditorInitializeEventHandler FilterControlCriteriaValueEditorInitialize { add { Events.AddHandler(EventFilterControlCriteriaValueEditorInitialize, value); } remove { Events.RemoveHandler(EventFilterControlCriteriaValueEditorInitialize, value); } }
		public event FilterControlCustomValueDisplayTextEventHandler FilterControlCustomValueDisplayText { add { Events.AddHandler(EventFilterControlCustomValueDisplayText, value); } remove { Events.RemoveHandler(EventFilterControlCustomValueDisplayText, value); } }
		public event FilterControlOperationVisibilityEventHandler FilterControlOperationVisibility { add { Events.AddHandler(EventFilterControlOperationVisibility, value); } remove { Events.RemoveHandler(EventFilterControlOperationVisibility, value); } }
		public event FilterControlParseValueEventHandler FilterControlParseValue { add { Events.AddHandler(EventFilterControlParseValue, value); } remove { Events.RemoveHandler(EventFilterControlParseValue, value); } }
		public event CustomFilterExpressionDisplayTextEventHandler CustomFilterExpressionDisplayText { add { Events.AddHandler(EventCustomFilterExpressionDisplayText, value); } remove { Events.RemoveHandler(EventCustomFilterExpressionDisplayText, value); } }
	}

	// The card view: its columns, settings and the layout of a card.
	public partial class ASPxCardView : ASPxGridBase {
		CardViewFormLayoutProperties cardLayoutProperties;
		ASPxCardViewFilterControlSettings settingsFilterControl;
		CardViewImages images;
		EditorImages imagesEditors;
		FilterControlImages imagesFilterControl;
		CardViewStyles styles;
		PagerStyles stylesPager;
		MenuStyles stylesToolbar;
		EditorStyles stylesEditors;
		CardViewPopupControlStyles stylesPopup;
		FilterControlStyles stylesFilterControl;
		public ASPxCardView() { }
		public CardViewColumnCollection Columns { get { return (CardViewColumnCollection)ColumnsInternal; } }
		protected override GridColumnCollection CreateColumnCollection() { return new CardViewColumnCollection(this); }
		protected override IWebGridDataColumn CreateEditColumn(Type dataType) { return new CardViewColumn(); }
		public CardViewClientSideEvents ClientSideEvents { get { return (CardViewClientSideEvents)ClientSideEventsInternal; } }
		protected override ClientSideEventsBase CreateClientSideEvents() { return new CardViewClientSideEvents(this); }
		public ASPxCardViewSettings Settings { get { return (ASPxCardViewSettings)SettingsInternal; } }
		protected override ASPxGridSettings CreateGridSettings() { return new ASPxCardViewSettings(this); }
		public ASPxCardViewBehaviorSettings SettingsBehavior { get { return (ASPxCardViewBehaviorSettings)SettingsBehaviorInternal; } }
		protected override ASPxGridBehaviorSettings CreateBehaviorSettings() { return new ASPxCardViewBehaviorSettings(this); }
		public ASPxCardViewPagerSettings SettingsPager { get { return (ASPxCardViewPagerSettings)SettingsPagerInternal; } }
		protected override ASPxGridPagerSettings CreateSettingsPager() { return new ASPxCardViewPagerSettings(this); }
		public new ASPxCardViewEditingSettings SettingsEditing { get { return (ASPxCardViewEditingSettings)SettingsEditingInternal; } }
		protected override ASPxGridEditingSettings CreateSettingsEditing() { return new ASPxCardViewEditingSettings(this); }
		public ASPxCardViewTextSettings SettingsText { get { return (ASPxCardViewTextSettings)SettingsTextInternal; } }
		protected override ASPxGridTextSettings CreateSettingsText() { return new ASPxCardViewTextSettings(this); }
		public ASPxCardViewCookiesSettings SettingsCookies { get { return (ASPxCardViewCookiesSettings)SettingsCookiesInternal; } }
		protected override ASPxGridCookiesSettings CreateCookiesSettings() { return new ASPxCardViewCookiesSettings(this); }
		public new ASPxCardViewCommandButtonSettings SettingsCommandButton { get { return (ASPxCardViewCommandButtonSettings)base.SettingsCommandButton; } }
		protected override ASPxGridCommandButtonSettings CreateCommandButtonSettings() { return new ASPxCardViewCommandButtonSettings(this); }
		public new ASPxCardViewPopupControlSettings SettingsPopup { get { return (ASPxCardViewPopupControlSettings)base.SettingsPopup; } }
		protected override ASPxGridPopupControlSettings CreatePopupSettings() { return new ASPxCardViewPopupControlSettings(this); }
		public new ASPxCardViewDataSecuritySettings SettingsDataSecurity { get { return (ASPxCardViewDataSecuritySettings)base.SettingsDataSecurity; } }
		protected override ASPxGridDataSecuritySettings CreateDataSecuritySettings() { return new ASPxCardViewDataSecuritySettings(this); }
		public ASPxCardViewFilterControlSettings SettingsFilterControl { get { return settingsFilterControl ?? (settingsFilterControl = new ASPxCardViewFilterControlSettings(this)); } }
		public GridFormLayoutProperties EditFormLayoutProperties { get { return EditFormLayoutPropertiesInternal; } }
		protected override GridFormLayoutProperties CreateEditFormLayoutProperties() { return new CardViewFormLayoutProperties(this); }
		public CardViewFormLayoutProperties CardLayoutProperties { get { return cardLayoutProperties ?? (cardLayoutProperties = CreateCardLayoutProperties()); } }
		protected virtual CardViewFormLayoutProperties CreateCardLayoutProperties() { return new CardViewFormLayoutProperties(this); }
		public CardViewToolbarCollection Toolbars { get { return (CardViewToolbarCollection)ToolbarsInternal; } }
		protected override GridToolbarCollection CreateToolbars() { return new CardViewToolbarCollection(this); }
		protected override GridToolbarHelper CreateToolbarHelper() { return new CardViewToolbarHelper(this); }
		protected override int GetDataProxyPageSize() {
			if(PageIndexInternal < 0 || SettingsPager.Mode == GridViewPagerMode.ShowAllRecords) return 0;
			return SettingsPager.ItemsPerPage;
		}
		protected override void SetPageSizeInternal(int newPageSize) {
			if(newPageSize > 0) SettingsPager.ItemsPerPage = newPageSize;
			base.SetPageSizeInternal(newPageSize < 0 ? newPageSize : SettingsPager.ItemsPerPage);
		}
		protected virtual CardViewFormLayoutProperties CreateDefaultLayoutProperties() { return new CardViewFormLayoutProperties(this); }
		protected virtual CardViewColumnLayoutItem CreateDefaultLayoutItem(CardViewColumn column, GridUniqueColumnInfo info) {
			if(info != null) return new CardViewColumnLayoutItem() { ColumnName = info.GetUniqueColumnName(column) };
			return new CardViewColumnLayoutItem(column);
		}
		protected virtual CardViewCommandLayoutItem CreateDefaultCommandLayoutItem() { return new CardViewCommandLayoutItem() { HorizontalAlign = CommandLayoutItemDefaultHorizontalAlign }; }
		protected virtual FormLayoutHorizontalAlign CommandLayoutItemDefaultHorizontalAlign { get { return FormLayoutHorizontalAlign.Right; } }
		protected virtual EditModeCommandLayoutItem CreateDefaultEditModeCommandLayoutItem() { return new EditModeCommandLayoutItem(); }
		protected override IStateManager[] GetStateManagedObjects() {
			return base.GetStateManagedObjects().Concat(new IStateManager[] { CardLayoutProperties, EditFormLayoutProperties }).ToArray();
		}
		public CardViewImages Images { get { return images ?? (images = new CardViewImages(this)); } }
		public EditorImages ImagesEditors { get { return imagesEditors ?? (imagesEditors = new EditorImages(this)); } }
		public FilterControlImages ImagesFilterControl { get { return imagesFilterControl ?? (imagesFilterControl = new FilterControlImages(this)); } }
		public CardViewStyles Styles { get { return styles ?? (styles = new CardViewStyles(this)); } }
		public PagerStyles StylesPager { get { return stylesPager ?? (stylesPager = new PagerStyles(this)); } }
		public MenuStyles StylesToolbar { get { return stylesToolbar ?? (stylesToolbar = new MenuStyles(this)); } }
		public EditorStyles StylesEditors { get { return stylesEditors ?? (stylesEditors = new EditorStyles(this)); } }
		public CardViewPopupControlStyles StylesPopup { get { return stylesPopup ?? (stylesPopup = new CardViewPopupControlStyles(this)); } }
		public FilterControlStyles StylesFilterControl { get { return stylesFilterControl ?? (stylesFilterControl = new FilterControlStyles(this)); } }
		public event FilterControlColumnsCreatedEventHandler FilterControlColumnsCreated { add { Events.AddHandler(EventFilterControlColumnsCreated, value); } remove { Events.RemoveHandler(EventFilterControlColumnsCreated, value); } }
	}

	// Settings of a grid: Grid is the owner control.
	public partial class ASPxGridSettingsBase : PropertiesBase {
		public ASPxGridSettingsBase(ASPxGridBase grid) : base(grid) { GridBase = grid; }
		protected ASPxGridBase GridBase { get; private set; }
	}

	// What the grid shows: headers, filter row, footer, panels, grid lines and scroll bars.
	public abstract partial class ASPxGridSettings : ASPxGridSettingsBase {
		protected ASPxGridSettings(ASPxGridBase grid) : base(grid) { }
		bool Get(string name, bool defaultValue) { return GetBoolProperty(name, defaultValue); }
		void Set(string name, bool defaultValue, bool value) { SetBoolProperty(name, defaultValue, value); Changed(); }
		public bool ShowColumnHeaders { get { return Get("ShowColumnHeaders", true); } set { Set("ShowColumnHeaders", true, value); } }
		public bool ShowFilterRow { get { return Get("ShowFilterRow", false); } set { Set("ShowFilterRow", false, value); } }
		public bool ShowFilterRowMenu { get { return Get("ShowFilterRowMenu", false); } set { Set("ShowFilterRowMenu", false, value); } }
		public bool ShowFooter { get { return Get("ShowFooter", false); } set { Set("ShowFooter", false, value); } }
		public bool ShowHeaderFilterButton { get { return Get("ShowHeaderFilterButton", false); } set { Set("ShowHeaderFilterButton", false, value); } }
		public bool ShowTitlePanel { get { return Get("ShowTitlePanel", false); } set { Set("ShowTitlePanel", false, value); } }
		public GridViewStatusBarMode ShowStatusBar {
			get { return (GridViewStatusBarMode)GetEnumProperty("ShowStatusBar", GridViewStatusBarMode.Auto); }
			set { SetEnumProperty("ShowStatusBar", GridViewStatusBarMode.Auto, value); Changed(); }
		}
		public ScrollBarMode VerticalScrollBarMode {
			get { return (ScrollBarMode)GetEnumProperty("VerticalScrollBarMode", ScrollBarMode.Hidden); }
			set { SetEnumProperty("VerticalScrollBarMode", ScrollBarMode.Hidden, value); Changed(); }
		}
		public ScrollBarMode HorizontalScrollBarMode {
			get { return (ScrollBarMode)GetEnumProperty("HorizontalScrollBarMode", ScrollBarMode.Hidden); }
			set { SetEnumProperty("HorizontalScrollBarMode", ScrollBarMode.Hidden, value); Changed(); }
		}
		public int VerticalScrollableHeight {
			get { return GetIntProperty("VerticalScrollableHeight", 200); }
			set { SetIntProperty("VerticalScrollableHeight", 200, value); Changed(); }
		}
		public GridLines GridLines {
			get { return (GridLines)GetEnumProperty("GridLines", GridLines.Both); }
			set { SetEnumProperty("GridLines", GridLines.Both, value); Changed(); }
		}
	}
	public partial class ASPxGridViewSettings : ASPxGridSettings {
		public ASPxGridViewSettings(ASPxGridView grid) : base(grid) { }
		protected ASPxGridView Grid { get { return (ASPxGridView)GridBase; } }
		public bool ShowGroupPanel { get { return GetBoolProperty("ShowGroupPanel", false); } set { SetBoolProperty("ShowGroupPanel", false, value); Changed(); } }
		public bool ShowGroupButtons { get { return GetBoolProperty("ShowGroupButtons", true); } set { SetBoolProperty("ShowGroupButtons", true, value); Changed(); } }
		public bool ShowGroupedColumns { get { return GetBoolProperty("ShowGroupedColumns", false); } set { SetBoolProperty("ShowGroupedColumns", false, value); Changed(); } }
		public bool ShowGroupFooter { get { return GetBoolProperty("ShowGroupFooter", false); } set { SetBoolProperty("ShowGroupFooter", false, value); Changed(); } }
		public bool ShowPreview { get { return GetBoolProperty("ShowPreview", false); } set { SetBoolProperty("ShowPreview", false, value); Changed(); } }
	}
	public partial class ASPxCardViewSettings : ASPxGridSettings {
		public ASPxCardViewSettings(ASPxCardView grid) : base(grid) { }
		protected ASPxCardView Grid { get { return (ASPxCardView)GridBase; } }
		public bool ShowCardHeader { get { return GetBoolProperty("ShowCardHeader", false); } set { SetBoolProperty("ShowCardHeader", false, value); Changed(); } }
		public bool ShowCardFooter { get { return GetBoolProperty("ShowCardFooter", false); } set { SetBoolProperty("ShowCardFooter", false, value); Changed(); } }
		public bool ShowHeaderPanel { get { return GetBoolProperty("ShowHeaderPanel", false); } set { SetBoolProperty("ShowHeaderPanel", false, value); Changed(); } }
		public bool ShowSummaryPanel { get { return GetBoolProperty("ShowSummaryPanel", false); } set { SetBoolProperty("ShowSummaryPanel", false, value); Changed(); } }
	}

	// How the grid behaves: sorting, selection, focus and hot tracking.
	public abstract partial class ASPxGridBehaviorSettings : ASPxGridSettingsBase {
		protected ASPxGridBehaviorSettings(ASPxGridBase grid) : base(grid) { }
		bool Get(string name, bool defaultValue) { return GetBoolProperty(name, defaultValue); }
		void Set(string name, bool defaultValue, bool value) { SetBoolProperty(name, defaultValue, value); Changed(); }
		public bool AllowSort { get { return Get("AllowSort", true); } set { Set("AllowSort", true, value); } }
		public bool AllowFocusedRow { get { return Get("AllowFocusedRow", false); } set { Set("AllowFocusedRow", false, value); } }
		public bool AllowSelectByRowClick { get { return Get("AllowSelectByRowClick", false); } set { Set("AllowSelectByRowClick", false, value); } }
		public bool AllowSelectSingleRowOnly { get { return Get("AllowSelectSingleRowOnly", false); } set { Set("AllowSelectSingleRowOnly", false, value); } }
		public bool ConfirmDelete { get { return Get("ConfirmDelete", false); } set { Set("ConfirmDelete", false, value); } }
		public bool EnableRowHotTrack { get { return Get("EnableRowHotTrack", false); } set { Set("EnableRowHotTrack", false, value); } }
		public bool ProcessSelectionChangedOnServer { get { return Get("ProcessSelectionChangedOnServer", false); } set { Set("ProcessSelectionChangedOnServer", false, value); } }
		public bool ProcessFocusedRowChangedOnServer { get { return Get("ProcessFocusedRowChangedOnServer", false); } set { Set("ProcessFocusedRowChangedOnServer", false, value); } }
		public bool AllowHeaderFilter { get { return Get("AllowHeaderFilter", true); } set { Set("AllowHeaderFilter", true, value); } }
		public bool AllowEllipsisInText { get { return Get("AllowEllipsisInText", false); } set { Set("AllowEllipsisInText", false, value); } }
		public ColumnSortMode SortMode {
			get { return (ColumnSortMode)GetEnumProperty("SortMode", ColumnSortMode.Default); }
			set { SetEnumProperty("SortMode", ColumnSortMode.Default, value); Changed(); }
		}
	}
	public partial class ASPxGridViewBehaviorSettings : ASPxGridBehaviorSettings {
		public ASPxGridViewBehaviorSettings(ASPxGridView grid) : base(grid) { }
		protected ASPxGridView Grid { get { return (ASPxGridView)GridBase; } }
		public bool AllowGroup { get { return GetBoolProperty("AllowGroup", true); } set { SetBoolProperty("AllowGroup", true, value); Changed(); } }
		public bool AllowDragDrop { get { return GetBoolProperty("AllowDragDrop", true); } set { SetBoolProperty("AllowDragDrop", true, value); Changed(); } }
		public bool AutoExpandAllGroups { get { return GetBoolProperty("AutoExpandAllGroups", false); } set { SetBoolProperty("AutoExpandAllGroups", false, value); Changed(); } }
		public bool AllowCellMerge { get { return GetBoolProperty("AllowCellMerge", false); } set { SetBoolProperty("AllowCellMerge", false, value); Changed(); } }
		public bool EnableCustomizationWindow { get { return GetBoolProperty("EnableCustomizationWindow", false); } set { SetBoolProperty("EnableCustomizationWindow", false, value); Changed(); } }
		public bool AllowFixedGroups { get { return GetBoolProperty("AllowFixedGroups", false); } set { SetBoolProperty("AllowFixedGroups", false, value); Changed(); } }
	}
	public partial class ASPxCardViewBehaviorSettings : ASPxGridBehaviorSettings {
		public ASPxCardViewBehaviorSettings(ASPxCardView grid) : base(grid) { }
		protected ASPxCardView Grid { get { return (ASPxCardView)GridBase; } }
	}

	// Which cookies keep the grid's state.
	public partial class ASPxGridCookiesSettings : ASPxGridSettingsBase {
		public ASPxGridCookiesSettings(ASPxGridBase grid) : base(grid) { }
		public bool Enabled {
			get { return GetBoolProperty("Enabled", false); }
			set { SetBoolProperty("Enabled", false, value); Changed(); }
		}
		public string CookiesID {
			get { return GetStringProperty("CookiesID", string.Empty); }
			set { SetStringProperty("CookiesID", string.Empty, value); Changed(); }
		}
		public bool StorePaging {
			get { return GetBoolProperty("StorePaging", true); }
			set { SetBoolProperty("StorePaging", true, value); Changed(); }
		}
		public bool StoreColumnsVisiblePosition {
			get { return GetBoolProperty("StoreColumnsVisiblePosition", true); }
			set { SetBoolProperty("StoreColumnsVisiblePosition", true, value); Changed(); }
		}
	}
	public partial class ASPxGridViewCookiesSettings : ASPxGridCookiesSettings {
		public ASPxGridViewCookiesSettings(ASPxGridView grid) : base(grid) { }
		protected ASPxGridView Grid { get { return (ASPxGridView)GridBase; } }
		public bool StoreColumnsWidth {
			get { return GetBoolProperty("StoreColumnsWidth", true); }
			set { SetBoolProperty("StoreColumnsWidth", true, value); Changed(); }
		}
		public bool StoreControlWidth {
			get { return GetBoolProperty("StoreControlWidth", true); }
			set { SetBoolProperty("StoreControlWidth", true, value); Changed(); }
		}
	}
	public partial class ASPxCardViewCookiesSettings : ASPxGridCookiesSettings {
		public ASPxCardViewCookiesSettings(ASPxCardView grid) : base(grid) { }
	}

	// Batch editing: how a cell or row starts editing and whether deleted rows stay visible.
	public partial class GridBatchEditSettings : ASPxGridSettingsBase {
		public GridBatchEditSettings(ASPxGridBase grid) : base(grid) { }
		public GridBatchEditMode EditMode {
			get { return (GridBatchEditMode)GetEnumProperty("EditMode", GridBatchEditMode.Cell); }
			set { SetEnumProperty("EditMode", GridBatchEditMode.Cell, value); Changed(); }
		}
		public GridBatchEditStartEditAction StartEditAction {
			get { return (GridBatchEditStartEditAction)GetEnumProperty("StartEditAction", GridBatchEditStartEditAction.Click); }
			set { SetEnumProperty("StartEditAction", GridBatchEditStartEditAction.Click, value); Changed(); }
		}
		public bool ShowConfirmOnLosingChanges {
			get { return GetBoolProperty("ShowConfirmOnLosingChanges", true); }
			set { SetBoolProperty("ShowConfirmOnLosingChanges", true, value); Changed(); }
		}
		public bool HighlightDeletedItems {
			get { return GetBoolProperty("HighlightDeletedItems", false); }
			set { SetBoolProperty("HighlightDeletedItems", false, value); Changed(); }
		}
		// Which side of a batch editor its error image shows on.
		public GridBatchEditErrorImagePosition ErrorImagePosition {
			get { return (GridBatchEditErrorImagePosition)GetEnumProperty("ErrorImagePosition", GridBatchEditErrorImagePosition.Right); }
			set { SetEnumProperty("ErrorImagePosition", GridBatchEditErrorImagePosition.Right, value); Changed(); }
		}
	}
	public partial class GridViewBatchEditSettings : GridBatchEditSettings {
		public GridViewBatchEditSettings(ASPxGridView grid) : base(grid) { }
	}
	public partial class CardViewBatchEditSettings : GridBatchEditSettings {
		public CardViewBatchEditSettings(ASPxCardView grid) : base(grid) { }
	}

	// Editing: the edit mode, the edit form's column count, the new row's place and batch editing.
	public abstract partial class ASPxGridEditingSettings : ASPxGridSettingsBase {
		GridBatchEditSettings batchEditSettings;
		protected ASPxGridEditingSettings(ASPxGridBase grid) : base(grid) { }
		public GridBatchEditSettings BatchEditSettings { get { return batchEditSettings ?? (batchEditSettings = CreateBatchEditSettings()); } }
		protected virtual GridBatchEditSettings CreateBatchEditSettings() { return new GridBatchEditSettings(GridBase); }
		public virtual int EditFormColumnCount {
			get { return GetIntProperty("EditFormColumnCount", GetDefaultEditFormColumnCount()); }
			set { CommonUtils.CheckNegativeOrZeroValue(value, "EditFormColumnCount"); SetIntProperty("EditFormColumnCount", GetDefaultEditFormColumnCount(), value); Changed(); }
		}
		protected virtual int GetDefaultEditFormColumnCount() { return 2; }
		protected override IStateManager[] GetStateManagedObjects() { return new IStateManager[] { BatchEditSettings }; }
	}
	public partial class ASPxGridViewEditingSettings : ASPxGridEditingSettings {
		public ASPxGridViewEditingSettings(ASPxGridView grid) : base(grid) { }
		protected ASPxGridView Grid { get { return (ASPxGridView)GridBase; } }
		public new GridViewBatchEditSettings BatchEditSettings { get { return (GridViewBatchEditSettings)base.BatchEditSettings; } }
		protected override GridBatchEditSettings CreateBatchEditSettings() { return new GridViewBatchEditSettings(Grid); }
		public GridViewEditingMode Mode {
			get { return (GridViewEditingMode)GetEnumProperty("Mode", GridViewEditingMode.EditForm); }
			set { SetEnumProperty("Mode", GridViewEditingMode.EditForm, value); Changed(); }
		}
		public GridViewNewItemRowPosition NewItemRowPosition {
			get { return (GridViewNewItemRowPosition)GetEnumProperty("NewItemRowPosition", GridViewNewItemRowPosition.Top); }
			set { SetEnumProperty("NewItemRowPosition", GridViewNewItemRowPosition.Top, value); Changed(); }
		}
		public bool UseFormLayout {
			get { return GetBoolProperty("UseFormLayout", true); }
			set { SetBoolProperty("UseFormLayout", true, value); Changed(); }
		}
		public bool IsInline { get { return Mode == GridViewEditingMode.Inline; } }
		public bool IsEditForm { get { return Mode == GridViewEditingMode.EditForm || Mode == GridViewEditingMode.EditFormAndDisplayRow; } }
		public bool IsPopupEditForm { get { return Mode == GridViewEditingMode.PopupEditForm; } }
		public bool IsBatchEdit { get { return Mode == GridViewEditingMode.Batch; } }
		public bool DisplayEditingRow { get { return Mode == GridViewEditingMode.EditFormAndDisplayRow || Mode == GridViewEditingMode.PopupEditForm; } }
	}
	public partial class ASPxCardViewEditingSettings : ASPxGridEditingSettings {
		public ASPxCardViewEditingSettings(ASPxCardView grid) : base(grid) { }
		protected ASPxCardView Grid { get { return (ASPxCardView)GridBase; } }
		protected override GridBatchEditSettings CreateBatchEditSettings() { return new CardViewBatchEditSettings(Grid); }
		public CardViewEditingMode Mode {
			get { return (CardViewEditingMode)GetEnumProperty("Mode", CardViewEditingMode.EditForm); }
			set { SetEnumProperty("Mode", CardViewEditingMode.EditForm, value); Changed(); }
		}
		public GridViewNewItemRowPosition NewItemPosition {
			get { return (GridViewNewItemRowPosition)GetEnumProperty("NewItemPosition", GridViewNewItemRowPosition.Top); }
			set { SetEnumProperty("NewItemPosition", GridViewNewItemRowPosition.Top, value); Changed(); }
		}
		public bool UseFormLayout {
			get { return GetBoolProperty("UseFormLayout", true); }
			set { SetBoolProperty("UseFormLayout", true, value); Changed(); }
		}
		public bool IsPopupEditForm { get { return Mode == CardViewEditingMode.PopupEditForm; } }
		public bool IsBatchEdit { get { return Mode == CardViewEditingMode.Batch; } }
		public bool DisplayEditingRow { get { return Mode == CardViewEditingMode.PopupEditForm; } }
	}

	// The texts the grid shows; each GetX method gives the set text or the default.
	public abstract partial class ASPxGridTextSettings : ASPxGridSettingsBase {
		protected ASPxGridTextSettings(ASPxGridBase grid) : base(grid) { }
		protected string Get(string name) { return GetStringProperty(name, string.Empty); }
		protected void Set(string name, string value) { SetStringProperty(name, string.Empty, value); Changed(); }
		protected static string Or(string text, string defaultText) { return string.IsNullOrEmpty(text) ? defaultText : text; }
		public string Title { get { return Get("Title"); } set { Set("Title", value); } }
		public string EmptyDataRow { get { return Get("EmptyDataRow"); } set { Set("EmptyDataRow", value); } }
		public string ConfirmDelete { get { return Get("ConfirmDelete"); } set { Set("ConfirmDelete", value); } }
		public string HeaderFilterSelectAll { get { return Get("HeaderFilterSelectAll"); } set { Set("HeaderFilterSelectAll", value); } }
		public string HeaderFilterOkButton { get { return Get("HeaderFilterOkButton"); } set { Set("HeaderFilterOkButton", value); } }
		public string HeaderFilterCancelButton { get { return Get("HeaderFilterCancelButton"); } set { Set("HeaderFilterCancelButton", value); } }
		public string SearchPanelEditorNullText { get { return Get("SearchPanelEditorNullText"); } set { Set("SearchPanelEditorNullText", value); } }
		public string CommandEdit { get { return Get("CommandEdit"); } set { Set("CommandEdit", value); } }
		public string CommandNew { get { return Get("CommandNew"); } set { Set("CommandNew", value); } }
		public string CommandDelete { get { return Get("CommandDelete"); } set { Set("CommandDelete", value); } }
		public string CommandSelect { get { return Get("CommandSelect"); } set { Set("CommandSelect", value); } }
		public string CommandUpdate { get { return Get("CommandUpdate"); } set { Set("CommandUpdate", value); } }
		public string CommandCancel { get { return Get("CommandCancel"); } set { Set("CommandCancel", value); } }
		public string CommandRecover { get { return Get("CommandRecover"); } set { Set("CommandRecover", value); } }
		public string CommandBatchEditUpdate { get { return Get("CommandBatchEditUpdate"); } set { Set("CommandBatchEditUpdate", value); } }
		public string CommandBatchEditCancel { get { return Get("CommandBatchEditCancel"); } set { Set("CommandBatchEditCancel", value); } }
		public string CommandApplySearchPanelFilter { get { return Get("CommandApplySearchPanelFilter"); } set { Set("CommandApplySearchPanelFilter", value); } }
		public string CommandClearSearchPanelFilter { get { return Get("CommandClearSearchPanelFilter"); } set { Set("CommandClearSearchPanelFilter", value); } }
		public string PopupEditFormCaption { get { return Get("PopupEditFormCaption"); } set { Set("PopupEditFormCaption", value); } }
		public virtual string GetEmptyDataRow() { return Or(EmptyDataRow, "No data to display"); }
		public string GetHeaderFilterSelectAll() { return Or(HeaderFilterSelectAll, "(Select All)"); }
		// The text of a command button type; batch editing names Update and Cancel for all changes.
		public virtual string GetCommandButtonText(GridCommandButtonType buttonType, bool isBatchEditMode) {
			switch(buttonType) {
				case GridCommandButtonType.Edit: case GridCommandButtonType.DataRowEditButton: return Or(CommandEdit, "Edit");
				case GridCommandButtonType.New: case GridCommandButtonType.NewRowButton: return Or(CommandNew, "New");
				case GridCommandButtonType.Delete: case GridCommandButtonType.DataRowDeleteButton: return Or(CommandDelete, "Delete");
				case GridCommandButtonType.Select: case GridCommandButtonType.DataRowSelectButton: return Or(CommandSelect, "Select");
				case GridCommandButtonType.Recover: case GridCommandButtonType.DataRowRecoverButton: return Or(CommandRecover, "Recover");
				case GridCommandButtonType.Update: return isBatchEditMode ? Or(CommandBatchEditUpdate, "Save changes") : Or(CommandUpdate, "Update");
				case GridCommandButtonType.Cancel: return isBatchEditMode ? Or(CommandBatchEditCancel, "Cancel changes") : Or(CommandCancel, "Cancel");
				case GridCommandButtonType.BatchEditSaveAllChanges: return Or(CommandBatchEditUpdate, "Save changes");
				case GridCommandButtonType.BatchEditCancelAllChanges: return Or(CommandBatchEditCancel, "Cancel changes");
				case GridCommandButtonType.ApplySearch: case GridCommandButtonType.SearchPanelApplyButton: return Or(CommandApplySearchPanelFilter, "Search");
				case GridCommandButtonType.ClearSearch: case GridCommandButtonType.SearchPanelClearButton: return Or(CommandClearSearchPanelFilter, "Clear");
			}
			return string.Empty;
		}
	}
	public partial class ASPxGridViewTextSettings : ASPxGridTextSettings {
		public ASPxGridViewTextSettings(ASPxGridView grid) : base(grid) { }
		protected ASPxGridView Grid { get { return (ASPxGridView)GridBase; } }
		public string EmptyHeaders { get { return Get("EmptyHeaders"); } set { Set("EmptyHeaders", value); } }
		public string GroupPanel { get { return Get("GroupPanel"); } set { Set("GroupPanel", value); } }
		public string GroupContinuedOnNextPage { get { return Get("GroupContinuedOnNextPage"); } set { Set("GroupContinuedOnNextPage", value); } }
		public string CommandClearFilter { get { return Get("CommandClearFilter"); } set { Set("CommandClearFilter", value); } }
		public string CommandApplyFilter { get { return Get("CommandApplyFilter"); } set { Set("CommandApplyFilter", value); } }
		public string GetEmptyHeaders() { return Or(EmptyHeaders, "Drag a column header here"); }
		public string GetGroupPanel() { return Or(GroupPanel, "Drag a column header here to group by that column"); }
		public string GetGroupContinuedOnNextPage() { return Or(GroupContinuedOnNextPage, "(Continued on the next page)"); }
		public override string GetCommandButtonText(GridCommandButtonType buttonType, bool isBatchEditMode) {
			switch(buttonType) {
				case GridCommandButtonType.ClearFilter: case GridCommandButtonType.FilterRowClearButton: return Or(CommandClearFilter, "Clear");
				case GridCommandButtonType.Apply: case GridCommandButtonType.FilterRowApplyButton: return Or(CommandApplyFilter, "Apply");
			}
			return base.GetCommandButtonText(buttonType, isBatchEditMode);
		}
	}
	public partial class ASPxCardViewTextSettings : ASPxGridTextSettings {
		public ASPxCardViewTextSettings(ASPxCardView grid) : base(grid) { }
		protected ASPxCardView Grid { get { return (ASPxCardView)GridBase; } }
	}

	// Adaptivity of the grid view: when data cells hide and how the hidden ones are laid out.
	public partial class ASPxGridViewAdaptivitySettings : ASPxGridViewSettingsPart {
		GridViewFormLayoutProperties adaptiveDetailLayoutProperties;
		public ASPxGridViewAdaptivitySettings(ASPxGridView grid) : base(grid) { }
		public GridViewAdaptivityMode AdaptivityMode {
			get { return (GridViewAdaptivityMode)GetEnumProperty("AdaptivityMode", GridViewAdaptivityMode.Off); }
			set { SetEnumProperty("AdaptivityMode", GridViewAdaptivityMode.Off, value); Changed(); }
		}
		public int HideDataCellsAtWindowInnerWidth {
			get { return GetIntProperty("HideDataCellsAtWindowInnerWidth", 0); }
			set { CommonUtils.CheckNegativeValue(value, "HideDataCellsAtWindowInnerWidth"); SetIntProperty("HideDataCellsAtWindowInnerWidth", 0, value); Changed(); }
		}
		public bool AllowOnlyOneAdaptiveDetailExpanded {
			get { return GetBoolProperty("AllowOnlyOneAdaptiveDetailExpanded", false); }
			set { SetBoolProperty("AllowOnlyOneAdaptiveDetailExpanded", false, value); Changed(); }
		}
		public GridViewFormLayoutProperties AdaptiveDetailLayoutProperties { get { return adaptiveDetailLayoutProperties ?? (adaptiveDetailLayoutProperties = CreateEditFormLayoutProperties()); } }
		protected virtual GridViewFormLayoutProperties CreateEditFormLayoutProperties() { return new GridViewFormLayoutProperties(Grid); }
		protected override IStateManager[] GetStateManagedObjects() { return new IStateManager[] { AdaptiveDetailLayoutProperties }; }
	}
	// A settings object of the grid view, typed for it.
	public partial class ASPxGridViewSettingsPart : ASPxGridSettingsBase {
		public ASPxGridViewSettingsPart(ASPxGridView grid) : base(grid) { }
		protected ASPxGridView Grid { get { return (ASPxGridView)GridBase; } }
	}
	public partial class ASPxGridViewResizingSettings : ASPxGridViewSettingsPart {
		public ASPxGridViewResizingSettings(ASPxGridView grid) : base(grid) { }
		public bool ColumnResizeMode {
			get { return GetBoolProperty("ColumnResizeMode", false); }
			set { SetBoolProperty("ColumnResizeMode", false, value); Changed(); }
		}
	}
	public partial class ASPxGridViewContextMenuSettings : ASPxGridViewSettingsPart {
		public ASPxGridViewContextMenuSettings(ASPxGridView grid) : base(grid) { }
		public bool Enabled {
			get { return GetBoolProperty("Enabled", false); }
			set { SetBoolProperty("Enabled", false, value); Changed(); }
		}
	}
	public partial class ASPxGridFilterControlSettings : ASPxGridSettingsBase {
		public ASPxGridFilterControlSettings(ASPxGridBase grid) : base(grid) { }
		public bool ViewMode {
			get { return GetBoolProperty("ViewMode", false); }
			set { SetBoolProperty("ViewMode", false, value); Changed(); }
		}
	}
	public partial class ASPxGridViewFilterControlSettings : ASPxGridFilterControlSettings {
		public ASPxGridViewFilterControlSettings(ASPxGridView grid) : base(grid) { }
	}
	public partial class ASPxCardViewFilterControlSettings : ASPxGridFilterControlSettings {
		public ASPxCardViewFilterControlSettings(ASPxCardView grid) : base(grid) { }
	}

	// The card view's pager settings: cards per page in the flow and table layouts.
	public partial class CardViewFlowLayoutSettings : PropertiesBase {
		public CardViewFlowLayoutSettings(ASPxCardView grid) : base(grid) { Grid = grid; }
		protected ASPxCardView Grid { get; private set; }
		public virtual int ItemsPerPage {
			get { return GetIntProperty("ItemsPerPage", 12); }
			set { CommonUtils.CheckNegativeOrZeroValue(value, "ItemsPerPage"); SetIntProperty("ItemsPerPage", 12, value); Changed(); }
		}
	}
	public partial class CardViewTableLayoutSettings : PropertiesBase {
		public CardViewTableLayoutSettings(ASPxCardView grid) : base(grid) { Grid = grid; }
		protected ASPxCardView Grid { get; private set; }
		public int ColumnCount {
			get { return GetIntProperty("ColumnCount", 3); }
			set { CommonUtils.CheckNegativeOrZeroValue(value, "ColumnCount"); SetIntProperty("ColumnCount", 3, value); Changed(); }
		}
		public int RowsPerPage {
			get { return GetIntProperty("RowsPerPage", 3); }
			set { CommonUtils.CheckNegativeOrZeroValue(value, "RowsPerPage"); SetIntProperty("RowsPerPage", 3, value); Changed(); }
		}
	}
	public partial class ASPxCardViewPagerSettings : ASPxGridPagerSettings {
		CardViewFlowLayoutSettings flowLayout;
		CardViewTableLayoutSettings tableLayout;
		public ASPxCardViewPagerSettings(ASPxCardView grid) : base(grid) { }
		protected ASPxCardView Grid { get { return (ASPxCardView)GridBase; } }
		public CardViewFlowLayoutSettings SettingsFlowLayout { get { return flowLayout ?? (flowLayout = CreateFlowLayoutSettings()); } }
		public CardViewTableLayoutSettings SettingsTableLayout { get { return tableLayout ?? (tableLayout = CreateTableLayoutSettings()); } }
		protected virtual CardViewFlowLayoutSettings CreateFlowLayoutSettings() { return new CardViewFlowLayoutSettings(Grid); }
		protected virtual CardViewTableLayoutSettings CreateTableLayoutSettings() { return new CardViewTableLayoutSettings(Grid); }
		public int ItemsPerPage {
			get { return PageSize; }
			set { PageSize = value; }
		}
		protected internal override int PageSize {
			get { return SettingsFlowLayout.ItemsPerPage; }
			set { SettingsFlowLayout.ItemsPerPage = value; }
		}
		protected override IStateManager[] GetStateManagedObjects() {
			return base.GetStateManagedObjects().Concat(new IStateManager[] { SettingsFlowLayout, SettingsTableLayout }).ToArray();
		}
	}

	// The loading panel of a grid: where it shows during a callback.
	public partial class GridViewLoadingPanelSettings : SettingsLoadingPanel {
		public GridViewLoadingPanelSettings(IPropertiesOwner owner) : base(owner) { }
		public GridViewLoadingPanelMode Mode {
			get { return (GridViewLoadingPanelMode)GetEnumProperty("Mode", GridViewLoadingPanelMode.ShowAsPopup); }
			set { SetEnumProperty("Mode", GridViewLoadingPanelMode.ShowAsPopup, value); Changed(); }
		}
	}

	// Event arguments of the grids.
	public partial class ASPxGridColumnEventArgsBase : EventArgs {
		public ASPxGridColumnEventArgsBase(IWebGridColumn column) { ColumnBase = column; }
		protected internal IWebGridColumn ColumnBase { get; private set; }
	}
	public partial class ASPxGridBeforeColumnGroupingSortingEventArgs : ASPxGridColumnEventArgsBase {
		public ASPxGridBeforeColumnGroupingSortingEventArgs(IWebGridDataColumn column, ColumnSortOrder oldSortOrder, int oldSortIndex, int oldGroupIndex) : base(column) {
			OldSortOrder = oldSortOrder;
			OldSortIndex = oldSortIndex;
			OldGroupIndex = oldGroupIndex;
		}
		public ColumnSortOrder OldSortOrder { get; private set; }
		public int OldSortIndex { get; private set; }
		public int OldGroupIndex { get; private set; }
	}
	public partial class ASPxGridBeforeHeaderFilterFillItemsEventArgs : ASPxGridColumnEventArgsBase {
		readonly GridHeaderFilterValues values = new GridHeaderFilterValues();
		public ASPxGridBeforeHeaderFilterFillItemsEventArgs(IWebGridDataColumnBase column) : base(column) { }
		// Values a handler adds; with Handled set they replace the column's own values.
		public GridHeaderFilterValues Values { get { return values; } }
		public bool Handled { get; set; }
		public void AddValue(string displayText, string value) { values.Add(new FilterValue(displayText, value)); }
	}
	public partial class GridCustomColumnSortEventArgs : ASPxGridColumnEventArgsBase {
		public GridCustomColumnSortEventArgs(IWebGridDataColumn column, object value1, object value2, ColumnSortOrder sortOrder) : base(column) {
			Value1 = value1;
			Value2 = value2;
			SortOrder = sortOrder;
		}
		public object Value1 { get; private set; }
		public object Value2 { get; private set; }
		public ColumnSortOrder SortOrder { get; private set; }
		public bool Handled { get; set; }
	}
	public partial class ASPxGridColumnDataEventArgs : ASPxGridColumnEventArgsBase {
		public ASPxGridColumnDataEventArgs(IWebGridDataColumn column, int listSourceRowIndex, object value, bool isGetAction) : base(column) {
			ListSourceRowIndex = listSourceRowIndex;
			Value = value;
			IsGetData = isGetAction;
		}
		public int ListSourceRowIndex { get; private set; }
		public object Value { get; set; }
		public bool IsGetData { get; private set; }
		internal IValueProvider RowValueProvider { get; set; }
		public object GetListSourceFieldValue(string fieldName) { return RowValueProvider != null ? RowValueProvider.GetValue(fieldName) : null; }
	}
	public partial class ASPxGridHeaderFilterEventArgs : ASPxGridColumnEventArgsBase {
		public ASPxGridHeaderFilterEventArgs(IWebGridDataColumnBase column, GridHeaderFilterValues values) : base(column) { Values = values; }
		public GridHeaderFilterValues Values { get; private set; }
		public void AddValue(string displayText, string value) { Values.Add(new FilterValue(displayText, value)); }
	}
	public partial class ASPxGridEditorEventArgs : ASPxGridColumnEventArgsBase {
		public ASPxGridEditorEventArgs(IWebGridDataColumn column, int visibleIndex, ASPxEditBase editor, object keyValue, object value) : base(column) {
			VisibleIndex = visibleIndex;
			Editor = editor;
			KeyValue = keyValue;
			Value = value;
		}
		public int VisibleIndex { get; private set; }
		public ASPxEditBase Editor { get; private set; }
		public object KeyValue { get; private set; }
		public object Value { get; private set; }
	}
	// A command button about to render: a handler may change its text, image, style, render mode,
	// or hide or disable it.
	public partial class ASPxGridCommandButtonEventArgs : EventArgs {
		public ASPxGridCommandButtonEventArgs(GridCommandButtonType buttonType, string text, ImageProperties image, ButtonControlStyles styles, int visibleIndex, bool isEditingRow, GridCommandButtonRenderMode renderMode) {
			ButtonType = buttonType;
			Text = text;
			Image = image ?? new ImageProperties();
			Styles = styles ?? new ButtonControlStyles(null);
			VisibleIndex = visibleIndex;
			IsEditingRow = isEditingRow;
			RenderMode = renderMode;
			Visible = true;
			Enabled = true;
		}
		public GridCommandButtonType ButtonType { get; private set; }
		public string Text { get; set; }
		public ImageProperties Image { get; private set; }
		public ButtonControlStyles Styles { get; private set; }
		public int VisibleIndex { get; private set; }
		public bool IsEditingRow { get; private set; }
		public GridCommandButtonRenderMode RenderMode { get; set; }
		public bool Visible { get; set; }
		public bool Enabled { get; set; }
	}
	// A custom button about to render: Visible and Enabled left at Default keep the button's own rules.
	public partial class ASPxGridCustomCommandButtonEventArgs : EventArgs {
		public ASPxGridCustomCommandButtonEventArgs(string buttonID, string text, ImageProperties image, ButtonControlStyles styles, int visibleIndex, bool isEditingRow) {
			ButtonID = buttonID;
			Text = text;
			Image = image ?? new ImageProperties();
			Styles = styles ?? new ButtonControlStyles(null);
			VisibleIndex = visibleIndex;
			IsEditingRow = isEditingRow;
			Visible = DefaultBoolean.Default;
			Enabled = true;
		}
		public string ButtonID { get; private set; }
		public string Text { get; set; }
		public ImageProperties Image { get; private set; }
		public ButtonControlStyles Styles { get; private set; }
		public int VisibleIndex { get; private set; }
		public bool IsEditingRow { get; private set; }
		public DefaultBoolean Visible { get; set; }
		public bool Enabled { get; set; }
		public GridCommandButtonRenderMode RenderMode { get; set; }
	}
	// The display text of a cell: DisplayText starts as the formatted value; a handler may change it.
	public partial class ASPxGridColumnDisplayTextEventArgs : ASPxGridColumnEventArgsBase {
		readonly IValueProvider provider;
		public ASPxGridColumnDisplayTextEventArgs(IWebGridDataColumn column, int visibleIndex, IValueProvider provider, object value) : base(column) {
			VisibleIndex = visibleIndex;
			this.provider = provider;
			Value = value;
			EncodeHtml = true;
		}
		public int VisibleIndex { get; private set; }
		public object Value { get; private set; }
		public string DisplayText { get; set; }
		public bool EncodeHtml { get; set; }
		public object GetFieldValue(string fieldName) { return provider != null ? provider.GetValue(fieldName) : null; }
	}
	public partial class ASPxGridViewColumnDisplayTextEventArgs : ASPxGridColumnDisplayTextEventArgs {
		public ASPxGridViewColumnDisplayTextEventArgs(GridViewDataColumn column, int visibleIndex, object value, IValueProvider provider) : base(column, visibleIndex, provider, value) { }
		public GridViewDataColumn Column { get { return ColumnBase as GridViewDataColumn; } }
	}
	public partial class ASPxGridToolbarItemClickEventArgs : EventArgs {
		public ASPxGridToolbarItemClickEventArgs(GridToolbarItem item) { ItemBase = item; }
		protected internal GridToolbarItem ItemBase { get; private set; }
		public bool Handled { get; set; }
	}
	// Base of the summary items of the grids.
	public partial class ASPxSummaryItemBase : CollectionItem {
		public string FieldName {
			get { return GetStringProperty("FieldName", string.Empty); }
			set { SetStringProperty("FieldName", string.Empty, value); Changed(); }
		}
		public string DisplayFormat {
			get { return GetStringProperty("DisplayFormat", string.Empty); }
			set { SetStringProperty("DisplayFormat", string.Empty, value); Changed(); }
		}
	}
	public partial class ASPxCardViewSummaryItem : ASPxSummaryItemBase { }
	public partial class ASPxGridSummaryDisplayTextEventArgs : EventArgs {
		public ASPxGridSummaryDisplayTextEventArgs(ASPxSummaryItemBase item, object value, string text) {
			ItemBase = item;
			Value = value;
			Text = text;
			EncodeHtml = true;
		}
		protected internal ASPxSummaryItemBase ItemBase { get; private set; }
		public object Value { get; private set; }
		public string Text { get; set; }
		public bool EncodeHtml { get; set; }
	}
	// Cells and rows of the grid view as they are prepared.
	public partial class ASPxGridViewTableRowEventArgs : EventArgs {
		readonly object keyValue;
		public ASPxGridViewTableRowEventArgs(TableRow row, object keyValue, int visibleIndex, GridViewRowType rowType, ASPxGridView grid) {
			Row = row;
			this.keyValue = keyValue;
			VisibleIndex = visibleIndex;
			RowType = rowType;
			Grid = grid;
		}
		protected ASPxGridView Grid { get; private set; }
		public TableRow Row { get; private set; }
		public int VisibleIndex { get; private set; }
		public GridViewRowType RowType { get; private set; }
		public object KeyValue { get { return keyValue ?? (VisibleIndex >= 0 && Grid != null ? Grid.DataProxy.GetRowKeyValue(VisibleIndex) : null); } }
		public object GetValue(string fieldName) { return Grid != null ? Grid.DataProxy.GetRowValue(VisibleIndex, fieldName) : null; }
	}
	public partial class ASPxGridViewTableCellEventArgs : EventArgs {
		public ASPxGridViewTableCellEventArgs(TableCell cell, object keyValue, int visibleIndex) {
			Cell = cell;
			KeyValue = keyValue;
			VisibleIndex = visibleIndex;
		}
		public TableCell Cell { get; private set; }
		public object KeyValue { get; private set; }
		public int VisibleIndex { get; private set; }
	}
	public partial class ASPxGridViewTableDataCellEventArgs : ASPxGridViewTableCellEventArgs {
		public ASPxGridViewTableDataCellEventArgs(TableCell cell, object keyValue, ASPxGridView grid, int visibleIndex, GridViewDataColumn column) : base(cell, keyValue, visibleIndex) {
			Grid = grid;
			DataColumn = column;
		}
		protected ASPxGridView Grid { get; private set; }
		protected internal GridViewDataColumn DataColumn { get; private set; }
		public object GetValue(string fieldName) { return Grid != null ? Grid.DataProxy.GetRowValue(VisibleIndex, fieldName) : null; }
	}
	public partial class ASPxGridViewTableCommandCellEventArgs : ASPxGridViewTableCellEventArgs {
		public ASPxGridViewTableCommandCellEventArgs(TableCell cell, object keyValue, int visibleIndex, GridViewCommandColumn column, GridViewTableCommandCellType cellType) : base(cell, keyValue, visibleIndex) {
			CommandColumn = column;
			CommandCellType = cellType;
		}
		protected internal GridViewCommandColumn CommandColumn { get; private set; }
		public GridViewTableCommandCellType CommandCellType { get; private set; }
	}
	public partial class ASPxGridViewTableFooterCellEventArgs : EventArgs {
		public ASPxGridViewTableFooterCellEventArgs(ASPxGridView grid, GridViewColumn column, int visibleIndex, TableCell cell) {
			Grid = grid;
			ColumnBase = column;
			VisibleIndex = visibleIndex;
			Cell = cell;
		}
		protected ASPxGridView Grid { get; private set; }
		protected internal GridViewColumn ColumnBase { get; private set; }
		public int VisibleIndex { get; private set; }
		public TableCell Cell { get; private set; }
		public bool IsTotalFooter { get { return VisibleIndex < 0; } }
		public object GetValue(string fieldName) { return Grid != null && VisibleIndex >= 0 ? Grid.DataProxy.GetRowValue(VisibleIndex, fieldName) : null; }
	}
	public partial class ASPxGridCustomCallbackEventArgs : EventArgs {
		public ASPxGridCustomCallbackEventArgs(string parameters) { Parameters = parameters; }
		public string Parameters { get; private set; }
	}
	public partial class ASPxGridCustomButtonCallbackEventArgs : EventArgs {
		public ASPxGridCustomButtonCallbackEventArgs(string buttonID, int visibleIndex) { ButtonID = buttonID; VisibleIndex = visibleIndex; }
		public string ButtonID { get; private set; }
		public int VisibleIndex { get; private set; }
	}
	public delegate void ASPxGridCustomCallbackEventHandler(object sender, ASPxGridCustomCallbackEventArgs e);
	public delegate void ASPxGridCustomButtonCallbackEventHandler(object sender, ASPxGridCustomButtonCallbackEventArgs e);
	public delegate void ASPxGridViewTableRowEventHandler(object sender, ASPxGridViewTableRowEventArgs e);

	// The arguments of the grid view's hidden events: they carry what the event names.
	public partial class ASPxGridViewAutoFilterEventArgs : EventArgs {
		public ASPxGridViewAutoFilterEventArgs(GridViewDataColumn column, string value) { Column = column; Value = value; }
		public GridViewDataColumn Column { get; private set; }
		public string Value { get; set; }
	}
	public partial class ASPxGridViewOnClickRowFilterEventArgs : EventArgs {
		public ASPxGridViewOnClickRowFilterEventArgs(string kind) { Kind = kind; }
		public string Kind { get; private set; }
	}
	public partial class ASPxGridViewEditorCreateEventArgs : EventArgs {
		public ASPxGridViewEditorCreateEventArgs(GridViewDataColumn column, EditPropertiesBase editorProperties) { Column = column; EditorProperties = editorProperties; }
		public GridViewDataColumn Column { get; private set; }
		public EditPropertiesBase EditorProperties { get; set; }
	}
	public partial class ASPxGridViewEditorEventArgs : ASPxGridEditorEventArgs {
		public ASPxGridViewEditorEventArgs(GridViewDataColumn column, int visibleIndex, ASPxEditBase editor, object keyValue, object value) : base(column, visibleIndex, editor, keyValue, value) { }
		public GridViewDataColumn Column { get { return ColumnBase as GridViewDataColumn; } }
	}
	public partial class ASPxGridViewContextMenuItemClickEventArgs : EventArgs { public string ItemName { get; set; } }
	public partial class ASPxGridViewContextMenuItemVisibilityEventArgs : EventArgs { public string ItemName { get; set; } }
	public partial class ASPxGridViewFillContextMenuItemsEventArgs : EventArgs { }
	public partial class ASPxGridViewAddSummaryItemViaContextMenuEventArgs : EventArgs { }
	public partial class ASPxGridViewCustomCellMergeEventArgs : EventArgs {
		public bool Handled { get; set; }
		public bool Merge { get; set; }
	}
	public partial class FilterControlColumnsCreatedEventArgs : EventArgs { }
	public partial class FilterControlCriteriaValueEditorCreateEventArgs : EventArgs { }
	public partial class FilterControlCriteriaValueEditorInitializeEventArgs : EventArgs { }
	public partial class FilterControlCustomValueDisplayTextEventArgs : EventArgs { public string DisplayText { get; set; } }
	public partial class FilterControlOperationVisibilityEventArgs : EventArgs { public bool Visible { get; set; } }
	public partial class FilterControlParseValueEventArgs : EventArgs { public object Value { get; set; } }
	public partial class CustomFilterExpressionDisplayTextEventArgs : EventArgs { public string DisplayText { get; set; } }
	public delegate void ASPxGridViewAutoFilterEventHandler(object sender, ASPxGridViewAutoFilterEventArgs e);
	public delegate void ASPxGridViewOnClickRowFilterEventHandler(object sender, ASPxGridViewOnClickRowFilterEventArgs e);
	public delegate void ASPxGridViewEditorCreateEventHandler(object sender, ASPxGridViewEditorCreateEventArgs e);
	public delegate void ASPxGridViewEditorEventHandler(object sender, ASPxGridViewEditorEventArgs e);
	public delegate void ASPxGridViewContextMenuItemClickEventHandler(object sender, ASPxGridViewContextMenuItemClickEventArgs e);
	public delegate void ASPxGridViewContextMenuItemVisibilityEventHandler(object sender, ASPxGridViewContextMenuItemVisibilityEventArgs e);
	public delegate void ASPxGridViewFillContextMenuItemsEventHandler(object sender, ASPxGridViewFillContextMenuItemsEventArgs e);
	public delegate void ASPxGridViewAddSummaryItemViaContextMenuEventHandler(object sender, ASPxGridViewAddSummaryItemViaContextMenuEventArgs e);
	public delegate void ASPxGridViewCustomCellMergeEventHandler(object sender, ASPxGridViewCustomCellMergeEventArgs e);
	public delegate void FilterControlColumnsCreatedEventHandler(object sender, FilterControlColumnsCreatedEventArgs e);
	public delegate void FilterControlCriteriaValueEditorCreateEventHandler(object sender, FilterControlCriteriaValueEditorCreateEventArgs e);
	public delegate void FilterControlCriteriaValueEditorInitializeEventHandler(object sender, FilterControlCriteriaValueEditorInitializeEventArgs e);
	public delegate void FilterControlCustomValueDisplayTextEventHandler(object sender, FilterControlCustomValueDisplayTextEventArgs e);
	public delegate void FilterControlOperationVisibilityEventHandler(object sender, FilterControlOperationVisibilityEventArgs e);
	public delegate void FilterControlParseValueEventHandler(object sender, FilterControlParseValueEventArgs e);
	public delegate void CustomFilterExpressionDisplayTextEventHandler(object sender, CustomFilterExpressionDisplayTextEventArgs e);

	// A value a header filter offers: its text and the value it filters by.
	public partial class FilterValue {
		public FilterValue(string displayText, string value) { DisplayText = displayText; Value = value; }
		public string DisplayText { get; set; }
		public string Value { get; set; }
		public override string ToString() { return DisplayText; }
	}
	public partial class GridHeaderFilterValues : List<FilterValue> { }

	// The format conditions of a grid.
	public partial class GridFormatConditionBase : CollectionItem {
		public string FieldName {
			get { return GetStringProperty("FieldName", string.Empty); }
			set { SetStringProperty("FieldName", string.Empty, value); Changed(); }
		}
	}
	public partial class GridFormatConditionCollection : Collection<GridFormatConditionBase> {
		public GridFormatConditionCollection(IWebControlObject owner) : base(owner) { }
	}

	// Styles and images of the grids: they store what is set.
	public partial class GridViewCommandColumnStyle : AppearanceStyle {
		public Unit Spacing { get; set; }
	}
	public partial class GridViewStyles : StylesBase {
		public string MSTouchDraggableMarkerCssClassName { get { return "dxMSTouchDraggable"; } }
		GridViewCommandColumnStyle commandColumn;
		AppearanceStyle filterRowMenu;
		AppearanceItemStyle filterRowMenuItem;
		public GridViewStyles(IPropertiesOwner owner) : base(owner) { }
		public GridViewCommandColumnStyle CommandColumn { get { return commandColumn ?? (commandColumn = new GridViewCommandColumnStyle()); } }
		public AppearanceStyle FilterRowMenu { get { return filterRowMenu ?? (filterRowMenu = new AppearanceStyle()); } }
		public AppearanceItemStyle FilterRowMenuItem { get { return filterRowMenuItem ?? (filterRowMenuItem = new AppearanceItemStyle()); } }
		public int GroupButtonWidth {
			get { return GetIntProperty("GroupButtonWidth", 15); }
			set { SetIntProperty("GroupButtonWidth", 15, value); Changed(); }
		}
		public int AdaptiveDetailButtonWidth {
			get { return GetIntProperty("AdaptiveDetailButtonWidth", 28); }
			set { SetIntProperty("AdaptiveDetailButtonWidth", 28, value); Changed(); }
		}
	}
	public partial class CardViewStyles : StylesBase {
		public string FlowLayoutEmptyCardWrapperClassName { get { return "dxcvFECW"; } }
		public CardViewStyles(IPropertiesOwner owner) : base(owner) { }
	}
	public partial class PagerStyles : StylesBase { public PagerStyles(IPropertiesOwner owner) : base(owner) { } }
	public partial class GridViewPagerStyles : PagerStyles { public GridViewPagerStyles(IPropertiesOwner owner) : base(owner) { } }
	public partial class EditorStyles : StylesBase { public EditorStyles(IPropertiesOwner owner) : base(owner) { } }
	public partial class GridViewEditorStyles : EditorStyles { public GridViewEditorStyles(IPropertiesOwner owner) : base(owner) { } }
	public partial class GridViewPopupControlStyles : StylesBase { public GridViewPopupControlStyles(IPropertiesOwner owner) : base(owner) { } }
	public partial class CardViewPopupControlStyles : StylesBase { public CardViewPopupControlStyles(IPropertiesOwner owner) : base(owner) { } }
	public partial class GridViewContextMenuStyles : StylesBase { public GridViewContextMenuStyles(IPropertiesOwner owner) : base(owner) { } }
	public partial class FilterControlStyles : StylesBase { public FilterControlStyles(IPropertiesOwner owner) : base(owner) { } }
	public partial class GridViewImages : ImagesBase { public GridViewImages(IPropertiesOwner owner) : base(owner) { } }
	public partial class CardViewImages : ImagesBase { public CardViewImages(IPropertiesOwner owner) : base(owner) { } }
	public partial class EditorImages : ImagesBase { public EditorImages(IPropertiesOwner owner) : base(owner) { } }
	public partial class GridViewEditorImages : EditorImages { public GridViewEditorImages(IPropertiesOwner owner) : base(owner) { } }
	public partial class FilterControlImages : ImagesBase { public FilterControlImages(IPropertiesOwner owner) : base(owner) { } }

	// The client-side events of a card view.
	public partial class CardViewClientSideEvents : CallbackClientSideEventsBase {
		public CardViewClientSideEvents() { }
		public CardViewClientSideEvents(IPropertiesOwner owner) : base(owner) { }
	}

	// The templates of a grid view, each instantiated by the render side.
	public partial class GridViewTemplates : PropertiesBase {
		public GridViewTemplates(IPropertiesOwner owner) : base(owner) { }
		public ITemplate DataRow { get; set; }
		public ITemplate EmptyDataRow { get; set; }
		public ITemplate PreviewRow { get; set; }
		public ITemplate DetailRow { get; set; }
		public ITemplate FooterRow { get; set; }
		public ITemplate FilterRow { get; set; }
		public ITemplate GroupRow { get; set; }
		public ITemplate DataItem { get; set; }
		public ITemplate FilterCell { get; set; }
		public ITemplate FooterCell { get; set; }
		public ITemplate GroupFooterCell { get; set; }
		public ITemplate GroupFooterRow { get; set; }
		public ITemplate Header { get; set; }
		public ITemplate HeaderCaption { get; set; }
		public ITemplate EditForm { get; set; }
		public ITemplate EditItem { get; set; }
		public ITemplate StatusBar { get; set; }
		public ITemplate PagerBar { get; set; }
		public ITemplate TitlePanel { get; set; }
		public override void Assign(PropertiesBase source) {
			base.Assign(source);
			GridViewTemplates templates = source as GridViewTemplates;
			if(templates == null) return;
			foreach(System.Reflection.PropertyInfo property in typeof(GridViewTemplates).GetProperties())
				if(property.PropertyType == typeof(ITemplate) && property.CanWrite) property.SetValue(this, property.GetValue(templates, null), null);
		}
	}

	// Batch editing of a grid: the rows deleted on the client keep their recover buttons.
	public partial class GridBatchEditHelper {
		public GridBatchEditHelper(ASPxGridBase grid) { Grid = grid; }
		public ASPxGridBase Grid { get; private set; }
		public virtual object GetRecoverButtonsInfo() { return new Hashtable(); }
		// The editor a column's cells are edited with on the client, in the container.
		public virtual ASPxEditBase CreateEditor(IWebGridDataColumn column, WebControl container) {
			return Grid.RenderHelper.CreateEditor(-1, column, container, EditorInplaceMode.Inplace, 1);
		}
	}

	// Whether rows may be edited, inserted and deleted; the defaults come from overridable methods.
	public abstract partial class ASPxGridDataSecuritySettings : ASPxGridSettingsBase {
		protected ASPxGridDataSecuritySettings(ASPxGridBase grid) : base(grid) { }
		public virtual bool AllowEdit {
			get { return GetBoolProperty("AllowEdit", GetDefaultAllowEdit()); }
			set { SetBoolProperty("AllowEdit", GetDefaultAllowEdit(), value); Changed(); }
		}
		public virtual bool AllowInsert {
			get { return GetBoolProperty("AllowInsert", GetDefaultAllowInsert()); }
			set { SetBoolProperty("AllowInsert", GetDefaultAllowInsert(), value); Changed(); }
		}
		public virtual bool AllowDelete {
			get { return GetBoolProperty("AllowDelete", GetDefaultAllowDelete()); }
			set { SetBoolProperty("AllowDelete", GetDefaultAllowDelete(), value); Changed(); }
		}
		protected virtual bool GetDefaultAllowEdit() { return true; }
		protected virtual bool GetDefaultAllowInsert() { return true; }
		protected virtual bool GetDefaultAllowDelete() { return true; }
	}
	public partial class ASPxGridViewDataSecuritySettings : ASPxGridDataSecuritySettings {
		public ASPxGridViewDataSecuritySettings(ASPxGridView grid) : base(grid) { }
	}
	public partial class ASPxCardViewDataSecuritySettings : ASPxGridDataSecuritySettings {
		public ASPxCardViewDataSecuritySettings(ASPxCardView grid) : base(grid) { }
	}

	// A command button: its text, image, styles and how it renders.
	public partial class GridCommandButtonSettings : PropertiesBase {
		ImageProperties image;
		ButtonControlStyles styles;
		public GridCommandButtonSettings(IPropertiesOwner owner) : base(owner) { }
		public string Text {
			get { return GetStringProperty("Text", string.Empty); }
			set { SetStringProperty("Text", string.Empty, value); Changed(); }
		}
		public bool Visible {
			get { return GetBoolProperty("Visible", true); }
			set { SetBoolProperty("Visible", true, value); Changed(); }
		}
		public GridCommandButtonRenderMode RenderMode {
			get { return (GridCommandButtonRenderMode)GetEnumProperty("RenderMode", DefaultButtonRenderMode); }
			set { SetEnumProperty("RenderMode", DefaultButtonRenderMode, value); Changed(); }
		}
		protected virtual GridCommandButtonRenderMode DefaultButtonRenderMode { get { return GridCommandButtonRenderMode.Default; } }
		public ImageProperties Image { get { return image ?? (image = new ImageProperties(this.Owner)); } }
		public ButtonControlStyles Styles { get { return styles ?? (styles = new ButtonControlStyles(this.Owner)); } }
		protected override IStateManager[] GetStateManagedObjects() { return new IStateManager[] { Image, Styles }; }
	}
	public partial class GridViewCommandButtonSettings : GridCommandButtonSettings {
		public GridViewCommandButtonSettings(ASPxGridView grid) : base(grid) { }
	}
	// The adaptive detail buttons show their icon by default.
	public partial class GridViewAdaptiveCommandButtonSettings : GridCommandButtonSettings {
		public GridViewAdaptiveCommandButtonSettings(ASPxGridView grid) : base(grid) { }
		protected override GridCommandButtonRenderMode DefaultButtonRenderMode { get { return GridCommandButtonRenderMode.Image; } }
	}
	public partial class GridViewCustomizationDialogCommandButtonSettings : GridCommandButtonSettings {
		public GridViewCustomizationDialogCommandButtonSettings(IPropertiesOwner owner) : base(owner) { }
	}
	public partial class CardViewCommandButtonSettings : GridCommandButtonSettings {
		public CardViewCommandButtonSettings(ASPxCardView grid) : base(grid) { }
	}

	// The command buttons of a grid, each created once by an overridable factory.
	public abstract partial class ASPxGridCommandButtonSettings : ASPxGridSettingsBase {
		readonly Dictionary<string, PropertiesBase> buttons = new Dictionary<string, PropertiesBase>();
		protected ASPxGridCommandButtonSettings(ASPxGridBase grid) : base(grid) { }
		public bool EncodeHtml {
			get { return GetBoolProperty("EncodeHtml", true); }
			set { SetBoolProperty("EncodeHtml", true, value); Changed(); }
		}
		protected T GetButton<T>(string name, Func<T> create) where T : PropertiesBase {
			PropertiesBase button;
			if(!buttons.TryGetValue(name, out button))
				buttons[name] = button = create();
			return (T)button;
		}
		protected virtual GridCommandButtonSettings CreateButtonSettings() { return new GridCommandButtonSettings(GridBase); }
		protected virtual GridCommandButtonSettings CreateSearchPanelButtonSettings() { return CreateButtonSettings(); }
		public GridCommandButtonSettings NewButton { get { return GetButton("New", CreateButtonSettings); } }
		public GridCommandButtonSettings UpdateButton { get { return GetButton("Update", CreateButtonSettings); } }
		public GridCommandButtonSettings CancelButton { get { return GetButton("Cancel", CreateButtonSettings); } }
		public GridCommandButtonSettings EditButton { get { return GetButton("Edit", CreateButtonSettings); } }
		public GridCommandButtonSettings DeleteButton { get { return GetButton("Delete", CreateButtonSettings); } }
		public GridCommandButtonSettings RecoverButton { get { return GetButton("Recover", CreateButtonSettings); } }
		public GridCommandButtonSettings SelectButton { get { return GetButton("Select", CreateButtonSettings); } }
		public GridCommandButtonSettings SearchPanelApplyButton { get { return GetButton("SearchPanelApply", CreateSearchPanelButtonSettings); } }
		public GridCommandButtonSettings SearchPanelClearButton { get { return GetButton("SearchPanelClear", CreateSearchPanelButtonSettings); } }
		// The buttons keep their settings with these settings' view state, each in its own place.
		protected override IStateManager[] GetStateManagedObjects() {
			return new IStateManager[] { NewButton, UpdateButton, CancelButton, EditButton, DeleteButton, RecoverButton, SelectButton, SearchPanelApplyButton, SearchPanelClearButton };
		}
	}
	public partial class ASPxGridViewCommandButtonSettings : ASPxGridCommandButtonSettings {
		public ASPxGridViewCommandButtonSettings(ASPxGridView grid) : base(grid) { }
		protected ASPxGridView Grid { get { return (ASPxGridView)GridBase; } }
		protected virtual GridCommandButtonSettings CreateAdaptiveButtonSettings() { return new GridViewAdaptiveCommandButtonSettings(Grid); }
		protected virtual GridViewCustomizationDialogCommandButtonSettings CreateCustomizationDialogButtonSettings() { return new GridViewCustomizationDialogCommandButtonSettings(Grid); }
		public GridCommandButtonSettings ApplyFilterButton { get { return GetButton("ApplyFilter", CreateButtonSettings); } }
		public GridCommandButtonSettings ClearFilterButton { get { return GetButton("ClearFilter", CreateButtonSettings); } }
		public GridCommandButtonSettings HideAdaptiveDetailButton { get { return GetButton("HideAdaptiveDetail", CreateAdaptiveButtonSettings); } }
		public GridCommandButtonSettings ShowAdaptiveDetailButton { get { return GetButton("ShowAdaptiveDetail", CreateAdaptiveButtonSettings); } }
		public GridViewCustomizationDialogCommandButtonSettings CustomizationDialogApplyButton { get { return GetButton("CustomizationDialogApply", CreateCustomizationDialogButtonSettings); } }
		public GridViewCustomizationDialogCommandButtonSettings CustomizationDialogCloseButton { get { return GetButton("CustomizationDialogClose", CreateCustomizationDialogButtonSettings); } }
		protected override IStateManager[] GetStateManagedObjects() {
			return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), ApplyFilterButton, ClearFilterButton, HideAdaptiveDetailButton, ShowAdaptiveDetailButton,
				CustomizationDialogApplyButton, CustomizationDialogCloseButton);
		}
	}
	public partial class ASPxCardViewCommandButtonSettings : ASPxGridCommandButtonSettings {
		public ASPxCardViewCommandButtonSettings(ASPxCardView grid) : base(grid) { }
		protected ASPxCardView Grid { get { return (ASPxCardView)GridBase; } }
		public GridCommandButtonSettings EndlessPagingShowMoreCardsButton { get { return GetButton("EndlessPagingShowMoreCards", CreateButtonSettings); } }
		protected override IStateManager[] GetStateManagedObjects() {
			return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), EndlessPagingShowMoreCardsButton);
		}
	}

	// Popup settings of the grid's windows.
	public partial class GridPopupControlAdaptivitySettings : PropertiesBase {
		public GridPopupControlAdaptivitySettings(IPropertiesOwner owner) : base(owner) { }
		protected PopupControlAdaptivityMode DefaultMode { get; set; }
		public PopupControlAdaptivityMode Mode {
			get { return (PopupControlAdaptivityMode)GetEnumProperty("Mode", DefaultMode); }
			set { SetEnumProperty("Mode", DefaultMode, value); Changed(); }
		}
	}
	public partial class GridEditFormPopupControlAdaptivitySettings : GridPopupControlAdaptivitySettings {
		public GridEditFormPopupControlAdaptivitySettings(IPropertiesOwner owner) : base(owner) { }
	}
	public partial class GridPopupSettingsBase : PropertiesBase {
		public GridPopupSettingsBase(IPropertiesOwner owner) : base(owner) { }
		public bool ShowCollapseButton {
			get { return GetBoolProperty("ShowCollapseButton", false); }
			set { SetBoolProperty("ShowCollapseButton", false, value); Changed(); }
		}
		public bool ShowMaximizeButton {
			get { return GetBoolProperty("ShowMaximizeButton", false); }
			set { SetBoolProperty("ShowMaximizeButton", false, value); Changed(); }
		}
		public bool ShowPinButton {
			get { return GetBoolProperty("ShowPinButton", false); }
			set { SetBoolProperty("ShowPinButton", false, value); Changed(); }
		}
		public bool ShowShadow {
			get { return GetBoolProperty("ShowShadow", true); }
			set { SetBoolProperty("ShowShadow", true, value); Changed(); }
		}
	}
	public partial class GridHeaderFilterPopupSettings : GridPopupSettingsBase {
		public GridHeaderFilterPopupSettings(IPropertiesOwner owner) : base(owner) { }
	}
	public partial class GridEditFormPopupSettings : GridPopupSettingsBase {
		GridPopupControlAdaptivitySettings adaptivity;
		public GridEditFormPopupSettings(IPropertiesOwner owner) : base(owner) { }
		public GridPopupControlAdaptivitySettings SettingsAdaptivity { get { return adaptivity ?? (adaptivity = CreateAdaptivitySettings()); } }
		protected virtual GridPopupControlAdaptivitySettings CreateAdaptivitySettings() { return new GridEditFormPopupControlAdaptivitySettings(Owner); }
	}
	public partial class GridViewHeaderFilterPopupSettings : GridHeaderFilterPopupSettings {
		public GridViewHeaderFilterPopupSettings(ASPxGridView grid) : base(grid) { }
	}
	public partial class GridViewEditFormPopupSettings : GridEditFormPopupSettings {
		public GridViewEditFormPopupSettings(ASPxGridView grid) : base(grid) { }
	}
	public partial class GridViewCustomizationWindowPopupSettings : GridPopupSettingsBase {
		public GridViewCustomizationWindowPopupSettings(ASPxGridView grid) : base(grid) { }
	}
	public partial class GridViewFilterControlPopupSettings : GridPopupSettingsBase {
		public GridViewFilterControlPopupSettings(ASPxGridView grid) : base(grid) { }
	}
	public partial class CardViewHeaderFilterPopupSettings : GridHeaderFilterPopupSettings {
		public CardViewHeaderFilterPopupSettings(ASPxCardView grid) : base(grid) { }
	}
	public partial class CardViewEditFormPopupSettings : GridEditFormPopupSettings {
		public CardViewEditFormPopupSettings(ASPxCardView grid) : base(grid) { }
	}
	public partial class CardViewCustomizationWindowPopupSettings : GridPopupSettingsBase {
		public CardViewCustomizationWindowPopupSettings(ASPxCardView grid) : base(grid) { }
	}
	public partial class CardViewFilterControlPopupSettings : GridPopupSettingsBase {
		public CardViewFilterControlPopupSettings(ASPxCardView grid) : base(grid) { }
	}
	public abstract partial class ASPxGridPopupControlSettings : ASPxGridSettingsBase {
		GridHeaderFilterPopupSettings headerFilter;
		GridEditFormPopupSettings editForm;
		protected ASPxGridPopupControlSettings(ASPxGridBase grid) : base(grid) { }
		public GridHeaderFilterPopupSettings HeaderFilter { get { return headerFilter ?? (headerFilter = CreateHeaderFilterPopupSettings()); } }
		public GridEditFormPopupSettings EditForm { get { return editForm ?? (editForm = CreateEditFormSettings()); } }
		protected abstract GridHeaderFilterPopupSettings CreateHeaderFilterPopupSettings();
		protected abstract GridEditFormPopupSettings CreateEditFormSettings();
	}
	public partial class ASPxGridViewPopupControlSettings : ASPxGridPopupControlSettings {
		GridViewCustomizationWindowPopupSettings customizationWindow;
		GridViewFilterControlPopupSettings filterControl;
		public ASPxGridViewPopupControlSettings(ASPxGridView grid) : base(grid) { }
		protected ASPxGridView Grid { get { return (ASPxGridView)GridBase; } }
		public GridViewCustomizationWindowPopupSettings CustomizationWindow { get { return customizationWindow ?? (customizationWindow = new GridViewCustomizationWindowPopupSettings(Grid)); } }
		public GridViewFilterControlPopupSettings FilterControl { get { return filterControl ?? (filterControl = new GridViewFilterControlPopupSettings(Grid)); } }
		protected override GridHeaderFilterPopupSettings CreateHeaderFilterPopupSettings() { return new GridViewHeaderFilterPopupSettings(Grid); }
		protected override GridEditFormPopupSettings CreateEditFormSettings() { return new GridViewEditFormPopupSettings(Grid); }
	}
	public partial class ASPxCardViewPopupControlSettings : ASPxGridPopupControlSettings {
		CardViewCustomizationWindowPopupSettings customizationWindow;
		CardViewFilterControlPopupSettings filterControl;
		public ASPxCardViewPopupControlSettings(ASPxCardView grid) : base(grid) { }
		protected ASPxCardView Grid { get { return (ASPxCardView)GridBase; } }
		public CardViewCustomizationWindowPopupSettings CustomizationWindow { get { return customizationWindow ?? (customizationWindow = new CardViewCustomizationWindowPopupSettings(Grid)); } }
		public CardViewFilterControlPopupSettings FilterControl { get { return filterControl ?? (filterControl = new CardViewFilterControlPopupSettings(Grid)); } }
		protected override GridHeaderFilterPopupSettings CreateHeaderFilterPopupSettings() { return new CardViewHeaderFilterPopupSettings(Grid); }
		protected override GridEditFormPopupSettings CreateEditFormSettings() { return new CardViewEditFormPopupSettings(Grid); }
	}

	// The edit form placement of a column.
	public abstract partial class GridColumnEditFormSettingsBase : PropertiesBase {
		protected GridColumnEditFormSettingsBase(IPropertiesOwner owner) : base(owner) { }
		public int ColumnSpan {
			get { return GetIntProperty("ColumnSpan", 0); }
			set { CommonUtils.CheckNegativeValue(value, "ColumnSpan"); SetIntProperty("ColumnSpan", 0, value); OnChanged(); }
		}
		public int RowSpan {
			get { return GetIntProperty("RowSpan", 1); }
			set { CommonUtils.CheckNegativeOrZeroValue(value, "RowSpan"); SetIntProperty("RowSpan", 1, value); OnChanged(); }
		}
		public ASPxColumnCaptionLocation CaptionLocation {
			get { return (ASPxColumnCaptionLocation)GetEnumProperty("CaptionLocation", ASPxColumnCaptionLocation.Default); }
			set { SetEnumProperty("CaptionLocation", ASPxColumnCaptionLocation.Default, value); OnChanged(); }
		}
		public string Caption {
			get { return GetStringProperty("Caption", string.Empty); }
			set { SetStringProperty("Caption", string.Empty, value); OnChanged(); }
		}
		public DefaultBoolean Visible {
			get { return GetDefaultBooleanProperty("Visible", DefaultBoolean.Default); }
			set { SetDefaultBooleanProperty("Visible", DefaultBoolean.Default, value); OnChanged(); }
		}
		public int VisibleIndex {
			get { return GetIntProperty("VisibleIndex", -1); }
			set { SetIntProperty("VisibleIndex", -1, value); OnChanged(); }
		}
		public virtual void Assign(GridColumnEditFormSettingsBase source) {
			if(source == null) return;
			Caption = source.Caption;
			Visible = source.Visible;
			VisibleIndex = source.VisibleIndex;
			ColumnSpan = source.ColumnSpan;
			RowSpan = source.RowSpan;
			CaptionLocation = source.CaptionLocation;
		}
		protected void OnChanged() { Changed(); }
	}
	public partial class GridColumnEditFormSettings : GridColumnEditFormSettingsBase {
		public GridColumnEditFormSettings(GridViewDataColumn column) : base(column) { Column = column; }
		protected GridViewDataColumn Column { get; private set; }
	}

	public partial class GridViewColumn : WebColumnBase, IPropertiesOwner {
		void IPropertiesOwner.Changed(PropertiesBase properties) { Changed(); }
	}
	public partial class GridViewDataColumn : GridViewColumn { }
	public partial class GridViewCommandColumn : GridViewColumn { }
	public partial class CardViewColumn : WebColumnBase, IPropertiesOwner {
		void IPropertiesOwner.Changed(PropertiesBase properties) { Changed(); }
		public ASPxCardView CardView { get { return Owner as ASPxCardView; } }
	}
}

namespace DevExpress.Web.Data {
	// The arguments of the grids' data editing events: keys, old and new values by field name.
	public partial class ASPxDataBaseUpdatingEventArgs : CancelEventArgs {
		readonly OrderedDictionary keys = new OrderedDictionary();
		public OrderedDictionary Keys { get { return keys; } }
	}
	public partial class ASPxDataUpdatingEventArgs : ASPxDataBaseUpdatingEventArgs {
		readonly OrderedDictionary oldValues = new OrderedDictionary();
		readonly OrderedDictionary newValues = new OrderedDictionary();
		public OrderedDictionary OldValues { get { return oldValues; } }
		public OrderedDictionary NewValues { get { return newValues; } }
	}
	public partial class ASPxDataInsertingEventArgs : CancelEventArgs {
		readonly OrderedDictionary newValues = new OrderedDictionary();
		public OrderedDictionary NewValues { get { return newValues; } }
	}
	public partial class ASPxDataDeletingEventArgs : ASPxDataBaseUpdatingEventArgs {
		readonly OrderedDictionary values = new OrderedDictionary();
		public OrderedDictionary Values { get { return values; } }
	}
	public partial class ASPxDataBaseUpdatedEventArgs : EventArgs {
		public ASPxDataBaseUpdatedEventArgs(int recordsAffected, Exception exception) {
			AffectedRecords = recordsAffected;
			Exception = exception;
		}
		public int AffectedRecords { get; private set; }
		public Exception Exception { get; private set; }
	}
	public partial class ASPxDataUpdatedEventArgs : ASPxDataBaseUpdatedEventArgs {
		public ASPxDataUpdatedEventArgs(int recordsAffected, Exception exception, OrderedDictionary keys, OrderedDictionary oldValues, OrderedDictionary newValues) : base(recordsAffected, exception) {
			Keys = keys;
			OldValues = oldValues;
			NewValues = newValues;
		}
		public OrderedDictionary Keys { get; private set; }
		public OrderedDictionary OldValues { get; private set; }
		public OrderedDictionary NewValues { get; private set; }
	}
	public partial class ASPxDataInsertedEventArgs : ASPxDataBaseUpdatedEventArgs {
		public ASPxDataInsertedEventArgs(int recordsAffected, Exception exception, OrderedDictionary newValues) : base(recordsAffected, exception) { NewValues = newValues; }
		public OrderedDictionary NewValues { get; private set; }
	}
	public partial class ASPxDataDeletedEventArgs : ASPxDataBaseUpdatedEventArgs {
		public ASPxDataDeletedEventArgs(int recordsAffected, Exception exception, OrderedDictionary keys, OrderedDictionary values) : base(recordsAffected, exception) {
			Keys = keys;
			Values = values;
		}
		public OrderedDictionary Keys { get; private set; }
		public OrderedDictionary Values { get; private set; }
	}
	public partial class ASPxStartRowEditingEventArgs : CancelEventArgs {
		public ASPxStartRowEditingEventArgs(object editingKeyValue) { EditingKeyValue = editingKeyValue; }
		public object EditingKeyValue { get; private set; }
	}
	// The new row's values: a handler sets the values the editors start with.
	public partial class ASPxDataInitNewRowEventArgs : EventArgs {
		readonly IDictionary<string, object> values;
		public ASPxDataInitNewRowEventArgs(IDictionary<string, object> values) { this.values = values; }
		public IDictionary<string, object> NewValues { get { return values; } }
	}
	public partial class ASPxDataBatchUpdateEventArgs : EventArgs {
		readonly List<ASPxDataUpdateValues> updateValues = new List<ASPxDataUpdateValues>();
		readonly List<ASPxDataInsertValues> insertValues = new List<ASPxDataInsertValues>();
		readonly List<ASPxDataDeleteValues> deleteValues = new List<ASPxDataDeleteValues>();
		public List<ASPxDataUpdateValues> UpdateValues { get { return updateValues; } }
		public List<ASPxDataInsertValues> InsertValues { get { return insertValues; } }
		public List<ASPxDataDeleteValues> DeleteValues { get { return deleteValues; } }
		public bool Handled { get; set; }
	}
	public partial class ASPxDataUpdateValues { public OrderedDictionary Keys { get; } = new OrderedDictionary(); public OrderedDictionary NewValues { get; } = new OrderedDictionary(); public OrderedDictionary OldValues { get; } = new OrderedDictionary(); }
	public partial class ASPxDataInsertValues { public OrderedDictionary NewValues { get; } = new OrderedDictionary(); }
	public partial class ASPxDataDeleteValues { public OrderedDictionary Keys { get; } = new OrderedDictionary(); public OrderedDictionary Values { get; } = new OrderedDictionary(); }
	public delegate void ASPxDataUpdatingEventHandler(object sender, ASPxDataUpdatingEventArgs e);
	public delegate void ASPxDataUpdatedEventHandler(object sender, ASPxDataUpdatedEventArgs e);
	public delegate void ASPxDataInsertingEventHandler(object sender, ASPxDataInsertingEventArgs e);
	public delegate void ASPxDataInsertedEventHandler(object sender, ASPxDataInsertedEventArgs e);
	public delegate void ASPxDataDeletingEventHandler(object sender, ASPxDataDeletingEventArgs e);
	public delegate void ASPxDataDeletedEventHandler(object sender, ASPxDataDeletedEventArgs e);
	public delegate void ASPxStartRowEditingEventHandler(object sender, ASPxStartRowEditingEventArgs e);
	public delegate void ASPxDataInitNewRowEventHandler(object sender, ASPxDataInitNewRowEventArgs e);
	public delegate void ASPxDataBatchUpdateEventHandler(object sender, ASPxDataBatchUpdateEventArgs e);
}

namespace DevExpress.Web.Rendering {
	// Filtering of a grid: the auto filter row and header filter editors are built on the render
	// side; this gives the grid's filter state.
	public partial class GridFilterHelper {
		public bool IsFiltered { get { return !string.IsNullOrEmpty(Grid.FilterExpression) || Grid.ColumnHelper.AllDataColumns.Any(c => Grid.IsColumnFiltered(c)); } }
		public IList<object> GetHeaderFilterValues(IWebGridDataColumn column) { return Grid.GetHeaderFilterValues(column); }
	}
}

namespace DevExpress.Web.Internal {
	public static partial class RenderUtils {
		// The markup of a control's children, without the control's own tag: a framework control
		// builds and prepares its hierarchy first, as its own render would.
		public static string GetControlChildrenRenderResult(Control control) {
			if(control == null) return string.Empty;
			using(System.IO.StringWriter writer = new System.IO.StringWriter(CultureInfo.InvariantCulture)) {
				HtmlTextWriter htmlWriter = new HtmlTextWriter(writer);
				ASPxWebControlBase webControl = control as ASPxWebControlBase;
				if(webControl != null) webControl.RenderPreparedChildren(htmlWriter);
				else foreach(Control child in control.Controls) child.RenderControl(htmlWriter);
				return writer.ToString();
			}
		}
		// Creates the child controls of a control and of all controls below it.
		public static void EnsureChildControlsRecursive(Control control, bool skipContainers) {
			if(control == null) return;
			System.Reflection.MethodInfo ensure = typeof(Control).GetMethod("EnsureChildControls", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
			ensure.Invoke(control, null);
			foreach(Control child in control.Controls) {
				if(skipContainers && child is INamingContainer) continue;
				EnsureChildControlsRecursive(child, skipContainers);
			}
		}
	}
	// The sprite style sheet of the icons that format conditions show; the stand-in registers
	// no style sheets.
	public static partial class GridConditionFormatingIconsHelper {
		public static void RegisterSpriteCssFile(Page page, GridFormatConditionCollection formatConditions) { }
	}
}

namespace DevExpress.Data {
	public enum ColumnSortOrder { None, Ascending, Descending }
}

namespace DevExpress.Web.Internal {
	public enum GridCommandButtonType {
		Edit, New, Delete, Select, Update, Cancel, Recover, ClearFilter, ApplySearch, ClearSearch, Apply, Link,
		ShowAdaptiveDetail, HideAdaptiveDetail, SelectCheckbox, BatchEditSaveAllChanges, BatchEditCancelAllChanges,
		CustomizationDialogApplyButton, CustomizationDialogCloseButton, DataRowEditButton, DataRowDeleteButton,
		DataRowRecoverButton, DataRowSelectButton, DataRowSelectEditorButton, NewRowButton, FilterRowApplyButton,
		FilterRowClearButton, SearchPanelApplyButton, SearchPanelClearButton,
		// An adaptive detail button has one name for its command and its place: they are one value.
		ShowAdaptiveDetailButton = ShowAdaptiveDetail, HideAdaptiveDetailButton = HideAdaptiveDetail
	}
}
