// Stand-in for the outside web-control framework: the grid and card view columns, their
// collections, settings and data adapters, and the column helper that lists them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Web.Internal;

namespace DevExpress.Web {
	public enum ColumnSortMode { Default, Value, DisplayText, Custom }
	public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
	public enum GridHeaderFilterMode { Default, List, CheckedList, DateRangePicker, DateRangeCalendar }
	public enum GridViewColumnFixedStyle { None, Left }
	public enum AutoFilterCondition { Default, BeginsWith, EndsWith, Contains, DoesNotContain, Equals, Less, LessOrEqual, Greater, GreaterOrEqual, NotEqual, Like }
	public enum ColumnFilterMode { Value, DisplayText }
	public enum GridViewCustomButtonVisibility { AllDataRows, BrowsableRow, EditableRow, FilterRow, Invisible }
	public enum GridViewSelectAllCheckBoxMode { None, Page, AllPages }
	public enum ColumnCommandButtonType { Edit, New, Delete, Select, Update, Cancel, ClearFilter, ApplyFilter, SelectCheckbox, Recover }

	// What a grid column tells its grid.
	public interface IWebGridColumn {
		ASPxGridBase Grid { get; }
		string Caption { get; set; }
		string Name { get; set; }
		bool Visible { get; set; }
		int VisibleIndex { get; set; }
		string ToString();
	}
	// A column bound to a field of the data source.
	public interface IWebGridDataColumnBase : IWebGridColumn {
		string FieldName { get; set; }
		GridDataColumnAdapter Adapter { get; }
	}
	public interface IWebGridDataColumn : IWebGridDataColumnBase {
		EditPropertiesBase PropertiesEdit { get; }
		bool ReadOnly { get; set; }
		UnboundColumnType UnboundType { get; set; }
		string UnboundExpression { get; set; }
		ColumnSortOrder SortOrder { get; set; }
		int SortIndex { get; set; }
	}

	// The state a data column keeps for its grid: the sort order and index, the group index and
	// the column's settings.
	public partial class GridDataColumnAdapter {
		GridDataColumnSettings settings;
		GridDataColumnHeaderFilterSettings settingsHeaderFilter;
		readonly Func<GridDataColumnAdapter, GridDataColumnSettings> createSettings;
		readonly Func<GridDataColumnAdapter, GridDataColumnHeaderFilterSettings> createHeaderFilterSettings;
		public GridDataColumnAdapter(IWebGridDataColumn column, Func<GridDataColumnAdapter, GridDataColumnSettings> createSettings,
			Func<GridDataColumnAdapter, GridDataColumnHeaderFilterSettings> createHeaderFilterSettings) {
			Column = column;
			this.createSettings = createSettings;
			this.createHeaderFilterSettings = createHeaderFilterSettings;
		}
		public IWebGridDataColumn Column { get; private set; }
		public ASPxGridBase Grid { get { return Column.Grid; } }
		StateManager State { get { return (StateManager)Column; } }
		public GridDataColumnSettings Settings { get { return settings ?? (settings = createSettings != null ? createSettings(this) : new GridDataColumnSettings(this)); } }
		public GridDataColumnHeaderFilterSettings SettingsHeaderFilter {
			get { return settingsHeaderFilter ?? (settingsHeaderFilter = createHeaderFilterSettings != null ? createHeaderFilterSettings(this) : new GridDataColumnHeaderFilterSettings(this)); }
		}
		internal void Changed() {
			CollectionItem item = Column as CollectionItem;
			if(item != null) item.Changed();
		}
		public ColumnSortOrder SortOrder {
			get { return (ColumnSortOrder)State.GetEnumProperty("SortOrder", ColumnSortOrder.None); }
			set {
				if(value == SortOrder) return;
				State.SetEnumProperty("SortOrder", ColumnSortOrder.None, value);
				if(value == ColumnSortOrder.None) State.SetIntProperty("SortIndex", -1, -1);
				else if(SortIndex < 0 && Grid != null) State.SetIntProperty("SortIndex", -1, Grid.GetSortedColumnCount() - 1);
				else if(SortIndex < 0) State.SetIntProperty("SortIndex", -1, 0);
				Changed();
			}
		}
		public int SortIndex {
			get { return State.GetIntProperty("SortIndex", -1); }
			set {
				if(value == SortIndex) return;
				State.SetIntProperty("SortIndex", -1, value);
				if(value < 0) State.SetEnumProperty("SortOrder", ColumnSortOrder.None, ColumnSortOrder.None);
				else if(SortOrder == ColumnSortOrder.None) State.SetEnumProperty("SortOrder", ColumnSortOrder.None, ColumnSortOrder.Ascending);
				Changed();
			}
		}
		// A grouped column is sorted too (ascending, unless it is sorted already).
		public int GroupIndex {
			get { return State.GetIntProperty("GroupIndex", -1); }
			set {
				State.SetIntProperty("GroupIndex", -1, value);
				if(value >= 0 && SortOrder == ColumnSortOrder.None) SortOrder = ColumnSortOrder.Ascending;
				Changed();
			}
		}
		public bool AllowSort {
			get {
				if(Settings.AllowSort != DefaultBoolean.Default) return Settings.AllowSort == DefaultBoolean.True;
				return Grid == null || Grid.SettingsBehaviorInternal.AllowSort;
			}
		}
		public GridHeaderFilterMode HeaderFilterMode { get { return SettingsHeaderFilter.Mode; } }
		public bool IsDateRangeHeaderFilterMode {
			get { return HeaderFilterMode == GridHeaderFilterMode.DateRangePicker || HeaderFilterMode == GridHeaderFilterMode.DateRangeCalendar; }
		}
		public bool AllowHeaderFilter {
			get {
				if(Settings.AllowHeaderFilter != DefaultBoolean.Default) return Settings.AllowHeaderFilter == DefaultBoolean.True;
				return Grid != null && Grid.SettingsInternal.ShowHeaderFilterButton;
			}
		}
		public bool HasFilterButton { get { return AllowHeaderFilter; } }
		public bool IsFiltered { get { return Grid != null && Grid.IsColumnFiltered(Column); } }
	}

