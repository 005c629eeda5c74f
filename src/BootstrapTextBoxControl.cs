/*
 * Renders a Bootstrap-styled single-line text box. The output is a root div with an optional
 * caption and a container div that always holds the input. When an error frame is required, the
 * container also holds a feedback span with an error image. CreateControlHierarchy builds the
 * elements and stores them in properties. PrepareControlHierarchy then sets attributes, CSS
 * classes, error states and input attributes on those stored controls, so it relies on creation
 * having run first.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using DevExpress.Utils;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	public class BootstrapTextBoxControl: ASPxInternalWebControl {
		protected WebControl InputContainerControl { get; set; }
		protected WebControl InputControl { get; set; }
		protected WebControl FeedbackControl { get; set; }
		protected WebControl CaptionControl { get; set; }
		protected BootstrapTextBox TextBox { get; private set; }
		public BootstrapTextBoxControl(BootstrapTextBox textBox) {
			TextBox = textBox;
		}
		protected override bool HasRootTag() {
			return true;
		}
		protected override HtmlTextWriterTag TagKey {
			get { return HtmlTextWriterTag.Div; }
		}
		/// <summary>
		/// This drops the references to the child controls, and CreateControlHierarchy fills them
		/// again.
		/// </summary>
		protected override void ClearControlFields() {
			InputContainerControl = null;
			InputControl = null;
			FeedbackControl = null;
			CaptionControl = null;
		}
		protected override void CreateControlHierarchy() {
			if (!String.IsNullOrEmpty(TextBox.Caption)) {
				CaptionControl = new BootstrapEditCaptionControl(TextBox.HtmlEncode(TextBox.GetActualCaption()),
					TextBox.GetAssociatedControlID(), TextBox.CaptionSettings.Hidden, TextBox.HtmlEncode(TextBox.GetRequiredMark()), TextBox.HtmlEncode(TextBox.GetOptionalMark()));
			}
			bool isCaptionBeforeField = TextBox.CaptionSettings.Position == BootstrapCaptionPosition.Before;
			// A caption placed Before is added first, and any other position appends it after the
			// container.
			if (CaptionControl != null && isCaptionBeforeField) Controls.Add(CaptionControl);
			InputContainerControl = RenderUtils.CreateWebControl(HtmlTextWriterTag.Div);
			Controls.Add(InputContainerControl);
			InputControl = RenderUtils.CreateWebControl(HtmlTextWriterTag.Input);
			InputContainerControl.Controls.Add(InputControl);
			// The feedback span exists only when an error frame is required.
			// PrepareControlHierarchy relies on this when it marks the span invalid under that
			// same condition.
			if(TextBox.IsErrorFrameRequired) {
				FeedbackControl = RenderUtils.CreateWebControl(HtmlTextWriterTag.Span);
				BootstrapEditErrorImageControl errorImageControl = new BootstrapEditErrorImageControl(TextBox);
				FeedbackControl.Controls.Add(errorImageControl);
				InputContainerControl.Controls.Add(FeedbackControl);
			}
			if(CaptionControl != null && !isCaptionBeforeField) Controls.Add(CaptionControl);
		}
		protected override void PrepareControlHierarchy() {
			base.PrepareControlHierarchy();
			RenderUtils.AssignAttributes(TextBox, this); 
			// Tab index and access key copied from the text box are cleared on the root div and
			// set on the input in PrepareInput, so focus goes to the input.
			TabIndex = 0;
			AccessKey = "";
			RenderUtils.AppendDefaultDXClassName(this, TextBox.CssClasses.GetTextBoxCssClass());
			RenderUtils.SetVisibility(this, TextBox.IsClientVisible(), true);
			// An error shows when the text box is invalid, or in design mode when ShowErrorFrame
			// is set, and only if an error frame is required. Bootstrap 3 marks the root instead
			// of the input and span.
			bool showErrorImage = (TextBox.DesignMode && TextBox.ShowErrorFrame) || !TextBox.IsValid;
			if (TextBox.IsErrorFrameRequired) {
				if (showErrorImage) {
					if(BootstrapRenderUtils.BootstrapMode > BootstrapMode.Bootstrap3) {
						BootstrapRenderUtils.SetRenderElement(InputControl, BootstrapRenderElement.InvalidFormControl);
						BootstrapRenderUtils.SetRenderElement(FeedbackControl, BootstrapRenderElement.InvalidFeedback);
					} else {
						BootstrapRenderUtils.SetRenderState(this, BootstrapRenderState.HasError);
					}
				}
			}
			if(CaptionControl != null) RenderUtils.AppendDefaultDXClassName(CaptionControl, TextBox.CssClasses.GetCssClassForRender("Caption"));
			PrepareInputContainerControl();
		}
		protected void PrepareInputContainerControl() {
			if(FeedbackControl != null) BootstrapRenderUtils.SetRenderElement(FeedbackControl, BootstrapRenderElement.FormControlFeedback);
			PrepareInput();
		}
		protected void PrepareInput() {
			InputControl.ID = "I";
			InputControl.AccessKey = TextBox.AccessKey;
			InputControl.TabIndex = TextBox.TabIndex;
			BootstrapRenderUtils.SetRenderElement(InputControl, BootstrapRenderElement.FormControl);
			RenderUtils.SetStringAttribute(InputControl, "type", TextBox.Password ? "password" : "text");
			// The name attribute is written only when the value is posted to the server and the
			// text box has a non-empty unique ID.
			if(TextBox.SendValueToServer && !string.IsNullOrEmpty(TextBox.UniqueID)) RenderUtils.SetStringAttribute(InputControl, "name", TextBox.UniqueID);
			RenderUtils.SetAttribute(InputControl, "value", CommonUtils.ValueToString(TextBox.GetInputText()), string.Empty);
			// In read-only-for-disabled mode, a disabled text box renders as readonly instead of
			// disabled. Otherwise disabled and readonly are set independently, and readonly also
			// applies when user input is not allowed.
			if(TextBox.UseReadOnlyForDisabled()) {
				if(TextBox.ReadOnly || !TextBox.IsUserInputAllowed() || !TextBox.IsEnabled()) RenderUtils.SetStringAttribute(InputControl, "readonly", "readonly");
			} else {
				if(!TextBox.IsEnabled()) RenderUtils.SetStringAttribute(InputControl, "disabled", "disabled");
				if(TextBox.ReadOnly || !TextBox.IsUserInputAllowed()) RenderUtils.SetStringAttribute(InputControl, "readonly", "readonly");
			}
			// A MaxLength of 20 writes maxlength="20", while 0 or less writes no attribute, so the
			// browser sets no length limit.
			if(TextBox.MaxLength > 0) RenderUtils.SetStringAttribute(InputControl, "maxlength", TextBox.MaxLength.ToString());
		}
	}
}
