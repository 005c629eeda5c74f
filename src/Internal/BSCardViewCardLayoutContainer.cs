using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Utils;
using DevExpress.Web.Internal;
using DevExpress.Web.Rendering;

namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// The layout of a card's body: the items of the card layout (CardLayoutProperties, or one item
	/// per visible column when it has none) on Bootstrap rows, each item a form group as wide as
	/// its spans (the item's default span when none is set) with the column's caption label and
	/// the card's value of the column. A command item holds the command buttons of the card, a
	/// group its own rows of items; an item with BeginRow starts a new row.
	/// </summary>
	public class BSCardViewCardLayoutContainer : BSCardViewCardControlBase {
		public BSCardViewCardLayoutContainer(BootstrapCardViewRenderHelper renderHelper, int visibleIndex) : base(renderHelper, visibleIndex) { }
		protected List<WebControl> Rows { get; private set; }
		protected Dictionary<WebControl, LayoutItemBase> ItemControls { get; private set; }
		protected Dictionary<WebControl, Control> CaptionControls { get; private set; }
		protected List<WebControl> ValueControls { get; private set; }
		protected virtual bool IsEditCard { get { return false; } }
		protected override void ClearControlFields() {
			Rows = new List<WebControl>();
			ItemControls = new Dictionary<WebControl, LayoutItemBase>();
			CaptionControls = new Dictionary<WebControl, Control>();
			ValueControls = new List<WebControl>();
		}
		protected override void CreateControlHierarchy() {
			CreateItems(this, RenderHelper.GetCardLayoutProperties(IsEditCard).Items);
		}
		protected void CreateItems(Control parent, LayoutItemCollection items) {
			WebControl row = null;
			foreach(LayoutItemBase item in items) {
				if(!item.Visible || item is EditModeCommandLayoutItem && !IsEditCard)
					continue;
				IBootstrapLayoutItem bootstrapItem = item as IBootstrapLayoutItem;
				if(row == null || bootstrapItem != null && bootstrapItem.BeginRow) {
					row = RenderUtils.CreateDiv();
					parent.Controls.Add(row);
					Rows.Add(row);
				}
				WebControl itemControl = RenderUtils.CreateDiv();
				row.Controls.Add(itemControl);
				ItemControls[itemControl] = item;
				if(item is LayoutGroupBase)
					CreateItems(itemControl, ((LayoutGroupBase)item).Items);
				else if(item is ColumnLayoutItem)
					CreateColumnItem(itemControl, (ColumnLayoutItem)item);
				else if(item is CardViewCommandLayoutItem)
					CreateCommandItem(itemControl, (CardViewCommandLayoutItem)item);
				else if(item is EditModeCommandLayoutItem)
					CreateEditModeCommandItem(itemControl, (EditModeCommandLayoutItem)item);
			}
		}
		protected virtual void CreateColumnItem(WebControl container, ColumnLayoutItem item) {
			CardViewColumn column = item.Column as CardViewColumn;
			if(column == null)
				return;
			WebControl caption = null;
			if(item.ShowCaption != DefaultBoolean.False) {
				caption = RenderUtils.CreateWebControl(HtmlTextWriterTag.Label);
				caption.Controls.Add(RenderUtils.CreateLiteralControl(Grid.HtmlEncode(item.GetItemCaption())));
				container.Controls.Add(caption);
			}
			Control value = CreateValue(container, column);
			if(caption != null)
				CaptionControls[caption] = value;
		}
		/// <summary>
		/// The card's value of the column: its display text, as the column's editor settings and
		/// the CustomColumnDisplayText handlers make it.
		/// </summary>
		protected virtual Control CreateValue(WebControl container, CardViewColumn column) {
			WebControl value = RenderUtils.CreateDiv();
			value.Controls.Add(RenderUtils.CreateLiteralControl(RenderUtils.CheckEmptyRenderText(RenderHelper.TextBuilder.GetRowDisplayText(column, VisibleIndex, null))));
			container.Controls.Add(value);
			ValueControls.Add(value);
			return value;
		}
		/// <summary>
		/// The card's command buttons that the item shows and the data security allows, then its
		/// custom buttons.
		/// </summary>
		protected virtual void CreateCommandItem(WebControl container, CardViewCommandLayoutItem item) {
			ASPxGridDataSecuritySettings security = Grid.SettingsDataSecurity;
			if(item.ShowEditButton && security.AllowEdit)
				AddButton(container, RenderHelper.CreateCommandButtonControl(item, GridCommandButtonType.Edit, VisibleIndex, false));
			if(item.ShowNewButton && security.AllowInsert)
				AddButton(container, RenderHelper.CreateCommandButtonControl(item, GridCommandButtonType.New, VisibleIndex, false));
			if(item.ShowDeleteButton && security.AllowDelete)
				AddButton(container, RenderHelper.CreateCommandButtonControl(item, GridCommandButtonType.Delete, VisibleIndex, false));
			if(item.ShowSelectButton)
				AddButton(container, RenderHelper.CreateCommandButtonControl(item, GridCommandButtonType.Select, VisibleIndex, false));
			foreach(CardViewCustomCommandButton button in item.CustomButtons)
				AddButton(container, RenderHelper.CreateCustomCommandButtonControl(button, VisibleIndex));
		}
		protected virtual void CreateEditModeCommandItem(WebControl container, EditModeCommandLayoutItem item) {
		}
		protected void AddButton(WebControl container, Control button) {
			if(button != null)
				container.Controls.Add(button);
		}
		protected override void PrepareControlHierarchy() {
			foreach(WebControl row in Rows)
				BootstrapRenderUtils.SetRenderElement(row, BootstrapRenderElement.Row);
			foreach(KeyValuePair<WebControl, LayoutItemBase> entry in ItemControls) {
				SetColumnClasses(entry.Key, entry.Value as IBootstrapLayoutItem);
				if(entry.Value is LayoutGroupBase)
					continue;
				BootstrapRenderUtils.SetRenderElement(entry.Key, BootstrapRenderElement.FormGroup);
				if(entry.Value is CardViewCommandLayoutItem || entry.Value is EditModeCommandLayoutItem)
					RenderUtils.AppendDefaultDXClassName(entry.Key, BootstrapCardViewCssClasses.CardViewCommandItemSystemCssClass + " " + CssClasses.GetCssClassForRender("CommandItem"));
			}
			foreach(WebControl caption in CaptionControls.Keys)
				BootstrapRenderUtils.SetRenderElement(caption, BootstrapRenderElement.FormControlLabel);
			foreach(WebControl value in ValueControls)
				BootstrapRenderUtils.SetRenderElement(value, BootstrapRenderElement.FormControlStatic);
		}
		/// <summary>
		/// An item without spans of its own takes the medium span its type defaults to; an item of
		/// another kind spans the whole card.
		/// </summary>
		protected static void SetColumnClasses(WebControl control, IBootstrapLayoutItem item) {
			if(item == null || item.ColSpanXs == 0 && item.ColSpanSm == 0 && item.ColSpanMd == 0 && item.ColSpanLg == 0) {
				BootstrapRenderUtils.SetColumnElement(control, BootstrapGridSizing.Medium, item != null ? item.DefaultColSpanMd : 12);
				return;
			}
			BootstrapRenderUtils.SetColumnElement(control, BootstrapGridSizing.ExtraSmall, item.ColSpanXs);
			BootstrapRenderUtils.SetColumnElement(control, BootstrapGridSizing.Small, item.ColSpanSm);
			BootstrapRenderUtils.SetColumnElement(control, BootstrapGridSizing.Medium, item.ColSpanMd);
			BootstrapRenderUtils.SetColumnElement(control, BootstrapGridSizing.Large, item.ColSpanLg);
		}
	}
	/// <summary>
	/// The layout of the card under edit: the column items hold the columns' editors (an edit item
	/// template in place of the editor when the column has one), each caption label points at its
	/// editor, and the Update and Cancel item holds those buttons.
	/// </summary>
	public class BSCardViewEditCardLayoutContainer : BSCardViewCardLayoutContainer {
		public BSCardViewEditCardLayoutContainer(BootstrapCardViewRenderHelper renderHelper, int visibleIndex) : base(renderHelper, visibleIndex) { }
		protected override bool IsEditCard { get { return true; } }
		protected override Control CreateValue(WebControl container, CardViewColumn column) {
			if(RenderHelper.AddEditItemTemplateControl(VisibleIndex, column, container))
				return null;
			return RenderHelper.CreateEditor(VisibleIndex, column, container, EditorInplaceMode.EditForm, 1);
		}
		protected override void CreateEditModeCommandItem(WebControl container, EditModeCommandLayoutItem item) {
			if(item.ShowUpdateButton)
				AddButton(container, RenderHelper.CreateCommandButtonControl(item, GridCommandButtonType.Update, VisibleIndex, false));
			if(item.ShowCancelButton)
				AddButton(container, RenderHelper.CreateCommandButtonControl(item, GridCommandButtonType.Cancel, VisibleIndex, false));
		}
		protected override void PrepareControlHierarchy() {
			base.PrepareControlHierarchy();
			foreach(KeyValuePair<WebControl, Control> entry in CaptionControls) {
				IAssociatedControlID editor = entry.Value as IAssociatedControlID;
				if(editor != null)
					entry.Key.Attributes["for"] = editor.ClientID();
			}
		}
	}
}
