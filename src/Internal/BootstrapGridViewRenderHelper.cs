/*
 * Replaces the base grid rendering factories with Bootstrap-specific ones. Each override returns
 * the Bootstrap variant of a command button, table cell, inline editor cell, editor factory,
 * header filter container or editor properties. Command buttons go through one pipeline: button
 * settings, render mode, image, text, then row-editing state, feeding event args that the grid's
 * initialize event can change or hide. Several overrides return false or null, which turns off
 * context menu rendering, span-wrapped highlight text, full-size editors and the customization
 * dialog check box properties. CommandToggles maps built-in button types to fixed string
 * identifiers, and CustomRowCommandToggle is a separate identifier for custom row commands.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Data;
using DevExpress.Data.Browsing;
using DevExpress.Web;
using DevExpress.Web.Internal;
using DevExpress.Web.Rendering;
namespace DevExpress.Web.Bootstrap.Internal {
	public class BootstrapGridViewRenderHelper : GridViewRenderHelper {
		public const string CustomRowCommandToggle = "gridview-datarow-custom";
		public BootstrapGridViewRenderHelper(BootstrapGridView grid) : base(grid) {
		}
		public BootstrapGridView Grid { get { return (BootstrapGridView)base.Grid; } }
		public BootstrapGridViewPopupControlSettings SettingsPopup {
			get { return Grid.SettingsPopup; }
		}
		/// <summary>
		/// Returns null when an initialize handler sets Visible to false, so callers must handle a
		/// missing button.
		/// </summary>
		public override GridCommandColumnButtonControl CreateCommandButtonControl(object owner, GridCommandButtonType buttonType, int visibleIndex, bool postponeClick) {
			GridCommandButtonSettings buttonSettings = GetCommandButtonSettings(buttonType);
			GridCommandButtonRenderMode renderType = GetCommandButtonRenderMode(owner as IWebGridCommandItemsOwner, buttonSettings);
			ImageProperties image = GetCommandButtonImage(buttonType, buttonSettings);
			string text = buttonSettings.Text;
			// Settings text wins when present. Otherwise the grid's localized text for the button
			// type is used, and that text depends on whether batch editing is on.
			if(string.IsNullOrEmpty(text))
				text = Grid.SettingsText.GetCommandButtonText(buttonType, AllowBatchEditing);
			bool isNewRowEditing = DataProxy.IsNewRowEditing && visibleIndex == DevExpress.Web.Data.WebDataProxy.NewRowVisibleIndex;
			// Because && binds tighter than ||, this reads as new-row editing OR (index >= 0 AND
			// that row is editing). Negative indices therefore never reach IsRowEditing.
			bool isEditingRow = isNewRowEditing || visibleIndex >= 0 && DataProxy.IsRowEditing(visibleIndex);
			// Handlers get a separate ButtonControlStyles filled from the settings, not the
			// settings' own Styles object.
			var commonStyle = new ButtonControlStyles(null);
			commonStyle.CopyFrom(buttonSettings.Styles);
			// The cast relies on CreateGridCommandButtonEventArgs below returning
			// BootstrapGridViewCommandButtonEventArgs. An override that returns another type would
			// make it throw.
			BootstrapGridViewCommandButtonEventArgs ev = (BootstrapGridViewCommandButtonEventArgs)CreateGridCommandButtonEventArgs(
				owner, buttonType, text, image, commonStyle, visibleIndex, isEditingRow, renderType);
			Grid.RaiseCommandButtonInitialize(ev);
			if(!ev.Visible)
				return null;
			return new BootstrapGridViewCommandColumnButtonControl(ev, Grid, GetCommandButtonClickHandlerArgs(buttonType), postponeClick);
		}
		/// <summary>
		/// Sets default icon classes only in Image render mode, and only for the four
		/// adaptive-detail and customization-dialog button types. The button settings' image is
		/// copied in after those defaults are set.
		/// </summary>
		protected override ImageProperties GetCommandButtonImage(GridCommandButtonType buttonType, GridCommandButtonSettings buttonSettings) {
			var image = new ImageProperties();
			if(buttonSettings.RenderMode == GridCommandButtonRenderMode.Image) {
				if(buttonType == GridCommandButtonType.HideAdaptiveDetailButton)
					image.SpriteProperties.CssClass = Grid.CssClasses.GetIconCssClassForRender("IconHideAdaptiveDetailButton");
				if(buttonType == GridCommandButtonType.ShowAdaptiveDetailButton)
					image.SpriteProperties.CssClass = Grid.CssClasses.GetIconCssClassForRender("IconShowAdaptiveDetailButton");
				if(buttonType == GridCommandButtonType.CustomizationDialogApplyButton)
					image.SpriteProperties.CssClass = Grid.CssClasses.GetIconCssClassForRender("IconCustomizationDialogApply");
				if(buttonType == GridCommandButtonType.CustomizationDialogCloseButton)
					image.SpriteProperties.CssClass = Grid.CssClasses.GetIconCssClassForRender("IconCustomizationDialogClose");
			}
			image.CopyFrom(buttonSettings.Image);
			return image;
		}
		public override List<object> GetCustDialogCheckBoxProperties() {
			return null;
		}
		protected override EditorsFactory CreateEditorsFactory() {
			return new BootstrapGridViewEditorsFactory(Grid);
		}
		public static readonly Dictionary<GridCommandButtonType, string> CommandToggles = new Dictionary<GridCommandButtonType, string> {
			{ GridCommandButtonType.FilterRowApplyButton, "gridview-filterrow-apply" },
			{ GridCommandButtonType.SearchPanelApplyButton, "gridview-search-apply" },
			{ GridCommandButtonType.BatchEditCancelAllChanges, "gridview-cancelchanges" },
			{ GridCommandButtonType.FilterRowClearButton, "gridview-filterrow-clear" },
			{ GridCommandButtonType.SearchPanelClearButton, "gridview-search-clear" },
			{ GridCommandButtonType.DataRowDeleteButton, "gridview-datarow-delete"},
			{ GridCommandButtonType.DataRowEditButton, "gridview-datarow-edit"},
			{ GridCommandButtonType.NewRowButton, "gridview-newrow"},
			{ GridCommandButtonType.DataRowRecoverButton, "gridview-datarow-recover"},
			{ GridCommandButtonType.DataRowSelectButton, "gridview-datarow-select"},
			{ GridCommandButtonType.DataRowSelectEditorButton, "gridview-datarow-selecteditor"},
			{ GridCommandButtonType.BatchEditSaveAllChanges, "gridview-savechanges"},
			{ GridCommandButtonType.HideAdaptiveDetailButton, "gridview-datarow-hideadaptivedetails"},
			{ GridCommandButtonType.ShowAdaptiveDetailButton, "gridview-datarow-showadaptivedetails"},
			{ GridCommandButtonType.CustomizationDialogApplyButton, "gridview-custdialog-apply"},
			{ GridCommandButtonType.CustomizationDialogCloseButton, "gridview-custdialog-close"}
		};
		protected override ASPxGridCommandButtonEventArgs CreateGridCommandButtonEventArgs(object buttonOwner, DevExpress.Web.Internal.GridCommandButtonType buttonType, string text,
			ImageProperties image, ButtonControlStyles style, int visibleIndex, bool isEditingRow, GridCommandButtonRenderMode renderType) {
			// The as cast passes null as the column when the owner is not a
			// BootstrapGridViewCommandColumn.
			return new BootstrapGridViewCommandButtonEventArgs(buttonOwner as BootstrapGridViewCommandColumn,
				buttonType, text, image, style, visibleIndex, isEditingRow, renderType);
		}
		protected internal override bool NeedWrapHiglightTextInSpan {
			get { return false; }
		}
		public override bool RequireRenderContextMenu {
			get { return false; }
		}
		/// <summary>
		/// Command columns are tested before data columns. Any other column type gets a plain table
		/// cell.
		/// </summary>
		protected override TableCell CreateInlineEditorCell(GridViewColumn column, int index, int visibleRowIndex) {
			if(column is GridViewCommandColumn) return new BSGridViewTableCommandCell(this, column as GridViewCommandColumn, visibleRowIndex);
			if(column is GridViewDataColumn) return new BSGridViewTableInlineEditorCell(this, column as GridViewDataColumn, visibleRowIndex);
			return RenderUtils.CreateTableCell();
		}
		/// <summary>
		/// Base settings are applied first, then the grid's editor CSS classes. Check boxes also
		/// switch to inline mode and hide empty-label text when the grid edits inline. They are
		/// disabled for read-only columns.
		/// </summary>
		public override void ApplyEditorSettings(ASPxEditBase baseEditor, IWebGridDataColumn column) {
			base.ApplyEditorSettings(baseEditor, column);
			if(baseEditor is IBootstrapEditorCssClassesOwner)
				((IBootstrapEditorCssClassesOwner)baseEditor).CssClasses.Assign(Grid.CssClassesEditor);

			BootstrapCheckBox cb = baseEditor as BootstrapCheckBox;
			if(cb != null) {
				cb.HideTextOnEmptyLabel = Grid.SettingsEditing.Mode == GridViewEditingMode.Inline;
				cb.SettingsBootstrap.InlineMode = Grid.SettingsEditing.Mode == GridViewEditingMode.Inline;
				cb.Enabled = !column.ReadOnly;
			}
		}
		protected override bool RequireFullEditorHeight(ASPxEditBase editor, int parentRowSpan) {
			return false;
		}
		protected override bool RequireFullEditorWidth(ASPxEditBase editor, bool insideFormLayout) {
			return false;
		}
		public override ASPxWebControlBase CreateHeaderFilterContainer(IWebGridDataColumn column, bool includeFilteredOut) {
			if(column.Adapter.IsDateRangeHeaderFilterMode)
				return new BSGridFilterByDateRangeContainer(column, includeFilteredOut);
			return new BSGridFilterByValueContainer(column, includeFilteredOut);
		}
		/// <summary>
		/// Only date-range filter mode has a header container. Every other mode returns null, so
		/// callers must check for it.
		/// </summary>
		public ASPxWebControlBase CreateHeaderFilterHeaderContainer(IWebGridDataColumn column, bool includeFilteredOut) {
			if(column.Adapter.IsDateRangeHeaderFilterMode)
				return new BSGridFilterByDateRangeHeaderContainer(this, column, includeFilteredOut);
			return null;
		}
		/// <summary>
		/// Both border flags are ignored; every grid cell is a BSGridTableCell.
		/// </summary>
		protected override TableCell CreateGridTableCell(bool removeLeftBorder, bool removeRightBorder) {
			return new BSGridTableCell(this);
		}
		/// <summary>
		/// Appends the cell to the row itself and spans it across spanCount columns.
		/// </summary>
		protected override TableCell CreateTemplateCell(TableRow row, int spanCount) {
			TableCell cell = new InternalTableCell();
			cell.ColumnSpan = spanCount;
			row.Cells.Add(cell);
			return cell;
		}
		protected override string CreateHighlightHTMLFormat() {
			return "<mark>{0}</mark>";
		}
		/// <summary>
		/// Counts only visible command columns. It is false when there are none.
		/// </summary>
		public bool HasAnySelectButton {
			get { return ColumnHelper.AllVisibleColumns.OfType<GridViewCommandColumn>().Any(c => c.ShowSelectButton); }
		}
		protected internal override EditPropertiesBase CreatePropertiesByDataType(Type type) {
			return BootstrapEditRegistrationInfo.CreatePropertiesByDataType(type);
		}
		protected internal override EditPropertiesBase CreateProperties(string editType) {
			return BootstrapEditRegistrationInfo.CreateProperties(editType);
		}
		/// <summary>
		/// Starts from the base display control and adjusts it only for check box and hyperlink
		/// display controls.
		/// </summary>
		protected override Control CreateDataCellDisplayControl(IWebGridDataColumn column, int visibleIndex, IValueProvider row) {
			Control control = base.CreateDataCellDisplayControl(column, visibleIndex, row);
			if(control is BootstrapCheckEditDisplayControl) {
				var dataColumn = column as BootstrapGridViewDataColumn;
				var cb = control as BootstrapCheckEditDisplayControl;
				// Only a displayed check box is touched. It is enabled only when batch editing is
				// allowed, the column is writable, edit form visibility is not explicitly False,
				// and the column shows its editor in batch edit mode.
				if(cb.ShowCheckBoxControl)
					cb.Enabled = AllowBatchEditing && !column.ReadOnly && dataColumn.SettingsEditForm.Visible != DefaultBoolean.False
						&& dataColumn.Settings.ShowEditorInBatchEditMode;
			}
			if(control is BootstrapHyperLinkDisplayControl)
				(control as BootstrapHyperLinkDisplayControl).CssClass = Grid.CssClassesEditor.GetHyperlinkDisplayControlCssClass();
			return control;
		}
	}
}