	// The behaviour settings of a data column.
	public partial class GridDataColumnSettings : PropertiesBase {
		public GridDataColumnSettings(GridDataColumnAdapter columnAdapter) : base(columnAdapter.Column as IPropertiesOwner) { ColumnAdapter = columnAdapter; }
		protected internal GridDataColumnAdapter ColumnAdapter { get; private set; }
		public DefaultBoolean AllowSort {
			get { return GetDefaultBooleanProperty("AllowSort", DefaultBoolean.Default); }
			set { SetDefaultBooleanProperty("AllowSort", DefaultBoolean.Default, value); Changed(); }
		}
		public DefaultBoolean AllowHeaderFilter {
			get { return GetDefaultBooleanProperty("AllowHeaderFilter", DefaultBoolean.Default); }
			set { SetDefaultBooleanProperty("AllowHeaderFilter", DefaultBoolean.Default, value); Changed(); }
		}
		public DefaultBoolean AllowAutoFilter {
			get { return GetDefaultBooleanProperty("AllowAutoFilter", DefaultBoolean.Default); }
			set { SetDefaultBooleanProperty("AllowAutoFilter", DefaultBoolean.Default, value); Changed(); }
		}
		public DefaultBoolean AllowAutoFilterTextInputTimer {
			get { return GetDefaultBooleanProperty("AllowAutoFilterTextInputTimer", DefaultBoolean.Default); }
			set { SetDefaultBooleanProperty("AllowAutoFilterTextInputTimer", DefaultBoolean.Default, value); Changed(); }
		}
		public DefaultBoolean ShowInFilterControl {
			get { return GetDefaultBooleanProperty("ShowInFilterControl", DefaultBoolean.Default); }
			set { SetDefaultBooleanProperty("ShowInFilterControl", DefaultBoolean.Default, value); Changed(); }
		}
		public DefaultBoolean ShowFilterRowMenu {
			get { return GetDefaultBooleanProperty("ShowFilterRowMenu", DefaultBoolean.Default); }
			set { SetDefaultBooleanProperty("ShowFilterRowMenu", DefaultBoolean.Default, value); Changed(); }
		}
		public ColumnSortMode SortMode {
			get { return (ColumnSortMode)GetEnumProperty("SortMode", ColumnSortMode.Default); }
			set { SetEnumProperty("SortMode", ColumnSortMode.Default, value); Changed(); }
		}
		public ColumnFilterMode FilterMode {
			get { return (ColumnFilterMode)GetEnumProperty("FilterMode", ColumnFilterMode.Value); }
			set { SetEnumProperty("FilterMode", ColumnFilterMode.Value, value); Changed(); }
		}
		public AutoFilterCondition AutoFilterCondition {
			get { return (AutoFilterCondition)GetEnumProperty("AutoFilterCondition", AutoFilterCondition.Default); }
			set { SetEnumProperty("AutoFilterCondition", AutoFilterCondition.Default, value); Changed(); }
		}
	}
	public partial class GridViewDataColumnSettings : GridDataColumnSettings {
		public GridViewDataColumnSettings(GridDataColumnAdapter columnAdapter) : base(columnAdapter) { }
		public DefaultBoolean AllowCellMerge {
			get { return GetDefaultBooleanProperty("AllowCellMerge", DefaultBoolean.Default); }
			set { SetDefaultBooleanProperty("AllowCellMerge", DefaultBoolean.Default, value); Changed(); }
		}
		public DefaultBoolean AllowEllipsisInText {
			get { return GetDefaultBooleanProperty("AllowEllipsisInText", DefaultBoolean.Default); }
			set { SetDefaultBooleanProperty("AllowEllipsisInText", DefaultBoolean.Default, value); Changed(); }
		}
		public DefaultBoolean AllowGroup {
			get { return GetDefaultBooleanProperty("AllowGroup", DefaultBoolean.Default); }
			set { SetDefaultBooleanProperty("AllowGroup", DefaultBoolean.Default, value); Changed(); }
		}
		public DefaultBoolean AllowDragDrop {
			get { return GetDefaultBooleanProperty("AllowDragDrop", DefaultBoolean.Default); }
			set { SetDefaultBooleanProperty("AllowDragDrop", DefaultBoolean.Default, value); Changed(); }
		}
		public bool ShowEditorInBatchEditMode {
			get { return GetBoolProperty("ShowEditorInBatchEditMode", true); }
			set { SetBoolProperty("ShowEditorInBatchEditMode", true, value); Changed(); }
		}
	}
	public partial class CardViewColumnSettings : GridDataColumnSettings {
		public CardViewColumnSettings(GridDataColumnAdapter columnAdapter) : base(columnAdapter) { }
	}

	// Date range settings of a header filter: the editor properties they create.
	public partial class GridColumnDateRangeSettingsBase : PropertiesBase {
		public GridColumnDateRangeSettingsBase() { }
	}
	public partial class GridColumnDateRangeCalendarSettings : GridColumnDateRangeSettingsBase {
		CalendarProperties properties;
		public GridColumnDateRangeCalendarSettings() { }
		protected internal CalendarProperties Properties { get { return properties ?? (properties = CreateProperties()); } }
		protected virtual CalendarProperties CreateProperties() { return new CalendarProperties(); }
		public CalendarFastNavProperties FastNavProperties { get { return Properties.FastNavProperties; } }
		public bool ShowClearButton {
			get { return GetBoolProperty("ShowClearButton", true); }
			set { SetBoolProperty("ShowClearButton", true, value); Changed(); }
		}
	}
	public partial class GridColumnDateRangePickerSettings : GridColumnDateRangeSettingsBase {
		DateEditProperties properties;
		public GridColumnDateRangePickerSettings() { }
		protected internal DateEditProperties Properties { get { return properties ?? (properties = CreateProperties()); } }
		protected virtual DateEditProperties CreateProperties() { return new DateEditProperties(); }
		public CalendarFastNavProperties FastNavProperties { get { return Properties.CalendarProperties.FastNavProperties; } }
		public string DisplayFormatString {
			get { return GetStringProperty("DisplayFormatString", string.Empty); }
			set { SetStringProperty("DisplayFormatString", string.Empty, value); Changed(); }
		}
	}
	public partial class GridViewColumnDateRangeCalendarSettings : GridColumnDateRangeCalendarSettings {
		public GridViewColumnDateRangeCalendarSettings() { }
	}
	public partial class GridViewColumnDateRangePickerSettings : GridColumnDateRangePickerSettings {
		public GridViewColumnDateRangePickerSettings() { }
	}
	public partial class GridHeaderFilterListBoxSearchUISettings : PropertiesBase {
		public GridHeaderFilterListBoxSearchUISettings(IPropertiesOwner owner) : base(owner) { }
	}

