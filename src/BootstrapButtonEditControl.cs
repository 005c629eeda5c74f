/*
 * Renders a Bootstrap-styled button edit editor as a tree of divs. The tree holds an optional
 * caption, a text input, an optional feedback span with a clear button and error image, and the
 * visible edit buttons wrapped in an input-group div. The constructor sorts the visible buttons
 * into left and right lists once. CreateControlHierarchy builds the elements from those lists and
 * the editor's state and keeps them in properties. PrepareControlHierarchy then sets attributes,
 * CSS classes and render elements on those stored controls, so it relies on creation having run
 * first. BootstrapInputGroupButtonControl wraps each edit button and marks it as an addon,
 * disabled or hidden.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using DevExpress.Utils;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	public class BootstrapButtonEditControl : ASPxInternalWebControl {
		/// <summary>
		/// Child controls are kept in these properties between creation and preparation, and
		/// ClearControlFields resets them to null.
		/// </summary>
		protected WebControl CaptionControl { get; set; }
		protected WebControl InputGroupControl { get; set; }
		protected WebControl InputContainerControl { get; set; }
		protected WebControl InputControl { get; set; }
		protected WebControl FeedbackControl { get; set; }
		protected BootstrapButtonEdit ButtonEdit { get; private set; }
		/// <summary>
		/// Buttons are split here in the constructor, so the left and right lists reflect the
		/// Buttons collection as it is when this control is built.
		/// </summary>
		public BootstrapButtonEditControl(BootstrapButtonEdit buttonEdit) {
			ButtonEdit = buttonEdit;
			InitializeCustomButtons();
		}
		protected bool NeedClearButton {
			get { return ButtonEdit.Properties.IsClearButtonVisible(); }
		}
		/// <summary>
		/// This equals IsErrorFrameRequired, so whenever an error frame is required a feedback span
		/// is created and holds the error image.
		/// </summary>
		protected bool NeedErrorControlInFeedback {
			get { return ButtonEdit.IsErrorFrameRequired; }
		}
		protected List<BootstrapEditButton> LeftButtons { get; private set; }
		protected List<BootstrapEditButton> RightButtons { get; private set; }
		protected override bool HasRootTag() {
			return true;
		}
		protected override HtmlTextWriterTag TagKey {
			get { return HtmlTextWriterTag.Div; }
		}
		protected override void ClearControlFields() {
			CaptionControl = null;
			InputGroupControl = null;
			InputContainerControl = null;
			InputControl = null;
			FeedbackControl = null;
		}
		/// <summary>
		/// Layout depends on which button lists are non-empty. With no buttons, the root holds a
		/// container div with the input and, if needed, the feedback span. With only left buttons,
		/// the input sits directly in the input-group div, and the feedback span goes into the root
		/// after that group. With right buttons, the container sits inside the group, the feedback
		/// span goes into the container, and the right buttons follow it.
		/// </summary>
		protected override void CreateControlHierarchy() {
			if(!String.IsNullOrEmpty(ButtonEdit.Caption)) {
				CaptionControl = new BootstrapEditCaptionControl(ButtonEdit.HtmlEncode(ButtonEdit.GetActualCaption()),
					ButtonEdit.GetAssociatedControlID(), ButtonEdit.CaptionSettings.Hidden, ButtonEdit.HtmlEncode(ButtonEdit.GetRequiredMark()), ButtonEdit.HtmlEncode(ButtonEdit.GetOptionalMark()));
			}
			bool isCaptionBeforeField = ButtonEdit.CaptionSettings.Position == BootstrapCaptionPosition.Before;
			// A caption placed Before is added ahead of everything else, and any other position
			// appends it at the end.
			if(CaptionControl != null && isCaptionBeforeField) Controls.Add(CaptionControl);
			bool createLeftButtons = LeftButtons.Count > 0;
			bool createRightButtons = RightButtons.Count > 0;
			if(createLeftButtons || createRightButtons) {
				InputGroupControl = RenderUtils.CreateWebControl(HtmlTextWriterTag.Div);
				Controls.Add(InputGroupControl);
			}
			InputControl = RenderUtils.CreateWebControl(HtmlTextWriterTag.Input);
			// The container div is needed when there is no group or when right buttons must follow
			// the input; with left buttons only, the input goes straight into the group.
			if(InputGroupControl == null || createRightButtons) {
				InputContainerControl = RenderUtils.CreateWebControl(HtmlTextWriterTag.Div);
				InputContainerControl.Controls.Add(InputControl);
				(InputGroupControl ?? (Control)this).Controls.Add(InputContainerControl);
			}
			else {
				InputGroupControl.Controls.Add(InputControl);
			}
			// An input group always gets a feedback span, even with no clear button and no error
			// image. PrepareInputContainerControl gives the span its feedback render element only
			// in those two cases.
			if(NeedClearButton || NeedErrorControlInFeedback || InputGroupControl != null) {
				FeedbackControl = CreateFeedbackControl();
				(InputContainerControl ?? (Control)this).Controls.Add(FeedbackControl);
			}
			// This runs after the input is added because left buttons are inserted at the front of
			// the group and right buttons are appended after the existing children.
			if(InputGroupControl != null) CreateInputGroupButtonControls();
			if(CaptionControl != null && !isCaptionBeforeField) Controls.Add(CaptionControl);
		}
		protected WebControl CreateFeedbackControl() {
			WebControl feedbackControl = RenderUtils.CreateWebControl(HtmlTextWriterTag.Span);
			if (NeedClearButton) {
				BootstrapClearButtonControl clearButtonControl = new BootstrapClearButtonControl(ButtonEdit.Properties.ClearButton, ButtonEdit.CssClasses, ButtonEdit.EncodeHtml);
				// The clear button's disabled state comes from the editor's IsButtonEnabled check
				// rather than from the button alone.
				clearButtonControl.IsDisabled = !ButtonEdit.IsButtonEnabled(ButtonEdit.Properties.ClearButton);
				feedbackControl.Controls.Add(clearButtonControl);
			}
			if(NeedErrorControlInFeedback) {
				BootstrapEditErrorImageControl errorControl = new BootstrapEditErrorImageControl(ButtonEdit);
				feedbackControl.Controls.Add(errorControl);
			}
			return feedbackControl;
		}
		/// <summary>
		/// AddAt(i) keeps the left buttons in list order ahead of the input. With left buttons A
		/// and B and a group holding only the input, the children go from [input] to [A, input] to
		/// [A, B, input].
		/// </summary>
		protected void CreateInputGroupButtonControls() {
			ITemplate buttonTemplate = ButtonEdit.GetButtonTemplate();
			// One flag covers all buttons: if an error frame is required or a button template
			// exists, every wrapper also renders as an addon.
			bool isAddon = ButtonEdit.IsErrorFrameRequired || buttonTemplate != null;
			for(int i = 0; i < LeftButtons.Count; i++)
				InputGroupControl.Controls.AddAt(i, CreateInputGroupButtonControl(LeftButtons[i], buttonTemplate, isAddon));
			foreach(BootstrapEditButton button in RightButtons) {
				InputGroupControl.Controls.Add(CreateInputGroupButtonControl(button, buttonTemplate, isAddon));
			}
		}
		protected BootstrapInputGroupButtonControl CreateInputGroupButtonControl(BootstrapEditButton button, ITemplate buttonTemplate, bool isAddon) {
			BootstrapInputGroupButtonControl buttonControl = new BootstrapInputGroupButtonControl(isAddon, button);
			buttonControl.ID = ButtonEdit.GetButtonID(button);
			BootstrapEditButtonControl actualButtonControl = new BootstrapEditButtonControl(button, ButtonEdit.CssClasses, ButtonEdit.EncodeHtml, buttonTemplate);
			buttonControl.Controls.Add(actualButtonControl); 
			// Both the wrapper and the inner control take the disabled state from IsButtonEnabled,
			// which overwrites the wrapper's constructor value taken from button.Enabled.
			bool isDisabled = !ButtonEdit.IsButtonEnabled(button);
			buttonControl.IsDisabled = isDisabled;
			actualButtonControl.IsDisabled = isDisabled;
			return buttonControl;
		}
		protected override void PrepareControlHierarchy() {
			base.PrepareControlHierarchy();
			// Editor attributes are copied onto the root div, and then its tab index and access
			// key are cleared. PrepareInput puts those two values on the input instead, so
			// keyboard focus goes to the input rather than to the wrapper.
			RenderUtils.AssignAttributes(ButtonEdit, this); 
			TabIndex = 0;
			AccessKey = "";
			RenderUtils.AppendDefaultDXClassName(this, ButtonEdit.CssClasses.GetButtonEditCssClass());
			RenderUtils.SetVisibility(this, ButtonEdit.IsClientVisible(), true);
			// An error shows when the editor is invalid, or in design mode when ShowErrorFrame is
			// set, and only if an error frame is required at all.
			bool showErrorImage = (ButtonEdit.DesignMode && ButtonEdit.ShowErrorFrame) || !ButtonEdit.IsValid;
			if(ButtonEdit.IsErrorFrameRequired) {
				if(showErrorImage) {
					// Newer Bootstrap modes mark the input and the feedback span as invalid.
					// Bootstrap 3 instead puts an error state on the root and on the input group
					// if one exists. FeedbackControl is non-null here because a required error
					// frame always creates it.
					if(BootstrapRenderUtils.BootstrapMode > BootstrapMode.Bootstrap3) {
						BootstrapRenderUtils.SetRenderElement(InputControl, BootstrapRenderElement.InvalidFormControl);
						BootstrapRenderUtils.SetRenderElement(FeedbackControl, BootstrapRenderElement.InvalidFeedback);
					} else {
						BootstrapRenderUtils.SetRenderState(this, BootstrapRenderState.HasError);
						if (InputGroupControl != null)
							BootstrapRenderUtils.SetRenderState(InputGroupControl, BootstrapRenderState.HasError);
					}
				}
			}
			if(CaptionControl != null) RenderUtils.AppendDefaultDXClassName(CaptionControl, ButtonEdit.CssClasses.GetCssClassForRender("Caption"));
			PrepareInputContainerControl();
			if(InputGroupControl != null) BootstrapRenderUtils.SetRenderElement(InputGroupControl, BootstrapRenderElement.InputGroup);
		}
		protected void PrepareInputContainerControl() {
			if(NeedClearButton || NeedErrorControlInFeedback)
				BootstrapRenderUtils.SetRenderElement(FeedbackControl, BootstrapRenderElement.FormControlFeedback);
			PrepareInput();
		}
		protected void PrepareInput() {
			InputControl.ID = "I";
			InputControl.AccessKey = ButtonEdit.AccessKey;
			InputControl.TabIndex = ButtonEdit.TabIndex;
			BootstrapRenderUtils.SetRenderElement(InputControl, BootstrapRenderElement.FormControl);
			RenderUtils.SetStringAttribute(InputControl, "type", ButtonEdit.Password ? "password" : "text");
			// The name attribute is written only when the value is posted to the server and the
			// editor has a non-empty unique ID.
			if(ButtonEdit.SendValueToServer && !string.IsNullOrEmpty(ButtonEdit.UniqueID)) RenderUtils.SetStringAttribute(InputControl, "name", ButtonEdit.UniqueID);
			RenderUtils.SetAttribute(InputControl, "value", CommonUtils.ValueToString(ButtonEdit.GetInputText()), string.Empty);
			// In read-only-for-disabled mode, a disabled editor renders as readonly instead of
			// disabled. Otherwise disabled and readonly are set independently, and readonly also
			// applies when user input is not allowed.
			if(ButtonEdit.UseReadOnlyForDisabled()) {
				if(ButtonEdit.ReadOnly || !ButtonEdit.IsUserInputAllowed() || !ButtonEdit.IsEnabled()) RenderUtils.SetStringAttribute(InputControl, "readonly", "readonly");
			} else {
				if(!ButtonEdit.IsEnabled()) RenderUtils.SetStringAttribute(InputControl, "disabled", "disabled");
				if(ButtonEdit.ReadOnly || !ButtonEdit.IsUserInputAllowed()) RenderUtils.SetStringAttribute(InputControl, "readonly", "readonly");
			}
			// A MaxLength of zero or less writes no maxlength attribute, so the browser sets no
			// length limit.
			if(ButtonEdit.MaxLength > 0) RenderUtils.SetStringAttribute(InputControl, "maxlength", ButtonEdit.MaxLength.ToString());
		}
		/// <summary>
		/// Only visible items of type BootstrapEditButton are kept, and any position other than
		/// Left goes to the right list. For example, buttons [Left, Right, hidden Left] leave one
		/// button in each list.
		/// </summary>
		private void InitializeCustomButtons() {
			LeftButtons = new List<BootstrapEditButton>();
			RightButtons = new List<BootstrapEditButton>();
			ButtonEdit.Buttons.OfType<BootstrapEditButton>().ToList().ForEach(button => {
				if(button.Visible) (button.Position == ButtonsPosition.Left ? LeftButtons : RightButtons).Add(button);
			});
		}
	}
	public class BootstrapInputGroupButtonControl : ASPxInternalWebControl {
		/// <summary>
		/// IsDisabled starts from the button's Enabled flag, and BootstrapButtonEditControl may
		/// overwrite it after construction.
		/// </summary>
		public BootstrapInputGroupButtonControl(bool isAddon, EditButton button) {
			IsAddon = isAddon;
			Button = button;
			IsDisabled = !button.Enabled;
		}
		protected internal bool IsDisabled { get; set; }
		protected bool IsAddon { get; private set; }
		protected EditButton Button { get; private set; }
		protected override bool HasRootTag() {
			return true;
		}
		protected override HtmlTextWriterTag TagKey {
			get { return HtmlTextWriterTag.Div; }
		}
		/// <summary>
		/// An addon gets the InputGroupAddon render element on top of InputGroupButton, and
		/// visibility follows the button's ClientVisible flag.
		/// </summary>
		protected override void PrepareControlHierarchy() {
			BootstrapRenderUtils.SetRenderElement(this, BootstrapRenderElement.InputGroupButton);
			if(IsAddon) BootstrapRenderUtils.SetRenderElement(this, BootstrapRenderElement.InputGroupAddon);
			RenderUtils.SetVisibility(this, Button.ClientVisible, true);
			if(IsDisabled) BootstrapRenderUtils.SetRenderState(this, BootstrapRenderState.Disabled);
		}
	}
}
