// Stand-in for the outside web-control framework: the grid and card view base controls, their
// settings, columns and render helpers.
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Utils;
using DevExpress.Web.Internal;

namespace DevExpress.Web {
	public enum GridCommandButtonRenderMode { Default, Link, Image, Button }
	public enum PopupControlAdaptivityMode { Disabled, OnWindowInnerWidth, Always }
	public enum ASPxColumnCaptionLocation { Default, Near, Top, None }

	public abstract partial class ASPxGridBase : ASPxDataWebControl { }
	public partial class ASPxGridView : ASPxGridBase { }
	public partial class ASPxCardView : ASPxGridBase { }

	// Settings of a grid: Grid is the owner control.
	public partial class ASPxGridSettingsBase : PropertiesBase {
		public ASPxGridSettingsBase(ASPxGridBase grid) : base(grid) { GridBase = grid; }
		protected ASPxGridBase GridBase { get; private set; }
	}
	public partial class ASPxGridViewSettings : ASPxGridSettingsBase {
		public ASPxGridViewSettings(ASPxGridView grid) : base(grid) { }
		protected ASPxGridView Grid { get { return (ASPxGridView)GridBase; } }
	}
	public partial class ASPxCardViewSettings : ASPxGridSettingsBase {
		public ASPxCardViewSettings(ASPxCardView grid) : base(grid) { }
		protected ASPxCardView Grid { get { return (ASPxCardView)GridBase; } }
	}

	public partial class ASPxGridViewCookiesSettings : ASPxGridViewSettings {
		public ASPxGridViewCookiesSettings(ASPxGridView grid) : base(grid) { }
		public bool StoreColumnsWidth {
			get { return GetBoolProperty("StoreColumnsWidth", true); }
			set { SetBoolProperty("StoreColumnsWidth", true, value); Changed(); }
		}
		public bool StoreControlWidth {
			get { return GetBoolProperty("StoreControlWidth", true); }
			set { SetBoolProperty("StoreControlWidth", true, value); Changed(); }
		}
	}
	public partial class GridViewBatchEditSettings : ASPxGridViewSettings {
		public GridViewBatchEditSettings(ASPxGridView grid) : base(grid) { }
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
	}
	public partial class GridViewCommandButtonSettings : GridCommandButtonSettings {
		public GridViewCommandButtonSettings(ASPxGridView grid) : base(grid) { }
	}
	public partial class GridViewAdaptiveCommandButtonSettings : GridCommandButtonSettings {
		public GridViewAdaptiveCommandButtonSettings(ASPxGridView grid) : base(grid) { }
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
	}
	public partial class ASPxCardViewCommandButtonSettings : ASPxGridCommandButtonSettings {
		public ASPxCardViewCommandButtonSettings(ASPxCardView grid) : base(grid) { }
		protected ASPxCardView Grid { get { return (ASPxCardView)GridBase; } }
		public GridCommandButtonSettings EndlessPagingShowMoreCardsButton { get { return GetButton("EndlessPagingShowMoreCards", CreateButtonSettings); } }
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

	public partial class ASPxCardViewEditingSettings : ASPxCardViewSettings {
		public ASPxCardViewEditingSettings(ASPxCardView grid) : base(grid) { }
		public bool UseFormLayout {
			get { return GetBoolProperty("UseFormLayout", true); }
			set { SetBoolProperty("UseFormLayout", true, value); Changed(); }
		}
	}

	public partial class GridViewTemplates : PropertiesBase {
		public GridViewTemplates(IPropertiesOwner owner) : base(owner) { }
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
		public virtual void Assign(GridColumnEditFormSettingsBase source) {
			if(source == null) return;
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

	public partial class GridViewColumn : CollectionItem, IPropertiesOwner {
		void IPropertiesOwner.Changed(PropertiesBase properties) { Changed(); }
	}
	public partial class GridViewDataColumn : GridViewColumn { }
	public partial class CardViewColumn : CollectionItem, IPropertiesOwner {
		void IPropertiesOwner.Changed(PropertiesBase properties) { Changed(); }
		public ASPxCardView CardView { get { return Owner as ASPxCardView; } }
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
		FilterRowClearButton, SearchPanelApplyButton, SearchPanelClearButton, ShowAdaptiveDetailButton, HideAdaptiveDetailButton
	}
}