	// The header filter settings of a data column: its mode and the date range editors.
	public partial class GridDataColumnHeaderFilterSettings : PropertiesBase {
		GridColumnDateRangeCalendarSettings calendarSettings;
		GridColumnDateRangePickerSettings pickerSettings;
		GridHeaderFilterListBoxSearchUISettings listBoxSearchUISettings;
		public GridDataColumnHeaderFilterSettings(GridDataColumnAdapter columnAdapter) : base(columnAdapter.Column as IPropertiesOwner) { ColumnAdapter = columnAdapter; }
		protected internal GridDataColumnAdapter ColumnAdapter { get; private set; }
		public GridHeaderFilterMode Mode {
			get { return (GridHeaderFilterMode)GetEnumProperty("Mode", GridHeaderFilterMode.Default); }
			set { SetEnumProperty("Mode", GridHeaderFilterMode.Default, value); Changed(); }
		}
		public GridColumnDateRangeCalendarSettings DateRangeCalendarSettings { get { return calendarSettings ?? (calendarSettings = CreateCalendarSettings()); } }
		public GridColumnDateRangePickerSettings DateRangePickerSettings { get { return pickerSettings ?? (pickerSettings = CreateDateRangePickerSettings()); } }
		public GridHeaderFilterListBoxSearchUISettings ListBoxSearchUISettings { get { return listBoxSearchUISettings ?? (listBoxSearchUISettings = new GridHeaderFilterListBoxSearchUISettings(Owner)); } }
		protected virtual GridColumnDateRangeCalendarSettings CreateCalendarSettings() { return new GridColumnDateRangeCalendarSettings(); }
		protected virtual GridColumnDateRangePickerSettings CreateDateRangePickerSettings() { return new GridColumnDateRangePickerSettings(); }
	}
	public partial class GridViewDataColumnHeaderFilterSettings : GridDataColumnHeaderFilterSettings {
		public GridViewDataColumnHeaderFilterSettings(GridDataColumnAdapter columnAdapter) : base(columnAdapter) { }
		protected override GridColumnDateRangeCalendarSettings CreateCalendarSettings() { return new GridViewColumnDateRangeCalendarSettings(); }
		protected override GridColumnDateRangePickerSettings CreateDateRangePickerSettings() { return new GridViewColumnDateRangePickerSettings(); }
	}
	public partial class CardViewColumnHeaderFilterSettings : GridDataColumnHeaderFilterSettings {
		public CardViewColumnHeaderFilterSettings(GridDataColumnAdapter columnAdapter) : base(columnAdapter) { }
	}

	// Column styles: they store what is set.
	public partial class GridViewHeaderStyle : AppearanceStyle { }
	public partial class GridViewCellStyle : AppearanceStyle { }
	public partial class GridViewEditCellStyle : AppearanceStyle { }
	public partial class GridViewEditFormCaptionStyle : AppearanceStyle { }
	public partial class GridViewFilterCellStyle : AppearanceStyle { }
	public partial class GridViewFooterStyle : AppearanceStyle { }
	public partial class GridViewGroupFooterStyle : AppearanceStyle { }
	public partial class GridViewExportAppearance : AppearanceStyle { }

	// A column of a grid view: caption, visibility and position, width, and its templates.
	public partial class GridViewColumn : IWebGridColumn {
		GridViewHeaderStyle headerStyle;
		GridViewCellStyle cellStyle;
		GridViewFooterStyle footerCellStyle;
		GridViewGroupFooterStyle groupFooterCellStyle;
		GridViewExportAppearance exportCellStyle;
		GridViewColumnCollection columns;
		public GridViewColumn() { }
		public ASPxGridView Grid {
			get {
				GridViewColumnCollection collection = Collection as GridViewColumnCollection;
				return collection != null ? collection.Grid : null;
			}
		}
		ASPxGridBase IWebGridColumn.Grid { get { return Grid; } }
		public virtual string Caption {
			get { return GetStringProperty("Caption", string.Empty); }
			set { SetStringProperty("Caption", string.Empty, value); Changed(); }
		}
		public virtual string Name {
			get { return GetStringProperty("Name", string.Empty); }
			set { SetStringProperty("Name", string.Empty, value); Changed(); }
		}
		public virtual string ToolTip {
			get { return GetStringProperty("ToolTip", string.Empty); }
			set { SetStringProperty("ToolTip", string.Empty, value); Changed(); }
		}
		public virtual bool Visible {
			get { return GetBoolProperty("Visible", true); }
			set { SetBoolProperty("Visible", true, value); Changed(); }
		}
		// The place among the visible columns; -1 leaves the place to the column's index.
		public virtual int VisibleIndex {
			get {
				if(!Visible) return -1;
				ASPxGridView grid = Grid;
				if(grid == null) return GetIntProperty("VisibleIndex", -1);
				return grid.ColumnHelper.AllVisibleColumns.IndexOf(this);
			}
			set {
				SetIntProperty("VisibleIndex", -1, value);
				if(value < 0) Visible = false;
				else if(!Visible) Visible = true;
				Changed();
			}
		}
		protected internal int VisibleIndexInternal { get { return GetIntProperty("VisibleIndex", -1); } }
		public virtual Unit Width {
			get { return GetUnitProperty("Width", Unit.Empty); }
			set { SetUnitProperty("Width", Unit.Empty, value); Changed(); }
		}
		public int MinWidth {
			get { return GetIntProperty("MinWidth", 0); }
			set { CommonUtils.CheckNegativeValue(value, "MinWidth"); SetIntProperty("MinWidth", 0, value); Changed(); }
		}
		public bool ShowInCustomizationForm {
			get { return GetBoolProperty("ShowInCustomizationForm", true); }
			set { SetBoolProperty("ShowInCustomizationForm", true, value); Changed(); }
		}
		public GridViewColumnFixedStyle FixedStyle {
			get { return (GridViewColumnFixedStyle)GetEnumProperty("FixedStyle", GridViewColumnFixedStyle.None); }
			set { SetEnumProperty("FixedStyle", GridViewColumnFixedStyle.None, value); Changed(); }
		}
		public virtual GridViewHeaderStyle HeaderStyle { get { return headerStyle ?? (headerStyle = new GridViewHeaderStyle()); } }
		public virtual GridViewCellStyle CellStyle { get { return cellStyle ?? (cellStyle = new GridViewCellStyle()); } }
		public GridViewFooterStyle FooterCellStyle { get { return footerCellStyle ?? (footerCellStyle = new GridViewFooterStyle()); } }
		public GridViewGroupFooterStyle GroupFooterCellStyle { get { return groupFooterCellStyle ?? (groupFooterCellStyle = new GridViewGroupFooterStyle()); } }
		public virtual GridViewExportAppearance ExportCellStyle { get { return exportCellStyle ?? (exportCellStyle = new GridViewExportAppearance()); } }
		// The child columns of a band; other columns keep the list empty.
		public GridViewColumnCollection Columns { get { return columns ?? (columns = new GridViewColumnCollection(Grid)); } }
		public GridViewColumn ParentBand {
			get {
				GridViewColumnCollection collection = Collection as GridViewColumnCollection;
				return collection != null ? collection.OwnerBand : null;
			}
		}
		public virtual ITemplate HeaderTemplate { get; set; }
		public virtual ITemplate HeaderCaptionTemplate { get; set; }
		public virtual ITemplate FooterTemplate { get; set; }
		public virtual ITemplate FilterTemplate { get; set; }
		public virtual ITemplate GroupFooterTemplate { get; set; }
		public bool IsDesignMode() { return Grid != null && Grid.IsDesignMode(); }
		protected virtual IList GetDesignTimeItems() { return null; }
		public virtual bool GetAllowAutoFilter() { return false; }
		public int GetColumnMinWidth() { return MinWidth; }
		/// <summary>
		/// This stub's Assign copies only the header, footer and filter templates on top of what
		/// base.Assign copies. It does not copy the header caption or group footer templates or any
		/// of the style objects, so a column filled by Assign keeps its own styles, unlike a
		/// DevExpress column, whose Assign also copies its styles.
		/// </summary>
		public override void Assign(CollectionItem source) {
			base.Assign(source);
			GridViewColumn column = source as GridViewColumn;
			if(column != null) {
				HeaderTemplate = column.HeaderTemplate;
				FooterTemplate = column.FooterTemplate;
				FilterTemplate = column.FilterTemplate;
			}
		}
		public override string ToString() {
			if(!string.IsNullOrEmpty(Caption)) return Caption;
			if(!string.IsNullOrEmpty(Name)) return Name;
			return GetType().Name;
		}
	}

