/*
 * Event argument classes for a card view. Each constructor takes Bootstrap-typed arguments and
 * hands them to a framework grid argument base. A typed property then reads the base's untyped
 * column, summary item or toolbar item back with as, so it returns null instead of throwing when
 * the base holds an object of another type. The two button argument classes add shortcuts that
 * read and write CSS classes on the image and style objects the base keeps.
 */
using DevExpress.Data;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// The event arguments of BootstrapCardView: each wraps the framework grid's arguments and
	/// gives the column, summary item or toolbar item typed as the Bootstrap class.
	/// </summary>
	public class BootstrapCardViewBeforeColumnSortingEventArgs : ASPxGridBeforeColumnGroupingSortingEventArgs {
		/// <summary>
		/// The base constructor takes a fourth value, which this class always passes as -1. Callers
		/// supply only the sort order and the sort index as they were before the change.
		/// </summary>
		public BootstrapCardViewBeforeColumnSortingEventArgs(BootstrapCardViewColumn column, ColumnSortOrder oldSortOrder, int oldSortIndex)
			: base(column, oldSortOrder, oldSortIndex, -1) {
		}
		public BootstrapCardViewColumn Column { get { return ColumnBase as BootstrapCardViewColumn; } }
	}
	public class BootstrapCardViewBeforeHeaderFilterFillItemsEventArgs : ASPxGridBeforeHeaderFilterFillItemsEventArgs {
		public BootstrapCardViewBeforeHeaderFilterFillItemsEventArgs(BootstrapCardViewColumn column)
			: base(column) {
		}
		public BootstrapCardViewColumn Column { get { return ColumnBase as BootstrapCardViewColumn; } }
	}
	public class BootstrapCardViewColumnDataEventArgs : ASPxGridColumnDataEventArgs {
		public BootstrapCardViewColumnDataEventArgs(BootstrapCardViewColumn column, int listSourceRowIndex, object value, bool isGetAction)
			: base(column, listSourceRowIndex, value, isGetAction) {
		}
		public BootstrapCardViewColumn Column { get { return ColumnBase as BootstrapCardViewColumn; } }
	}
	public class BootstrapCardViewColumnDisplayTextEventArgs : ASPxGridColumnDisplayTextEventArgs {
		/// <summary>
		/// The base takes the provider before the value, so the two arguments are swapped when
		/// passed on.
		/// </summary>
		public BootstrapCardViewColumnDisplayTextEventArgs(BootstrapCardViewColumn column, int visibleIndex, object value, IValueProvider provider)
			: base(column, visibleIndex, provider, value) {
		}
		public BootstrapCardViewColumn Column { get { return ColumnBase as BootstrapCardViewColumn; } }
	}
	public class BootstrapCardViewCommandButtonEventArgs : ASPxGridCommandButtonEventArgs {
		public BootstrapCardViewCommandButtonEventArgs(GridCommandButtonType buttonType, string text, ImageProperties image, ButtonControlStyles styles,
			int visibleIndex, bool isEditingCard, GridCommandButtonRenderMode renderMode)
			: base(buttonType, text, image, styles, visibleIndex, isEditingCard, renderMode) {
		}
		/// <summary>
		/// The icon is the sprite CSS class of the base's Image. A handler changes the button's
		/// icon by setting this property.
		/// </summary>
		public string IconCssClass {
			get { return Image.SpriteProperties.CssClass; }
			set { Image.SpriteProperties.CssClass = value; }
		}
		/// <summary>
		/// Replaces the CssClass of the button's main style, so a class set earlier on that style
		/// is overwritten, not appended to.
		/// </summary>
		public string CssClass {
			get { return Styles.Style.CssClass; }
			set { Styles.Style.CssClass = value; }
		}
	}
	public class BootstrapCardViewCustomCommandButtonEventArgs : ASPxGridCustomCommandButtonEventArgs {
		public BootstrapCardViewCustomCommandButtonEventArgs(string buttonID, string text, ImageProperties image, ButtonControlStyles styles, int visibleIndex, bool isEditingCard)
			: base(buttonID, text, image, styles, visibleIndex, isEditingCard) {
		}
		/// <summary>
		/// The same two shortcuts as on the command button arguments, here for a custom button
		/// identified by buttonID.
		/// </summary>
		public string IconCssClass {
			get { return Image.SpriteProperties.CssClass; }
			set { Image.SpriteProperties.CssClass = value; }
		}
		public string CssClass {
			get { return Styles.Style.CssClass; }
			set { Styles.Style.CssClass = value; }
		}
	}
	/// <summary>
	/// Used when sorting compares two values of a Bootstrap column.
	/// </summary>
	public class BootstrapCardViewCustomColumnSortEventArgs : GridCustomColumnSortEventArgs {
		public BootstrapCardViewCustomColumnSortEventArgs(BootstrapCardViewColumn column, object value1, object value2, ColumnSortOrder sortOrder)
			: base(column, value1, value2, sortOrder) {
		}
		public BootstrapCardViewColumn Column { get { return ColumnBase as BootstrapCardViewColumn; } }
	}
	public class BootstrapCardViewEditorEventArgs : ASPxGridEditorEventArgs {
		public BootstrapCardViewEditorEventArgs(BootstrapCardViewColumn column, int visibleIndex, ASPxEditBase editor, object keyValue, object value)
			: base(column, visibleIndex, editor, keyValue, value) {
		}
		public BootstrapCardViewColumn Column { get { return ColumnBase as BootstrapCardViewColumn; } }
	}
	public class BootstrapCardViewHeaderFilterEventArgs : ASPxGridHeaderFilterEventArgs {
		public BootstrapCardViewHeaderFilterEventArgs(BootstrapCardViewColumn column, GridHeaderFilterValues values)
			: base(column, values) {
		}
		public BootstrapCardViewColumn Column { get { return ColumnBase as BootstrapCardViewColumn; } }
	}
	public class BootstrapCardViewSummaryDisplayTextEventArgs : ASPxGridSummaryDisplayTextEventArgs {
		/// <summary>
		/// The summary item keeps the framework's card view type. Only the arguments that carry a
		/// column or toolbar item use Bootstrap classes.
		/// </summary>
		public BootstrapCardViewSummaryDisplayTextEventArgs(ASPxCardViewSummaryItem item, object value, string text)
			: base(item, value, text) {
		}
		public ASPxCardViewSummaryItem Item { get { return ItemBase as ASPxCardViewSummaryItem; } }
	}
	public class BootstrapCardViewToolbarItemClickEventArgs : ASPxGridToolbarItemClickEventArgs {
		/// <summary>
		/// Item is typed to the Bootstrap toolbar item base, so any derived toolbar item can be
		/// passed in.
		/// </summary>
		public BootstrapCardViewToolbarItemClickEventArgs(BootstrapCardViewToolbarItemBase item)
			: base(item) {
		}
		public BootstrapCardViewToolbarItemBase Item { get { return ItemBase as BootstrapCardViewToolbarItemBase; } }
	}
}
