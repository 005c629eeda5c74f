/*
 * Builds and prepares the markup shared by the Bootstrap drop-down editors. The outer div holds an
 * optional caption, an optional input-group div, the text input, a feedback span for the clear
 * button and error image, custom and drop-down buttons, and the drop-down window. Subclasses
 * supply captions, buttons and CSS through abstract members, and they reshape the result through
 * virtual hooks. CreateControlHierarchy builds the tree and stores its parts in properties.
 * PrepareControlHierarchy then sets attributes, CSS and validation state on those stored controls,
 * so it depends on creation having run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Internal;
using DevExpress.Web.Bootstrap.Internal;

namespace DevExpress.Web.Bootstrap {

	public abstract class BootstrapDropDownEditControlBase : ASPxInternalWebControl {
		protected abstract string Caption { get; }
		protected abstract BootstrapCaptionPosition CaptionPosition { get; }
		protected abstract string RequiredMark { get; }
		protected abstract string OptionalMark { get; }
		protected abstract BootstrapClearButton ClearButton { get; }
		protected abstract BootstrapDropDownButton DropDownButton { get; }
		protected abstract bool HiddenCaption { get; }
		protected abstract BootstrapButtonEditCssClasses CssClasses { get; }
		protected abstract bool IsButtonEnabled(EditButton button);
		protected abstract WebControl CreateDropDownWindowControl();
		protected WebControl CaptionControl { get; set; }
		protected WebControl InputGroupControl { get; set; }
		protected WebControl InputContainerControl { get; set; }
		protected WebControl InputControl { get; set; }
		protected WebControl FeedbackControl { get; set; }
		/// <summary>
		/// Created only when the edit needs a popup. It ends up either at the root or inside the
		/// drop-down button group.
		/// </summary>
		protected internal WebControl DropDownWindowControl { get; set; }
		protected ASPxDropDownEditBase DropDownEdit { get; set; }

		public BootstrapDropDownEditControlBase(ASPxDropDownEditBase dropDownEdit) {
			DropDownEdit = dropDownEdit;
			// The virtual call runs any subclass override before the subclass constructor body
			// executes.
			InitializeCustomButtons();
		}
		protected virtual bool IsDropDownButtonVisible { get { return DropDownButton.Visible; } }
		protected virtual bool NeedClearButton { get { return DropDownEdit.Properties.IsClearButtonVisible(); } }
		protected virtual bool NeedRenderDropDownWindowAtRoot { get {
				// Worked cases: a visible drop-down button with an error frame under Bootstrap 3
				// puts the window at the root. A visible button in any other case nests the window
				// in the button group. A hidden button always puts it at the root.
				bool isErrorFrameRequired = DropDownEdit.IsErrorFrameRequired && BootstrapRenderUtils.BootstrapMode == Bootstrap.BootstrapMode.Bootstrap3;
				return IsDropDownButtonVisible ? isErrorFrameRequired : true;
			}
		}
		protected bool NeedErrorControlInFeedback { get { return DropDownEdit.IsErrorFrameRequired; } }
		/// <summary>
		/// Any visible button, whether the drop-down button or a custom one, requires the
		/// input-group wrapper.
		/// </summary>
		protected virtual bool NeedInputGroupControl { get { return IsDropDownButtonVisible || LeftButtons.Count > 0 || RightButtons.Count > 0; } }
		protected List<BootstrapEditButton> LeftButtons { get; private set; }
		protected List<BootstrapEditButton> RightButtons { get; private set; }

		protected override bool HasRootTag() {
			return true;
		}
		protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Div; } }
		protected override void ClearControlFields() {
			CaptionControl = null;
			InputGroupControl = null;
			InputContainerControl = null;
			InputControl = null;
			FeedbackControl = null;
		}

		protected override void CreateControlHierarchy() {
			// The caption control exists only when the edit's own Caption is non-empty, but its
			// text comes from the Caption property. That text and both marks are HTML-encoded.
			if(!string.IsNullOrEmpty(DropDownEdit.Caption)) {
				CaptionControl = new BootstrapEditCaptionControl(DropDownEdit.HtmlEncode(Caption), DropDownEdit.GetAssociatedControlID(),
					HiddenCaption, DropDownEdit.HtmlEncode(RequiredMark), DropDownEdit.HtmlEncode(OptionalMark));
			}
			bool isCaptionBefore = CaptionPosition == BootstrapCaptionPosition.Before;
			// A caption placed before is added first. Otherwise it is added last, after the window
			// and buttons.
			if(CaptionControl != null) { 
				 if(isCaptionBefore) {
					Controls.Add(CaptionControl);
				}
			}
			if(NeedInputGroupControl) {
				InputGroupControl = RenderUtils.CreateWebControl(HtmlTextWriterTag.Div);
				Controls.Add(InputGroupControl);
			}
			InputControl = RenderUtils.CreateWebControl(HtmlTextWriterTag.Input);
			// The input gets its own container div when there is no group, when the drop-down
			// button sits on the right, or when right-hand custom buttons exist. Otherwise it goes
			// straight into the group. For example, a left drop-down button with no right buttons
			// puts the input directly in the group.
			if(InputGroupControl == null || DropDownButton.Position == ButtonsPosition.Right || RightButtons.Count > 0) {
				InputContainerControl = RenderUtils.CreateWebControl(HtmlTextWriterTag.Div);
				CreateEditControl();
				(InputGroupControl ?? this as WebControl).Controls.Add(InputContainerControl);
			} else {
				InputGroupControl.Controls.Add(InputControl);
			}
			// If the input went straight into the group, InputContainerControl is null, so the
			// feedback span lands on the root.
			if(NeedClearButton || NeedErrorControlInFeedback || InputGroupControl != null) {
				FeedbackControl = CreateFeedbackControl();
				(InputContainerControl ?? this as WebControl).Controls.Add(FeedbackControl);
			}
			// The window is created before the buttons because CreateInputGroupButtonControls may
			// nest it in the drop-down button group.
			if(DropDownEdit.NeedPopupControl) {
				DropDownWindowControl = CreateDropDownWindowControl();
			}
			if(InputGroupControl != null) {
				CreateInputGroupButtonControls();
			}
			if(NeedRenderDropDownWindowAtRoot && DropDownWindowControl != null) {
				Controls.Add(DropDownWindowControl);
			}
			if(CaptionControl != null && !isCaptionBefore) {
				Controls.Add(CaptionControl);
			}
		}
		protected virtual void CreateEditControl() {
			InputContainerControl.Controls.Add(InputControl);
		}
		protected WebControl CreateFeedbackControl() {
			WebControl feedbackControl = RenderUtils.CreateWebControl(HtmlTextWriterTag.Span);
			if(NeedClearButton) {
				var clearButtonControl = new BootstrapClearButtonControl(ClearButton, CssClasses, DropDownEdit.EncodeHtml) { IsDisabled = !IsButtonEnabled(ClearButton) };
				feedbackControl.Controls.Add(clearButtonControl);
			}
			if(NeedErrorControlInFeedback) {
				var errorImageControl = new BootstrapEditErrorImageControl(DropDownEdit);
				feedbackControl.Controls.Add(errorImageControl);
			}
			return feedbackControl;
		}
		protected void CreateInputGroupButtonControls() {
			ITemplate buttonTemplate = DropDownEdit.GetButtonTemplate();
			// Buttons render as add-ons when an error frame is required or when a button template
			// is set.
			bool isAddon = DropDownEdit.IsErrorFrameRequired || buttonTemplate != null;
			// Inserting left buttons at indexes 0 to n-1 keeps their order ahead of the input. For
			// example, A and B give [A, B, input]. A left drop-down button inserted later at 0
			// gives [DD, A, B, input].
			for(int i = 0; i < LeftButtons.Count; i++) {
				InputGroupControl.Controls.AddAt(i, CreateCustomInputGroupButtonControl(LeftButtons[i], buttonTemplate, isAddon));
			}
			foreach(var button in RightButtons) InputGroupControl.Controls.Add(CreateCustomInputGroupButtonControl(button, buttonTemplate, isAddon));				
			if(IsDropDownButtonVisible) {
				var inputGroupButtonControl = new BootstrapInputGroupButtonControl(isAddon, DropDownButton);
				var dropDownButtonControl = new BootstrapDropDownButtonControl(DropDownButton, CssClasses, DropDownEdit.EncodeHtml, buttonTemplate);
				inputGroupButtonControl.Controls.Add(dropDownButtonControl);
				if(DropDownWindowControl != null && !NeedRenderDropDownWindowAtRoot) {
					inputGroupButtonControl.Controls.Add(DropDownWindowControl);
				}
				if(DropDownButton.Position == ButtonsPosition.Left) {
					InputGroupControl.Controls.AddAt(0, inputGroupButtonControl);
				} else {
					InputGroupControl.Controls.Add(inputGroupButtonControl);
				}
				// The disabled state goes on both the group wrapper and the button inside it.
				bool isButtonDisabled = !IsButtonEnabled(DropDownButton);
				inputGroupButtonControl.IsDisabled = isButtonDisabled;
				dropDownButtonControl.IsDisabled = isButtonDisabled;
			}
		}
		protected BootstrapInputGroupButtonControl CreateCustomInputGroupButtonControl(BootstrapEditButton button,
				ITemplate buttonTemplate, bool isAddon) {
			var inputGroupButtonControl = new BootstrapInputGroupButtonControl(isAddon, button) {
				ID = DropDownEdit.GetButtonID(button)
			};
			var editButtonControl = new BootstrapEditButtonControl(button, CssClasses, DropDownEdit.EncodeHtml, buttonTemplate);
			inputGroupButtonControl.Controls.Add(editButtonControl);
			bool isButtonDisabled = !IsButtonEnabled(button);
			inputGroupButtonControl.IsDisabled = isButtonDisabled;
			editButtonControl.IsDisabled = isButtonDisabled;
			return inputGroupButtonControl;
		}

		protected override void PrepareControlHierarchy() {
			base.PrepareControlHierarchy();
			// After the edit's attributes are copied, the root's TabIndex is reset to 0 and its
			// access key is cleared. PrepareInput applies the edit's values to the input instead.
			RenderUtils.AssignAttributes(DropDownEdit, this);
			TabIndex = 0;
			AccessKey = "";
			RenderUtils.SetVisibility(this, DropDownEdit.IsClientVisible(), true);
			RenderUtils.AppendDefaultDXClassName(this, CssClasses.GetDropDownEditCssClass());
			// Because && binds tighter than ||, the editor is invalid either in design mode with
			// ShowErrorFrame set, or whenever IsValid is false.
			bool isInvalid = DropDownEdit.DesignMode && DropDownEdit.ShowErrorFrame || !DropDownEdit.IsValid;
			if(DropDownEdit.IsErrorFrameRequired) {
				if(isInvalid) {
					// Versions above Bootstrap 3 mark the input and feedback as invalid. Bootstrap
					// 3 puts HasError on the root and, if it exists, the group.
					if(BootstrapRenderUtils.BootstrapMode > Bootstrap.BootstrapMode.Bootstrap3) {
						BootstrapRenderUtils.SetRenderElement(InputControl, BootstrapRenderElement.InvalidFormControl);
						BootstrapRenderUtils.SetRenderElement(FeedbackControl, BootstrapRenderElement.InvalidFeedback);
					} else {
						BootstrapRenderUtils.SetRenderState(this, BootstrapRenderState.HasError);
						if(InputGroupControl != null)
							BootstrapRenderUtils.SetRenderState(InputGroupControl, BootstrapRenderState.HasError);
					}
				}
			}
			if(CaptionControl != null) RenderUtils.AppendDefaultDXClassName(CaptionControl, CssClasses.GetCssClassForRender("Caption"));
			if(InputGroupControl != null) BootstrapRenderUtils.SetRenderElement(InputGroupControl, BootstrapRenderElement.InputGroup);
			PrepareEditControl();
			PrepareDropDownWindowControl();
		}
		protected virtual void PrepareEditControl() {
			// A feedback span created only because a group exists stays unmarked. FeedbackControl
			// is non-null whenever either condition here holds.
			if(NeedClearButton || NeedErrorControlInFeedback)
				BootstrapRenderUtils.SetRenderElement(FeedbackControl, BootstrapRenderElement.FormControlFeedback);
			BootstrapRenderUtils.SetRenderElement(GetFormControl(), BootstrapRenderElement.FormControl);
			PrepareInput();
		}
		protected virtual void PrepareInput() {
			// A fixed child ID.
			InputControl.ID = "I";
			InputControl.AccessKey = DropDownEdit.AccessKey;
			InputControl.TabIndex = DropDownEdit.TabIndex;
			RenderUtils.SetStringAttribute(InputControl, "type", DropDownEdit.Password ? "password" : "text");
			// The name attribute, which makes the browser post the value, is set only when the
			// value is sent to the server and the edit has a UniqueID.
			if(DropDownEdit.SendValueToServer && !string.IsNullOrEmpty(DropDownEdit.UniqueID)) 
				RenderUtils.SetStringAttribute(InputControl, "name", DropDownEdit.UniqueID);
			RenderUtils.SetAttribute(InputControl, "value", CommonUtils.ValueToString(DropDownEdit.GetInputText()), "");
			// In this mode a disabled editor becomes readonly instead of disabled. The other
			// branch sets disabled separately and adds readonly for read-only editors or those not
			// accepting user input.
			if(DropDownEdit.UseReadOnlyForDisabled()) {
				if(DropDownEdit.ReadOnly || !DropDownEdit.IsUserInputAllowed() || !DropDownEdit.IsEnabled())
					RenderUtils.SetStringAttribute(InputControl, "readonly", "readonly");
			}
			else {
				if(!DropDownEdit.IsEnabled()) RenderUtils.SetStringAttribute(InputControl, "disabled", "disabled");
				if(DropDownEdit.ReadOnly || !DropDownEdit.IsUserInputAllowed()) 
					RenderUtils.SetStringAttribute(InputControl, "readonly", "readonly");
			}
			// Zero or a negative MaxLength writes no maxlength attribute.
			if(DropDownEdit.MaxLength > 0)
				RenderUtils.SetStringAttribute(InputControl, "maxlength", DropDownEdit.MaxLength.ToString());
		}
		protected virtual void InitializeCustomButtons() {
			LeftButtons = new List<BootstrapEditButton>();
			RightButtons = new List<BootstrapEditButton>();
			// Only BootstrapEditButton items count, and hidden ones are skipped. Any position
			// other than Left goes to the right list.
			DropDownEdit.Buttons.OfType<BootstrapEditButton>().ToList().ForEach(button => {
				if(button.Visible) (button.Position == ButtonsPosition.Left ? LeftButtons : RightButtons).Add(button);
			});
		}
		/// <summary>
		/// Subclasses override this to choose which element is marked as the form control.
		/// </summary>
		protected virtual WebControl GetFormControl() {
			return InputControl;
		}

		protected virtual void PrepareDropDownWindowControl() {
			if(DropDownWindowControl != null)
				BootstrapRenderUtils.SetRenderElement(DropDownWindowControl, BootstrapRenderElement.DropDownMenu);
		}
	}
}
