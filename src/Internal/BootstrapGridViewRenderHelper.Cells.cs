/*
 * Builds the table cells and the filter row of a Bootstrap grid view: adaptive detail toggle
 * cells, command-button cells, data cells, empty band cells and filter editor cells. Each cell
 * follows the ASP.NET pattern in which CreateControlHierarchy adds child controls and
 * PrepareControlHierarchy later applies classes, alignment and attributes, so prepare steps read
 * fields that creation filled in. Command buttons come from the grid's render helper, which is
 * given the button type, a row visible index and a postpone-click flag. The filter row adds a
 * command cell or an editor cell for each leaf column unless a row template takes over, and the
 * editor cell wires client-side filtering handlers that depend on whether multi-column auto-filter
 * is on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Utils;
using DevExpress.Web.Internal;
using DevExpress.Web.Rendering;
using DevExpress.Web.Resources;

namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// Indent cell that holds both a show and a hide adaptive detail button for one row; the two
	/// are told apart only by the CSS classes assigned in PrepareControlHierarchy.
	/// </summary>
	public class BSGridViewTableAdaptiveDetailButtonCell : BSGridViewTableIndentCell {
		const string AdaptiveDetailShowButtonCssClass = "dxgvADSB";
		const string AdaptiveDetailHideButtonCssClass = "dxgvADHB";
		/// <summary>
		/// Starts at -1 but the only constructor always overwrites it with the row's index.
		/// </summary>
		int visibleIndex = -1;
		public BSGridViewTableAdaptiveDetailButtonCell(GridViewRenderHelper renderHelper, int visibleIndex)
			: base(renderHelper) {
			this.visibleIndex = visibleIndex;
		}
		protected int VisibleIndex { get { return visibleIndex; } }
		protected GridCommandColumnButtonControl ShowButton { get; set; }
		protected GridCommandColumnButtonControl HideButton { get; set; }
		protected override void CreateControlHierarchy() {
			base.CreateControlHierarchy();
			// Both buttons target the same row index; ShowButton and HideButton stay null until
			// this runs, which is why the prepare step checks them before use.
			ShowButton = RenderHelper.CreateCommandButtonControl(GridCommandButtonType.ShowAdaptiveDetail, VisibleIndex, false);
			this.Controls.Add(ShowButton);
			HideButton = RenderHelper.CreateCommandButtonControl(GridCommandButtonType.HideAdaptiveDetail, VisibleIndex, false);
			this.Controls.Add(HideButton);
		}
		protected override void PrepareControlHierarchy() {
			base.PrepareControlHierarchy();
			if(ShowButton != null) {
				ShowButton.AssignInnerControlCssClass(AdaptiveDetailShowButtonCssClass);
			}
			if (HideButton != null)
			{
				HideButton.AssignInnerControlCssClass(AdaptiveDetailHideButtonCssClass);
			}
		}
		/// <summary>
		/// Replaces the base indent class with the adaptive indent class supplied by the render
		/// helper.
		/// </summary>
		protected override void AddIndentCellClassName() {
			RenderHelper.AppendAdaptiveIndentCellCssClassName(this);
		}
	}
	/// <summary>
	/// Cell that renders a given set of command buttons, plus static helpers that add an Update or
	/// Cancel button to any container.
	/// </summary>
	public class BSGridViewCommandItemsCell : GridCommandButtonsCell {
		public BSGridViewCommandItemsCell(GridViewRenderHelper renderHelper, IEnumerable<GridCommandButtonType> buttonTypes, bool insideEditForm)
			: base(renderHelper, buttonTypes) {
			InsideEditForm = insideEditForm;
		}
		protected bool InsideEditForm { get; private set; }
		/// <summary>
		/// True only inside an edit form that is not rendered as a popup; outside an edit form, or
		/// with a popup edit form, the click is not postponed.
		/// </summary>
		protected bool PostponeButtonClick {
			get {
				if(!InsideEditForm) return false;
				return !RenderHelper.RequireRenderEditFormPopup;
			}
		}
		protected new GridViewRenderHelper RenderHelper { get { return (GridViewRenderHelper)base.RenderHelper; } }
		protected override Unit ItemSpacing { get { return RenderHelper.Styles.CommandColumn.Spacing; } }
		protected override GridCommandColumnButtonControl CreateButtonControl(GridCommandButtonType buttonType) {
			// Inside the edit form the buttons act on the row being edited; elsewhere they get -1,
			// the same index the filter row uses.
			int visibleIndex = InsideEditForm ? Grid.DataProxy.EditingRowVisibleIndex : -1;
			// InsideEditForm is passed as findColumn, so a command column is looked up only for
			// edit-form buttons.
			return CreateButtonControl(buttonType, Grid, visibleIndex, PostponeButtonClick, InsideEditForm);
		}
		public static void CreateUpdateButton(WebControl container, ASPxGridBase grid, bool postponeClick) {
			CreateCommandButtonCore(container, grid, GridCommandButtonType.Update, postponeClick);
		}
		public static void CreateCancelButton(WebControl container, ASPxGridBase grid, bool postponeClick) {
			CreateCommandButtonCore(container, grid, GridCommandButtonType.Cancel, postponeClick);
		}
		/// <summary>
		/// Always uses row index -1 and searches for a command column; a null button from the
		/// helper is simply not added.
		/// </summary>
		protected static void CreateCommandButtonCore(WebControl container, ASPxGridBase grid, GridCommandButtonType buttonType, bool postponeClick) {
			GridCommandColumnButtonControl button = CreateButtonControl(buttonType, grid, -1, postponeClick, true);
			if(button != null) container.Controls.Add(button);
		}
		protected static GridCommandColumnButtonControl CreateButtonControl(GridCommandButtonType buttonType, ASPxGridBase grid, int visibleIndex, bool postponeClick, bool findColumn) {
			GridViewCommandColumn column = null;
			if(findColumn) column = FindCommandColumn(grid);
			return grid.RenderHelper.CreateCommandButtonControl(column, buttonType, visibleIndex, postponeClick);
		}
		/// <summary>
		/// Chooses the command column whose settings govern edit-form buttons. A single command
		/// column is returned whatever its flags. With columns A (ShowEditButton) and B
		/// (ShowUpdateButton), B wins; with A and C (only ShowDeleteButton), A wins; if none shows
		/// update, edit or new buttons, null is returned even though command columns exist.
		/// </summary>
		protected static GridViewCommandColumn FindCommandColumn(ASPxGridBase grid) {
			var commandColumns = grid.ColumnHelper.AllColumns.OfType<GridViewCommandColumn>().ToList();
			if(commandColumns.Count == 0) return null;
			if(commandColumns.Count == 1) return commandColumns[0];
			GridViewCommandColumn first = commandColumns.FirstOrDefault(c => c.ShowUpdateButton);
			if(first != null) return first;
			first = commandColumns.FirstOrDefault(c => c.ShowEditButton || c.ShowNewButton || c.ShowNewButtonInHeader);
			return first;
		}
	}
	/// <summary>
	/// Base for command cells; subclasses fix CellType and decide which buttons to create, while
	/// the prepare step adds the command column class and raises HtmlCommandCellPrepared before the
	/// base prepare runs.
	/// </summary>
	public abstract class BSGridViewTableBaseCommandCell: BSGridViewTableBaseCell {
		public abstract GridViewTableCommandCellType CellType { get; }
		public new BootstrapGridViewCommandColumn Column { get { return base.Column as BootstrapGridViewCommandColumn; } }
		protected new ASPxGridViewScripts Scripts { get { return (ASPxGridViewScripts)base.Scripts; } }
		protected new GridViewRenderHelper RenderHelper { get { return (GridViewRenderHelper)base.RenderHelper; } }
		protected bool IsGridEnabled { get { return Grid.IsEnabled(); } }
		/// <summary>
		/// Only data cells can be in edit state; filter row cells always report false here.
		/// </summary>
		protected bool IsRowEditing { get { return CellType == GridViewTableCommandCellType.Data && RenderHelper.DataProxy.IsRowEditing(VisibleIndex); } }
		public BSGridViewTableBaseCommandCell(GridViewRenderHelper renderHelper, BSGridViewTableDataRow row, GridViewCommandColumn column, int visibleIndex)
			: base(renderHelper, row, column, visibleIndex) {
		}
		protected override void PrepareControlHierarchy() {
			RenderUtils.AppendDefaultDXClassName(this, Grid.CssClasses.GetCssClassForRender("CommandColumn"));
			Grid.RaiseHtmlCommandCellPrepared(this, VisibleIndex, Column, CellType);
			base.PrepareControlHierarchy();
		}
		protected void CreateCustomCommandButtons() {
			foreach(BootstrapGridViewCommandColumnCustomButton button in Column.CustomButtons) {
				CreateCustomButtonControl(button);
			}
		}
		protected void CreateCustomButtonControl(BootstrapGridViewCommandColumnCustomButton button) {
			// The initialize event may decide visibility: False hides the button, True forces it,
			// and Default falls back to the button's own rule for this cell type and editing
			// state.
			BootstrapGridViewCustomButtonEventArgs e = new BootstrapGridViewCustomButtonEventArgs(button, VisibleIndex, CellType, IsRowEditing);
			Grid.RaiseCustomButtonInitialize(
						e.NewInstance<ASPxGridCustomCommandButtonEventArgs>());
			switch(e.Visible) {
				case DefaultBoolean.False:
					return;
				case DefaultBoolean.True: break;
				default:
					if(!button.IsVisible(CellType, IsRowEditing)) return;
					break;
			}
			// The client click handler is built from Scripts.GetCustomButtonFuncArgs.
			Controls.Add(
				new BootstrapGridViewCommandColumnButtonControl(e, Grid, 
					new GetCommandColumnButtonClickHandlerArgs(Scripts.GetCustomButtonFuncArgs), true));
		}
		/// <summary>
		/// With checkVisibility the column's CanShowCommandButton can veto the button; the overload
		/// without it is used where the caller has already decided, as for Apply, Update and
		/// Cancel.
		/// </summary>
		protected void CreateCommandButton(GridCommandButtonType buttonType, bool checkVisibility) {
			if(checkVisibility && !Column.CanShowCommandButton(buttonType))
				return;
			CreateCommandButton(buttonType);
		}
		protected void CreateCommandButton(GridCommandButtonType buttonType) {
			// Uses the same helper overload as CreateButtonControl, so the last argument is the
			// postpone-click flag, always true for these cells; a null result is skipped.
			GridCommandColumnButtonControl button = RenderHelper.CreateCommandButtonControl(Column, buttonType, VisibleIndex, true);
			if(button != null) Controls.Add(button);
		}
	}
	public class BSGridViewTableFilterRowCommandCell : BSGridViewTableBaseCommandCell {
		public BSGridViewTableFilterRowCommandCell(GridViewRenderHelper renderHelper, GridViewCommandColumn column, int visibleIndex)
			: base(renderHelper, null, column, visibleIndex) {
		}
		public override GridViewTableCommandCellType CellType { get { return GridViewTableCommandCellType.FilterRow; } }
		protected override void CreateControlHierarchy() {
			// A filter cell template replaces every button in this cell.
			if(RenderHelper.AddFilterCellTemplateControl(Column, this)) return;
			// Apply appears only in multi-column auto-filter mode; in single-column mode
			// SetEditorEvents applies the filter on each editor value change instead.
			if(RenderHelper.AllowMultiColumnAutoFilter && Column.ShowApplyFilterButton) {
				CreateCommandButton(GridCommandButtonType.Apply);
			}
			// ClearFilter is offered only while a filter expression is set, and still only if the
			// column allows that button.
			if(!string.IsNullOrEmpty(Grid.FilterExpression)) {
				CreateCommandButton(GridCommandButtonType.ClearFilter, true);
			}
			CreateCustomCommandButtons();
			// A non-breaking space keeps a cell with no controls from rendering as an empty cell.
			if(Controls.Count == 0) Text = "&nbsp;";
		}
		protected override void PrepareControlHierarchy() {
			base.PrepareControlHierarchy();
			if(Column != null) {
				RenderUtils.AppendDefaultDXClassName(this, ((IBootstrapGridViewColumn)Column).CssClasses.FilterCell);
			}
			HorizontalAlign = HorizontalAlign.Center;
		}
	}
	/// <summary>
	/// Command cell of a data row; it also serves as the owner of its selection checkbox, answering
	/// the checkbox's state, input type and enabled flag through IBSInternalCheckBoxOwner.
	/// </summary>
	public class BSGridViewTableCommandCell : BSGridViewTableBaseCommandCell, IBSInternalCheckBoxOwner {
		bool checkEnabled;
		BootstrapInternalCheckBoxControl checkBox;
		public BSGridViewTableCommandCell(GridViewRenderHelper renderHelper, GridViewCommandColumn column, int visibleIndex)
			: this(renderHelper, null, column, visibleIndex) {
		}
		public BSGridViewTableCommandCell(GridViewRenderHelper renderHelper, BSGridViewTableDataRow row, GridViewCommandColumn column, int visibleIndex)
			: base(renderHelper, row, column, visibleIndex) {
		}
		public override GridViewTableCommandCellType CellType { get { return GridViewTableCommandCellType.Data; } }
		protected new ASPxGridViewScripts Scripts { get { return base.Scripts; } }
		protected bool CheckEnabled { get { return checkEnabled; } set { checkEnabled = value; } }
		protected BootstrapInternalCheckBoxControl CheckBox { get { return checkBox; } }
		/// <summary>
		/// True when this column shows edit or new buttons, or when it is the only command column;
		/// such a column may take over Update and Cancel buttons no other column claims.
		/// </summary>
		protected bool IsEditorButton {
			get {
				return Column.ShowEditButton || Column.ShowNewButton || Column.ShowNewButtonInHeader ||
					RenderHelper.CommandColumnsCount == 1;
			}
		}
		protected IEnumerable<GridViewCommandColumn> VisibleCommandColumns {
			get { return RenderHelper.ColumnHelper.AllVisibleColumns.OfType<GridViewCommandColumn>(); }
		}
		/// <summary>
		/// True when the column shows a select checkbox, has no command or custom buttons, and
		/// row-click selection is off.
		/// </summary>
		protected bool SelectRowByCellClick {
			get { return Column.ShowSelectCheckbox && !ShowButtons && !Grid.SettingsBehavior.AllowSelectByRowClick; }
		}
		protected bool ShowButtons {
			get {
				return Column.ShowEditButton || Column.ShowNewButton ||
					Column.ShowDeleteButton || Column.ShowSelectButton || !Column.CustomButtons.IsEmpty;
			}
		}
		protected override void CreateControlHierarchy() {
			// An editing row gets Update and Cancel only in Inline mode; in other edit modes only
			// custom buttons appear here.
			if(IsRowEditing) {
				if(RenderHelper.Grid.SettingsEditing.Mode == GridViewEditingMode.Inline) {
					CreateInlineEditUpdateCancelButtons();
				}
				CreateCustomCommandButtons();
				if(Controls.Count == 0) Text = "&nbsp;";
			} else {
				// Creation order fixes render order: Edit, Delete, Select, Recover, custom
				// buttons, then the select checkbox.
				CreateCommandButton(GridCommandButtonType.Edit, true);
				CreateCommandButton(GridCommandButtonType.Delete, true);
				CreateCommandButton(GridCommandButtonType.Select, true);
				CreateCommandButton(GridCommandButtonType.Recover, true);
				CreateCustomCommandButtons();
				if(Column.ShowSelectCheckbox) {
					BootstrapGridViewCommandButtonEventArgs e = new BootstrapGridViewCommandButtonEventArgs(Column,
						ColumnCommandButtonType.SelectCheckbox, VisibleIndex, IsRowEditing);
					Grid.RaiseCommandButtonInitialize(e);
					// Stored before the visibility check because the checkbox reads it later
					// through IBSInternalCheckBoxOwner.Enabled.
					CheckEnabled = IsGridEnabled && e.Enabled;
					if(e.Visible) {
						CreateSelectCheckBox();

						// Checkboxes in BSGridViewTableBatchEditEtalonDataRow rows are always
						// disabled regardless of CheckEnabled.
						if(Row is BSGridViewTableBatchEditEtalonDataRow)
							CheckBox.Enabled = false;
					}
				}
				if(Controls.Count == 0) Text = "&nbsp;";
			}
		}
		protected override void PrepareControlHierarchy() {
			base.PrepareControlHierarchy();
			this.HorizontalAlign = Column.HorizontalAlign;
			RenderUtils.AppendDefaultDXClassName(this, "dxbs-cmd-cell");
			if(Column != null) {
				RenderUtils.AppendDefaultDXClassName(this, ((IBootstrapGridViewColumn)Column).CssClasses.DataCell);
			}

			// CheckBox is non-null only when CreateSelectCheckBox ran; its data-toggle value comes
			// from the CommandToggles entry for DataRowSelectEditorButton.
			if(CheckBox != null) {
				RenderUtils.AppendDefaultDXClassName(CheckBox, "dxbs-cmd-cb");
				CheckBox.Attributes["data-toggle"] = BootstrapGridViewRenderHelper.CommandToggles[GridCommandButtonType.DataRowSelectEditorButton];
			}
		}
		protected virtual void CreateInlineEditUpdateCancelButtons() {
			if(CanCreateUpdateButton()) {
				CreateCommandButton(GridCommandButtonType.Update);
			}
			if(CanCreateCancelButton()) {
				CreateCommandButton(GridCommandButtonType.Cancel);
			}
		}
		/// <summary>
		/// Update goes to a column that asks for it, or to an editor column when no visible command
		/// column asks. Example: visible columns A (ShowEditButton) and B (no flags), neither with
		/// ShowUpdateButton: A gets Update and B does not; if B sets ShowUpdateButton, only B gets
		/// it.
		/// </summary>
		protected bool CanCreateUpdateButton() {
			if(Column.ShowUpdateButton) return true;
			if(IsEditorButton) {
				if(VisibleCommandColumns.All(c => !c.ShowUpdateButton)) return true;
			}
			return false;
		}
		/// <summary>
		/// Same rule as CanCreateUpdateButton, applied to the Cancel button flags.
		/// </summary>
		protected bool CanCreateCancelButton() {
			if(Column.ShowCancelButton) return true;
			if(IsEditorButton) {
				if(VisibleCommandColumns.All(c => !c.ShowCancelButton)) return true;
			}
			return false;
		}
		protected virtual void CreateSelectCheckBox() {
			checkBox = new BootstrapInternalCheckBoxControl(this);
			// Appending the column's visible index keeps IDs distinct when several command columns
			// in one row show checkboxes, e.g. a suffix of _0 for one column and _2 for another.
			CheckBox.ID = RenderHelper.GetSelectButtonId(VisibleIndex) + "_" + Column.VisibleIndex;
			Controls.Add(CheckBox);
		}
		string IBSInternalCheckBoxOwner.LabelText {
			get { return string.Empty; }
		}
		/// <summary>
		/// Mirrors the data proxy's selection state for this row.
		/// </summary>
		CheckState IBSInternalCheckBoxOwner.CheckState {
			get {
				if(!DataProxy.Selection.IsRowSelected(VisibleIndex)) return CheckState.Unchecked;
				return CheckState.Checked;
			}
		}
		/// <summary>
		/// A radio input is used when only a single item may be selected, a checkbox otherwise.
		/// </summary>
		string IBSInternalCheckBoxOwner.InputType {
			get {
				if(!RenderHelper.AllowSelectSingleItemOnly) return "checkbox";
				return "radio";
			}
		}
		string IBSInternalCheckBoxOwner.InputID {
			get { return string.Empty; }
		}
		/// <summary>
		/// Returns the value computed in CreateControlHierarchy; it stays false if that code never
		/// set it.
		/// </summary>
		bool IBSInternalCheckBoxOwner.Enabled {
			get { return CheckEnabled; }
		}
		bool IBSInternalCheckBoxOwner.InlineMode {
			get { return true; }
		}
		bool IBSInternalCheckBoxOwner.HideText {
			get { return true; }
		}
		ASPxEdit IBSInternalCheckBoxOwner.CheckEdit {
			get { return null; }
		}
		string IBSInternalCheckBoxOwner.Icon {
			get { return null; }
		}
	}
	public class BSGridViewTableDataCell : BSGridViewTableBaseCell {
		public BSGridViewTableDataCell(GridViewRenderHelper renderHelper, BSGridViewTableDataRow row, GridViewDataColumn column, int visibleIndex)
			: base(renderHelper, row, column, visibleIndex) {
		}
		protected new GridViewRenderHelper RenderHelper { get { return base.RenderHelper; } }
		protected GridViewCellMerger CellMerger { get { return RenderHelper.CellMerger; } }
		protected override void CreateControlHierarchy() {
			// A data item template takes precedence; only without one is the helper's display
			// control added.
			if(!RenderHelper.AddDataItemTemplateControl(VisibleIndex, DataColumn, this))
				RenderHelper.AddDisplayControlToDataCell(this, DataColumn, VisibleIndex, Row);
		}
		public BootstrapGridViewDataColumn DataColumn { get { return Column as BootstrapGridViewDataColumn; } }
		protected override void PrepareControlHierarchy() {
			// An explicit column alignment wins; NotSet falls back to the helper's default
			// alignment for the column's display control.
			HorizontalAlign = (DataColumn.HorizontalAlign != HorizontalAlign.NotSet) ? DataColumn.HorizontalAlign : RenderHelper.GetColumnDisplayControlDefaultAlignment(Column);
			if(Column is IBootstrapGridViewColumn) {
				RenderUtils.AppendDefaultDXClassName(this, ((IBootstrapGridViewColumn)Column).CssClasses.DataCell);
			}
			// Conditional formatting is applied only when the computed style has any values.
			AppearanceStyle cellStyle = RenderHelper.GetConditionalFormatCellStyle(DataColumn, VisibleIndex);
			if(!cellStyle.IsEmpty) cellStyle.AssignToControl(this);

			// Merged cells span rows: if this cell merges 3 rows, RowSpan becomes 3; a count of 1
			// or 0 leaves RowSpan unchanged.
			int count = CellMerger.GetMergedCellCount(DataColumn, VisibleIndex);
			if(count > 1) RowSpan = count;
			// With merging and endless paging, the column's global index is written to cells that
			// span rows and to cells of the last row on the page. Example: VisibleStartIndex 20
			// and VisibleRowCountOnPage 10 mark row 29.
			if(RenderHelper.UseCellMerging && RenderHelper.UseEndlessPaging) {
				if(RowSpan > 1 || VisibleIndex == DataProxy.VisibleStartIndex + DataProxy.VisibleRowCountOnPage - 1) {
					Attributes["data-column"] = Grid.GetColumnGlobalIndex(Column).ToString();
				}
			}
			RenderUtils.AllowEllipsisInText(this, RenderHelper.IsAllowEllipsis(DataColumn));
			// Base styling runs after this cell's own classes, then the prepared event is raised,
			// and the width is set last after handlers have run.
			base.PrepareControlHierarchy();
			Grid.RaiseHtmlDataCellPrepared(this, VisibleIndex, DataColumn);
			RenderHelper.SetCellWidthIfRequired(Column, this, VisibleIndex);
		}
	}
	public class BSGridViewTableEmptyBandCell : BSGridViewTableBaseCell {
		public BSGridViewTableEmptyBandCell(GridViewRenderHelper renderHelper, GridViewColumn column, int visibleIndex)
			: base(renderHelper, null, column, visibleIndex) {
		}
		protected override void CreateControlHierarchy() {
			// The cell always holds just a non-breaking space literal.
			this.Controls.Add(RenderUtils.CreateLiteralControl("&nbsp;"));
		}
		protected override void PrepareControlHierarchy() {
			base.PrepareControlHierarchy();
		}
	}
	public class BSGridViewTableFilterRow : BSGridViewTableRow {
		/// <summary>
		/// The filter row is not a data row, so it and its command cells use index -1.
		/// </summary>
		const int visibleIndex = -1;
		public BSGridViewTableFilterRow(BootstrapGridViewRenderHelper renderHelper)
			: base(renderHelper, visibleIndex) {
			// Fixed ID and header section place the filter row in the table head.
			this.ID = "DXFilterRow";
			this.TableSection = TableRowSection.TableHeader;
		}
		public override GridViewRowType RowType { get { return GridViewRowType.Filter; } }
		protected override void CreateControlHierarchy() {
			CreateLeftIndentCells();
			// Left indent cells are added before the template check, so they remain when a row
			// template takes over, while right indent cells are then not added.
			if(RenderHelper.AddFilterRowTemplateControl(this, LeafColumns.Count)) return;
			for(int i = 0; i < LeafColumns.Count; i++) {
				TableCell filterCell = CreateFilterCell(LeafColumns[i].Column, RenderHelper.ShouldRemoveRightBorder(i));
				Cells.Add(filterCell);
			}
			CreateRightIndentCells();
		}
		protected override void PrepareControlHierarchy() {
			RenderUtils.AppendDefaultDXClassName(this, Grid.CssClasses.GetCssClassForRender("FilterRow"));
			Grid.RaiseHtmlRowPrepared(this, VisibleIndex, RowType);
		}
		protected virtual TableCell CreateFilterCell(GridViewColumn column, bool removeRightBorder) {
			// A command column gets a button cell unless a filter template applies; templated
			// command columns and all other columns get an editor cell, which adds the template
			// itself.
			if(column is GridViewCommandColumn) {
				if(!RenderHelper.HasTemplate(Grid.Templates.FilterCell, column.FilterTemplate))
					return new BSGridViewTableFilterRowCommandCell(RenderHelper, column as GridViewCommandColumn, visibleIndex);
			}
			return new BSGridViewTableFilterEditorCell(RenderHelper, column);
		}
	}
	/// <summary>
	/// Filter row cell for one column that holds its auto-filter editor and, when shown, a menu
	/// button next to it.
	/// </summary>
	public class BSGridViewTableFilterEditorCell: BSGridTableCell {
		public BSGridViewTableFilterEditorCell(GridViewRenderHelper renderHelper, GridViewColumn column)
			: base(renderHelper) {
			Column = column;
		}
		protected new BootstrapGridViewRenderHelper RenderHelper { get { return (BootstrapGridViewRenderHelper)base.RenderHelper; } }
		protected GridViewFilterHelper FilterHelper { get { return Grid.FilterHelper; } }
		protected new ASPxGridViewScripts Scripts { get { return (ASPxGridViewScripts)base.Scripts; } }
		protected GridViewColumn Column { get; set; }
		protected GridViewDataColumn DataColumn { get { return Column as GridViewDataColumn; } }
		protected ASPxEditBase Editor { get; set; }
		protected TableCell EditorCell { get; set; }
		protected WebControl MenuImage { get; set; }
		protected string FilterRowMenuIconName {
			get { return Grid.CssClasses.GetIconCssClassForRender("IconFilterRowButton"); }
		}
		protected override void CreateControlHierarchy() {
			if(RenderHelper.AddFilterCellTemplateControl(Column, this)) return;
			// Columns that do not allow auto-filtering render only a non-breaking space.
			if(!Column.GetAllowAutoFilter()) {
				Text = "&nbsp;";
				return;
			}
			WebControl div = RenderUtils.CreateDiv();
			Controls.Add(div);
			// The editor is created inside the div, so the optional menu button below shares that
			// div with it.
			Editor = FilterHelper.CreateAutoFilterEditor(div, DataColumn);
			if(FilterHelper.IsFilterRowMenuIconVisible(DataColumn)) {
				WebControl button = BootstrapRenderUtils.CreateLinkButtonControl();
				button.Attributes["data-toggle"] = "gridview-filterrow-menu";
				MenuImage = BootstrapRenderUtils.CreateIconControl();
				button.Controls.Add(MenuImage);
				div.Controls.Add(button);
				// The aria-label is set only in HTML5, accessibility-compliant render and uses the
				// column's header caption.
				if(RenderUtils.IsHtml5Mode(this) && RenderHelper.Grid.IsAccessibilityCompliantRender()) {
					string ariaLabel = String.Format(AccessibilityUtils.GridViewFilterRowButtonFormatString, RenderHelper.TextBuilder.GetHeaderCaption(Column));
					RenderUtils.SetStringAttribute(button, "aria-label", ariaLabel);
				}
			}
		}
		protected override void PrepareControlHierarchy() {
			if(Column is IBootstrapGridViewColumn) {
				RenderUtils.AppendDefaultDXClassName(this, ((IBootstrapGridViewColumn)Column).CssClasses.FilterCell);
			}
			// Only data columns have an auto-filter editor; PrepareMenuImage still runs and
			// returns early when no menu icon was created.
			if(DataColumn != null) {
				PrepareEditor();
			}
			PrepareMenuImage();
			base.PrepareControlHierarchy();
		}
		/// <summary>
		/// Matched by exact type equality in SetEditorEvents, so subclasses of these editors do not
		/// get the typing timer handler.
		/// </summary>
		static Type[] KeyPressTimerFilteringEditorTypes = new Type[] { typeof(BootstrapTextBox), typeof(BootstrapButtonEdit) };
		protected virtual void PrepareEditor() {
			if(Editor == null) return;
			// Editors without an explicit width stretch to the full cell width.
			if(Editor.Width.IsEmpty) Editor.Width = Unit.Percentage(100);
			if(Editor is ASPxSpinEdit)  EditorsIntegrationHelper.LockClientValueChanged(Editor as ASPxSpinEdit);
			ASPxButtonEditBase buttonEditBase = Editor as ASPxButtonEditBase;
			if(buttonEditBase != null) {
				// The clear button is forced visible on every button editor used for filtering.
				buttonEditBase.ForceShowClearButtonAlways = true;
			}
			SetEditorEvents();
		}
		protected virtual void PrepareMenuImage() {
			if(MenuImage == null) return;
			BootstrapRenderUtils.PrepareIconControl(MenuImage, FilterRowMenuIconName,
				Grid.IsAccessibilityCompliantRender(), false);
		}
		/// <summary>
		/// ValueChanged applies the filter only in single-column mode. The timer key handler is
		/// chosen only when multi-column mode is off, the editor is exactly BootstrapTextBox or
		/// BootstrapButtonEdit, and the column's timer setting is not False. Example: a
		/// BootstrapTextBox with the Default setting gets the timer handler, but with multi-column
		/// mode on it gets the special-key handler.
		/// </summary>
		protected virtual void SetEditorEvents() {
			EditClientSideEventsBase clientSideEvents = Editor.GetClientSideEvents();
			EditClientSideEvents clientSideEventsInstance = clientSideEvents as EditClientSideEvents;
			if(clientSideEventsInstance != null && !RenderHelper.AllowMultiColumnAutoFilter)
				clientSideEventsInstance.ValueChanged = Scripts.GetFilterOnChangedFunction();
			TextEditClientSideEvents textClientSideEventsInstance = clientSideEvents as TextEditClientSideEvents;
			bool allowFilterTextInputTimer = Array.Exists(KeyPressTimerFilteringEditorTypes, type => type == Editor.GetType());
			bool setKeyPressTimerFilteringEvent = !RenderHelper.AllowMultiColumnAutoFilter && allowFilterTextInputTimer &&
				DataColumn.Settings.AllowAutoFilterTextInputTimer != DefaultBoolean.False;
			string keyPressHandler = setKeyPressTimerFilteringEvent
				? Scripts.GetFilterOnKeyPressFunction()
				: Scripts.GetFilterOnSpecKeyPressFunction();
			// Only text editors get a key handler; Opera receives it as KeyPress, other browsers
			// as KeyDown.
			if(textClientSideEventsInstance != null)
				if(RenderUtils.Browser.IsOpera) textClientSideEventsInstance.KeyPress = keyPressHandler;
				else textClientSideEventsInstance.KeyDown = keyPressHandler;
		}
	}
}