	// A column that shows a field of the data source and edits it.
	public partial class GridViewDataColumn : IWebGridDataColumn {
		GridDataColumnAdapter adapter;
		GridColumnEditFormSettings editFormSettings;
		EditPropertiesBase propertiesEdit;
		GridViewCellStyle batchEditModifiedCellStyle;
		GridViewEditCellStyle editCellStyle;
		GridViewEditFormCaptionStyle editFormCaptionStyle;
		GridViewFilterCellStyle filterCellStyle;
		public GridViewDataColumn() { }
		public GridViewDataColumn(string fieldName) : this() { FieldName = fieldName; }
		public GridViewDataColumn(string fieldName, string caption) : this(fieldName) { Caption = caption; }
		public GridDataColumnAdapter Adapter { get { return adapter ?? (adapter = new GridDataColumnAdapter(this, CreateSettings(), CreateSettingsHeaderFilter())); } }
		public virtual string FieldName {
			get { return GetStringProperty("FieldName", string.Empty); }
			set { SetStringProperty("FieldName", string.Empty, value); Changed(); }
		}
		public override string Caption {
			get { return base.Caption; }
			set { base.Caption = value; }
		}
		// The caption shown in the header: the caption, else the field name split into words.
		public string GetCaption() {
			if(!string.IsNullOrEmpty(Caption)) return Caption;
			return CaptionHelper.GetCaptionFromFieldName(!string.IsNullOrEmpty(FieldName) ? FieldName : Name);
		}
		public virtual bool ReadOnly {
			get { return GetBoolProperty("ReadOnly", false); }
			set { SetBoolProperty("ReadOnly", false, value); Changed(); }
		}
		public UnboundColumnType UnboundType {
			get { return (UnboundColumnType)GetEnumProperty("UnboundType", UnboundColumnType.Bound); }
			set { SetEnumProperty("UnboundType", UnboundColumnType.Bound, value); Changed(); }
		}
		public string UnboundExpression {
			get { return GetStringProperty("UnboundExpression", string.Empty); }
			set { SetStringProperty("UnboundExpression", string.Empty, value); Changed(); }
		}
		public ColumnSortOrder SortOrder { get { return Adapter.SortOrder; } set { Adapter.SortOrder = value; } }
		public int SortIndex { get { return Adapter.SortIndex; } set { Adapter.SortIndex = value; } }
		public int GroupIndex { get { return Adapter.GroupIndex; } set { Adapter.GroupIndex = value; } }
		public int CellRowSpan {
			get { return GetIntProperty("CellRowSpan", 1); }
			set { CommonUtils.CheckNegativeOrZeroValue(value, "CellRowSpan"); SetIntProperty("CellRowSpan", 1, value); Changed(); }
		}
		public bool ShowInFilterControl { get { return Settings.ShowInFilterControl != DefaultBoolean.False; } }
		public string EditFormCaption {
			get {
				string caption = EditFormSettings.Caption;
				return !string.IsNullOrEmpty(caption) ? caption : GetCaption();
			}
		}
		// The editor settings: those set on the column, else those the column creates.
		public EditPropertiesBase PropertiesEdit {
			get { return propertiesEdit ?? (propertiesEdit = CreateEditProperties()); }
			set { propertiesEdit = value; Changed(); }
		}
		protected virtual EditPropertiesBase CreateEditProperties() { return null; }
		public GridColumnEditFormSettings EditFormSettings { get { return editFormSettings ?? (editFormSettings = CreateEditFormSettings()); } }
		protected virtual GridColumnEditFormSettings CreateEditFormSettings() { return new GridColumnEditFormSettings(this); }
		public GridViewDataColumnSettings Settings { get { return (GridViewDataColumnSettings)Adapter.Settings; } }
		public GridViewDataColumnHeaderFilterSettings SettingsHeaderFilter { get { return (GridViewDataColumnHeaderFilterSettings)Adapter.SettingsHeaderFilter; } }
		protected virtual Func<GridDataColumnAdapter, GridDataColumnSettings> CreateSettings() { return a => new GridViewDataColumnSettings(a); }
		protected virtual Func<GridDataColumnAdapter, GridDataColumnHeaderFilterSettings> CreateSettingsHeaderFilter() { return a => new GridViewDataColumnHeaderFilterSettings(a); }
		public GridViewCellStyle BatchEditModifiedCellStyle { get { return batchEditModifiedCellStyle ?? (batchEditModifiedCellStyle = new GridViewCellStyle()); } }
		public GridViewEditCellStyle EditCellStyle { get { return editCellStyle ?? (editCellStyle = new GridViewEditCellStyle()); } }
		public GridViewEditFormCaptionStyle EditFormCaptionStyle { get { return editFormCaptionStyle ?? (editFormCaptionStyle = new GridViewEditFormCaptionStyle()); } }
		public GridViewFilterCellStyle FilterCellStyle { get { return filterCellStyle ?? (filterCellStyle = new GridViewFilterCellStyle()); } }
		public virtual ITemplate DataItemTemplate { get; set; }
		public virtual ITemplate EditItemTemplate { get; set; }
		public virtual ITemplate GroupRowTemplate { get; set; }
		public override bool GetAllowAutoFilter() {
			if(Settings.AllowAutoFilter != DefaultBoolean.Default) return Settings.AllowAutoFilter == DefaultBoolean.True;
			return true;
		}
		public bool GetIsFiltered() { return Adapter.IsFiltered; }
		public bool GetHasFilterButton() { return Adapter.HasFilterButton; }
		protected override IStateManager[] GetStateManagedObjects() {
			return new IStateManager[] { EditFormSettings, Adapter.Settings, Adapter.SettingsHeaderFilter };
		}
		public override void Assign(CollectionItem source) {
			base.Assign(source);
			GridViewDataColumn column = source as GridViewDataColumn;
			if(column != null) {
				EditFormSettings.Assign(column.EditFormSettings);
				Adapter.Settings.Assign(column.Adapter.Settings);
				Adapter.SettingsHeaderFilter.Assign(column.Adapter.SettingsHeaderFilter);
				if(column.propertiesEdit != null) propertiesEdit = column.propertiesEdit;
				DataItemTemplate = column.DataItemTemplate;
				EditItemTemplate = column.EditItemTemplate;
			}
		}
		public override string ToString() {
			if(!string.IsNullOrEmpty(Caption)) return Caption;
			if(!string.IsNullOrEmpty(FieldName)) return FieldName;
			return base.ToString();
		}
	}

