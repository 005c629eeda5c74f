/*
 * Builds and dresses the HTML of a spin editor from the BootstrapSpinEdit it wraps, storing
 * nothing apart from it. CreateControlHierarchy assembles the child controls and keeps references
 * to them in properties. PrepareControlHierarchy then works through those same references to set
 * classes, states and attributes, so each reference may be null when its part was not built.
 * ClearControlFields resets every reference so a rebuilt hierarchy starts from none.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// Renders a Bootstrap spin editor: the caption, then an input group with the input (the
	/// number) and the increment and decrement buttons on the side the spin buttons are placed.
	/// </summary>
	public class BootstrapSpinEditControl : ASPxInternalWebControl {
		public BootstrapSpinEditControl(BootstrapSpinEdit spinEdit) {
			SpinEdit = spinEdit;
		}
		protected BootstrapSpinEdit SpinEdit { get; private set; }
		protected WebControl CaptionControl { get; set; }
		protected WebControl InputGroupControl { get; set; }
		protected WebControl InputContainerControl { get; set; }
		protected WebControl InputControl { get; set; }
		protected WebControl FeedbackControl { get; set; }
		protected WebControl SpinButtonsContainer { get; set; }
		protected WebControl IncrementButton { get; set; }
		protected WebControl DecrementButton { get; set; }
		/// <summary>
		/// When false, no input group is built and the input container sits straight in the root.
		/// </summary>
		protected bool ShowSpinButtons { get { return SpinEdit.SpinButtons.ShowIncrementButtons; } }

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
			SpinButtonsContainer = null;
			IncrementButton = null;
			DecrementButton = null;
		}
		protected override void CreateControlHierarchy() {
			if(!string.IsNullOrEmpty(SpinEdit.Caption))
				CaptionControl = new BootstrapEditCaptionControl(SpinEdit.HtmlEncode(SpinEdit.GetActualCaption()), SpinEdit.GetAssociatedControlID(),
					SpinEdit.CaptionSettings.Hidden, SpinEdit.HtmlEncode(SpinEdit.GetRequiredMark()), SpinEdit.HtmlEncode(SpinEdit.GetOptionalMark()));
			// With Before the caption is added first; in every other case it is added last, after
			// all other children.
			bool isCaptionBefore = SpinEdit.CaptionSettings.Position == BootstrapCaptionPosition.Before;
			if(CaptionControl != null && isCaptionBefore)
				Controls.Add(CaptionControl);
			InputContainerControl = RenderUtils.CreateDiv();
			InputControl = RenderUtils.CreateWebControl(HtmlTextWriterTag.Input);
			InputContainerControl.Controls.Add(InputControl);
			if(ShowSpinButtons) {
				InputGroupControl = RenderUtils.CreateDiv();
				Controls.Add(InputGroupControl);
				InputGroupControl.Controls.Add(InputContainerControl);
				// The container must exist before CreateSpinButton, which adds each button to it,
				// and the increment button goes in before the decrement button.
				SpinButtonsContainer = RenderUtils.CreateDiv();
				IncrementButton = CreateSpinButton("BI");
				DecrementButton = CreateSpinButton("BD");
				// AddAt(0) puts the buttons ahead of the input container for the Left position;
				// any other position appends them after it.
				if(SpinEdit.SpinButtons.Position == ButtonsPosition.Left)
					InputGroupControl.Controls.AddAt(0, SpinButtonsContainer);
				else
					InputGroupControl.Controls.Add(SpinButtonsContainer);
			}
			else
				Controls.Add(InputContainerControl);
			if(SpinEdit.IsErrorFrameRequired) {
				FeedbackControl = RenderUtils.CreateSpan();
				FeedbackControl.Controls.Add(new BootstrapEditErrorImageControl(SpinEdit));
				// The feedback span goes into the input container after the input, in both
				// layouts.
				InputContainerControl.Controls.Add(FeedbackControl);
			}
			if(CaptionControl != null && !isCaptionBefore)
				Controls.Add(CaptionControl);
		}
		protected WebControl CreateSpinButton(string id) {
			WebControl button = BootstrapRenderUtils.CreateDefaultButtonControl();
			button.ID = id;
			button.Controls.Add(BootstrapRenderUtils.CreateIconControl());
			SpinButtonsContainer.Controls.Add(button);
			return button;
		}
		protected override void PrepareControlHierarchy() {
			RenderUtils.AssignAttributes(SpinEdit, this);
			// The root took the editor's attributes above, so its tab index and access key are
			// cleared here and given to the input below, putting focus on the field rather than on
			// the wrapper div.
			TabIndex = 0;
			AccessKey = "";
			RenderUtils.AppendDefaultDXClassName(this, SpinEdit.CssClasses.GetControlCssClassForRender("SpinEdit"));
			RenderUtils.SetVisibility(this, SpinEdit.IsClientVisible(), true);
			if(CaptionControl != null)
				RenderUtils.AppendDefaultDXClassName(CaptionControl, SpinEdit.CssClasses.GetCssClassForRender("Caption"));
			if(FeedbackControl != null) {
				BootstrapRenderUtils.SetRenderElement(FeedbackControl, BootstrapRenderElement.FormControlFeedback);
				// && binds tighter than ||, so the error look shows when the value is invalid, or
				// in design mode with ShowErrorFrame set, and only when the feedback span was
				// built. After Bootstrap 3 the input and feedback take invalid elements; under
				// Bootstrap 3 the root takes the error state instead.
				if(!SpinEdit.IsValid || SpinEdit.DesignMode && SpinEdit.ShowErrorFrame) {
					if(BootstrapRenderUtils.BootstrapMode > BootstrapMode.Bootstrap3) {
						BootstrapRenderUtils.SetRenderElement(InputControl, BootstrapRenderElement.InvalidFormControl);
						BootstrapRenderUtils.SetRenderElement(FeedbackControl, BootstrapRenderElement.InvalidFeedback);
					}
					else
						BootstrapRenderUtils.SetRenderState(this, BootstrapRenderState.HasError);
				}
			}
			// InputGroupControl is only set when the spin buttons were built, so the container and
			// button references are non-null inside this block.
			if(InputGroupControl != null) {
				BootstrapRenderUtils.SetRenderElement(InputGroupControl, BootstrapRenderElement.InputGroup);
				BootstrapRenderUtils.SetRenderElement(SpinButtonsContainer, BootstrapRenderElement.InputGroupButton);
				PrepareSpinButton(IncrementButton, "IconIncrement", BootstrapIcon.AngleUp);
				PrepareSpinButton(DecrementButton, "IconDecrement", BootstrapIcon.AngleDown);
			}
			InputControl.ID = "I";
			InputControl.AccessKey = SpinEdit.AccessKey;
			InputControl.TabIndex = SpinEdit.TabIndex;
			BootstrapRenderUtils.SetRenderElement(InputControl, BootstrapRenderElement.FormControl);
			RenderUtils.SetStringAttribute(InputControl, "type", "text");
			// A form field without a name is not posted, so the value only goes back when
			// SendValueToServer is on and the editor has a UniqueID.
			if(SpinEdit.SendValueToServer && !string.IsNullOrEmpty(SpinEdit.UniqueID))
				RenderUtils.SetStringAttribute(InputControl, "name", SpinEdit.UniqueID);
			RenderUtils.SetAttribute(InputControl, "value", SpinEdit.GetInputText(), string.Empty);
			if(!SpinEdit.IsEnabled())
				RenderUtils.SetStringAttribute(InputControl, "disabled", "disabled");
			// Disabled and read-only are set separately, so both attributes can appear together;
			// disallowed user input also gives readonly.
			if(SpinEdit.ReadOnly || !SpinEdit.IsUserInputAllowed())
				RenderUtils.SetStringAttribute(InputControl, "readonly", "readonly");
		}
		protected void PrepareSpinButton(WebControl button, string iconKey, BootstrapIcon defaultIcon) {
			RenderUtils.AppendDefaultDXClassName(button, SpinEdit.CssClasses.GetCssClassForRender("ButtonEditButton"));
			string iconCssClass = SpinEdit.CssClasses.GetIconCssClassForRender(iconKey);
			if(string.IsNullOrEmpty(iconCssClass))
				iconCssClass = BootstrapIconCssClasses.GetCssClass(defaultIcon);
			BootstrapRenderUtils.PrepareIconControl(button, iconCssClass, SpinEdit.IsAccessibilityCompliantRender());
			// A button is disabled when the editor is disabled or read-only or the spin buttons
			// are turned off, even while the input itself stays editable.
			if(!SpinEdit.IsEnabled() || SpinEdit.ReadOnly || !SpinEdit.SpinButtons.Enabled)
				RenderUtils.SetStringAttribute(button, "disabled", "disabled");
		}
	}
}
