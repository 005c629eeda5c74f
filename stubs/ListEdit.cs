// Stand-in for the outside web-control framework: list editors (ASPxListEdit, ASPxListBox, the
// combo box and the check box list), their properties, list items and item collections, list box
// columns, and the helpers that bind, serialize and render items.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Utils;
using DevExpress.Web.Internal;

namespace DevExpress.Web {
	/// <summary>
	/// List editors keep their items in a ListEditItemCollection held by their properties object,
	/// and every selection read or write walks the items' Selected flags instead of keeping a
	/// stored index. Data binding clears the items and rebuilds them from TextField, ValueField and
	/// ImageUrlField, then reapplies the value that was selected before, if there was one. Posted
	/// form data is matched against each item's value in string form. A combo box's drop-down list
	/// box uses the combo box's own Items and Columns through ComboBoxListBoxProperties, so the two
	/// never hold separate copies. A token box keeps its tokens in a plain list and copies them
	/// into the property store only when view state is saved or loaded.
	/// </summary>
	public enum DropDownStyle { DropDownList, DropDown }
	public enum IncrementalFilteringMode { None, StartsWith, Contains }
	public enum ListEditSelectionMode { Single, Multiple, CheckColumn }

	public partial class ListBoxItemStyle : AppearanceItemStyle { }
	public partial class InternalCheckBoxImageProperties : ImageProperties {
		public InternalCheckBoxImageProperties() { }
		public InternalCheckBoxImageProperties(IPropertiesOwner owner) : base(owner) { }
	}

	// An item of a list editor: its text, value and image, and whether it is selected. The item
	// also keeps the values of the data fields it was bound from, for multi-column lists.
	public partial class ListEditItemBase : CollectionItem, IPropertiesOwner {
		Dictionary<string, object> fieldValues;
		public ListEditItemBase() { }
		public ListEditItemBase(string text) : this(text, text) { }
		public ListEditItemBase(string text, object value) { Text = text; Value = value; }
		public ListEditItemBase(string text, object value, string imageUrl) : this(text, value) { ImageUrl = imageUrl; }
		void IPropertiesOwner.Changed(PropertiesBase properties) { Changed(); }
		[Bindable(true)]
		public string Text {
			get { return GetStringProperty("Text", string.Empty); }
			set { SetStringProperty("Text", string.Empty, value); Changed(); }
		}
		[Bindable(true)]
		public object Value {
			get { return GetObjectProperty("Value", null); }
			set { SetObjectProperty("Value", null, value); Changed(); }
		}
		public string ImageUrl {
			get { return GetStringProperty("ImageUrl", string.Empty); }
			set { SetStringProperty("ImageUrl", string.Empty, value); Changed(); }
		}
		public bool Selected {
			get { return GetBoolProperty("Selected", false); }
			set {
				if(Selected == value) return;
				SetBoolProperty("Selected", false, value);
				ListEditItemCollection collection = Collection as ListEditItemCollection;
				if(value && collection != null) collection.OnItemSelected(this);
			}
		}
		// The value of a data field (or of Text, Value and ImageUrl by name).
		public object GetFieldValue(string fieldName) {
			object value;
			if(fieldValues != null && fieldName != null && fieldValues.TryGetValue(fieldName, out value)) return value;
			switch(fieldName) {
				case "Text": return Text;
				case "Value": return Value;
				case "ImageUrl": return ImageUrl;
			}
			return null;
		}
		public void SetFieldValue(string fieldName, object value) {
			if(string.IsNullOrEmpty(fieldName)) return;
			if(fieldValues == null) fieldValues = new Dictionary<string, object>();
			fieldValues[fieldName] = value;
		}
		// The index of the item among the visible items of its list.
		public int GetVisibleIndex() { return Index; }
		public override void Assign(CollectionItem source) {
			base.Assign(source);
			ListEditItemBase item = source as ListEditItemBase;
			if(item != null && item.fieldValues != null)
				fieldValues = new Dictionary<string, object>(item.fieldValues);
		}
		public override string ToString() { return Text; }
	}
	public partial class ListEditItem : ListEditItemBase {
		public ListEditItem() { }
		public ListEditItem(string text) : base(text) { }
		public ListEditItem(string text, object value) : base(text, value) { }
		public ListEditItem(string text, object value, string imageUrl) : base(text, value, imageUrl) { }
		public ITemplate TextTemplate { get; set; }
		protected internal virtual ListEditItem Clone() {
			ListEditItem clone = new ListEditItem();
			clone.Assign(this);
			return clone;
		}
	}

	// The items of a list editor. A single-selection owner keeps one item selected.
	public partial class ListEditItemCollection : Collection<ListEditItem> {
		public ListEditItemCollection() { }
		public ListEditItemCollection(IWebControlObject owner) : base(owner) { }
		// Whether selecting an item clears the others.
		protected internal bool SingleSelection { get; set; }
		protected virtual ListEditItemBase CreateItem() { return new ListEditItem(); }
		public ListEditItemBase Add() {
			ListEditItem item = (ListEditItem)CreateItem();
			Add(item);
			return item;
		}
		public ListEditItem Add(string text) { return Add(text, text); }
		public ListEditItem Add(string text, object value) {
			ListEditItem item = (ListEditItem)CreateItem();
			item.Text = text;
			item.Value = value;
			Add(item);
			return item;
		}
		public virtual ListEditItemBase Add(string text, object value, string imageUrl) {
			ListEditItem item = (ListEditItem)CreateItem();
			item.Text = text;
			item.Value = value;
			item.ImageUrl = imageUrl;
			Add(item);
			return item;
		}
		public override void Insert(int index, CollectionItem item) {
			base.Insert(index, item);
			ListEditItemBase listItem = item as ListEditItemBase;
			if(listItem != null && listItem.Selected) OnItemSelected(listItem);
		}
		protected internal void OnItemSelected(ListEditItemBase item) {
			if(!SingleSelection) return;
			foreach(ListEditItem other in this)
				if(other != item && other.Selected) other.Selected = false;
		}
		public ListEditItem FindByText(string text) { return FindByTextInternal(text) as ListEditItem; }
		public ListEditItem FindByTextWithTrim(string text) { return FindByTextWithTrimInternal(text) as ListEditItem; }
		public ListEditItem FindByValue(object value) { return FindByValueInternal(value) as ListEditItem; }
		protected ListEditItemBase FindByTextInternal(string text) {
			foreach(ListEditItem item in this)
				if(item.Text == text) return item;
			return null;
		}
		protected ListEditItemBase FindByTextWithTrimInternal(string text) {
			string trimmed = (text ?? string.Empty).Trim();
			foreach(ListEditItem item in this)
				if((item.Text ?? string.Empty).Trim() == trimmed) return item;
			return null;
		}
		protected ListEditItemBase FindByValueInternal(object value) {
			foreach(ListEditItem item in this)
				if(Equals(item.Value, value)) return item;
			string text = CommonUtils.ValueToString(value);
			foreach(ListEditItem item in this)
				if(item.Value != null && CommonUtils.ValueToString(item.Value) == text) return item;
			return null;
		}
		public int IndexOfValue(object value) {
			ListEditItem item = FindByValue(value);
			return item != null ? IndexOf(item) : -1;
		}
		protected internal virtual ListEditItemCollection CreateEmptyClone() { return new ListEditItemCollection(); }
		public ListEditItemCollection Clone() {
			ListEditItemCollection clone = CreateEmptyClone();
			foreach(ListEditItem item in this) clone.Add(item.Clone());
			return clone;
		}
	}

