using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// Renders a Bootstrap date editor: the caption, an input group with the input (the date in
	/// its edit format) and the drop-down button, and the drop-down window that holds the
	/// editor's calendar.
	/// </summary>
	public class BootstrapDateEditControl : ASPxInternalWebControl {
		public BootstrapDateEditControl(BootstrapDateEdit dateEdit) {
			DateEdit = dateEdit;
		}
		protected BootstrapDateEdit DateEdit { get; private set; }
		protected WebControl CaptionControl { get; set; }
		protected WebControl InputGroupControl { get; set; }
		protected WebControl InputContainerControl { get; set; }
		protected WebControl InputControl { get; set; }
		protected WebControl FeedbackControl { get; set; }
		protected WebControl DropDownButtonContainer { get; set; }
		protected WebControl DropDownButtonControl { get; set; }
		protected internal WebControl DropDownWindowControl { get; set; }
		protected internal BootstrapCalendar Calendar { get; set; }
		protected bool IsDropDownButtonVisible { get { return DateEdit.DropDownButton.Visible; } }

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
			DropDownButtonContainer = null;
			DropDownButtonControl = null;
			DropDownWindowControl = null;
			Calendar = null;
		}
		protected override void CreateControlHierarchy() {
			if(!string.IsNullOrEmpty(DateEdit.Caption)) {
				CaptionControl = new BootstrapEditCaptionControl(DateEdit.HtmlEncode(DateEdit.GetActualCaption()), DateEdit.GetAssociatedControlID(),
					DateEdit.CaptionSettings.Hidden, DateEdit.HtmlEncode(DateEdit.GetRequiredMark()), DateEdit.HtmlEncode(DateEdit.GetOptionalMark()));
			}
			bool isCaptionBefore = DateEdit.CaptionSettings.Position == BootstrapCaptionPosition.Before;
			if(CaptionControl != null && isCaptionBefore)
				Controls.Add(CaptionControl);
			InputContainerControl = RenderUtils.CreateDiv();
			InputControl = RenderUtils.CreateWebControl(HtmlTextWriterTag.Input);
			InputContainerControl.Controls.Add(InputControl);
			if(IsDropDownButtonVisible) {
				InputGroupControl = RenderUtils.CreateDiv();
				Controls.Add(InputGroupControl);
				InputGroupControl.Controls.Add(InputContainerControl);
			}
			else
				Controls.Add(InputContainerControl);
			if(DateEdit.IsErrorFrameRequired) {
				FeedbackControl = RenderUtils.CreateSpan();
				FeedbackControl.Controls.Add(new BootstrapEditErrorImageControl(DateEdit));
				InputContainerControl.Controls.Add(FeedbackControl);
			}
			if(InputGroupControl != null) {
				DropDownButtonContainer = RenderUtils.CreateDiv();
				DropDownButtonControl = BootstrapRenderUtils.CreateDefaultButtonControl();
				DropDownButtonControl.ID = "B-1";
				DropDownButtonControl.Controls.Add(BootstrapRenderUtils.CreateIconControl());
				DropDownButtonContainer.Controls.Add(DropDownButtonControl);
				if(DateEdit.DropDownButton.Position == ButtonsPosition.Left)
					InputGroupControl.Controls.AddAt(0, DropDownButtonContainer);
				else
					InputGroupControl.Controls.Add(DropDownButtonContainer);
			}
			// The drop-down window follows the input group and holds the calendar.
			if(DateEdit.NeedPopupControl) {
				DropDownWindowControl = RenderUtils.CreateDiv();
				DropDownWindowControl.ID = "DDD";
				Calendar = DateEdit.CreateCalendar();
				DropDownWindowControl.Controls.Add(Calendar);
				Controls.Add(DropDownWindowControl);
			}
			if(CaptionControl != null && !isCaptionBefore)
				Controls.Add(CaptionControl);
		}
		protected override void PrepareControlHierarchy() {
			RenderUtils.AssignAttributes(DateEdit, this);
			// The tab index and access key belong to the input.
			TabIndex = 0;
			AccessKey = "";
			RenderUtils.AppendDefaultDXClassName(this, DateEdit.CssClasses.GetControlCssClassForRender("DateEdit"));
			RenderUtils.SetVisibility(this, DateEdit.IsClientVisible(), true);
			if(CaptionControl != null)
				RenderUtils.AppendDefaultDXClassName(CaptionControl, DateEdit.CssClasses.GetCssClassForRender("Caption"));
			bool isInvalid = DateEdit.DesignMode && DateEdit.ShowErrorFrame || !DateEdit.IsValid;
			if(DateEdit.IsErrorFrameRequired) {
				BootstrapRenderUtils.SetRenderElement(FeedbackControl, BootstrapRenderElement.FormControlFeedback);
				if(isInvalid) {
					if(BootstrapRenderUtils.BootstrapMode > BootstrapMode.Bootstrap3) {
						BootstrapRenderUtils.SetRenderElement(InputControl, BootstrapRenderElement.InvalidFormControl);
						BootstrapRenderUtils.SetRenderElement(FeedbackControl, BootstrapRenderElement.InvalidFeedback);
					}
					else
						BootstrapRenderUtils.SetRenderState(this, BootstrapRenderState.HasError);
				}
			}
			if(InputGroupControl != null) {
				BootstrapRenderUtils.SetRenderElement(InputGroupControl, BootstrapRenderElement.InputGroup);
				BootstrapRenderUtils.SetRenderElement(DropDownButtonContainer, BootstrapRenderElement.InputGroupButton);
				BootstrapRenderUtils.SetRenderElement(DropDownButtonControl, BootstrapRenderElement.DropDownToggle);
				RenderUtils.AppendDefaultDXClassName(DropDownButtonControl, DateEdit.CssClasses.GetCssClassForRender("ButtonEditButton"));
				string iconCssClass = DateEdit.CssClasses.GetIconCssClassForRender("IconDropDownButton");
				if(string.IsNullOrEmpty(iconCssClass))
					iconCssClass = BootstrapIconCssClasses.GetCssClass(BootstrapIcon.AngleDown);
				BootstrapRenderUtils.PrepareIconControl(DropDownButtonControl, iconCssClass, DateEdit.IsAccessibilityCompliantRender());
				if(!DateEdit.IsButtonEnabled(DateEdit.DropDownButton))
					RenderUtils.SetStringAttribute(DropDownButtonControl, "disabled", "disabled");
			}
			PrepareInput();
			if(DropDownWindowControl != null) {
				BootstrapRenderUtils.SetRenderElement(DropDownWindowControl, BootstrapRenderElement.DropDownMenu);
				RenderUtils.AppendDefaultDXClassName(DropDownWindowControl, DateEdit.CssClasses.GetDropDownWindowCssClass());
			}
		}
		protected void PrepareInput() {
			InputControl.ID = "I";
			InputControl.AccessKey = DateEdit.AccessKey;
			InputControl.TabIndex = DateEdit.TabIndex;
			BootstrapRenderUtils.SetRenderElement(InputControl, BootstrapRenderElement.FormControl);
			RenderUtils.SetStringAttribute(InputControl, "type", "text");
			if(DateEdit.SendValueToServer && !string.IsNullOrEmpty(DateEdit.UniqueID))
				RenderUtils.SetStringAttribute(InputControl, "name", DateEdit.UniqueID);
			RenderUtils.SetAttribute(InputControl, "value", DateEdit.GetInputText(), string.Empty);
			if(!DateEdit.IsEnabled())
				RenderUtils.SetStringAttribute(InputControl, "disabled", "disabled");
			if(DateEdit.ReadOnly || !DateEdit.IsUserInputAllowed())
				RenderUtils.SetStringAttribute(InputControl, "readonly", "readonly");
		}
	}
}