	// A column that holds other columns under one header.
	public partial class GridViewBandColumn : GridViewColumn {
		public GridViewBandColumn() { }
		public GridViewBandColumn(string caption) { Caption = caption; }
	}

	// A custom button of a command column.
	public partial class GridViewCommandColumnCustomButton : CollectionItem, IPropertiesOwner {
		ImageProperties image;
		ButtonControlStyles styles;
		public GridViewCommandColumnCustomButton() { }
		void IPropertiesOwner.Changed(PropertiesBase properties) { Changed(); }
		public string ID {
			get { return GetStringProperty("ID", string.Empty); }
			set { SetStringProperty("ID", string.Empty, value); Changed(); }
		}
		public string Text {
			get { return GetStringProperty("Text", string.Empty); }
			set { SetStringProperty("Text", string.Empty, value); Changed(); }
		}
		public GridViewCustomButtonVisibility Visibility {
			get { return (GridViewCustomButtonVisibility)GetEnumProperty("Visibility", GridViewCustomButtonVisibility.BrowsableRow); }
			set { SetEnumProperty("Visibility", GridViewCustomButtonVisibility.BrowsableRow, value); Changed(); }
		}
		public ImageProperties Image { get { return image ?? (image = new ImageProperties(this)); } }
		public ButtonControlStyles Styles { get { return styles ?? (styles = new ButtonControlStyles(this)); } }
		protected internal virtual string GetText() { return string.IsNullOrEmpty(Text) ? ID : Text; }
		// Whether the button shows in a cell of the given type, on a row that is or is not edited.
		public bool IsVisible(GridViewTableCommandCellType cellType, bool isEditingRow) {
			switch(Visibility) {
				case GridViewCustomButtonVisibility.Invisible: return false;
				case GridViewCustomButtonVisibility.FilterRow: return cellType == GridViewTableCommandCellType.FilterRow;
				case GridViewCustomButtonVisibility.AllDataRows: return cellType == GridViewTableCommandCellType.Data;
				case GridViewCustomButtonVisibility.EditableRow: return cellType == GridViewTableCommandCellType.Data && isEditingRow;
				default: return cellType == GridViewTableCommandCellType.Data && !isEditingRow;
			}
		}
		protected override IStateManager[] GetStateManagedObjects() { return new IStateManager[] { Image, Styles }; }
		public override string ToString() { return GetText(); }
	}
	public partial class GridViewCommandColumnCustomButtonCollection : Collection<GridViewCommandColumnCustomButton> {
		public GridViewCommandColumnCustomButtonCollection() { }
		public GridViewCommandColumnCustomButtonCollection(IWebControlObject owner) : base(owner) { }
		public bool IsEmpty { get { return Count == 0; } }
		public GridViewCommandColumnCustomButton this[string id] { get { return Find(b => b.ID == id); } }
	}

	// A column of command buttons: which buttons it shows, and its custom buttons.
	public partial class GridViewCommandColumn : GridViewColumn {
		GridViewCommandColumnCustomButtonCollection customButtons;
		public GridViewCommandColumn() { }
		public GridViewCommandColumn(string caption) { Caption = caption; }
		bool GetShow(string name) { return GetBoolProperty(name, false); }
		void SetShow(string name, bool value) { SetBoolProperty(name, false, value); Changed(); }
		public bool ShowEditButton { get { return GetShow("ShowEditButton"); } set { SetShow("ShowEditButton", value); } }
		public bool ShowNewButton { get { return GetShow("ShowNewButton"); } set { SetShow("ShowNewButton", value); } }
		public bool ShowNewButtonInHeader { get { return GetShow("ShowNewButtonInHeader"); } set { SetShow("ShowNewButtonInHeader", value); } }
		public bool ShowDeleteButton { get { return GetShow("ShowDeleteButton"); } set { SetShow("ShowDeleteButton", value); } }
		public bool ShowSelectButton { get { return GetShow("ShowSelectButton"); } set { SetShow("ShowSelectButton", value); } }
		public bool ShowSelectCheckbox { get { return GetShow("ShowSelectCheckbox"); } set { SetShow("ShowSelectCheckbox", value); } }
		public bool ShowUpdateButton { get { return GetShow("ShowUpdateButton"); } set { SetShow("ShowUpdateButton", value); } }
		public bool ShowCancelButton { get { return GetShow("ShowCancelButton"); } set { SetShow("ShowCancelButton", value); } }
		public bool ShowClearFilterButton { get { return GetShow("ShowClearFilterButton"); } set { SetShow("ShowClearFilterButton", value); } }
		public bool ShowApplyFilterButton { get { return GetShow("ShowApplyFilterButton"); } set { SetShow("ShowApplyFilterButton", value); } }
		public bool ShowRecoverButton { get { return GetShow("ShowRecoverButton"); } set { SetShow("ShowRecoverButton", value); } }
		public GridViewSelectAllCheckBoxMode SelectAllCheckboxMode {
			get { return (GridViewSelectAllCheckBoxMode)GetEnumProperty("SelectAllCheckboxMode", GridViewSelectAllCheckBoxMode.None); }
			set { SetEnumProperty("SelectAllCheckboxMode", GridViewSelectAllCheckBoxMode.None, value); Changed(); }
		}
		public GridViewCommandColumnCustomButtonCollection CustomButtons { get { return customButtons ?? (customButtons = CreateCustomButtonCollection()); } }
		protected virtual GridViewCommandColumnCustomButtonCollection CreateCustomButtonCollection() { return new GridViewCommandColumnCustomButtonCollection(Grid); }
		// Whether the column's settings show the button of the given type.
		public bool CanShowCommandButton(GridCommandButtonType buttonType) {
			switch(buttonType) {
				case GridCommandButtonType.Edit: return ShowEditButton;
				case GridCommandButtonType.New: return ShowNewButton;
				case GridCommandButtonType.Delete: return ShowDeleteButton;
				case GridCommandButtonType.Select: return ShowSelectButton;
				case GridCommandButtonType.Update: return ShowUpdateButton;
				case GridCommandButtonType.Cancel: return ShowCancelButton;
				case GridCommandButtonType.ClearFilter: return ShowClearFilterButton;
				case GridCommandButtonType.Apply: return ShowApplyFilterButton;
				case GridCommandButtonType.Recover: return ShowRecoverButton;
				case GridCommandButtonType.SelectCheckbox: return ShowSelectCheckbox;
			}
			return false;
		}
		protected override IStateManager[] GetStateManagedObjects() { return new IStateManager[] { CustomButtons }; }
		public override void Assign(CollectionItem source) {
			base.Assign(source);
			GridViewCommandColumn column = source as GridViewCommandColumn;
			if(column != null) CustomButtons.Assign(column.CustomButtons);
		}
	}