	// A column of a multi-column list: the data field it shows.
	public partial class ListBoxColumn : CollectionItem {
		public ListBoxColumn() { }
		public ListBoxColumn(string fieldName) { FieldName = fieldName; }
		public ListBoxColumn(string fieldName, string caption) : this(fieldName) { Caption = caption; }
		public string FieldName {
			get { return GetStringProperty("FieldName", string.Empty); }
			set { SetStringProperty("FieldName", string.Empty, value); Changed(); }
		}
		public string Caption {
			get { return GetStringProperty("Caption", string.Empty); }
			set { SetStringProperty("Caption", string.Empty, value); Changed(); }
		}
		public bool Visible {
			get { return GetBoolProperty("Visible", true); }
			set { SetBoolProperty("Visible", true, value); Changed(); }
		}
		public Unit Width {
			get { return GetUnitProperty("Width", Unit.Empty); }
			set { SetUnitProperty("Width", Unit.Empty, value); Changed(); }
		}
		public override string ToString() { return string.IsNullOrEmpty(FieldName) ? GetType().Name : FieldName; }
	}
	public partial class ListBoxColumnCollection : Collection<ListBoxColumn> {
		public ListBoxColumnCollection() { }
		public ListBoxColumnCollection(IWebControlObject owner) : base(owner) { }
		protected virtual ListBoxColumn CreateColumn() { return new ListBoxColumn(); }
		public ListBoxColumn Add(string fieldName) {
			ListBoxColumn column = CreateColumn();
			column.FieldName = fieldName;
			Add(column);
			return column;
		}
		public ListBoxColumn Add(string fieldName, string caption) {
			ListBoxColumn column = Add(fieldName);
			column.Caption = caption;
			return column;
		}
		public List<ListBoxColumn> GetVisibleColumns() { return FindAll(column => column.Visible); }
	}

	public partial class ListBoxFilteringSettings : PropertiesBase {
		public ListBoxFilteringSettings(IPropertiesOwner owner) : base(owner) { }
		public bool ShowSearchUI {
			get { return GetBoolProperty("ShowSearchUI", false); }
			set { SetBoolProperty("ShowSearchUI", false, value); Changed(); }
		}
		public string EditorNullText {
			get { return GetStringProperty("EditorNullText", string.Empty); }
			set { SetStringProperty("EditorNullText", string.Empty, value); Changed(); }
		}
	}
	public partial class ListBoxItemTextCellPreparedEventArgs : EventArgs {
		public ListBoxItemTextCellPreparedEventArgs(ListEditItem item, ListBoxColumn column, TableCell textCell) {
			Item = item;
			Column = column;
			TextCell = textCell;
		}
		public ListEditItem Item { get; private set; }
		public ListBoxColumn Column { get; private set; }
		public TableCell TextCell { get; private set; }
	}
	public partial class ListBoxItemRowPreparedEventArgs : EventArgs {
		public ListBoxItemRowPreparedEventArgs(ListEditItem item, TableRow row) {
			Item = item;
			Row = row;
		}
		public ListEditItem Item { get; private set; }
		public TableRow Row { get; private set; }
	}

	// The data-binding and item settings that list editors and combo boxes share.
	public partial class ListEditProperties : EditProperties {
		ListEditItemCollection items;
		ImageProperties itemImage;
		public ListEditProperties() { }
		public ListEditProperties(IPropertiesOwner owner) : base(owner) { }
		public ListEditItemCollection Items { get { return GetItems(); } }
		protected virtual ListEditItemCollection GetItems() {
			if(items == null) {
				items = EditorsFactory.CreateListEditItemCollection(Owner as IWebControlObject);
				items.SingleSelection = IsSingleSelection();
			}
			return items;
		}
		protected internal virtual bool IsSingleSelection() { return true; }
		public string TextField {
			get { return GetStringProperty("TextField", string.Empty); }
			set { SetStringProperty("TextField", string.Empty, value); Changed(); }
		}
		public string ValueField {
			get { return GetStringProperty("ValueField", string.Empty); }
			set { SetStringProperty("ValueField", string.Empty, value); Changed(); }
		}
		public string ImageUrlField {
			get { return GetStringProperty("ImageUrlField", string.Empty); }
			set { SetStringProperty("ImageUrlField", string.Empty, value); Changed(); }
		}
		public Type ValueType {
			get { return (Type)GetObjectProperty("ValueType", typeof(string)); }
			set { SetObjectProperty("ValueType", typeof(string), value); Changed(); }
		}
		// Strict: only the values of the items are accepted; Default: custom values too.
		public DataSecurityMode DataSecurityMode {
			get { return (DataSecurityMode)GetEnumProperty("DataSecurityMode", GetDefaultDataSecurityMode()); }
			set { SetEnumProperty("DataSecurityMode", GetDefaultDataSecurityMode(), value); Changed(); }
		}
		protected virtual DataSecurityMode GetDefaultDataSecurityMode() { return DataSecurityMode.Default; }
		public DefaultBoolean EnableSynchronization {
			get { return (DefaultBoolean)GetEnumProperty("EnableSynchronization", DefaultBoolean.Default); }
			set { SetEnumProperty("EnableSynchronization", DefaultBoolean.Default, value); Changed(); }
		}
		public ImageProperties ItemImage { get { return itemImage ?? (itemImage = new ImageProperties(this)); } }
		public override string GetDisplayText(object value) {
			ListEditItem item = Items.FindByValue(value);
			return item != null ? item.Text : base.GetDisplayText(value);
		}
		public override void Assign(PropertiesBase source) {
			base.Assign(source);
			ListEditProperties properties = source as ListEditProperties;
			if(properties != null) {
				Items.Assign(properties.Items);
				ItemImage.Assign(properties.ItemImage);
			}
		}
		protected override IStateManager[] GetStateManagedObjects() {
			List<IStateManager> list = new List<IStateManager>(base.GetStateManagedObjects() ?? new IStateManager[0]);
			list.Add(Items);
			list.Add(ItemImage);
			return list.ToArray();
		}
	}

