/*
 * Renders a Bootstrap-styled multi-line memo editor. The output is a root div with an optional
 * caption and a container div that holds a textarea, whose text is a literal child. When an error
 * frame is required, the container also holds a feedback span with an error image.
 * CreateControlHierarchy builds these elements and stores them in properties.
 * PrepareControlHierarchy then applies attributes, CSS classes, error states and textarea settings
 * to the stored controls, so it relies on creation having run first.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using DevExpress.Utils;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	public class BootstrapMemoControl: ASPxInternalWebControl {
		protected WebControl InputContainerControl { get; set; }
		protected WebControl TextAreaControl { get; set; }
		protected LiteralControl TextControl { get; set; }
		protected WebControl FeedbackControl { get; set; }
		protected WebControl CaptionControl { get; set; }
		protected BootstrapMemo Memo { get; private set; }
		public BootstrapMemoControl(BootstrapMemo memo) {
			Memo = memo;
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
			TextAreaControl = null;
			TextControl = null;
			FeedbackControl = null;
			CaptionControl = null;
		}
		protected override void CreateControlHierarchy () {
			if(!String.IsNullOrEmpty(Memo.Caption)) {
				CaptionControl = new BootstrapEditCaptionControl(Memo.HtmlEncode(Memo.GetActualCaption()),
					Memo.GetAssociatedControlID(), Memo.CaptionSettings.Hidden, Memo.HtmlEncode(Memo.GetRequiredMark()), Memo.HtmlEncode(Memo.GetOptionalMark()));
			}
			bool isCaptionBeforeField = Memo.CaptionSettings.Position == BootstrapCaptionPosition.Before;
			if(CaptionControl != null && isCaptionBeforeField) Controls.Add(CaptionControl);
			InputContainerControl = RenderUtils.CreateWebControl(HtmlTextWriterTag.Div);
			Controls.Add(InputContainerControl);
			TextAreaControl = RenderUtils.CreateWebControl(HtmlTextWriterTag.Textarea);
			InputContainerControl.Controls.Add(TextAreaControl);
			// The textarea's content is a literal child rather than an attribute, and
			// PrepareTextArea later sets its text.
			TextControl = RenderUtils.CreateLiteralControl();
			TextAreaControl.Controls.Add(TextControl);
			// The feedback span exists only when an error frame is required.
			// PrepareControlHierarchy relies on this when it marks the span invalid under that
			// same condition.
			if(Memo.IsErrorFrameRequired) {
				FeedbackControl = RenderUtils.CreateWebControl(HtmlTextWriterTag.Span);
				BootstrapEditErrorImageControl errorImageControl = new BootstrapEditErrorImageControl(Memo);
				FeedbackControl.Controls.Add(errorImageControl);
				InputContainerControl.Controls.Add(FeedbackControl);
			}
			if(CaptionControl != null && !isCaptionBeforeField) Controls.Add(CaptionControl);
		}
		protected override void PrepareControlHierarchy() {
			base.PrepareControlHierarchy();
			RenderUtils.AssignAttributes(Memo, this);
			// Tab index and access key are removed from the root div and set on the textarea in
			// PrepareTextArea, so focus goes to the textarea.
			TabIndex = 0;
			AccessKey = "";
			RenderUtils.AppendDefaultDXClassName(this, Memo.CssClasses.GetMemoCssClass());
			RenderUtils.SetVisibility(this, Memo.IsClientVisible(), true);
			// An error shows when the memo is invalid, or in design mode when ShowErrorFrame is
			// set, and only if an error frame is required. Bootstrap 3 marks the root instead of
			// the textarea and span.
			bool showErrorImage = (Memo.DesignMode && Memo.ShowErrorFrame) || !Memo.IsValid;
			if(Memo.IsErrorFrameRequired) {
				if(showErrorImage) {
					if(BootstrapRenderUtils.BootstrapMode > BootstrapMode.Bootstrap3) {
						BootstrapRenderUtils.SetRenderElement(TextAreaControl, BootstrapRenderElement.InvalidFormControl);
						BootstrapRenderUtils.SetRenderElement(FeedbackControl, BootstrapRenderElement.InvalidFeedback);
					} else {
						BootstrapRenderUtils.SetRenderState(this, BootstrapRenderState.HasError);
					}
				}
			}
			if(CaptionControl != null) RenderUtils.AppendDefaultDXClassName(CaptionControl, Memo.CssClasses.GetCssClassForRender("Caption"));
			PrepareInputContainerControl();
		}
		protected void PrepareInputContainerControl() {
			if(FeedbackControl != null) BootstrapRenderUtils.SetRenderElement(FeedbackControl, BootstrapRenderElement.FormControlFeedback);
			PrepareTextArea();
		}
		protected void PrepareTextArea() {
			TextAreaControl.ID = "I";
			TextAreaControl.AccessKey = Memo.AccessKey;
			TextAreaControl.TabIndex = Memo.TabIndex;
			BootstrapRenderUtils.SetRenderElement(TextAreaControl, BootstrapRenderElement.FormControl);
			// maxlength is written only when MaxLengthScriptNativeImplementation returns true;
			// otherwise this step adds no attribute.
			if(Memo.MaxLengthScriptNativeImplementation()) RenderUtils.SetStringAttribute(TextAreaControl, "maxlength", Memo.MaxLength.ToString());
			RenderUtils.PrepareTextArea(TextAreaControl, Memo.Columns, Memo.Rows);
			if(Memo.SendValueToServer && !string.IsNullOrEmpty(Memo.UniqueID)) RenderUtils.SetStringAttribute(TextAreaControl, "name", Memo.UniqueID);
			// Unlike the text inputs, readonly here does not depend on IsUserInputAllowed. In
			// read-only-for-disabled mode, a disabled memo is rendered readonly instead of
			// disabled.
			if(Memo.UseReadOnlyForDisabled()) {
				if(Memo.ReadOnly || !Memo.IsEnabled()) RenderUtils.SetStringAttribute(TextAreaControl, "readonly", "readonly");
			} else {
				if(!Memo.IsEnabled()) RenderUtils.SetStringAttribute(TextAreaControl, "disabled", "disabled");
				if(Memo.ReadOnly) RenderUtils.SetStringAttribute(TextAreaControl, "readonly", "readonly");
			}
			// The text is HTML-encoded because it becomes element content inside the textarea
			// rather than an attribute value.
			TextControl.Text = Memo.HtmlEncode(Memo.GetInputText());
		}
	}
}