	// The column list of a grid (a grid view's or a card view's).
	public partial class GridColumnCollection : Collection {
		public GridColumnCollection(IWebControlObject owner) : base(owner) { }
		public ASPxGridBase GridBase { get { return Owner as ASPxGridBase; } }
		protected override void OnChanged() {
			base.OnChanged();
			if(GridBase != null) GridBase.OnColumnsChanged();
		}
	}
	public partial class GridViewColumnCollection : GridColumnCollection, IEnumerable<GridViewColumn> {
		public GridViewColumnCollection(IWebControlObject owner) : base(owner) { }
		public ASPxGridView Grid { get { return Owner as ASPxGridView; } }
		// The band whose child columns these are; null for the grid's own columns.
		protected internal GridViewColumn OwnerBand { get; internal set; }
		protected override Type GetKnownType() { return typeof(GridViewColumn); }
		public GridViewColumn this[int index] { get { return (GridViewColumn)GetItem(index); } }
		// A column by its name, field name or caption.
		public GridViewColumn this[string key] {
			get {
				foreach(GridViewColumn column in this)
					if(column.Name == key) return column;
				foreach(GridViewColumn column in this) {
					GridViewDataColumn dataColumn = column as GridViewDataColumn;
					if(dataColumn != null && dataColumn.FieldName == key) return column;
				}
				foreach(GridViewColumn column in this)
					if(column.Caption == key) return column;
				return null;
			}
		}
		public void Add(GridViewColumn column) { base.Add(column); }
		public void Insert(int index, GridViewColumn column) { base.Insert(index, column); }
		public void Remove(GridViewColumn column) { base.Remove(column); }
		public int IndexOf(GridViewColumn column) { return base.IndexOf(column); }
		public void AddRange(params GridViewColumn[] columns) { foreach(GridViewColumn column in columns) Add(column); }
		IEnumerator<GridViewColumn> IEnumerable<GridViewColumn>.GetEnumerator() { foreach(CollectionItem item in Items) yield return (GridViewColumn)item; }
	}

	// A column of a card view: a field of the data source shown on each card.
	public partial class CardViewColumn : IWebGridDataColumn {
		GridDataColumnAdapter adapter;
		EditPropertiesBase propertiesEdit;
		public CardViewColumn() { }
		public CardViewColumn(string fieldName) : this() { FieldName = fieldName; }
		public CardViewColumn(string fieldName, string caption) : this(fieldName) { Caption = caption; }
		ASPxGridBase IWebGridColumn.Grid { get { return CardView; } }
		public GridDataColumnAdapter Adapter { get { return ColumnAdapter; } }
		public GridDataColumnAdapter ColumnAdapter { get { return adapter ?? (adapter = new GridDataColumnAdapter(this, CreateSettings(), CreateSettingsHeaderFilter())); } }
		public virtual string FieldName {
			get { return GetStringProperty("FieldName", string.Empty); }
			set { SetStringProperty("FieldName", string.Empty, value); Changed(); }
		}
		public virtual string Caption {
			get { return GetStringProperty("Caption", string.Empty); }
			set { SetStringProperty("Caption", string.Empty, value); Changed(); }
		}
		public string GetCaption() {
			if(!string.IsNullOrEmpty(Caption)) return Caption;
			return CaptionHelper.GetCaptionFromFieldName(!string.IsNullOrEmpty(FieldName) ? FieldName : Name);
		}
		public virtual string Name {
			get { return GetStringProperty("Name", string.Empty); }
			set { SetStringProperty("Name", string.Empty, value); Changed(); }
		}
		public virtual bool Visible {
			get { return GetBoolProperty("Visible", true); }
			set { SetBoolProperty("Visible", true, value); Changed(); }
		}
		public virtual int VisibleIndex {
			get {
				if(!Visible) return -1;
				ASPxCardView grid = CardView;
				if(grid == null) return GetIntProperty("VisibleIndex", -1);
				return grid.ColumnHelper.AllVisibleColumns.IndexOf(this);
			}
			set {
				SetIntProperty("VisibleIndex", -1, value);
				if(value < 0) Visible = false;
				else if(!Visible) Visible = true;
				Changed();
			}
		}
		protected internal int VisibleIndexInternal { get { return GetIntProperty("VisibleIndex", -1); } }
		public virtual bool ReadOnly {
			get { return GetBoolProperty("ReadOnly", false); }
			set { SetBoolProperty("ReadOnly", false, value); Changed(); }
		}
		public UnboundColumnType UnboundType {
			get { return (UnboundColumnType)GetEnumProperty("UnboundType", UnboundColumnType.Bound); }
			set { SetEnumProperty("UnboundType", UnboundColumnType.Bound, value); Changed(); }
		}
		public string UnboundExpression {
			get { return GetStringProperty("UnboundExpression", string.Empty); }
			set { SetStringProperty("UnboundExpression", string.Empty, value); Changed(); }
		}
		public ColumnSortOrder SortOrder { get { return Adapter.SortOrder; } set { Adapter.SortOrder = value; } }
		public int SortIndex { get { return Adapter.SortIndex; } set { Adapter.SortIndex = value; } }
		public EditPropertiesBase PropertiesEdit {
			get { return propertiesEdit ?? (propertiesEdit = CreateEditProperties()); }
			set { propertiesEdit = value; Changed(); }
		}
		protected virtual EditPropertiesBase CreateEditProperties() { return null; }
		public CardViewColumnSettings Settings { get { return (CardViewColumnSettings)Adapter.Settings; } }
		public CardViewColumnHeaderFilterSettings SettingsHeaderFilter { get { return (CardViewColumnHeaderFilterSettings)Adapter.SettingsHeaderFilter; } }
		protected virtual Func<GridDataColumnAdapter, GridDataColumnSettings> CreateSettings() { return a => new CardViewColumnSettings(a); }
		protected virtual Func<GridDataColumnAdapter, GridDataColumnHeaderFilterSettings> CreateSettingsHeaderFilter() { return a => new CardViewColumnHeaderFilterSettings(a); }
		public virtual ITemplate DataItemTemplate { get; set; }
		public virtual ITemplate EditItemTemplate { get; set; }
		public virtual ITemplate HeaderTemplate { get; set; }
		public bool IsDesignMode() { return CardView != null && CardView.IsDesignMode(); }
		protected override IStateManager[] GetStateManagedObjects() {
			return new IStateManager[] { Adapter.Settings, Adapter.SettingsHeaderFilter };
		}
		public override void Assign(CollectionItem source) {
			base.Assign(source);
			CardViewColumn column = source as CardViewColumn;
			if(column != null) {
				Adapter.Settings.Assign(column.Adapter.Settings);
				Adapter.SettingsHeaderFilter.Assign(column.Adapter.SettingsHeaderFilter);
				if(column.propertiesEdit != null) propertiesEdit = column.propertiesEdit;
			}
		}
		public override string ToString() {
			if(!string.IsNullOrEmpty(Caption)) return Caption;
			if(!string.IsNullOrEmpty(FieldName)) return FieldName;
			return GetType().Name;
		}
	}
	public partial class CardViewColumnCollection : GridColumnCollection, IEnumerable<CardViewColumn> {
		public CardViewColumnCollection(IWebControlObject owner) : base(owner) { }
		public ASPxCardView CardView { get { return Owner as ASPxCardView; } }
		protected override Type GetKnownType() { return typeof(CardViewColumn); }
		public CardViewColumn this[int index] { get { return (CardViewColumn)GetItem(index); } }
		public CardViewColumn this[string key] {
			get {
				foreach(CardViewColumn column in this)
					if(column.Name == key || column.FieldName == key) return column;
				foreach(CardViewColumn column in this)
					if(column.Caption == key) return column;
				return null;
			}
		}
		public void Add(CardViewColumn column) { base.Add(column); }
		public void Insert(int index, CardViewColumn column) { base.Insert(index, column); }
		public void Remove(CardViewColumn column) { base.Remove(column); }
		public int IndexOf(CardViewColumn column) { return base.IndexOf(column); }
		IEnumerator<CardViewColumn> IEnumerable<CardViewColumn>.GetEnumerator() { foreach(CollectionItem item in Items) yield return (CardViewColumn)item; }
	}