	// A list box's settings: rows, selection mode, columns, templates and styles.
	public partial class ListBoxProperties : ListEditProperties {
		ListBoxColumnCollection columns;
		ListBoxItemStyle itemStyle;
		AppearanceStyle selectAllStyle;
		AppearanceStyle filterEditorStyle;
		AppearanceStyle filterStyle;
		EditorDecorationStyle checkBoxStyle;
		EditorDecorationStyle checkBoxFocusedStyle;
		InternalCheckBoxImageProperties checkBoxCheckedImage;
		InternalCheckBoxImageProperties checkBoxUncheckedImage;
		InternalCheckBoxImageProperties checkBoxGrayedImage;
		ListBoxFilteringSettings filteringSettings;
		public ListBoxProperties() { }
		public ListBoxProperties(IPropertiesOwner owner) : base(owner) { }
		public ListEditSelectionMode SelectionMode {
			get { return (ListEditSelectionMode)GetEnumProperty("SelectionMode", ListEditSelectionMode.Single); }
			set {
				SetEnumProperty("SelectionMode", ListEditSelectionMode.Single, value);
				Items.SingleSelection = IsSingleSelection();
				Changed();
			}
		}
		protected internal override bool IsSingleSelection() { return SelectionMode == ListEditSelectionMode.Single; }
		public int Rows {
			get { return GetIntProperty("Rows", GetDefaultRows()); }
			set { CommonUtils.CheckNegativeValue(value, "Rows"); SetIntProperty("Rows", GetDefaultRows(), value); Changed(); }
		}
		protected virtual int GetDefaultRows() { return 0; }
		public Unit Height {
			get { return GetUnitProperty("Height", Unit.Empty); }
			set { SetUnitProperty("Height", Unit.Empty, value); Changed(); }
		}
		public bool Native {
			get { return GetBoolProperty("Native", false); }
			set { SetBoolProperty("Native", false, value); Changed(); }
		}
		public bool NativeCheckBoxes {
			get { return GetBoolProperty("NativeCheckBoxes", false); }
			set { SetBoolProperty("NativeCheckBoxes", false, value); Changed(); }
		}
		public bool EnableCallbackMode {
			get { return GetBoolProperty("EnableCallbackMode", false); }
			set { SetBoolProperty("EnableCallbackMode", false, value); Changed(); }
		}
		public int CallbackPageSize {
			get { return GetIntProperty("CallbackPageSize", 100); }
			set { CommonUtils.CheckNegativeOrZeroValue(value, "CallbackPageSize"); SetIntProperty("CallbackPageSize", 100, value); Changed(); }
		}
		public bool EnableSelectAll {
			get { return GetBoolProperty("EnableSelectAll", false); }
			set { SetBoolProperty("EnableSelectAll", false, value); Changed(); }
		}
		public string SelectAllText {
			get { return GetStringProperty("SelectAllText", "Select All"); }
			set { SetStringProperty("SelectAllText", "Select All", value); Changed(); }
		}
		public ITemplate ItemTemplate { get; set; }
		protected internal ITemplate GetItemTemplate() { return ItemTemplate; }
		public ListBoxColumnCollection Columns { get { return GetColumns(); } }
		protected virtual ListBoxColumnCollection GetColumns() { return columns ?? (columns = EditorsFactory.CreateListBoxColumnCollection(Owner as IWebControlObject)); }
		public List<ListBoxColumn> VisibleColumns { get { return Columns.GetVisibleColumns(); } }
		// The items the list renders now: all of them (the stand-in sends no pages by callbacks).
		public ListEditItemCollection VisibleItems { get { return Items; } }
		public ListBoxItemStyle ItemStyle { get { return itemStyle ?? (itemStyle = new ListBoxItemStyle()); } }
		public AppearanceStyle SelectAllStyle { get { return selectAllStyle ?? (selectAllStyle = new AppearanceStyle()); } }
		public AppearanceStyle FilterEditorStyle { get { return filterEditorStyle ?? (filterEditorStyle = new AppearanceStyle()); } }
		public AppearanceStyle FilterStyle { get { return filterStyle ?? (filterStyle = new AppearanceStyle()); } }
		public EditorDecorationStyle CheckBoxStyle { get { return checkBoxStyle ?? (checkBoxStyle = new EditorDecorationStyle()); } }
		public EditorDecorationStyle CheckBoxFocusedStyle { get { return checkBoxFocusedStyle ?? (checkBoxFocusedStyle = new EditorDecorationStyle()); } }
		public InternalCheckBoxImageProperties CheckBoxCheckedImage { get { return checkBoxCheckedImage ?? (checkBoxCheckedImage = new InternalCheckBoxImageProperties(this)); } }
		public InternalCheckBoxImageProperties CheckBoxUncheckedImage { get { return checkBoxUncheckedImage ?? (checkBoxUncheckedImage = new InternalCheckBoxImageProperties(this)); } }
		public InternalCheckBoxImageProperties CheckBoxGrayedImage { get { return checkBoxGrayedImage ?? (checkBoxGrayedImage = new InternalCheckBoxImageProperties(this)); } }
		public ListBoxFilteringSettings FilteringSettings { get { return filteringSettings ?? (filteringSettings = new ListBoxFilteringSettings(this)); } }
		protected internal override ASPxEditBase CreateEditInstance(EditorsFactory factory) { return factory.CreateListBox(); }
		public override void Assign(PropertiesBase source) {
			base.Assign(source);
			ListBoxProperties properties = source as ListBoxProperties;
			if(properties != null) {
				Columns.Assign(properties.Columns);
				ItemTemplate = properties.ItemTemplate;
				Items.SingleSelection = IsSingleSelection();
			}
		}
		protected override IStateManager[] GetStateManagedObjects() {
			List<IStateManager> list = new List<IStateManager>(base.GetStateManagedObjects() ?? new IStateManager[0]);
			list.Add(Columns);
			return list.ToArray();
		}
	}
	// The settings of a combo box's drop-down list: it lists the combo box's own items and columns.
	public partial class ComboBoxListBoxProperties : ListBoxProperties {
		public ComboBoxListBoxProperties(IPropertiesOwner owner) : base(owner) { }
		protected AutoCompleteBoxPropertiesBase ComboBoxProperties { get { return Owner as AutoCompleteBoxPropertiesBase; } }
		protected override ListEditItemCollection GetItems() { return ComboBoxProperties != null ? ComboBoxProperties.Items : base.GetItems(); }
		protected override ListBoxColumnCollection GetColumns() { return ComboBoxProperties != null ? ComboBoxProperties.Columns : base.GetColumns(); }
		// The combo box whose list this is.
		public ASPxAutoCompleteBoxBase AutoCompleteBox { get { return ComboBoxProperties != null ? ComboBoxProperties.Owner as ASPxAutoCompleteBoxBase : null; } }
	}

	// The settings of an editor that completes typed text from a list.
	public partial class AutoCompleteBoxPropertiesBase : DropDownEditPropertiesBase {
		ListEditItemCollection items;
		ListBoxColumnCollection columns;
		ListBoxItemStyle itemStyle;
		AppearanceStyleBase listBoxStyle;
		ImageProperties itemImage;
		ComboBoxListBoxProperties listBoxProperties;
		public AutoCompleteBoxPropertiesBase() { }
		public AutoCompleteBoxPropertiesBase(IPropertiesOwner owner) : base(owner) { }
		public ListEditItemCollection Items {
			get {
				if(items == null) {
					items = EditorsFactory.CreateListEditItemCollection(Owner as IWebControlObject);
					items.SingleSelection = true;
				}
				return items;
			}
		}
		public ListBoxColumnCollection Columns { get { return columns ?? (columns = EditorsFactory.CreateListBoxColumnCollection(Owner as IWebControlObject)); } }
		public ComboBoxListBoxProperties ListBoxProperties { get { return listBoxProperties ?? (listBoxProperties = CreateListBoxProperties()); } }
		protected virtual ComboBoxListBoxProperties CreateListBoxProperties() { return new ComboBoxListBoxProperties(this); }
		public string TextField {
			get { return GetStringProperty("TextField", string.Empty); }
			set { SetStringProperty("TextField", string.Empty, value); Changed(); }
		}
		public string ValueField {
			get { return GetStringProperty("ValueField", string.Empty); }
			set { SetStringProperty("ValueField", string.Empty, value); Changed(); }
		}
		public string ImageUrlField {
			get { return GetStringProperty("ImageUrlField", string.Empty); }
			set { SetStringProperty("ImageUrlField", string.Empty, value); Changed(); }
		}
		public string TextFormatString {
			get { return GetStringProperty("TextFormatString", string.Empty); }
			set { SetStringProperty("TextFormatString", string.Empty, value); Changed(); }
		}
		public Type ValueType {
			get { return (Type)GetObjectProperty("ValueType", typeof(string)); }
			set { SetObjectProperty("ValueType", typeof(string), value); Changed(); }
		}
		public DataSecurityMode DataSecurityMode {
			get { return (DataSecurityMode)GetEnumProperty("DataSecurityMode", DataSecurityMode.Default); }
			set { SetEnumProperty("DataSecurityMode", DataSecurityMode.Default, value); Changed(); }
		}
		public DropDownStyle DropDownStyle {
			get { return DropDownStyleInternal; }
			set { DropDownStyleInternal = value; }
		}
		// The stored drop-down style; every write tells OnDropDownStyleChanged.
		protected internal virtual DropDownStyle DropDownStyleInternal {
			// The default here is DropDown, so a combo box keeps typed text that matches no item.
			// The DevExpress combo box defaults to DropDownList, which accepts only the values of
			// its items.
			get { return (DropDownStyle)GetEnumProperty("DropDownStyleInternal", DropDownStyle.DropDown); }
			set {
				SetEnumProperty("DropDownStyleInternal", DropDownStyle.DropDown, value);
				OnDropDownStyleChanged();
				Changed();
			}
		}
		protected virtual void OnDropDownStyleChanged() { }
		public IncrementalFilteringMode IncrementalFilteringMode {
			get { return (IncrementalFilteringMode)GetEnumProperty("IncrementalFilteringMode", IncrementalFilteringMode.Contains); }
			set { SetEnumProperty("IncrementalFilteringMode", IncrementalFilteringMode.Contains, value); Changed(); }
		}
		public DefaultBoolean EnableSynchronization {
			get { return (DefaultBoolean)GetEnumProperty("EnableSynchronization", DefaultBoolean.Default); }
			set { SetEnumProperty("EnableSynchronization", DefaultBoolean.Default, value); Changed(); }
		}
		public bool EnableCallbackMode {
			get { return GetBoolProperty("EnableCallbackMode", false); }
			set { SetBoolProperty("EnableCallbackMode", false, value); Changed(); }
		}
		public Unit DropDownHeight {
			get { return GetUnitProperty("DropDownHeight", Unit.Empty); }
			set { SetUnitProperty("DropDownHeight", Unit.Empty, value); Changed(); }
		}
		public Unit DropDownWidth {
			get { return GetUnitProperty("DropDownWidth", Unit.Empty); }
			set { SetUnitProperty("DropDownWidth", Unit.Empty, value); Changed(); }
		}
		public bool ShowImageInEditBox {
			get { return GetBoolProperty("ShowImageInEditBox", false); }
			set { SetBoolProperty("ShowImageInEditBox", false, value); Changed(); }
		}
		public virtual Unit DisplayImageSpacing {
			get { return GetUnitProperty("DisplayImageSpacing", Unit.Empty); }
			set { SetUnitProperty("DisplayImageSpacing", Unit.Empty, value); Changed(); }
		}
		public ListBoxItemStyle ItemStyle { get { return itemStyle ?? (itemStyle = new ListBoxItemStyle()); } }
		public AppearanceStyleBase ListBoxStyle { get { return listBoxStyle ?? (listBoxStyle = new AppearanceStyleBase()); } }
		public ImageProperties ItemImage { get { return itemImage ?? (itemImage = new ImageProperties(this)); } }
		public ITemplate ItemTemplate { get; set; }
		public override string GetDisplayText(object value) {
			ListEditItem item = Items.FindByValue(value);
			if(item == null) return base.GetDisplayText(value);
			if(!string.IsNullOrEmpty(TextFormatString) && Columns.Count > 0) {
				List<object> values = new List<object>();
				foreach(ListBoxColumn column in Columns) values.Add(item.GetFieldValue(column.FieldName));
				return string.Format(CultureInfo.CurrentCulture, TextFormatString, values.ToArray());
			}
			return item.Text;
		}
		public override void Assign(PropertiesBase source) {
			base.Assign(source);
			AutoCompleteBoxPropertiesBase properties = source as AutoCompleteBoxPropertiesBase;
			if(properties != null) {
				Items.Assign(properties.Items);
				Columns.Assign(properties.Columns);
				ItemImage.Assign(properties.ItemImage);
				ItemTemplate = properties.ItemTemplate;
			}
		}
		protected override IStateManager[] GetStateManagedObjects() {
			List<IStateManager> list = new List<IStateManager>(base.GetStateManagedObjects() ?? new IStateManager[0]);
			list.Add(Items);
			list.Add(Columns);
			return list.ToArray();
		}
	}
	public partial class ComboBoxProperties : AutoCompleteBoxPropertiesBase {
		public ComboBoxProperties() { }
		public ComboBoxProperties(IPropertiesOwner owner) : base(owner) { }
		protected internal override ASPxEditBase CreateEditInstance(EditorsFactory factory) { return factory.CreateComboBox(); }
	}

