/*
 * Renders one list box entry on top of BootstrapListItemControl. It supplies text, icon, badge,
 * enabled and selected state, and templates from the item and the list's properties. In
 * check-column mode it builds a div, label and checkbox input, sends badge, content and template
 * to them, and renders no link. Otherwise the base link carries the item, styled as a list-group
 * action or as a drop-down item. Rows past Properties.Rows are marked hidden.
 * BootstrapListBoxSampleItemControl reuses all of this for an empty filler row.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using DevExpress.Web;
using DevExpress.Web.Internal;
using DevExpress.Web.Bootstrap.Internal;

namespace DevExpress.Web.Bootstrap {
	public class BootstrapListBoxItemControl : BootstrapListItemControl {
		public BootstrapListBoxItemControl(BootstrapListEditItem item, ListBoxProperties properties, string cssClass,
				bool isOwnerEnabled, bool imageColumnExists, bool isAccessibilityCompliant, bool isStandAloneListBox) {
			Item = item;
			Properties = properties;
			CssClass = cssClass;
			IsOwnerEnabled = isOwnerEnabled;
			ImageColumnsExists = imageColumnExists;
			IsAccessibilityCompliant = isAccessibilityCompliant;
			IsStandAloneListBox = isStandAloneListBox;
		}
		protected BootstrapListEditItem Item { get; private set; }
		protected ListBoxProperties Properties { get; private set; }
		protected bool IsStandAloneListBox { get; private set; }
		protected bool IsOwnerEnabled { get; private set; }
		protected bool IsAccessibilityCompliant { get; private set; }
		protected bool ImageColumnsExists { get; private set; }
		protected bool IsCheckable {
			get { return Properties.SelectionMode == ListEditSelectionMode.CheckColumn; }
		}
		protected string ItemText {
			// The text is HTML-encoded only when the list's EncodeHtml is set.
			get { return Properties.EncodeHtml ? HttpUtility.HtmlEncode(Item.Text) : Item.Text; ; }
		}
		protected ImageProperties ItemImage {
			get { return Properties.ItemImage; }
		}
		protected WebControl CheckControl { get; set; }
		protected WebControl CheckLabelControl { get; set; }
		protected WebControl CheckInputControl { get; set; }
		protected override ITemplate Template {
			get { return Properties.GetItemTemplate();  }
		}
		protected override string TemplateContainerID {
			get { return string.Empty; }
		}
		protected override System.Web.UI.ITemplate TextTemplate {
			get { return Item.TextTemplate; }
		}
		protected override string TextTemplateContainerID {
			get { return string.Empty; }
		}
		protected override string Text {
			// A null text becomes empty, and each "\r\n" pair becomes a space (for example
			// "A\r\nB" becomes "A B") before ProtectItemText runs. A lone "\n" is left as it is.
			get { return ListEditRenderUtils.ProtectItemText(ItemText == null ? "" : ItemText.Replace("\r\n", " ")); }
		}
		protected override bool IsDropDownMenuItem {
			get { return !IsStandAloneListBox; }
		}
		protected override string IconCssClass {
			get { return ItemImage.SpritePropertiesInternal.CssClass; }
		}
		protected override string TextCssClass {
			get { return Item.TextCssClass; }
		}
		protected override string ToolTip {
			get { return "";  }
		}
		protected override bool Enabled {
			get { return IsOwnerEnabled; }
		}
		protected override bool Selected {
			get { return Item.Selected; }
		}
		protected override string Url {
			get { return "";  }
		}
		protected override string Target {
			get { return "";  }
		}
		protected override bool IsAccessible {
			get { return IsAccessibilityCompliant;  }
		}
		protected override BootstrapBadgeProperties Badge {
			get { return Item.Badge;  }
		}
		protected override WebControl StateOwner {
			get {
				// The item element itself carries the state for a templated item, or for a
				// non-checkable Bootstrap 3 drop-down item. In every other case the link control
				// carries it.
				bool isBS3NestedMenu = IsDropDownMenuItem && BootstrapRenderUtils.BootstrapMode == BootstrapMode.Bootstrap3;
				return (isBS3NestedMenu && !IsCheckable) || Template != null ? (WebControl)this : LinkControl;
			}
		}
		protected override void ClearControlFields() {
			base.ClearControlFields();
			CheckLabelControl = null;
			CheckInputControl = null;
		}
		protected override void CreateControlHierarchy() {
			// The input is nested inside the label, so a click on the label text toggles the
			// checkbox under standard HTML label behaviour.
			if(IsCheckable) {
				CheckControl = RenderUtils.CreateWebControl(HtmlTextWriterTag.Div);
				Controls.Add(CheckControl);
				CheckLabelControl = RenderUtils.CreateWebControl(HtmlTextWriterTag.Label);
				CheckControl.Controls.Add(CheckLabelControl);
				CheckInputControl = RenderUtils.CreateWebControl(HtmlTextWriterTag.Input);
				CheckLabelControl.Controls.Add(CheckInputControl);
				// A non-breaking space separates the checkbox from the templated content placed
				// after it.
				if(Template != null) {
					CheckLabelControl.Controls.Add(new LiteralControl("&nbsp;"));
				}
			}
			// The base runs after the check elements exist, because ContentContainer,
			// BadgeContainer and TemplateParent return them in check-column mode.
			base.CreateControlHierarchy();
		}
		protected override WebControl BadgeContainer {
			get { return IsCheckable ? CheckControl : base.BadgeContainer; }
		}
		protected override WebControl ContentContainer {
			get { return IsCheckable ? CheckLabelControl : base.ContentContainer; }
		}
		protected override WebControl TemplateParent {
			get { return IsCheckable ? CheckControl : base.TemplateParent; }
		}
		protected override void PrepareControlHierarchy() {
			base.PrepareControlHierarchy();
			if(IsCheckable) {
				if(CheckControl != null) {
					// A check item in a drop-down under Bootstrap 4 or later is styled as a
					// drop-down item. In every other case it is a list-group item, and it is a
					// checkbox either way.
					BootstrapRenderUtils.SetRenderElement(CheckControl, IsDropDownMenuItem && BootstrapRenderUtils.BootstrapMode > BootstrapMode.Bootstrap3 ?
						BootstrapRenderElement.DropDownItem : BootstrapRenderElement.ListGroupItem, BootstrapRenderElement.CheckBox);
				}
				if(CheckInputControl != null) {
					BootstrapRenderUtils.SetRenderElement(CheckInputControl, BootstrapRenderElement.FormCheckInput);
					RenderUtils.PrepareInput(CheckInputControl, "checkbox", string.Empty, string.Empty);
					RenderUtils.SetStringAttribute(CheckInputControl, "checked", Selected ? "checked" : "");
					if(!Enabled) {
						RenderUtils.SetStringAttribute(CheckInputControl, "disabled", "disabled");
					}
				}
				if(CheckLabelControl != null) {
					BootstrapRenderUtils.SetRenderElement(CheckLabelControl, BootstrapRenderElement.FormCheckLabel);
				}
			} else if(!IsDropDownMenuItem && Template != null) {
				BootstrapRenderUtils.SetRenderElement(this, BootstrapRenderElement.ListGroupItem);
			}
			// Example: with Rows 5, the items at visible indices 5 and above get dxbs-hidden-row,
			// while indices 0 to 4 do not.
			if(IsStandAloneListBox && Properties.Rows > 0) {
				int visibleIndex = Item.GetVisibleIndex();
				if(visibleIndex >= Properties.Rows) {
					RenderUtils.AppendDefaultDXClassName(this, "dxbs-hidden-row");
				}
			}
		}
		protected override BootstrapRenderElement[] GetLinkControlRenderElements() {
			// A stand-alone list box turns the link into an actionable list-group item, whereas a
			// drop-down keeps the base elements.
			return IsDropDownMenuItem ? base.GetLinkControlRenderElements() :
				new[] { BootstrapRenderElement.ListGroupItem, BootstrapRenderElement.ListGroupItemAction };
		}
		protected override bool HasImageControl() {
			// An image slot is reserved when the item has its own icon class, when any item in the
			// list shows an image, or when the base asks for one.
			return !string.IsNullOrEmpty(Item.IconCssClass) || ImageColumnsExists || base.HasImageControl();
		}
		protected override bool HasLinkControl() {
			return !IsCheckable;
		}
		protected override TemplateContainerBase CreateTemplateContainer() {
			return new ListEditItemTemplateContainer(Item);
		}
		protected override void PrepareItemControl() {
			// A templated item counts as multi-column. For a combo box list without a template,
			// the item counts as multi-column only if the autocomplete box is multi-column and has
			// a text or display format string.
			bool isMultiColumn = Template != null;
			if(!isMultiColumn && Properties is BootstrapComboBoxListBoxProperties) {
				ASPxAutoCompleteBoxBase autoCompleteBox = ((BootstrapComboBoxListBoxProperties)Properties).AutoCompleteBox;
				if(autoCompleteBox != null) {
					bool hasCustomTextFormatString = !string.IsNullOrEmpty(autoCompleteBox.TextFormatString) || !string.IsNullOrEmpty(autoCompleteBox.DisplayFormatString);
					isMultiColumn = hasCustomTextFormatString && autoCompleteBox.IsMultiColumn;
				}
			}
			if(isMultiColumn) {
				// Example: visible columns Name and Price with values "Tea" and 4 serialize to
				// ["Tea","4"] in double quotes; a null field value becomes "". With no visible
				// columns the array holds only Text.
				string[] serializedTexts = Properties.VisibleColumns.Count != 0 ? Properties.VisibleColumns.
					Select(column => {
						object objValue = Item.GetFieldValue(column.FieldName);
						string value = objValue != null ? objValue.ToString() : "";
						return ListEditRenderUtils.PrepareItemText(value, !IsStandAloneListBox);
					}).ToArray()
					: new[] { Text };
				RenderUtils.SetAttribute(this, "data-item-serialized-texts",
					HtmlConvertor.ToJSON(serializedTexts, new JSONOptions(true, false, false) { UseDoubleQuotesMark = true }), "");
			}
		}
		protected override void PrepareStateOwner() {
			base.PrepareStateOwner();
			if(CheckControl != null) {
				// A disabled state takes precedence, so a selected but disabled check item is not
				// marked active.
				if(!Enabled) {
					BootstrapRenderUtils.SetRenderState(CheckControl, BootstrapRenderState.Disabled);
				} else if(Selected) {
					BootstrapRenderUtils.SetRenderState(CheckControl, BootstrapRenderState.Active);
				}
			}
		}
		protected override void PrepareLinkControl() {
			base.PrepareLinkControl();
			RenderUtils.AppendDefaultDXClassName(LinkControl, CssClass);
		}
		protected override void PrepareImageControl() {
			// The item's own icon CSS class takes priority over the list-wide ItemImage.
			if(!string.IsNullOrEmpty(Item.IconCssClass)) {
				BootstrapRenderUtils.PrepareIconControl(ImageControl, Item.IconCssClass, IsAccessible, DesignMode);
			} else {
				base.PrepareImageControl();
			}
		}
	}
	/// <summary>
	/// Built around a new, empty BootstrapListEditItem, so it has no data of its own.
	/// </summary>
	public class BootstrapListBoxSampleItemControl : BootstrapListBoxItemControl {
		public BootstrapListBoxSampleItemControl(ListBoxProperties properties, string cssClass,
				bool isOwnerEnabled, bool imageColumnExists, bool isAccessibilityCompliant, bool isStandAloneListBox) :
				base(new BootstrapListEditItem(), properties, cssClass, isOwnerEnabled, imageColumnExists, isAccessibilityCompliant, isStandAloneListBox) {
		}
		protected override bool IsAccessible {
			get { return false; }
		}
		protected override bool Selected {
			get { return false; }
		}
		protected override string Text {
			// A non-breaking space gives the filler row visible text content in place of an empty
			// string.
			get { return "&nbsp;"; }
		}
		protected override ITemplate Template {
			get { return null; }
		}
		protected override ITemplate TextTemplate {
			get { return null; }
		}
		/// <summary>
		/// Replaces the base preparation entirely, so a filler row never gets serialized column
		/// texts.
		/// </summary>
		protected override void PrepareItemControl() {
			RenderUtils.AppendDefaultDXClassName(this, "dxbs-extra-row");
		}
	}
}
