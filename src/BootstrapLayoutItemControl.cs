/*
 * Renders one form layout item as Bootstrap markup in two phases. CreateControlHierarchy builds a
 * form-group div holding the caption label with its marks, the wrapped nested control and the help
 * text, ordered by the caption and help-text positions. It keeps the element references in
 * properties. PrepareControlHierarchy then uses those references to set the label's for attribute,
 * render roles, CSS classes, alignment, disabled state and HTML-encoded texts, skipping any
 * element that was not created. Positions come from the item when set, otherwise from the owning
 * FormLayout.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Data.Helpers.DataBinding;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// Subclasses supply the two table builders; the prepare hooks further down are empty and
	/// virtual.
	/// </summary>
	public abstract class BootstrapLayoutItemControl : BootstrapLayoutItemControlBase {
		protected abstract void CreateInternalNestedControlTable();
		protected abstract void CreateLayoutItemTable();

		public BootstrapLayoutItemControl(LayoutItem layoutItem)
			: base(layoutItem) {
		}

		public new LayoutItem LayoutItem {
			get { return (LayoutItem)base.LayoutItem; }
		}
		protected FormLayoutType LayoutType {
			get { return FormLayout.LayoutType; }
		}
		public BootstrapLayoutItemHelpTextPosition HelpTextPosition {
			get {
				// The item's own position wins unless it is NotSet or the item is not an
				// IBootstrapLayoutItem; in those cases the form-wide setting is used.
				if(this.LayoutItem is IBootstrapLayoutItem && ((IBootstrapLayoutItem)this.LayoutItem).HelpTextPosition != BootstrapLayoutItemHelpTextPosition.NotSet)
					return ((IBootstrapLayoutItem)this.LayoutItem).HelpTextPosition;
				return FormLayout.SettingsItemHelpTexts.Position;
			}
		}
		public BootstrapLayoutItemCaptionPosition CaptionPosition {
			get {
				// Same fallback as HelpTextPosition, using the form's caption settings instead.
				if(this.LayoutItem is IBootstrapLayoutItem && ((IBootstrapLayoutItem)this.LayoutItem).CaptionPosition != BootstrapLayoutItemCaptionPosition.NotSet)
					return ((IBootstrapLayoutItem)this.LayoutItem).CaptionPosition;
				return FormLayout.SettingsItemCaptions.Position; 
			}
		}
		protected WebControl CaptionLabelElement { get; set; }
		protected WebControl RequiredMark { get; set; }
		protected WebControl OptionalMark { get; set; }
		protected WebControl HelpTextElement { get; set; }
		protected LiteralControl CaptionLabelLiteralControl { get; set; }
		protected LiteralControl RequiredMarkLiteralControl { get; set; }
		protected LiteralControl OptionalMarkLiteralControl { get; set; }
		protected LiteralControl HelpTextLiteralControl { get; set; }
		protected WebControl CaptionCell { get; set; }
		protected WebControl NestedControlCell { get; set; }
		protected WebControl FormGroupElement { get; set; }
		protected WebControl InternalNestedControlCell { get; set; }
		protected WebControl InternalNestedControlTable { get; set; }
		protected override void ClearControlFields() {
			// Nulls the element references so the null checks in the prepare phase see only
			// elements created by the latest build.
			NestedControlCell = null;
			HelpTextElement = null;
			RequiredMark = null;
			OptionalMark = null;
			RequiredMarkLiteralControl = null;
			OptionalMarkLiteralControl = null;
			HelpTextLiteralControl = null;
			CaptionLabelElement = null;
			CaptionLabelLiteralControl = null;
		}
		protected override void CreateControlHierarchy() {
			base.CreateControlHierarchy();
			// Clears the nested control container's ID before the container is placed in a new
			// wrapper further down.
			ResetNestedControlContainerID();
			// In a Flow layout, top help text sits before and outside the form-group div; in other
			// layouts it goes inside the div, ahead of the caption.
			if(HelpTextPosition == BootstrapLayoutItemHelpTextPosition.Top && LayoutType == FormLayoutType.Flow)
				CreateHelpElements(this);
			FormGroupElement = RenderUtils.CreateDiv();
			Controls.Add(FormGroupElement);
			if(HelpTextPosition == BootstrapLayoutItemHelpTextPosition.Top && LayoutType != FormLayoutType.Flow)
				CreateHelpElements(FormGroupElement);
			// With a caption cell, the After position puts the nested control before the label,
			// and any other position puts it after. Every branch, including the else, adds the
			// control exactly once.
			if(LayoutItem.IsCaptionCellRequired()) {
				if(CaptionPosition == BootstrapLayoutItemCaptionPosition.After)
					CreateNestedControlCellContent(FormGroupElement);
				if(LayoutItem.HasCaption()) {
					CaptionLabelElement = RenderUtils.CreateWebControl(HtmlTextWriterTag.Label);
					FormGroupElement.Controls.Add(CaptionLabelElement);
					CaptionLabelLiteralControl = new LiteralControl();
					CaptionLabelElement.Controls.Add(CaptionLabelLiteralControl);
				}
				// The marks live inside the label, so they are created only when a label was.
				if(CaptionLabelElement != null && FormLayout.ShowItemRequiredMark(LayoutItem)) {
					RequiredMark = RenderUtils.CreateWebControl(HtmlTextWriterTag.Em);
					RequiredMarkLiteralControl = new LiteralControl();
					RequiredMark.Controls.Add(RequiredMarkLiteralControl);
					CaptionLabelElement.Controls.Add(RequiredMark);
				}
				if(CaptionLabelElement != null && FormLayout.ShowItemOptionalMark(LayoutItem)) {
					OptionalMark = RenderUtils.CreateWebControl(HtmlTextWriterTag.Em);
					OptionalMarkLiteralControl = new LiteralControl();
					OptionalMark.Controls.Add(OptionalMarkLiteralControl);
					CaptionLabelElement.Controls.Add(OptionalMark);
				}
				if(CaptionPosition != BootstrapLayoutItemCaptionPosition.After)
					CreateNestedControlCellContent(FormGroupElement);
			} else
				CreateNestedControlCellContent(FormGroupElement);
			// Help text that is not at the top goes last: directly under this control in Flow
			// layout, otherwise inside the form group.
			if(HelpTextPosition != BootstrapLayoutItemHelpTextPosition.Top)
				CreateHelpElements(LayoutType == FormLayoutType.Flow ? this : FormGroupElement);
			// At run time, IDs are ensured here; in design mode this is deferred to
			// PrepareControlHierarchy.
			if(!DesignMode) EnsureNestedControlIdAssigned();
		}
		protected void ResetNestedControlContainerID() {
			LayoutItem.NestedControlContainer.ID = null;
		}
		protected bool IsHelpTextExists() {
			return !string.IsNullOrEmpty(LayoutItem.HelpText);
		}
		protected void CreateNestedControlCellContent(WebControl parent) {
			// A fresh wrapper is created on each call, and the item's NestedControlContainer is
			// added into it.
			BootstrapLayoutItemNestedControlsContainer item = new BootstrapLayoutItemNestedControlsContainer(LayoutItem);
			parent.Controls.Add(item);
			item.Controls.Add(LayoutItem.NestedControlContainer);
		}
		protected void CreateHelpElements(WebControl container) {
			// No span is created for null or empty HelpText, which leaves HelpTextElement null and
			// skips its preparation.
			if(IsHelpTextExists()) {
				HelpTextElement = RenderUtils.CreateWebControl(HtmlTextWriterTag.Span);
				HelpTextLiteralControl = new LiteralControl();
				HelpTextElement.Controls.Add(HelpTextLiteralControl);
				container.Controls.Add(HelpTextElement);
			}
		}
		private void PrepareCaptionElements() {
			if(CaptionLabelElement == null) return;
			// Unless the for attribute is assigned on the client, it is set to the nested
			// control's client ID. Check box and radio button controls are also flagged as having
			// an external label.
			if(!LayoutItem.AssignCaptionForAttributeOnClient) {
				IAssociatedControlID captionForControl = LayoutItem.GetNestedControl() as IAssociatedControlID;
				if(captionForControl != null) {
					if(captionForControl is BootstrapCheckBox)
						((BootstrapCheckBox)captionForControl).HasExternalLabel = true;
					if(captionForControl is BootstrapRadioButton)
						((BootstrapRadioButton)captionForControl).HasExternalLabel = true;
					CaptionLabelElement.SetStringAttribute("for", captionForControl.ClientID());
				}
			}
			CaptionLabelElement.SetRenderElement(BootstrapRenderElement.FormControlLabel);
			// Adds the form-wide ItemCaption class first, then the item's own Caption class.
			CaptionLabelElement.AppendDefaultDXClassName(FormLayout.CssClasses.GetCssClassForRender("ItemCaption"));
			CaptionLabelElement.AppendDefaultDXClassName(ItemCssClasses.Caption);
		}
		private void PrepareNestedControls() {
			// Only direct WebControl children are marked Disabled, and only when the container is
			// not enabled; other child controls are left as they are.
			foreach(Control childControl in LayoutItem.NestedControlContainer.Controls) {
				WebControl childWebControl = childControl as WebControl;
				if(childWebControl != null)
					if(!LayoutItem.NestedControlContainer.IsEnabled())
						childWebControl.SetRenderState(BootstrapRenderState.Disabled);
			}
		}
		protected override void PrepareControlHierarchy() {
			base.PrepareControlHierarchy();
			if(DesignMode) EnsureNestedControlIdAssigned();
			if(LayoutItem.HasCaption())
				PrepareCaptionElements();
			PrepareNestedControls();
			// Fills the texts from the item's current caption, marks and help text, HTML-encoded
			// by the form, setting only the literals that were created.
			SetLiteralControlsText();
			FormGroupElement.SetRenderElement(BootstrapRenderElement.FormGroup);
			FormGroupElement.AppendDefaultDXClassName(FormLayout.CssClasses.GetCssClassForRender("Item"));
			FormGroupElement.AppendDefaultDXClassName(ItemCssClasses.Item);
			// The form group follows the caption's horizontal alignment; only Center and Right are
			// applied.
			if(LayoutItem.CaptionSettings.GetHorizontalAlign() == FormLayoutHorizontalAlign.Center)
				FormGroupElement.SetTextAlign(HorizontalAlign.Center);
			else if(LayoutItem.CaptionSettings.GetHorizontalAlign() == FormLayoutHorizontalAlign.Right)
				FormGroupElement.SetTextAlign(HorizontalAlign.Right);
			if(HelpTextElement != null) {
				if(LayoutItem.HelpTextSettings.GetHorizontalAlign() == HelpTextHorizontalAlign.Center)
					HelpTextElement.SetTextAlign(HorizontalAlign.Center);
				else if(LayoutItem.HelpTextSettings.GetHorizontalAlign() == HelpTextHorizontalAlign.Right)
					HelpTextElement.SetTextAlign(HorizontalAlign.Right);
				HelpTextElement.SetRenderElement(BootstrapRenderElement.HelpBlock);
				HelpTextElement.AppendDefaultDXClassName(FormLayout.CssClasses.GetCssClassForRender("ItemHelpText"));
				HelpTextElement.AppendDefaultDXClassName(ItemCssClasses.HelpText);
			}
			PrepareNestedControl();
			// LayoutItemTableExists returns true, so the caption-cell and nested-control-cell
			// hooks always run.
			if(LayoutItemTableExists())
				PrepareLayoutItemTable();
			if(IsHelpTextExists())
				PrepareInternalNestedControlTable();
			// NestedControlCell is never assigned in this class, so this applies only when a
			// subclass sets it.
			if(LayoutItem.AllowEllipsisInText && NestedControlCell != null)
				NestedControlCell.AllowEllipsisInText(true);
		}
		protected void SetLiteralControlsText() {
			if(CaptionLabelLiteralControl != null)
				CaptionLabelLiteralControl.Text = FormLayout.HtmlEncode(LayoutItem.GetItemCaption());
			if(RequiredMarkLiteralControl != null)
				RequiredMarkLiteralControl.Text = FormLayout.HtmlEncode(FormLayout.RequiredMark);
			if(OptionalMarkLiteralControl != null)
				OptionalMarkLiteralControl.Text = FormLayout.HtmlEncode(FormLayout.OptionalMark);
			if(HelpTextLiteralControl != null)
				HelpTextLiteralControl.Text = FormLayout.HtmlEncode(LayoutItem.HelpText);
		}
		protected bool LayoutItemTableExists() {
			return true;
		}
		protected virtual void PrepareInternalNestedControlTable() {
		}
		protected virtual void PrepareCaptionCell() {
		}
		protected virtual void PrepareNestedControlCell() {
		}
		protected virtual void PrepareLayoutItemTable() {
			// Runs the caption cell hook first, then the nested control cell hook; both are empty
			// in this class.
			this.PrepareCaptionCell();
			this.PrepareNestedControlCell();
		}
		private bool NeedToAssignDefaultWidthToNestedControl(WebControl nestedControl) {
			return false;
		}
		protected void PrepareNestedControl() {
			WebControl nestedControl = LayoutItem.GetNestedControl() as WebControl;
			if(NeedToAssignDefaultWidthToNestedControl(nestedControl)) {
				Unit defaultNestedControlWidth = LayoutItem.FormLayout.GetNestedControlDefaultWidth(LayoutItem);
				nestedControl.SetStyleAttribute("width", defaultNestedControlWidth, Unit.Empty);
			}
		}
		protected void EnsureNestedControlIdAssigned() {
			// Skipped while the owner is in design-time editing mode; otherwise only a directly
			// found nested control gets an ID.
			if(LayoutItem.Owner.DesignTimeEditingMode)
				return;
			Control nestedControl = LayoutItem.GetNestedControl(NestedControlSearchMode.Direct);
			if(nestedControl != null)
				LayoutItem.EnsureNestedControlIdAssigned(nestedControl);
		}
	}

	/// <summary>
	/// Flow-layout item control: building the layout table is a no-op, and the internal table is a
	/// div holding one cell div.
	/// </summary>
	public class BootstrapFlowLayoutItemControl : BootstrapLayoutItemControl {
		public BootstrapFlowLayoutItemControl(LayoutItem layoutItem)
			: base(layoutItem) {
		}
		protected override void CreateLayoutItemTable() {
		}
		protected override void CreateInternalNestedControlTable() {
			InternalNestedControlTable = RenderUtils.CreateDiv();
			InternalNestedControlCell = RenderUtils.CreateDiv();
			LayoutItem.HelpTextSettings.GetPosition();
			InternalNestedControlTable.Controls.Add(InternalNestedControlCell);
		}
	}
}