	// Names a column uniquely within its grid (by name, field name or caption, then by index).
	public partial class GridUniqueColumnInfo {
		public GridUniqueColumnInfo(ASPxGridBase grid) { Grid = grid; }
		public ASPxGridBase Grid { get; private set; }
		public string GetUniqueColumnName(IWebGridColumn column) {
			if(!string.IsNullOrEmpty(column.Name)) return column.Name;
			IWebGridDataColumnBase dataColumn = column as IWebGridDataColumnBase;
			if(dataColumn != null && !string.IsNullOrEmpty(dataColumn.FieldName)) return dataColumn.FieldName;
			if(!string.IsNullOrEmpty(column.Caption)) return column.Caption;
			return Grid != null ? "col" + Grid.ColumnHelper.AllColumns.IndexOf(column) : string.Empty;
		}
	}
}

namespace DevExpress.Web.Internal {
	// Turns a field name such as "UnitPrice" or "unit_price" into a caption ("Unit Price").
	public static partial class CaptionHelper {
		public static string GetCaptionFromFieldName(string fieldName) {
			if(string.IsNullOrEmpty(fieldName)) return string.Empty;
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			string name = fieldName.Replace('_', ' ').Trim();
			for(int i = 0; i < name.Length; i++) {
				char c = name[i];
				if(i > 0 && char.IsUpper(c) && name[i - 1] != ' ' && (char.IsLower(name[i - 1]) || (i + 1 < name.Length && char.IsLower(name[i + 1]))))
					sb.Append(' ');
				sb.Append(i == 0 ? char.ToUpperInvariant(c) : c);
			}
			return sb.ToString();
		}
	}

	// Lists a grid's columns: all of them (bands' children included), the visible ones in their
	// visible order, and the one a key names.
	public partial class GridColumnHelper {
		public GridColumnHelper(ASPxGridBase grid) { Grid = grid; }
		public ASPxGridBase Grid { get; private set; }
		public List<IWebGridColumn> AllColumns {
			get {
				List<IWebGridColumn> result = new List<IWebGridColumn>();
				foreach(CollectionItem item in Grid.ColumnsInternal) AddColumn(result, item);
				return result;
			}
		}
		void AddColumn(List<IWebGridColumn> result, CollectionItem item) {
			IWebGridColumn column = item as IWebGridColumn;
			if(column == null) return;
			result.Add(column);
			GridViewColumn gridColumn = item as GridViewColumn;
			if(gridColumn is GridViewBandColumn)
				foreach(CollectionItem child in gridColumn.Columns) AddColumn(result, child);
		}
		public List<IWebGridDataColumn> AllDataColumns { get { return AllColumns.OfType<IWebGridDataColumn>().ToList(); } }
		// The visible columns of the top level (and of visible bands), ordered by VisibleIndex,
		// then by their place in the collection.
		protected virtual List<IWebGridColumn> GetVisibleColumns() {
			List<IWebGridColumn> list = new List<IWebGridColumn>();
			int position = 0;
			List<KeyValuePair<IWebGridColumn, int>> ordered = new List<KeyValuePair<IWebGridColumn, int>>();
			foreach(IWebGridColumn column in AllColumns) {
				position++;
				if(!column.Visible || column is GridViewBandColumn) continue;
				GridViewColumn gridColumn = column as GridViewColumn;
				if(gridColumn != null && gridColumn.ParentBand != null && !gridColumn.ParentBand.Visible) continue;
				ordered.Add(new KeyValuePair<IWebGridColumn, int>(column, position));
			}
			foreach(KeyValuePair<IWebGridColumn, int> entry in ordered.OrderBy(e => GetSetVisibleIndex(e.Key) < 0 ? int.MaxValue : GetSetVisibleIndex(e.Key)).ThenBy(e => e.Value))
				list.Add(entry.Key);
			return list;
		}
		static int GetSetVisibleIndex(IWebGridColumn column) {
			GridViewColumn gridColumn = column as GridViewColumn;
			if(gridColumn != null) return gridColumn.VisibleIndexInternal;
			CardViewColumn cardColumn = column as CardViewColumn;
			if(cardColumn != null) return cardColumn.VisibleIndexInternal;
			return -1;
		}
		public List<IWebGridColumn> AllVisibleColumnsBase { get { return GetVisibleColumns(); } }
		// Finds a column by its index in AllColumns, its name, field name or caption.
		public IWebGridColumn FindColumnByKey(string key) {
			if(string.IsNullOrEmpty(key)) return null;
			List<IWebGridColumn> all = AllColumns;
			int index;
			if(int.TryParse(key, out index)) return index >= 0 && index < all.Count ? all[index] : null;
			foreach(IWebGridColumn column in all)
				if(column.Name == key) return column;
			foreach(IWebGridColumn column in all) {
				IWebGridDataColumnBase dataColumn = column as IWebGridDataColumnBase;
				if(dataColumn != null && dataColumn.FieldName == key) return column;
			}
			foreach(IWebGridColumn column in all)
				if(column.Caption == key) return column;
			return null;
		}
		public IWebGridDataColumn FindColumnByFieldName(string fieldName) {
			return AllDataColumns.FirstOrDefault(c => c.FieldName == fieldName);
		}
		public int GetColumnGlobalIndex(IWebGridColumn column) { return AllColumns.IndexOf(column); }
		// The visible data columns the rows are grouped by, in group index order.
		public List<IWebGridDataColumn> GroupedColumns {
			get { return AllDataColumns.Where(c => c.Visible && c.Adapter.GroupIndex >= 0).OrderBy(c => c.Adapter.GroupIndex).ToList(); }
		}
		// The data columns the data is sorted by: the grouped ones first, then the others in sort
		// index order.
		public List<IWebGridDataColumn> SortedColumns {
			get {
				List<IWebGridDataColumn> grouped = GroupedColumns;
				return grouped.Concat(AllDataColumns.Where(c => c.SortOrder != ColumnSortOrder.None && !grouped.Contains(c)).OrderBy(c => c.SortIndex)).ToList();
			}
		}
		public List<IWebGridDataColumn> EditColumns {
			get { return AllDataColumns.Where(c => c.Visible || (c is GridViewDataColumn && ((GridViewDataColumn)c).EditFormSettings.Visible == DefaultBoolean.True)).ToList(); }
		}
	}

