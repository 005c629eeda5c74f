/*
 * Holds the event arguments BootstrapGridView passes to its handlers. Each class forwards its
 * constructor values to the matching framework argument class and adds a typed property that casts
 * the stored column, button or item back to its Bootstrap type. The command button arguments also
 * expose the icon and CSS class through the image sprite and style objects, so a handler can
 * restyle a button before it renders. The custom button arguments start from copies of the
 * button's image and styles, and NewInstance hands back the same instance so handler changes reach
 * the framework.
 */
using System.Web.UI.WebControls;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// The event arguments of BootstrapGridView: each wraps the framework grid's arguments and
	/// gives the column, button or toolbar item typed as the Bootstrap class.
	/// </summary>
	public class BootstrapGridViewBeforeColumnGroupingSortingEventArgs : ASPxGridBeforeColumnGroupingSortingEventArgs {
		public BootstrapGridViewBeforeColumnGroupingSortingEventArgs(BootstrapGridViewDataColumn column, ColumnSortOrder oldSortOrder, int oldSortIndex, int oldGroupIndex)
			: base(column, oldSortOrder, oldSortIndex, oldGroupIndex) {
		}
		/// <summary>
		/// The as cast gives null if the stored column is not a BootstrapGridViewDataColumn; the
		/// other data column arguments below follow the same rule.
		/// </summary>
		public BootstrapGridViewDataColumn Column { get { return ColumnBase as BootstrapGridViewDataColumn; } }
	}
	public class BootstrapGridViewBeforeHeaderFilterFillItemsEventArgs : ASPxGridBeforeHeaderFilterFillItemsEventArgs {
		public BootstrapGridViewBeforeHeaderFilterFillItemsEventArgs(BootstrapGridViewDataColumn column)
			: base(column) {
		}
		public BootstrapGridViewDataColumn Column { get { return ColumnBase as BootstrapGridViewDataColumn; } }
	}
	public class BootstrapGridViewCustomColumnSortEventArgs : GridCustomColumnSortEventArgs {
		public BootstrapGridViewCustomColumnSortEventArgs(BootstrapGridViewDataColumn column, object value1, object value2, ColumnSortOrder sortOrder)
			: base(column, value1, value2, sortOrder) {
		}
		public BootstrapGridViewDataColumn Column { get { return ColumnBase as BootstrapGridViewDataColumn; } }
	}
	public class BootstrapGridViewColumnDataEventArgs : ASPxGridColumnDataEventArgs {
		public BootstrapGridViewColumnDataEventArgs(BootstrapGridViewDataColumn column, int listSourceRowIndex, object value, bool isGetAction)
			: base(column, listSourceRowIndex, value, isGetAction) {
		}
		public BootstrapGridViewDataColumn Column { get { return ColumnBase as BootstrapGridViewDataColumn; } }
	}
	public class BootstrapGridViewHeaderFilterEventArgs : ASPxGridHeaderFilterEventArgs {
		public BootstrapGridViewHeaderFilterEventArgs(BootstrapGridViewDataColumn column, GridHeaderFilterValues values)
			: base(column, values) {
		}
		public BootstrapGridViewDataColumn Column { get { return ColumnBase as BootstrapGridViewDataColumn; } }
	}
	public class BootstrapGridViewEditorEventArgs : ASPxGridEditorEventArgs {
		public BootstrapGridViewEditorEventArgs(BootstrapGridViewDataColumn column, int visibleIndex, ASPxEditBase editor, object keyValue, object value)
			: base(column, visibleIndex, editor, keyValue, value) {
		}
		public BootstrapGridViewDataColumn Column { get { return ColumnBase as BootstrapGridViewDataColumn; } }
	}
	/// <summary>
	/// A built-in command button about to render. The select check box of a command column has no
	/// text, image or styles of its own, so the short constructor starts them empty.
	/// </summary>
	public class BootstrapGridViewCommandButtonEventArgs : ASPxGridCommandButtonEventArgs {
		public BootstrapGridViewCommandButtonEventArgs(BootstrapGridViewCommandColumn column, GridCommandButtonType buttonType, string text, ImageProperties image,
			ButtonControlStyles styles, int visibleIndex, bool isEditingRow, GridCommandButtonRenderMode renderMode)
			: base(buttonType, text, image, styles, visibleIndex, isEditingRow, renderMode) {
			Column = column;
		}
		/// <summary>
		/// Maps the column button type to the grid's button type and passes empty text, no image,
		/// no styles and the default render mode to the full constructor.
		/// </summary>
		public BootstrapGridViewCommandButtonEventArgs(BootstrapGridViewCommandColumn column, ColumnCommandButtonType buttonType, int visibleIndex, bool isEditingRow)
			: this(column, ToGridCommandButtonType(buttonType), string.Empty, null, null, visibleIndex, isEditingRow, GridCommandButtonRenderMode.Default) {
		}
		public BootstrapGridViewCommandColumn Column { get; private set; }
		public string IconCssClass {
			// Reads and writes the sprite CSS class of the button image, which sets the icon shown
			// on the button.
			get { return Image.SpriteProperties.CssClass; }
			set { Image.SpriteProperties.CssClass = value; }
		}
		public string CssClass {
			// Reads and writes the CSS class of the button's style.
			get { return Styles.Style.CssClass; }
			set { Styles.Style.CssClass = value; }
		}
		/// <summary>
		/// Each listed type maps to the grid type of the same meaning, ApplyFilter mapping to
		/// Apply; any other value, such as the select check box, falls through to SelectCheckbox.
		/// </summary>
		static GridCommandButtonType ToGridCommandButtonType(ColumnCommandButtonType buttonType) {
			switch(buttonType) {
				case ColumnCommandButtonType.Edit: return GridCommandButtonType.Edit;
				case ColumnCommandButtonType.New: return GridCommandButtonType.New;
				case ColumnCommandButtonType.Delete: return GridCommandButtonType.Delete;
				case ColumnCommandButtonType.Select: return GridCommandButtonType.Select;
				case ColumnCommandButtonType.Update: return GridCommandButtonType.Update;
				case ColumnCommandButtonType.Cancel: return GridCommandButtonType.Cancel;
				case ColumnCommandButtonType.ClearFilter: return GridCommandButtonType.ClearFilter;
				case ColumnCommandButtonType.ApplyFilter: return GridCommandButtonType.Apply;
				case ColumnCommandButtonType.Recover: return GridCommandButtonType.Recover;
			}
			return GridCommandButtonType.SelectCheckbox;
		}
	}
	/// <summary>
	/// A custom command button about to render. Text, image and styles start from the button's own
	/// settings; Visible left at Default keeps the button's visibility rules.
	/// </summary>
	public class BootstrapGridViewCustomButtonEventArgs : ASPxGridCustomCommandButtonEventArgs {
		/// <summary>
		/// The base receives the button's ID and text, plus a new image and a new styles object
		/// filled from the button, so these arguments hold their own objects rather than the
		/// button's.
		/// </summary>
		public BootstrapGridViewCustomButtonEventArgs(BootstrapGridViewCommandColumnCustomButton button, int visibleIndex, GridViewTableCommandCellType cellType, bool isEditingRow)
			: base(button.ID, button.GetText(), CopyImage(button), CopyStyles(button), visibleIndex, isEditingRow) {
			Button = button;
			CellType = cellType;
		}
		public BootstrapGridViewCommandColumnCustomButton Button { get; private set; }
		public BootstrapGridViewCommandColumn Column {
			get {
				// The column is found through the collection that owns the button; a button
				// outside a Bootstrap custom button collection gives a null column.
				BootstrapGridViewCommandColumnCustomButtonCollection buttons = Button.Collection as BootstrapGridViewCommandColumnCustomButtonCollection;
				return buttons != null ? buttons.Column : null;
			}
		}
		/// <summary>
		/// Tells which kind of command cell the button is rendered in.
		/// </summary>
		public GridViewTableCommandCellType CellType { get; private set; }
		public string IconCssClass {
			get { return Image.SpriteProperties.CssClass; }
			set { Image.SpriteProperties.CssClass = value; }
		}
		public string CssClass {
			get { return Styles.Style.CssClass; }
			set { Styles.Style.CssClass = value; }
		}
		/// <summary>
		/// These arguments as the given arguments type, so the same instance (and the handler's
		/// changes to it) passes through the framework's Raise method.
		/// </summary>
		public T NewInstance<T>() where T : class {
			// Returns this very object when it is of type T, and null otherwise; no new arguments
			// are built.
			return this as T;
		}
		static ImageProperties CopyImage(BootstrapGridViewCommandColumnCustomButton button) {
			// A fresh ImageProperties takes the button image's values through Assign.
			ImageProperties image = new ImageProperties();
			image.Assign(button.Image);
			return image;
		}
		static ButtonControlStyles CopyStyles(BootstrapGridViewCommandColumnCustomButton button) {
			// The copied styles are built with a null owner and take the button's styles through
			// CopyFrom.
			ButtonControlStyles styles = new ButtonControlStyles(null);
			styles.CopyFrom(button.Styles);
			return styles;
		}
	}
	public class BootstrapGridViewColumnDisplayTextEventArgs : ASPxGridViewColumnDisplayTextEventArgs {
		public BootstrapGridViewColumnDisplayTextEventArgs(BootstrapGridViewDataColumn column, int visibleIndex, object value, IValueProvider provider)
			: base(column, visibleIndex, value, provider) {
		}
		/// <summary>
		/// Hides the base Column so handlers get the Bootstrap data column, or null for any other
		/// column type.
		/// </summary>
		public new BootstrapGridViewDataColumn Column { get { return ColumnBase as BootstrapGridViewDataColumn; } }
	}
	public class BootstrapGridViewTableCommandCellEventArgs : ASPxGridViewTableCommandCellEventArgs {
		public BootstrapGridViewTableCommandCellEventArgs(TableCell cell, object keyValue, int visibleIndex, BootstrapGridViewCommandColumn column, GridViewTableCommandCellType cellType)
			: base(cell, keyValue, visibleIndex, column, cellType) {
		}
		/// <summary>
		/// Hides the base CommandColumn; null when the cell's column is not a Bootstrap command
		/// column.
		/// </summary>
		public BootstrapGridViewCommandColumn CommandColumn { get { return base.CommandColumn as BootstrapGridViewCommandColumn; } }
	}
	public class BootstrapGridViewTableDataCellEventArgs : ASPxGridViewTableDataCellEventArgs {
		public BootstrapGridViewTableDataCellEventArgs(TableCell cell, object keyValue, ASPxGridView grid, int visibleIndex, BootstrapGridViewDataColumn column)
			: base(cell, keyValue, grid, visibleIndex, column) {
		}
		/// <summary>
		/// Hides the base DataColumn; null when the cell's column is not a Bootstrap data column.
		/// </summary>
		public BootstrapGridViewDataColumn DataColumn { get { return base.DataColumn as BootstrapGridViewDataColumn; } }
	}
	public class BootstrapGridViewTableFooterCellEventArgs : ASPxGridViewTableFooterCellEventArgs {
		public BootstrapGridViewTableFooterCellEventArgs(ASPxGridView grid, GridViewColumn column, int visibleIndex, TableCell cell)
			: base(grid, column, visibleIndex, cell) {
		}
		/// <summary>
		/// Unlike the other arguments, the column is returned as a plain GridViewColumn without a
		/// cast.
		/// </summary>
		public GridViewColumn Column { get { return ColumnBase; } }
	}
	public class BootstrapGridViewToolbarItemClickEventArgs : ASPxGridToolbarItemClickEventArgs {
		public BootstrapGridViewToolbarItemClickEventArgs(BootstrapGridViewToolbarItemBase item)
			: base(item) {
		}
		/// <summary>
		/// Null when the clicked item is not a BootstrapGridViewToolbarItemBase.
		/// </summary>
		public BootstrapGridViewToolbarItemBase Item { get { return ItemBase as BootstrapGridViewToolbarItemBase; } }
	}
}