	public partial class EditorsFactory {
		public virtual ListEditItemCollection CreateListEditItemCollection(IWebControlObject owner) { return new ListEditItemCollection(owner); }
		public virtual ListBoxColumnCollection CreateListBoxColumnCollection(IWebControlObject owner) { return new ListBoxColumnCollection(owner); }
	}

	// A list editor: its items (given or bound from a data source), the selected item and value.
	public abstract partial class ASPxListEdit : ASPxEdit {
		static readonly object EventSelectedIndexChanged = new object();
		protected ASPxListEdit() { }
		protected ASPxListEdit(ASPxWebControl ownerControl, EditPropertiesBase properties) : base(ownerControl, properties) { }
		protected internal new ListEditProperties Properties { get { return (ListEditProperties)base.Properties; } }
		protected override EditPropertiesBase CreateProperties() { return new ListEditProperties(this); }
		public ListEditItemCollection Items { get { return Properties.Items; } }
		public string TextField { get { return Properties.TextField; } set { Properties.TextField = value; } }
		public string ValueField { get { return Properties.ValueField; } set { Properties.ValueField = value; } }
		public string ImageUrlField { get { return Properties.ImageUrlField; } set { Properties.ImageUrlField = value; } }
		public Type ValueType { get { return Properties.ValueType; } set { Properties.ValueType = value; } }
		public DataSecurityMode DataSecurityMode { get { return Properties.DataSecurityMode; } set { Properties.DataSecurityMode = value; } }
		public DefaultBoolean EnableSynchronization { get { return Properties.EnableSynchronization; } set { Properties.EnableSynchronization = value; } }
		public ImageProperties ItemImage { get { return Properties.ItemImage; } }
		protected virtual bool GetClientSyncEnabledDefaultValue() { return true; }
		protected bool IsClientSyncEnabled() {
			return EnableSynchronization == DefaultBoolean.Default ? GetClientSyncEnabledDefaultValue() : EnableSynchronization == DefaultBoolean.True;
		}

		public int SelectedIndex {
			get {
				for(int i = 0; i < Items.Count; i++)
					if(Items[i].Selected) return i;
				return -1;
			}
			set {
				if(value < -1 || value >= Items.Count) throw new ArgumentOutOfRangeException("SelectedIndex");
				for(int i = 0; i < Items.Count; i++)
					Items[i].Selected = i == value;
			}
		}
		public ListEditItem SelectedItem {
			get { int index = SelectedIndex; return index >= 0 ? Items[index] : null; }
			set { SelectedIndex = value != null ? Items.IndexOf(value) : -1; }
		}
		protected override object GetValue() {
			ListEditItem item = SelectedItem;
			return item != null ? item.Value : null;
		}
		protected override void SetValue(object value) {
			SelectedIndex = value == null ? -1 : Items.IndexOfValue(value);
		}
		public event EventHandler SelectedIndexChanged {
			add { Events.AddHandler(EventSelectedIndexChanged, value); }
			remove { Events.RemoveHandler(EventSelectedIndexChanged, value); }
		}
		protected override void OnValueChanged(EventArgs e) {
			base.OnValueChanged(e);
			EventHandler handler = (EventHandler)Events[EventSelectedIndexChanged];
			if(handler != null) handler(this, e);
		}

		// Data binding: each data item becomes a list item, its text, value and image read from
		// TextField, ValueField and ImageUrlField (a value field of its own or the text serve when
		// unset), and the values of the list's columns kept on the item.
		protected internal override void PerformDataBinding(string dataHelperName, IEnumerable data) {
			if(data == null) return;
			object selectedValue = Value;
			ListEditItemBinder.Bind(Items, data, TextField, ValueField, ImageUrlField, GetBoundColumnFieldNames());
			if(selectedValue != null) SetValue(selectedValue);
		}
		protected virtual IEnumerable<string> GetBoundColumnFieldNames() { return new string[0]; }

		// Posted data: the values of the selected items.
		protected override bool LoadPostedValue(string[] posted) {
			if(posted == null) return false;
			string text = posted.Length > 0 ? posted[posted.Length - 1] : null;
			int index = string.IsNullOrEmpty(text) ? -1 : FindItemIndexByValueText(text);
			if(index < 0 && !string.IsNullOrEmpty(text) && DataSecurityMode == DataSecurityMode.Strict) return false;
			if(index == SelectedIndex) return false;
			SelectedIndex = index;
			return true;
		}
		protected int FindItemIndexByValueText(string text) {
			for(int i = 0; i < Items.Count; i++)
				if(CommonUtils.ValueToString(Items[i].Value) == text) return i;
			return -1;
		}
		protected override bool IsValueEmpty(object value) { return SelectedIndex < 0; }
	}

	// Binds list items from data items.
	public static partial class ListEditItemBinder {
		public static void Bind(ListEditItemCollection items, IEnumerable data, string textField, string valueField, string imageUrlField, IEnumerable<string> columnFields) {
			items.Clear();
			foreach(object dataItem in data) {
				string text = !string.IsNullOrEmpty(textField) ? CommonUtils.ValueToString(GetFieldValue(dataItem, textField))
					: (!string.IsNullOrEmpty(valueField) ? CommonUtils.ValueToString(GetFieldValue(dataItem, valueField)) : CommonUtils.ValueToString(dataItem));
				object value = !string.IsNullOrEmpty(valueField) ? GetFieldValue(dataItem, valueField)
					: (!string.IsNullOrEmpty(textField) ? GetFieldValue(dataItem, textField) : dataItem);
				string imageUrl = !string.IsNullOrEmpty(imageUrlField) ? CommonUtils.ValueToString(GetFieldValue(dataItem, imageUrlField)) : string.Empty;
				ListEditItemBase item = items.Add(text, value is DBNull ? null : value, imageUrl);
				if(columnFields != null)
					foreach(string fieldName in columnFields)
						item.SetFieldValue(fieldName, GetFieldValue(dataItem, fieldName));
			}
		}
		public static object GetFieldValue(object dataItem, string fieldName) {
			if(dataItem == null || string.IsNullOrEmpty(fieldName)) return null;
			object value;
			if(ReflectionUtils.TryToGetPropertyValue(dataItem, fieldName, out value)) return value;
			IDictionary dictionary = dataItem as IDictionary;
			if(dictionary != null && dictionary.Contains(fieldName)) return dictionary[fieldName];
			return null;
		}
	}

