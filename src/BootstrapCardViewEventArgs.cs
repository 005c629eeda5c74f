using DevExpress.Data;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// The event arguments of BootstrapCardView: each wraps the framework grid's arguments and
	/// gives the column, summary item or toolbar item of the card view.
	/// </summary>
	public class BootstrapCardViewBeforeColumnSortingEventArgs : ASPxGridBeforeColumnGroupingSortingEventArgs {
		public BootstrapCardViewBeforeColumnSortingEventArgs(CardViewColumn column, ColumnSortOrder oldSortOrder, int oldSortIndex)
			: base(column, oldSortOrder, oldSortIndex, -1) {
		}
		public CardViewColumn Column { get { return ColumnBase as CardViewColumn; } }
	}
	public class BootstrapCardViewBeforeHeaderFilterFillItemsEventArgs : ASPxGridBeforeHeaderFilterFillItemsEventArgs {
		public BootstrapCardViewBeforeHeaderFilterFillItemsEventArgs(CardViewColumn column)
			: base(column) {
		}
		public CardViewColumn Column { get { return ColumnBase as CardViewColumn; } }
	}
	public class BootstrapCardViewColumnDataEventArgs : ASPxGridColumnDataEventArgs {
		public BootstrapCardViewColumnDataEventArgs(CardViewColumn column, int listSourceRowIndex, object value, bool isGetAction)
			: base(column, listSourceRowIndex, value, isGetAction) {
		}
		public CardViewColumn Column { get { return ColumnBase as CardViewColumn; } }
	}
	public class BootstrapCardViewColumnDisplayTextEventArgs : ASPxGridColumnDisplayTextEventArgs {
		public BootstrapCardViewColumnDisplayTextEventArgs(CardViewColumn column, int visibleIndex, object value, IValueProvider provider)
			: base(column, visibleIndex, provider, value) {
		}
		public CardViewColumn Column { get { return ColumnBase as CardViewColumn; } }
	}
	public class BootstrapCardViewCommandButtonEventArgs : ASPxGridCommandButtonEventArgs {
		public BootstrapCardViewCommandButtonEventArgs(GridCommandButtonType buttonType, string text, ImageProperties image, ButtonControlStyles styles,
			int visibleIndex, bool isEditingCard, GridCommandButtonRenderMode renderMode)
			: base(buttonType, text, image, styles, visibleIndex, isEditingCard, renderMode) {
		}
		public string IconCssClass {
			get { return Image.SpriteProperties.CssClass; }
			set { Image.SpriteProperties.CssClass = value; }
		}
		public string CssClass {
			get { return Styles.Style.CssClass; }
			set { Styles.Style.CssClass = value; }
		}
	}
	public class BootstrapCardViewCustomCommandButtonEventArgs : ASPxGridCustomCommandButtonEventArgs {
		public BootstrapCardViewCustomCommandButtonEventArgs(string buttonID, string text, ImageProperties image, ButtonControlStyles styles, int visibleIndex, bool isEditingCard)
			: base(buttonID, text, image, styles, visibleIndex, isEditingCard) {
		}
		public string IconCssClass {
			get { return Image.SpriteProperties.CssClass; }
			set { Image.SpriteProperties.CssClass = value; }
		}
		public string CssClass {
			get { return Styles.Style.CssClass; }
			set { Styles.Style.CssClass = value; }
		}
	}
	public class BootstrapCardViewCustomColumnSortEventArgs : GridCustomColumnSortEventArgs {
		public BootstrapCardViewCustomColumnSortEventArgs(CardViewColumn column, object value1, object value2, ColumnSortOrder sortOrder)
			: base(column, value1, value2, sortOrder) {
		}
		public CardViewColumn Column { get { return ColumnBase as CardViewColumn; } }
	}
	public class BootstrapCardViewEditorEventArgs : ASPxGridEditorEventArgs {
		public BootstrapCardViewEditorEventArgs(CardViewColumn column, int visibleIndex, ASPxEditBase editor, object keyValue, object value)
			: base(column, visibleIndex, editor, keyValue, value) {
		}
		public CardViewColumn Column { get { return ColumnBase as CardViewColumn; } }
	}
	public class BootstrapCardViewHeaderFilterEventArgs : ASPxGridHeaderFilterEventArgs {
		public BootstrapCardViewHeaderFilterEventArgs(CardViewColumn column, GridHeaderFilterValues values)
			: base(column, values) {
		}
		public CardViewColumn Column { get { return ColumnBase as CardViewColumn; } }
	}
	public class BootstrapCardViewSummaryDisplayTextEventArgs : ASPxGridSummaryDisplayTextEventArgs {
		public BootstrapCardViewSummaryDisplayTextEventArgs(ASPxCardViewSummaryItem item, object value, string text)
			: base(item, value, text) {
		}
		public ASPxCardViewSummaryItem Item { get { return ItemBase as ASPxCardViewSummaryItem; } }
	}
	public class BootstrapCardViewToolbarItemClickEventArgs : ASPxGridToolbarItemClickEventArgs {
		public BootstrapCardViewToolbarItemClickEventArgs(CardViewToolbarItem item)
			: base(item) {
		}
		public CardViewToolbarItem Item { get { return ItemBase as CardViewToolbarItem; } }
	}
}
