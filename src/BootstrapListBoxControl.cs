/*
 * Renders a Bootstrap list box as a ul of item controls, with an optional caption, divider li
 * elements, filler rows and an error-feedback span. CreateControlHierarchy builds these children
 * in order and keeps references to them in properties. PrepareControlHierarchy then applies
 * attributes, visibility, tab order, CSS classes and Bootstrap render elements to those
 * references, and ClearControlFields drops them. A stand-alone list box is styled as a
 * form-control list group. Any other list box, such as a combo box drop-down, is styled as a
 * drop-down menu.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using DevExpress.Data.Filtering;
using DevExpress.Web;
using DevExpress.Web.Internal;
using DevExpress.Web.Resources;
using DevExpress.Web.Bootstrap.Internal;

namespace DevExpress.Web.Bootstrap {
	public class BootstrapListBoxControl : ASPxInternalWebControl {
		protected BootstrapListBox ListBox {
			get;
			private set;
		}
		public BootstrapListBoxControl(BootstrapListBox listBox) {
			ListBox = listBox;
		}
		protected override bool HasRootTag() {
			// A wrapping div exists only for a stand-alone list box that needs an error frame.
			// Otherwise the caption, ul and feedback span render as siblings, with no common
			// parent of their own.
			return ListBox.IsStandAlone() && ListBox.IsErrorFrameRequired;
		}
		protected override HtmlTextWriterTag TagKey {
			get { return HtmlTextWriterTag.Div; }
		}
		protected WebControl CaptionControl { get; set; }
		protected WebControl ListControl { get; set; }
		protected WebControl FeedbackControl { get; set; }
		protected WebControl TopDividerControl { get; set; }
		protected WebControl BottomDividerControl { get; set; }
		protected override void ClearControlFields() {
			CaptionControl = null;
			ListControl = null;
			FeedbackControl = null;
			TopDividerControl = null;
			BottomDividerControl = null;
			base.ClearControlFields();
		}
		protected override void CreateControlHierarchy() {
			// A caption is created only for a stand-alone list box with a non-empty Caption, and
			// its text and marks are HTML-encoded.
			if(ListBox.IsStandAlone() && !string.IsNullOrEmpty(ListBox.Caption)) {
				CaptionControl = new BootstrapEditCaptionControl(ListBox.HtmlEncode(ListBox.GetActualCaption()), "",
					ListBox.CaptionSettings.Hidden, ListBox.HtmlEncode(ListBox.GetRequiredMark()), ListBox.HtmlEncode(ListBox.GetOptionalMark()));
			}
			// With the Before position the caption is added ahead of the ul. For any other
			// position it is appended after the ul and the feedback span.
			bool isCaptionBefore = ListBox.CaptionSettings.Position == BootstrapCaptionPosition.Before;
			if(CaptionControl != null) {
				if(isCaptionBefore) {
					Controls.Add(CaptionControl);
				}
			}
			ListControl = RenderUtils.CreateWebControl(HtmlTextWriterTag.Ul);
			Controls.Add(ListControl);
			if(ListBox.TopDividerRequired) {
				TopDividerControl = RenderUtils.CreateWebControl(HtmlTextWriterTag.Li);
				ListControl.Controls.Add(TopDividerControl);
			}
			// The cast throws InvalidCastException if VisibleItems is some other collection type.
			BootstrapListEditItemCollection items = (BootstrapListEditItemCollection)ListBox.Properties.VisibleItems;
			int itemsCount = items.Count;
			WebControl itemControl;
			foreach(BootstrapListEditItem item in items) {
				itemControl = CreateItemControl(item);
				ListControl.Controls.Add(itemControl);
			}
			// Filler rows: with Rows 5 and 3 visible items, 2 sample items are added, so the ul
			// has at least Rows entries.
			if(ListBox.IsStandAlone() && ListBox.Rows > 0 && itemsCount < ListBox.Rows) {
				for(int i = itemsCount; i < ListBox.Rows; i++) {
					ListControl.Controls.Add(CreateSampleItemControl());
				}
			}
			if(ListBox.BottomDividerRequired) {
				BottomDividerControl = RenderUtils.CreateWebControl(HtmlTextWriterTag.Li);
				ListControl.Controls.Add(BottomDividerControl);
			}
			if(ListBox.IsErrorFrameRequired) {
				CreateFeedbackControl();
			}
			if(CaptionControl != null && !isCaptionBefore) {
				Controls.Add(CaptionControl);
			}
		}
		protected WebControl CreateItemControl(BootstrapListEditItem item) {
			return new BootstrapListBoxItemControl(
				item,
				ListBox.Properties,
				ListBox.CssClasses.GetListBoxItemCssClass(),
				ListBox.Enabled && ListBox.ClientEnabled,
				ListBox.RenderHelper.ImageColumnExists,
				ListBox.IsAccessibilityCompliantRender(),
				ListBox.IsStandAlone());
		}
		protected WebControl CreateSampleItemControl() {
			return new BootstrapListBoxSampleItemControl(
				ListBox.Properties,
				ListBox.CssClasses.GetListBoxItemCssClass(),
				ListBox.Enabled && ListBox.ClientEnabled,
				ListBox.RenderHelper.ImageColumnExists,
				false,
				ListBox.IsStandAlone());
		}
		protected void CreateFeedbackControl() {
			FeedbackControl = RenderUtils.CreateWebControl(HtmlTextWriterTag.Span);
			BootstrapEditErrorImageControl iconControl = new BootstrapEditErrorImageControl(ListBox);
			FeedbackControl.Controls.Add(iconControl);
			Controls.Add(FeedbackControl);
		}
		protected override void PrepareControlHierarchy() {
			base.PrepareControlHierarchy();
			bool hasRoot = HasRootTag();
			// The list box's attributes go to the root div when one exists, otherwise straight
			// onto the ul.
			RenderUtils.AssignAttributes(ListBox, hasRoot ? this : ListControl);
			if(hasRoot) {
				// The root is reset to tab index 0 and an empty access key; the ul receives the
				// list box's values further down.
				TabIndex = 0;
				AccessKey = "";
				RenderUtils.SetVisibility(this, ListBox.IsClientVisible(), true);
			} else {
				// With no root, visibility has to be set on the caption and the ul one by one.
				if(CaptionControl != null)
					RenderUtils.SetVisibility(CaptionControl, ListBox.IsClientVisible(), true);
				RenderUtils.SetVisibility(ListControl, ListBox.IsClientVisible(), true);
			}
			RenderUtils.AppendDefaultDXClassName(ListControl, ListBox.CssClasses.GetListBoxCssClass());
			if(CaptionControl != null) {
				RenderUtils.AppendDefaultDXClassName(CaptionControl, ListBox.CssClasses.GetCssClassForRender("Caption"));
			}
			// A list shown inside a combo box gets no tab index, access key or aria-label on its
			// ul.
			if(!ListBox.IsComboBoxList) {
				short tabIndex = ListBox.TabIndex;
				ListControl.TabIndex = tabIndex;
				if(!ListBox.IsCheckColumnExists) {
					// WebControl does not render a TabIndex of 0, so the attribute is set directly
					// to make the ul focusable by default.
					if(tabIndex == 0) {
						RenderUtils.SetAttribute(ListControl, "tabindex", 0, -1);
					}
					// In check-column mode the ul gets no access key and no explicit tabindex 0.
					ListControl.AccessKey = ListBox.AccessKey;
				}
				if(ListBox.IsAccessibilityCompliantRender()) {
					RenderUtils.SetStringAttribute(ListControl, "aria-label", AccessibilityUtils.ListBoxDescriptionText);
				}
			}
			if(ListBox.IsStandAlone()) {
				BootstrapRenderUtils.SetRenderElement(ListControl, BootstrapRenderElement.FormControl);
				BootstrapRenderUtils.SetRenderElement(ListControl, BootstrapRenderElement.ListGroup);
				if(ListBox.IsErrorFrameRequired) {
					RenderUtils.AppendDefaultDXClassName(this, "dxbs-edit-error-frame");
					BootstrapRenderUtils.SetRenderState(this, BootstrapRenderState.HasFeedback);
					BootstrapRenderUtils.SetRenderElement(FeedbackControl, BootstrapRenderElement.FormControlFeedback);
					// Precedence makes this (DesignMode && ShowErrorFrame) || !IsValid, so an
					// invalid list box shows the error state in design mode as well.
					bool hasError = ListBox.DesignMode && ListBox.ShowErrorFrame || !ListBox.IsValid;
					if(hasError) {
						// Bootstrap 4 and later mark the ul and the feedback span as invalid.
						// Bootstrap 3 puts an error state on the root div, which exists here
						// because the error frame is required.
						if(BootstrapRenderUtils.BootstrapMode > BootstrapMode.Bootstrap3) {
							BootstrapRenderUtils.SetRenderElement(ListControl, BootstrapRenderElement.InvalidFormControl);
							BootstrapRenderUtils.SetRenderElement(FeedbackControl, BootstrapRenderElement.InvalidFeedback);
						} else {
							BootstrapRenderUtils.SetRenderState(this, BootstrapRenderState.HasError);
						}
					}
				}
			} else {
				if(ListBox.IsComboBoxList) {
					RenderUtils.AppendDefaultDXClassName(ListControl, ListBox.CssClasses.GetDefaultCssClass("DropDownWindow"));
				}
				BootstrapRenderUtils.SetRenderElement(ListControl, BootstrapRenderElement.DropDownMenu);
			}
			if(TopDividerControl != null) {
				BootstrapRenderUtils.SetRenderElement(TopDividerControl, BootstrapRenderElement.Divider);
			}
			if(BottomDividerControl != null) {
				BootstrapRenderUtils.SetRenderElement(BottomDividerControl, BootstrapRenderElement.Divider);
			}
		}
	}
}
