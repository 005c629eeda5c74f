/*
 * Builds the edit form for one grid row in two passes that share state. CreateControlHierarchy
 * turns each row of the layout into a div, adds one div per item, and records those divs in
 * RowControls, ItemControls and CaptionControls. PrepareControlHierarchy then walks the same
 * collections to set row, column, form-group and label classes and each label's "for" attribute,
 * so it relies on creation having run first. The layout comes from BootstrapGridViewEditFormLayout
 * when the grid is a BootstrapGridView, and from GridViewEditFormLayout otherwise.
 */
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Internal;
using DevExpress.Web.Rendering;

namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// The grid view's built-in edit form for the row at VisibleIndex: the edit form layout of the
	/// columns, each item a Bootstrap form group (the column's caption label above its editor) in a
	/// grid column as wide as the item's span, then the Update and Cancel buttons.
	/// </summary>
	public class BSGridViewEditForm : ASPxInternalWebControl {
		public const string ButtonsContainerID = "DXEFB";
		public BSGridViewEditForm(GridViewRenderHelper renderHelper, int visibleIndex, bool renderUpdateCancelButtons) {
			RenderHelper = renderHelper;
			VisibleIndex = visibleIndex;
			RenderUpdateCancelButtons = renderUpdateCancelButtons;
		}
		protected GridViewRenderHelper RenderHelper { get; private set; }
		protected ASPxGridView Grid { get { return RenderHelper.Grid; } }
		protected int VisibleIndex { get; private set; }
		protected bool RenderUpdateCancelButtons { get; private set; }
		protected List<WebControl> RowControls { get; private set; }
		/// <summary>
		/// Each item div is mapped to its layout item, so that PrepareControlHierarchy can read the
		/// item's ColSpan and IsEmpty without walking the control tree again.
		/// </summary>
		protected Dictionary<WebControl, GridViewEditFormLayoutItem> ItemControls { get; private set; }
		/// <summary>
		/// Each caption label is mapped to its column; the column's editor ID is later used to find
		/// the editor that the label points at.
		/// </summary>
		protected Dictionary<WebControl, GridViewDataColumn> CaptionControls { get; private set; }
		protected WebControl ButtonsContainer { get; private set; }
		protected override bool HasRootTag() {
			return true;
		}
		protected override HtmlTextWriterTag TagKey {
			get { return HtmlTextWriterTag.Div; }
		}
		/// <summary>
		/// Fresh collections keep a rebuilt hierarchy from preparing controls of an earlier one;
		/// the buttons div stays null until CreateButtons sets it.
		/// </summary>
		protected override void ClearControlFields() {
			RowControls = new List<WebControl>();
			ItemControls = new Dictionary<WebControl, GridViewEditFormLayoutItem>();
			CaptionControls = new Dictionary<WebControl, GridViewDataColumn>();
			ButtonsContainer = null;
		}
		/// <summary>
		/// Each inner list is one rendered row, and its items appear in list order.
		/// </summary>
		protected virtual List<List<GridViewEditFormLayoutItem>> GetLayout() {
			BootstrapGridView grid = Grid as BootstrapGridView;
			if(grid != null)
				return BootstrapGridViewEditFormLayout.CreateLayout(grid);
			return new GridViewEditFormLayout(Grid).Layout;
		}
		protected override void CreateControlHierarchy() {
			foreach(List<GridViewEditFormLayoutItem> row in GetLayout()) {
				WebControl rowControl = RenderUtils.CreateDiv();
				Controls.Add(rowControl);
				RowControls.Add(rowControl);
				foreach(GridViewEditFormLayoutItem item in row)
					rowControl.Controls.Add(CreateItem(item));
			}
			if(RenderUpdateCancelButtons)
				CreateButtons();
		}
		protected virtual WebControl CreateItem(GridViewEditFormLayoutItem item) {
			WebControl itemControl = RenderUtils.CreateDiv();
			ItemControls[itemControl] = item;
			// An empty item still gets its div and its column span, so it holds space in the row,
			// but it gets no label, no editor and no form-group class.
			if(item.IsEmpty)
				return itemControl;
			GridViewDataColumn column = item.Column;
			WebControl caption = RenderUtils.CreateWebControl(HtmlTextWriterTag.Label);
			caption.Controls.Add(RenderUtils.CreateLiteralControl(column.EditFormCaption));
			itemControl.Controls.Add(caption);
			CaptionControls[caption] = column;
			// An edit item template takes the place of the column's editor.
			if(!RenderHelper.AddEditItemTemplateControl(VisibleIndex, column, itemControl, item))
				RenderHelper.CreateEditor(VisibleIndex, column, itemControl, EditorInplaceMode.EditForm, item.RowSpan);
			return itemControl;
		}
		/// <summary>
		/// The buttons follow the command column that shows Update, as in inline editing.
		/// </summary>
		protected virtual void CreateButtons() {
			ButtonsContainer = RenderUtils.CreateDiv();
			ButtonsContainer.ID = ButtonsContainerID;
			Controls.Add(ButtonsContainer);
			// Clicks are postponed only when the edit form is not rendered in a popup.
			bool postponeClick = !RenderHelper.RequireRenderEditFormPopup;
			BSGridViewCommandItemsCell.CreateUpdateButton(ButtonsContainer, Grid, postponeClick);
			BSGridViewCommandItemsCell.CreateCancelButton(ButtonsContainer, Grid, postponeClick);
		}
		protected override void PrepareControlHierarchy() {
			RenderUtils.AppendDefaultDXClassName(this, "dxbs-editform-layout");
			foreach(WebControl rowControl in RowControls)
				BootstrapRenderUtils.SetRenderElement(rowControl, BootstrapRenderElement.Row);
			foreach(KeyValuePair<WebControl, GridViewEditFormLayoutItem> entry in ItemControls) {
				// Every item gets a medium column class from its ColSpan; on Bootstrap's 12-column
				// grid, a ColSpan of 6 takes half the row.
				BootstrapRenderUtils.SetColumnElement(entry.Key, BootstrapGridSizing.Medium, entry.Value.ColSpan);
				if(!entry.Value.IsEmpty)
					BootstrapRenderUtils.SetRenderElement(entry.Key, BootstrapRenderElement.FormGroup);
			}
			// Each label points at its editor, when the editor is found in its item.
			foreach(KeyValuePair<WebControl, GridViewDataColumn> entry in CaptionControls) {
				BootstrapRenderUtils.SetRenderElement(entry.Key, BootstrapRenderElement.FormControlLabel);
				// A column shown through an edit item template may have no control with the editor
				// ID, or one that is not an IAssociatedControlID; its label then gets no "for"
				// attribute.
				IAssociatedControlID editor = entry.Key.Parent.FindControl(RenderHelper.GetEditorId(entry.Value)) as IAssociatedControlID;
				if(editor != null)
					entry.Key.Attributes["for"] = editor.ClientID();
			}
			// The container is null when RenderUpdateCancelButtons was false, so no buttons were
			// created.
			if(ButtonsContainer != null)
				RenderUtils.AppendDefaultDXClassName(ButtonsContainer, "dxbs-uc-buttons text-right");
		}
	}
}