	// A node of the header layout of a grid view: a column and the columns below it.
	public partial class GridViewColumnVisualTreeNode {
		readonly List<GridViewColumnVisualTreeNode> children = new List<GridViewColumnVisualTreeNode>();
		public GridViewColumnVisualTreeNode(GridViewColumn column, GridViewColumnVisualTreeNode parent) { Column = column; Parent = parent; }
		public GridViewColumn Column { get; private set; }
		public GridViewColumnVisualTreeNode Parent { get; private set; }
		public List<GridViewColumnVisualTreeNode> Children { get { return children; } }
		public bool IsLeaf { get { return children.Count == 0; } }
		public int Level { get { return Parent == null ? 0 : Parent.Level + 1; } }
		public int ColSpan { get { return IsLeaf ? 1 : children.Sum(c => c.ColSpan); } }
		public int RowSpan { get; set; }
	}

	// The grid view's column helper: the visible columns and the header layout built from them.
	public partial class GridViewColumnHelper : GridColumnHelper {
		public GridViewColumnHelper(ASPxGridView grid) : base(grid) { }
		public new ASPxGridView Grid { get { return (ASPxGridView)base.Grid; } }
		public List<GridViewColumn> AllVisibleColumns { get { return AllVisibleColumnsBase.OfType<GridViewColumn>().ToList(); } }
		public List<GridViewDataColumn> AllVisibleDataColumns { get { return AllVisibleColumns.OfType<GridViewDataColumn>().ToList(); } }
		// The header rows: each level of bands, down to the leaf columns; a grouped column shows in
		// the group rows instead, unless the grid shows grouped columns.
		public List<List<GridViewColumnVisualTreeNode>> Layout {
			get {
				List<List<GridViewColumnVisualTreeNode>> layout = new List<List<GridViewColumnVisualTreeNode>>();
				List<GridViewColumnVisualTreeNode> roots = BuildTree(Grid.Columns, null);
				AddLevel(layout, roots, 0);
				int depth = layout.Count;
				foreach(List<GridViewColumnVisualTreeNode> level in layout)
					foreach(GridViewColumnVisualTreeNode node in level)
						node.RowSpan = node.IsLeaf ? depth - node.Level : 1;
				return layout;
			}
		}
		public List<List<GridViewColumnVisualTreeNode>> RowsLayout { get { return Layout; } }
		List<GridViewColumnVisualTreeNode> BuildTree(GridViewColumnCollection columns, GridViewColumnVisualTreeNode parent) {
			List<GridViewColumnVisualTreeNode> result = new List<GridViewColumnVisualTreeNode>();
			List<GridViewColumn> visible = AllVisibleColumns;
			IEnumerable<GridViewColumn> ordered = columns.Cast<GridViewColumn>().Where(c => c.Visible && (!(c is GridViewDataColumn) || ((GridViewDataColumn)c).GroupIndex < 0 || Grid.Settings.ShowGroupedColumns))
				.OrderBy(c => c is GridViewBandColumn ? FirstLeafIndex(c, visible) : visible.IndexOf(c));
			foreach(GridViewColumn column in ordered) {
				GridViewColumnVisualTreeNode node = new GridViewColumnVisualTreeNode(column, parent);
				if(column is GridViewBandColumn) {
					node.Children.AddRange(BuildTree(column.Columns, node));
					if(node.Children.Count == 0) continue;
				}
				result.Add(node);
			}
			return result;
		}
		static int FirstLeafIndex(GridViewColumn band, List<GridViewColumn> visible) {
			int result = int.MaxValue;
			foreach(GridViewColumn child in band.Columns) {
				int index = child is GridViewBandColumn ? FirstLeafIndex(child, visible) : visible.IndexOf(child);
				if(index >= 0 && index < result) result = index;
			}
			return result;
		}
		static void AddLevel(List<List<GridViewColumnVisualTreeNode>> layout, List<GridViewColumnVisualTreeNode> nodes, int level) {
			if(nodes.Count == 0) return;
			if(layout.Count <= level) layout.Add(new List<GridViewColumnVisualTreeNode>());
			layout[level].AddRange(nodes);
			foreach(GridViewColumnVisualTreeNode node in nodes)
				AddLevel(layout, node.Children, level + 1);
		}
		// The leaf columns, left to right.
		public List<GridViewColumnVisualTreeNode> Leafs {
			get {
				List<GridViewColumnVisualTreeNode> result = new List<GridViewColumnVisualTreeNode>();
				foreach(GridViewColumnVisualTreeNode node in BuildTree(Grid.Columns, null)) AddLeafs(result, node);
				return result;
			}
		}
		static void AddLeafs(List<GridViewColumnVisualTreeNode> result, GridViewColumnVisualTreeNode node) {
			if(node.IsLeaf) result.Add(node);
			else foreach(GridViewColumnVisualTreeNode child in node.Children) AddLeafs(result, child);
		}
	}
	public partial class CardViewColumnHelper : GridColumnHelper {
		public CardViewColumnHelper(ASPxCardView grid) : base(grid) { }
		public new ASPxCardView Grid { get { return (ASPxCardView)base.Grid; } }
		public List<CardViewColumn> AllVisibleColumns { get { return AllVisibleColumnsBase.OfType<CardViewColumn>().ToList(); } }
	}
}
