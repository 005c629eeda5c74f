using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// A Bootstrap check box or radio button: a check element (inline when the owner asks) that
	/// holds a label with the input, the optional icon and the label text. The input is checked
	/// and enabled as the owner says; an owner editor's input posts under the editor's name.
	/// </summary>
	public class BootstrapInternalCheckBoxControl : ASPxInternalWebControl {
		public BootstrapInternalCheckBoxControl(IBSInternalCheckBoxOwner owner) {
			Owner = owner;
		}
		protected IBSInternalCheckBoxOwner Owner { get; private set; }
		protected WebControl LabelControl { get; private set; }
		protected WebControl InputControl { get; private set; }
		protected WebControl IconControl { get; private set; }
		protected WebControl TextControl { get; private set; }
		protected bool IsRadio { get { return Owner.InputType == "radio"; } }
		/// <summary>
		/// The value the input posts under the owner editor's name: "C" for a single check box,
		/// an item's value for an item of a list.
		/// </summary>
		protected internal string InputValue { get; set; }
		protected override bool HasRootTag() {
			return true;
		}
		protected override HtmlTextWriterTag TagKey {
			get { return HtmlTextWriterTag.Div; }
		}
		protected override void ClearControlFields() {
			LabelControl = null;
			InputControl = null;
			IconControl = null;
			TextControl = null;
		}
		protected override void CreateControlHierarchy() {
			LabelControl = RenderUtils.CreateWebControl(HtmlTextWriterTag.Label);
			Controls.Add(LabelControl);
			InputControl = RenderUtils.CreateWebControl(HtmlTextWriterTag.Input);
			LabelControl.Controls.Add(InputControl);
			if(!string.IsNullOrEmpty(Owner.Icon)) {
				IconControl = BootstrapRenderUtils.CreateIconControl();
				LabelControl.Controls.Add(IconControl);
			}
			// The text sits in a span so that a hidden text can stay for screen readers.
			if(!Owner.HideText || !string.IsNullOrEmpty(Owner.LabelText)) {
				TextControl = RenderUtils.CreateWebControl(HtmlTextWriterTag.Span);
				TextControl.Controls.Add(RenderUtils.CreateLiteralControl(Owner.LabelText));
				LabelControl.Controls.Add(TextControl);
			}
		}
		protected override void PrepareControlHierarchy() {
			BootstrapRenderElement element;
			if(IsRadio)
				element = Owner.InlineMode ? BootstrapRenderElement.InlineRadioButton : BootstrapRenderElement.RadioButton;
			else
				element = Owner.InlineMode ? BootstrapRenderElement.InlineCheckBox : BootstrapRenderElement.CheckBox;
			BootstrapRenderUtils.SetRenderElement(this, element);
			if(!Owner.Enabled)
				BootstrapRenderUtils.SetRenderState(this, BootstrapRenderState.Disabled);
			BootstrapRenderUtils.SetRenderElement(LabelControl, BootstrapRenderElement.FormCheckLabel);
			BootstrapRenderUtils.SetRenderElement(InputControl, BootstrapRenderElement.FormCheckInput);
			RenderUtils.SetStringAttribute(InputControl, "type", Owner.InputType);
			RenderUtils.SetStringAttribute(InputControl, "id", Owner.InputID);
			CheckState state = Owner.CheckState;
			RenderUtils.SetStringAttribute(InputControl, "checked", state == CheckState.Checked ? "checked" : "");
			if(state == CheckState.Indeterminate)
				RenderUtils.SetStringAttribute(InputControl, "data-indeterminate", "true");
			// Inside a disabled control the input writes its own disabled attribute.
			if(!Owner.Enabled && (IsEnabled || !InputControl.SupportsDisabledAttribute))
				RenderUtils.SetStringAttribute(InputControl, "disabled", "disabled");
			ASPxEdit edit = Owner.CheckEdit;
			if(edit != null && !string.IsNullOrEmpty(edit.UniqueID)) {
				RenderUtils.SetStringAttribute(InputControl, "name", edit.UniqueID);
				RenderUtils.SetStringAttribute(InputControl, "value", InputValue ?? "C");
				if(edit.ReadOnly)
					RenderUtils.SetStringAttribute(InputControl, "readonly", "readonly");
			}
			if(IconControl != null)
				BootstrapRenderUtils.PrepareIconControl(IconControl, Owner.Icon, true, DesignMode);
			if(TextControl != null && Owner.HideText)
				BootstrapRenderUtils.SetRenderElement(TextControl, BootstrapRenderElement.HiddenLabel);
		}
	}
}