	// A list box: rows, single, multiple or check-column selection, and columns.
	public partial class ASPxListBox : ASPxListEdit {
		static readonly object EventItemTextCellPrepared = new object();
		static readonly object EventItemRowPrepared = new object();
		ListBoxRenderHelper renderHelper;
		ImageProperties loadingPanelImage;
		LoadingPanelStyle loadingPanelStyle;
		ButtonImageProperties filterImage;
		ButtonImageProperties hideFilterImage;
		ButtonImageProperties hideFilterRtlImage;
		public ASPxListBox() { }
		// A list box that an owner control (a combo box) makes for itself with its settings.
		public ASPxListBox(ASPxWebControl ownerControl, ListBoxProperties properties) : base(ownerControl, properties) { }
		protected internal new ListBoxProperties Properties { get { return (ListBoxProperties)base.Properties; } }
		protected override EditPropertiesBase CreateProperties() { return CreatePropertiesCore(); }
		protected virtual ListBoxProperties CreatePropertiesCore() { return new ListBoxProperties(this); }
		public ListEditSelectionMode SelectionMode { get { return Properties.SelectionMode; } set { Properties.SelectionMode = value; } }
		public int Rows { get { return Properties.Rows; } set { Properties.Rows = value; } }
		public new Unit Height { get { return Properties.Height; } set { Properties.Height = value; } }
		public bool Native { get { return Properties.Native; } set { Properties.Native = value; } }
		public bool NativeCheckBoxes { get { return Properties.NativeCheckBoxes; } set { Properties.NativeCheckBoxes = value; } }
		public bool EnableCallbackMode { get { return Properties.EnableCallbackMode; } set { Properties.EnableCallbackMode = value; } }
		public int CallbackPageSize { get { return Properties.CallbackPageSize; } set { Properties.CallbackPageSize = value; } }
		public bool EnableSelectAll { get { return Properties.EnableSelectAll; } set { Properties.EnableSelectAll = value; } }
		public string SelectAllText { get { return Properties.SelectAllText; } set { Properties.SelectAllText = value; } }
		public ListBoxColumnCollection Columns { get { return Properties.Columns; } }
		public ListBoxItemStyle ItemStyle { get { return Properties.ItemStyle; } }
		public AppearanceStyle SelectAllStyle { get { return Properties.SelectAllStyle; } }
		public AppearanceStyle FilterEditorStyle { get { return Properties.FilterEditorStyle; } }
		public AppearanceStyle FilterStyle { get { return Properties.FilterStyle; } }
		public EditorDecorationStyle CheckBoxStyle { get { return Properties.CheckBoxStyle; } }
		public EditorDecorationStyle CheckBoxFocusedStyle { get { return Properties.CheckBoxFocusedStyle; } }
		public InternalCheckBoxImageProperties CheckBoxCheckedImage { get { return Properties.CheckBoxCheckedImage; } }
		public InternalCheckBoxImageProperties CheckBoxUncheckedImage { get { return Properties.CheckBoxUncheckedImage; } }
		public InternalCheckBoxImageProperties CheckBoxGrayedImage { get { return Properties.CheckBoxGrayedImage; } }
		public ListBoxFilteringSettings FilteringSettings { get { return Properties.FilteringSettings; } }
		public ImageProperties LoadingPanelImage { get { return loadingPanelImage ?? (loadingPanelImage = new ImageProperties()); } }
		public LoadingPanelStyle LoadingPanelStyle { get { return loadingPanelStyle ?? (loadingPanelStyle = new LoadingPanelStyle()); } }
		public ButtonImageProperties FilterImage { get { return filterImage ?? (filterImage = new ButtonImageProperties()); } }
		public ButtonImageProperties HideFilterImage { get { return hideFilterImage ?? (hideFilterImage = new ButtonImageProperties()); } }
		public ButtonImageProperties HideFilterRtlImage { get { return hideFilterRtlImage ?? (hideFilterRtlImage = new ButtonImageProperties()); } }
		public ITemplate ItemTemplate { get { return Properties.ItemTemplate; } set { Properties.ItemTemplate = value; } }
		SettingsLoadingPanel settingsLoadingPanel;
		public SettingsLoadingPanel SettingsLoadingPanel { get { return settingsLoadingPanel ?? (settingsLoadingPanel = new SettingsLoadingPanel(this)); } }

		// The drop-down list of a combo box.
		protected internal bool IsComboBoxList { get { return OwnerControl is ASPxAutoCompleteBoxBase || Properties is ComboBoxListBoxProperties; } }
		protected internal bool IsCheckColumnExists { get { return SelectionMode == ListEditSelectionMode.CheckColumn; } }
		protected internal ListBoxRenderHelper RenderHelper { get { return renderHelper ?? (renderHelper = new ListBoxRenderHelper(this)); } }
		protected override IEnumerable<string> GetBoundColumnFieldNames() {
			List<string> names = new List<string>();
			foreach(ListBoxColumn column in Columns) names.Add(column.FieldName);
			return names;
		}

		public IList<int> SelectedIndices {
			get {
				List<int> indices = new List<int>();
				for(int i = 0; i < Items.Count; i++)
					if(Items[i].Selected) indices.Add(i);
				return indices.AsReadOnly();
			}
		}
		public IList<ListEditItem> SelectedItems {
			get {
				List<ListEditItem> items = new List<ListEditItem>();
				foreach(ListEditItem item in Items) if(item.Selected) items.Add(item);
				return items.AsReadOnly();
			}
		}
		public IList<object> SelectedValues {
			get {
				List<object> values = new List<object>();
				foreach(ListEditItem item in Items) if(item.Selected) values.Add(item.Value);
				return values.AsReadOnly();
			}
		}
		public void SelectAll() { foreach(ListEditItem item in Items) item.Selected = true; }
		public void UnselectAll() { foreach(ListEditItem item in Items) item.Selected = false; }
		// Posted data: in single selection the last posted value selects its item; otherwise every
		// posted value selects its item and the others are unselected.
		protected override bool LoadPostedValue(string[] posted) {
			if(SelectionMode == ListEditSelectionMode.Single) return base.LoadPostedValue(posted);
			List<int> indices = new List<int>();
			if(posted != null)
				foreach(string text in posted) {
					int index = FindItemIndexByValueText(text);
					if(index >= 0 && !indices.Contains(index)) indices.Add(index);
				}
			indices.Sort();
			if(CommonUtils.AreEqualsArrays(indices.ToArray(), new List<int>(SelectedIndices).ToArray())) return false;
			for(int i = 0; i < Items.Count; i++) Items[i].Selected = indices.Contains(i);
			return true;
		}

		public event EventHandler<ListBoxItemTextCellPreparedEventArgs> ItemTextCellPrepared {
			add { Events.AddHandler(EventItemTextCellPrepared, value); }
			remove { Events.RemoveHandler(EventItemTextCellPrepared, value); }
		}
		public event EventHandler<ListBoxItemRowPreparedEventArgs> ItemRowPrepared {
			add { Events.AddHandler(EventItemRowPrepared, value); }
			remove { Events.RemoveHandler(EventItemRowPrepared, value); }
		}
		protected override void GetCreateClientObjectProperties(IDictionary properties) {
			base.GetCreateClientObjectProperties(properties);
			if(SelectionMode != ListEditSelectionMode.Single) properties["selectionMode"] = SelectionMode;
			properties["selectedIndices"] = SelectedIndices;
		}
	}
	// What the render of a list box needs to know about its items.
	public partial class ListBoxRenderHelper {
		public ListBoxRenderHelper(ASPxListBox listBox) { ListBox = listBox; }
		protected ASPxListBox ListBox { get; private set; }
		// An image column is rendered when the items have images.
		public bool ImageColumnExists {
			get {
				if(!string.IsNullOrEmpty(ListBox.ImageUrlField) || !ListBox.ItemImage.IsEmpty) return true;
				foreach(ListEditItem item in ListBox.Items)
					if(!string.IsNullOrEmpty(item.ImageUrl)) return true;
				return false;
			}
		}
	}

	// A combo box: a text input that picks an item from its drop-down list.
	public abstract partial class ASPxAutoCompleteBoxBase : ASPxDropDownEditBase {
		protected ASPxAutoCompleteBoxBase() { }
		protected ASPxAutoCompleteBoxBase(ASPxWebControl ownerControl, EditPropertiesBase properties) : base(ownerControl, properties) { }
		protected internal new AutoCompleteBoxPropertiesBase Properties { get { return (AutoCompleteBoxPropertiesBase)base.Properties; } }
		protected override EditPropertiesBase CreateProperties() { return new AutoCompleteBoxPropertiesBase(this); }
		public ListEditItemCollection Items { get { return Properties.Items; } }
		public ListBoxColumnCollection Columns { get { return Properties.Columns; } }
		public string TextField { get { return Properties.TextField; } set { Properties.TextField = value; } }
		public string ValueField { get { return Properties.ValueField; } set { Properties.ValueField = value; } }
		public string ImageUrlField { get { return Properties.ImageUrlField; } set { Properties.ImageUrlField = value; } }
		public string TextFormatString { get { return Properties.TextFormatString; } set { Properties.TextFormatString = value; } }
		public Type ValueType { get { return Properties.ValueType; } set { Properties.ValueType = value; } }
		public DropDownStyle DropDownStyle { get { return Properties.DropDownStyle; } set { Properties.DropDownStyle = value; } }
		public IncrementalFilteringMode IncrementalFilteringMode { get { return Properties.IncrementalFilteringMode; } set { Properties.IncrementalFilteringMode = value; } }
		public DataSecurityMode DataSecurityMode { get { return Properties.DataSecurityMode; } set { Properties.DataSecurityMode = value; } }
		public DefaultBoolean EnableSynchronization { get { return Properties.EnableSynchronization; } set { Properties.EnableSynchronization = value; } }
		// The drop-down list: a list box made for this editor with its list settings.
		protected internal virtual ASPxListBox CreateListBox() {
			return new ASPxListBox(this, Properties.ListBoxProperties);
		}
		// Several columns are shown in the list.
		protected internal bool IsMultiColumn { get { return Columns.Count > 1; } }
		public int SelectedIndex {
			get {
				for(int i = 0; i < Items.Count; i++)
					if(Items[i].Selected) return i;
				return -1;
			}
			set {
				if(value < -1 || value >= Items.Count) throw new ArgumentOutOfRangeException("SelectedIndex");
				for(int i = 0; i < Items.Count; i++)
					Items[i].Selected = i == value;
			}
		}
		public ListEditItem SelectedItem {
			get { int index = SelectedIndex; return index >= 0 ? Items[index] : null; }
			set { SelectedIndex = value != null ? Items.IndexOf(value) : -1; }
		}
		// The value: the selected item's value, or (when custom values are allowed) the typed text.
		protected override object GetValue() {
			ListEditItem item = SelectedItem;
			if(item != null) return item.Value;
			return DropDownStyle == DropDownStyle.DropDown ? base.GetValue() : null;
		}
		protected override void SetValue(object value) {
			int index = value == null ? -1 : Items.IndexOfValue(value);
			SelectedIndex = index;
			base.SetValue(index < 0 && DropDownStyle == DropDownStyle.DropDown ? value : null);
		}
		public override string Text {
			get {
				ListEditItem item = SelectedItem;
				if(item != null) return Properties.GetDisplayText(item.Value);
				return base.Text;
			}
			set {
				ListEditItem item = Items.FindByText(value);
				if(item != null) SelectedItem = item;
				else Value = string.IsNullOrEmpty(value) ? null : value;
			}
		}
		protected internal override string GetInputText() { return Text; }
		// Posted data: a posted value selects its item; other text is kept only when custom
		// values are allowed.
		protected override bool LoadPostedValue(string[] posted) {
			if(posted == null) return false;
			string text = posted.Length > 0 ? posted[posted.Length - 1] : null;
			object oldValue = Value;
			int index = -1;
			if(!string.IsNullOrEmpty(text)) {
				for(int i = 0; i < Items.Count && index < 0; i++)
					if(CommonUtils.ValueToString(Items[i].Value) == text) index = i;
				for(int i = 0; i < Items.Count && index < 0; i++)
					if(Items[i].Text == text) index = i;
			}
			if(index >= 0) SelectedIndex = index;
			else if(string.IsNullOrEmpty(text)) Value = null;
			else if(DropDownStyle == DropDownStyle.DropDown && DataSecurityMode != DataSecurityMode.Strict) Value = text;
			else return false;
			return !Equals(oldValue, Value);
		}
		protected internal override void PerformDataBinding(string dataHelperName, IEnumerable data) {
			if(data == null) return;
			object selectedValue = Value;
			List<string> fields = new List<string>();
			foreach(ListBoxColumn column in Columns) fields.Add(column.FieldName);
			ListEditItemBinder.Bind(Items, data, TextField, ValueField, ImageUrlField, fields);
			if(selectedValue != null) SetValue(selectedValue);
		}
	}
	public partial class ASPxComboBox : ASPxAutoCompleteBoxBase {
		public ASPxComboBox() { }
		public ASPxComboBox(ASPxWebControl ownerControl, EditPropertiesBase properties) : base(ownerControl, properties) { }
		protected internal new ComboBoxProperties Properties { get { return (ComboBoxProperties)base.Properties; } }
		protected override EditPropertiesBase CreateProperties() { return new ComboBoxProperties(this); }
		public ListBoxItemStyle ItemStyle { get { return Properties.ItemStyle; } }
		public AppearanceStyleBase ListBoxStyle { get { return Properties.ListBoxStyle; } }
		public ImageProperties ItemImage { get { return Properties.ItemImage; } }
	}

	public partial class ExtendedStyleBase : AppearanceStyle { }
	// The tokens (tags) of a token box, in order.
	public partial class TokenCollection : List<string> {
		public TokenCollection() { }
		public TokenCollection(string[] items) { if(items != null) AddRange(items); }
		public TokenCollection(TokenBoxProperties properties) { Properties = properties; }
		protected TokenBoxProperties Properties { get; private set; }
		public override string ToString() { return string.Join(",", ToArray()); }
	}
	// Reads tokens from a comma-separated string and writes them back.
	public partial class TokenCollectionConverter : TypeConverter {
		protected virtual TokenCollection CreateEmptyTokenCollection() { return new TokenCollection(); }
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) {
			return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
		}
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) {
			string text = value as string;
			if(text == null) return base.ConvertFrom(context, culture, value);
			TokenCollection tokens = CreateEmptyTokenCollection();
			foreach(string token in text.Split(','))
				if(token.Trim().Length > 0) tokens.Add(token.Trim());
			return tokens;
		}
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
			TokenCollection tokens = value as TokenCollection;
			if(tokens != null && destinationType == typeof(string)) return string.Join(",", tokens.ToArray());
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
	// A token box's settings: its tokens, whether tokens outside the items are allowed, and the
	// token styles.
	public partial class TokenBoxProperties : AutoCompleteBoxPropertiesBase {
		TokenCollection tokens;
		ExtendedStyleBase tokenStyle, tokenHoverStyle, tokenTextStyle, tokenBoxInputStyle, tokenRemoveButtonStyle, tokenRemoveButtonHoverStyle;
		public TokenBoxProperties() { }
		public TokenBoxProperties(IPropertiesOwner owner) : base(owner) { }
		// The tokens are kept in the settings' values, so that view state holds them: the
		// collection handed out is made from them, and written back before a save or a load.
		public TokenCollection Tokens {
			get {
				if(tokens == null) {
					tokens = CreateTokens();
					tokens.AddRange((string[])GetObjectProperty("Tokens", new string[0]));
				}
				return tokens;
			}
			set {
				TokenCollection newTokens = CreateTokens();
				if(value != null) newTokens.AddRange(value);
				tokens = newTokens;
				Changed();
			}
		}
		void StoreTokens() {
			if(tokens != null && !CommonUtils.AreEqualsArrays(tokens.ToArray(), (string[])GetObjectProperty("Tokens", new string[0])))
				SetObjectProperty("Tokens", null, tokens.Count > 0 ? tokens.ToArray() : null);
		}
		protected override object SaveViewState() {
			StoreTokens();
			return base.SaveViewState();
		}
		protected override void LoadViewState(object state) {
			StoreTokens();
			base.LoadViewState(state);
			tokens = null;
		}
		protected virtual TokenCollection CreateTokens() { return new TokenCollection(this); }
		protected internal override ASPxEditBase CreateEditInstance(EditorsFactory factory) { return factory.CreateTokenBox(); }
		public bool AllowCustomTokens {
			get { return GetBoolProperty("AllowCustomTokens", true); }
			set { SetBoolProperty("AllowCustomTokens", true, value); Changed(); }
		}
		public bool CaseSensitiveTokens {
			get { return GetBoolProperty("CaseSensitiveTokens", true); }
			set { SetBoolProperty("CaseSensitiveTokens", true, value); Changed(); }
		}
		public string TextSeparator {
			get { return GetStringProperty("TextSeparator", ","); }
			set { SetStringProperty("TextSeparator", ",", value); Changed(); }
		}
		public ExtendedStyleBase TokenStyle { get { return tokenStyle ?? (tokenStyle = new ExtendedStyleBase()); } }
		public ExtendedStyleBase TokenHoverStyle { get { return tokenHoverStyle ?? (tokenHoverStyle = new ExtendedStyleBase()); } }
		public ExtendedStyleBase TokenTextStyle { get { return tokenTextStyle ?? (tokenTextStyle = new ExtendedStyleBase()); } }
		public ExtendedStyleBase TokenBoxInputStyle { get { return tokenBoxInputStyle ?? (tokenBoxInputStyle = new ExtendedStyleBase()); } }
		public ExtendedStyleBase TokenRemoveButtonStyle { get { return tokenRemoveButtonStyle ?? (tokenRemoveButtonStyle = new ExtendedStyleBase()); } }
		public ExtendedStyleBase TokenRemoveButtonHoverStyle { get { return tokenRemoveButtonHoverStyle ?? (tokenRemoveButtonHoverStyle = new ExtendedStyleBase()); } }
		protected override EditClientSideEventsBase CreateClientSideEvents() { return new TokenBoxClientSideEvents(this); }
		public override void Assign(PropertiesBase source) {
			base.Assign(source);
			TokenBoxProperties properties = source as TokenBoxProperties;
			if(properties != null) Tokens = properties.Tokens;
		}
	}
	// A token box: the value is its tokens, joined by the separator; a posted list of tokens
	// replaces them (tokens outside the items only when custom tokens are allowed).
	public partial class ASPxTokenBox : ASPxAutoCompleteBoxBase {
		public ASPxTokenBox() { }
		public ASPxTokenBox(ASPxWebControl ownerControl, EditPropertiesBase properties) : base(ownerControl, properties) { }
		protected internal new TokenBoxProperties Properties { get { return (TokenBoxProperties)base.Properties; } }
		protected override EditPropertiesBase CreateProperties() { return new TokenBoxProperties(this); }
		public TokenCollection Tokens { get { return Properties.Tokens; } set { Properties.Tokens = value; } }
		public bool AllowCustomTokens { get { return Properties.AllowCustomTokens; } set { Properties.AllowCustomTokens = value; } }
		protected override object GetValue() {
			return Tokens.Count == 0 ? null : string.Join(Properties.TextSeparator, Tokens.ToArray());
		}
		protected override void SetValue(object value) {
			TokenCollection tokens = new TokenCollection();
			string text = CommonUtils.ValueToString(value);
			foreach(string token in text.Split(new[] { Properties.TextSeparator }, StringSplitOptions.RemoveEmptyEntries))
				if(token.Trim().Length > 0) tokens.Add(token.Trim());
			Tokens = tokens;
		}
		public override string Text { get { return CommonUtils.ValueToString(Value); } set { Value = value; } }
		protected internal override string GetInputText() { return string.Empty; }
		// The item value of a token (the token itself when no item has its text).
		protected object GetTokenValue(string token) {
			StringComparison comparison = Properties.CaseSensitiveTokens ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
			foreach(ListEditItem item in Items)
				if(string.Equals(item.Text, token, comparison)) return item.Value;
			return token;
		}
		protected bool IsItemToken(string token) {
			StringComparison comparison = Properties.CaseSensitiveTokens ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
			foreach(ListEditItem item in Items)
				if(string.Equals(item.Text, token, comparison)) return true;
			return false;
		}
		protected internal string SerializeTokens() { return HtmlConvertor.ToJSON(Tokens.ToArray()); }
		protected internal string SerializeTokensValues() {
			List<string> values = new List<string>();
			foreach(string token in Tokens) values.Add(CommonUtils.ValueToString(GetTokenValue(token)));
			return HtmlConvertor.ToJSON(values);
		}
		// The tokens are posted (as a JSON array) by the hidden input "TK" of the render; without it
		// the text posted under the editor's name is read as separated tokens.
		protected virtual string TokensPostKey { get { return ClientID + "_TK"; } }
		protected override string[] GetPostedValues(NameValueCollection postCollection) {
			string serialized = postCollection[TokensPostKey];
			return serialized != null ? ParseTokens(serialized).ToArray() : base.GetPostedValues(postCollection);
		}
		// Reads a JSON array of strings.
		protected static List<string> ParseTokens(string json) {
			List<string> result = new List<string>();
			json = (json ?? string.Empty).Trim();
			if(!json.StartsWith("[")) {
				if(json.Length > 0) result.Add(json);
				return result;
			}
			StringBuilder current = null;
			for(int i = 1; i < json.Length; i++) {
				char c = json[i];
				if(current == null) {
					if(c == '"') current = new StringBuilder();
					continue;
				}
				if(c == '\\' && i + 1 < json.Length) {
					char next = json[++i];
					if(next == 'u' && i + 4 < json.Length) {
						current.Append((char)Convert.ToInt32(json.Substring(i + 1, 4), 16));
						i += 4;
					} else
						current.Append(next == 'n' ? '\n' : next == 't' ? '\t' : next == 'r' ? '\r' : next);
				} else if(c == '"') {
					result.Add(current.ToString());
					current = null;
				} else
					current.Append(c);
			}
			return result;
		}
		protected override bool LoadPostedValue(string[] posted) {
			if(posted == null) return false;
			List<string> tokens = new List<string>();
			foreach(string text in posted)
				foreach(string token in (text ?? string.Empty).Split(new[] { Properties.TextSeparator }, StringSplitOptions.RemoveEmptyEntries))
					if(token.Trim().Length > 0 && (AllowCustomTokens || IsItemToken(token.Trim())) && !tokens.Contains(token.Trim()))
						tokens.Add(token.Trim());
			if(CommonUtils.AreEqualsArrays(tokens.ToArray(), Tokens.ToArray())) return false;
			TokenCollection newTokens = new TokenCollection();
			newTokens.AddRange(tokens);
			Tokens = newTokens;
			return true;
		}
	}

	// A list of check boxes or radio buttons laid out in columns.
	public abstract partial class ASPxCheckListBase : ASPxListEdit {
		protected ASPxCheckListBase() { }
		protected ASPxCheckListBase(ASPxWebControl ownerControl, EditPropertiesBase properties) : base(ownerControl, properties) { }
		protected internal new CheckListPropertiesBase Properties { get { return (CheckListPropertiesBase)base.Properties; } }
		protected override EditPropertiesBase CreateProperties() { return new CheckListPropertiesBase(this); }
		public int RepeatColumns { get { return Properties.RepeatColumns; } set { Properties.RepeatColumns = value; } }
		public RepeatDirection RepeatDirection { get { return Properties.RepeatDirection; } set { Properties.RepeatDirection = value; } }
		public RepeatLayout RepeatLayout { get { return Properties.RepeatLayout; } set { Properties.RepeatLayout = value; } }
	}
	public partial class CheckListPropertiesBase : ListEditProperties {
		public CheckListPropertiesBase() { }
		public CheckListPropertiesBase(IPropertiesOwner owner) : base(owner) { }
		public int RepeatColumns {
			get { return GetIntProperty("RepeatColumns", 0); }
			set { CommonUtils.CheckNegativeValue(value, "RepeatColumns"); SetIntProperty("RepeatColumns", 0, value); Changed(); }
		}
		public RepeatDirection RepeatDirection {
			get { return (RepeatDirection)GetEnumProperty("RepeatDirection", RepeatDirection.Vertical); }
			set { SetEnumProperty("RepeatDirection", RepeatDirection.Vertical, value); Changed(); }
		}
		public RepeatLayout RepeatLayout {
			get { return (RepeatLayout)GetEnumProperty("RepeatLayout", RepeatLayout.Table); }
			set { SetEnumProperty("RepeatLayout", RepeatLayout.Table, value); Changed(); }
		}
	}
	public partial class CheckBoxListProperties : CheckListPropertiesBase {
		public CheckBoxListProperties() { }
		public CheckBoxListProperties(IPropertiesOwner owner) : base(owner) { }
		protected internal override bool IsSingleSelection() { return false; }
		protected internal override ASPxEditBase CreateEditInstance(EditorsFactory factory) { return factory.CreateCheckBoxList(); }
	}
	// A list of check boxes: any number of items may be selected.
	public partial class ASPxCheckBoxList : ASPxCheckListBase {
		public ASPxCheckBoxList() { }
		public ASPxCheckBoxList(ASPxWebControl ownerControl, EditPropertiesBase properties) : base(ownerControl, properties) { }
		protected internal new CheckBoxListProperties Properties { get { return (CheckBoxListProperties)base.Properties; } }
		protected override EditPropertiesBase CreateProperties() { return new CheckBoxListProperties(this); }
		public IList<int> SelectedIndices {
			get {
				List<int> indices = new List<int>();
				for(int i = 0; i < Items.Count; i++)
					if(Items[i].Selected) indices.Add(i);
				return indices.AsReadOnly();
			}
		}
		public IList<object> SelectedValues {
			get {
				List<object> values = new List<object>();
				foreach(ListEditItem item in Items) if(item.Selected) values.Add(item.Value);
				return values.AsReadOnly();
			}
		}
		protected override bool LoadPostedValue(string[] posted) {
			List<int> indices = new List<int>();
			if(posted != null)
				foreach(string text in posted) {
					int index = FindItemIndexByValueText(text);
					if(index >= 0 && !indices.Contains(index)) indices.Add(index);
				}
			indices.Sort();
			if(CommonUtils.AreEqualsArrays(indices.ToArray(), new List<int>(SelectedIndices).ToArray())) return false;
			for(int i = 0; i < Items.Count; i++) Items[i].Selected = indices.Contains(i);
			return true;
		}
	}

	// The container a list item's template is instantiated in; its data item is the list item.
	public partial class ListEditItemTemplateContainer : TemplateContainerBase {
		public ListEditItemTemplateContainer(ListEditItem item) : base(item != null ? item.Index : -1, item) {
			Item = item;
		}
		public ListEditItem Item { get; private set; }
	}
	// The sprite (an icon's CSS class) of an image as the render code of list items reads it.
	public partial class ImagePropertiesBase {
		public SpriteProperties SpritePropertiesInternal { get { return SpriteProperties; } }
	}

	// Lays out the controls of a list of items in columns: derived controls make each item's
	// control (CreateItemControl) and ready it (PrepareItemControl).
	public abstract partial class ItemsControl<T> : ASPxInternalWebControl {
		protected ItemsControl(List<T> items, int repeatColumns, RepeatDirection repeatDirection, RepeatLayout repeatLayout) {
			Items = items ?? new List<T>();
			RepeatColumns = repeatColumns;
			RepeatDirection = repeatDirection;
			RepeatLayout = repeatLayout;
		}
		protected List<T> Items { get; private set; }
		protected int RepeatColumns { get; private set; }
		protected RepeatDirection RepeatDirection { get; private set; }
		protected RepeatLayout RepeatLayout { get; private set; }
		// The item controls by item index.
		protected Dictionary<int, Control> ItemControls { get; set; }
		protected abstract Control CreateItemControl(int index, T item);
		protected virtual void PrepareItemControl(Control control, int index, T item) { }
		protected override void ClearControlFields() { ItemControls = null; }
		protected override void CreateControlHierarchy() {
			ItemControls = new Dictionary<int, Control>();
			for(int i = 0; i < Items.Count; i++) {
				Control control = CreateItemControl(i, Items[i]);
				if(control == null) continue;
				Controls.Add(control);
				ItemControls.Add(i, control);
			}
		}
		protected override void PrepareControlHierarchy() {
			if(ItemControls == null) return;
			foreach(KeyValuePair<int, Control> entry in ItemControls)
				PrepareItemControl(entry.Value, entry.Key, Items[entry.Key]);
		}
	}

	// Writes list items to a string and reads them back (the items a client sends).
	public partial class ListBoxItemsSerializingHelper {
		public ListBoxItemsSerializingHelper(ListBoxProperties properties) { Properties = properties; }
		protected ListBoxProperties Properties { get; private set; }
		protected virtual ListEditItem CreateListItem() { return new ListEditItem(); }
		public string SerializeItems(IEnumerable items) {
			List<object> list = new List<object>();
			foreach(ListEditItem item in items)
				list.Add(new object[] { CommonUtils.ValueToString(item.Value), item.Text, item.ImageUrl });
			return HtmlConvertor.ToJSON(list);
		}
		// Each item is written as its value, text and image, separated by '|'; items are separated
		// by new lines.
		public string SerializeItemsToText(IEnumerable items) {
			StringBuilder sb = new StringBuilder();
			foreach(ListEditItem item in items) {
				if(sb.Length > 0) sb.Append('\n');
				sb.Append(Escape(CommonUtils.ValueToString(item.Value))).Append('|').Append(Escape(item.Text)).Append('|').Append(Escape(item.ImageUrl));
			}
			return sb.ToString();
		}
		public List<ListEditItem> DeserializeItems(string text) {
			List<ListEditItem> result = new List<ListEditItem>();
			if(string.IsNullOrEmpty(text)) return result;
			foreach(string line in text.Split('\n')) {
				string[] parts = SplitEscaped(line);
				ListEditItem item = CreateListItem();
				item.Value = parts.Length > 0 ? parts[0] : string.Empty;
				item.Text = parts.Length > 1 ? parts[1] : string.Empty;
				item.ImageUrl = parts.Length > 2 ? parts[2] : string.Empty;
				result.Add(item);
			}
			return result;
		}
		static string Escape(string text) { return (text ?? string.Empty).Replace("\\", "\\\\").Replace("|", "\\|").Replace("\n", "\\n"); }
		static string[] SplitEscaped(string line) {
			List<string> parts = new List<string>();
			StringBuilder current = new StringBuilder();
			for(int i = 0; i < line.Length; i++) {
				char c = line[i];
				if(c == '\\' && i + 1 < line.Length) {
					char next = line[++i];
					current.Append(next == 'n' ? '\n' : next);
				} else if(c == '|') {
					parts.Add(current.ToString());
					current.Clear();
				} else
					current.Append(c);
			}
			parts.Add(current.ToString());
			return parts.ToArray();
		}
	}
}

namespace DevExpress.Web.Internal {
	// How list item texts are written into markup.
	public static partial class ListEditRenderUtils {
		// An empty text would collapse the item, so it becomes a non-breaking space.
		public static string ProtectItemText(string text) { return string.IsNullOrEmpty(text) ? "&nbsp;" : text; }
		public static string PrepareItemText(string text, bool encode) {
			text = text ?? string.Empty;
			return encode ? HttpUtility.HtmlEncode(text) : text;
		}
	}
	// How values are written into JSON: the texts written with double quotes.
	public partial class JSONOptions {
		public JSONOptions(bool quoteNames, bool encodeHtml, bool useDateConstructor) {
			QuoteNames = quoteNames;
			EncodeHtml = encodeHtml;
			UseDateConstructor = useDateConstructor;
		}
		public bool QuoteNames { get; private set; }
		public bool EncodeHtml { get; private set; }
		public bool UseDateConstructor { get; private set; }
		public bool UseDoubleQuotesMark { get; set; }
	}
	public static partial class HtmlConvertor {
		// The JSON of a value; texts are always written with double quotes, HTML-encoded when asked.
		public static string ToJSON(object value, JSONOptions options) {
			string json = ToJSON(value);
			return options != null && options.EncodeHtml ? EncodeHtml(json) : json;
		}
	}
	// Settings that a grid applies to the editors it hosts.
	public static partial class EditorsIntegrationHelper {
		// The editor tells its client not to raise ValueChanged while the value is still being
		// changed (a spin editor in a filter row).
		public static void LockClientValueChanged(ASPxEditBase editor) {
			if(editor != null) editor.ClientValueChangedLocked = true;
		}
		// A list shown inside another control sizes to its items and does not scroll.
		public static void DisableScrolling(ASPxListBox listBox) {
			if(listBox == null) return;
			listBox.Rows = 0;
			listBox.EnableCallbackMode = false;
		}
	}
}
