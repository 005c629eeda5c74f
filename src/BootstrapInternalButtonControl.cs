/*
 * Renders a Bootstrap button as an HTML button element, taking its content and attributes from an
 * IBSInternalButtonOwner. CreateControlHierarchy builds the children and keeps references to them:
 * the text (inside a span only when a text CSS class is set), an icon placed before or after the
 * text, and then a badge. PrepareControlHierarchy sets the root's classes and its type, name,
 * value, disabled and aria-pressed attributes. It styles only the children whose references are
 * non-null, so it depends on the creation pass having run first.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Utils;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	public class BootstrapInternalButtonControl : ASPxInternalWebControl {
		public BootstrapInternalButtonControl(IBSInternalButtonOwner owner) {
			Owner = owner;
		}
		protected IBSInternalButtonOwner Owner { get; private set; }
		protected WebControl ButtonImageControl { get; private set; }
		protected WebControl ButtonTextControl { get; private set; }
		protected BootstrapBadgeControl ButtonBadgeControl { get; private set; }
		protected bool NeedButtonTextControl { get { return !string.IsNullOrEmpty(Owner.TextCssClass); } }
		protected bool NeedButtonImageControl { get { return !string.IsNullOrEmpty(Owner.IconCssClass); } }
		/// <summary>
		/// A badge object with neither text nor an icon class renders nothing.
		/// </summary>
		protected bool NeedButtonBadgeControl { get { return Owner.Badge != null && (!string.IsNullOrEmpty(Owner.Badge.Text) || !string.IsNullOrEmpty(Owner.Badge.IconCssClass)); } }

		protected override void CreateControlHierarchy() {
			string text = Owner.Text;
			if (!string.IsNullOrEmpty(text)) {
				var literalControl = new LiteralControl(text);
				if (NeedButtonTextControl) {
					ButtonTextControl = RenderUtils.CreateWebControl(HtmlTextWriterTag.Span);
					ButtonTextControl.Controls.Add(literalControl);
					Controls.Add(ButtonTextControl);
				}
				else {
					Controls.Add(literalControl);
				}
			}
			if (NeedButtonImageControl) {
				ButtonImageControl = BootstrapRenderUtils.CreateIconControl();
				RenderUtils.AppendDefaultDXClassName(ButtonImageControl, "image");
				// Left or Top inserts the icon at index 0, ahead of the text. Right or Bottom
				// appends it after the text but still before the badge, which is added later.
				var embedded = Owner.ImagePosition == ImagePosition.Left || Owner.ImagePosition == ImagePosition.Top;
				if (embedded) Controls.AddAt(0, ButtonImageControl);
				else Controls.Add(ButtonImageControl);
			}
			if (NeedButtonBadgeControl) {
				ButtonBadgeControl = new BootstrapBadgeControl(Owner.Badge);
				Controls.Add(ButtonBadgeControl);
			}
		}
		protected override void PrepareControlHierarchy() {
			BootstrapRenderUtils.SetRenderElement(this, BootstrapRenderElement.Button, Owner.RenderOption, Owner.Sizing, false);
			RenderUtils.AppendDefaultDXClassName(this, "dxbs-button");
			RenderUtils.SetVisibility(this, Owner.ClientVisible, true);
			// When SubmitBehavior is true the button submits its form; otherwise type=button keeps
			// it from doing so.
			RenderUtils.SetStringAttribute(this, "type", Owner.SubmitBehavior ? "submit" : "button");
			if (!string.IsNullOrEmpty(Owner.Name)) RenderUtils.SetStringAttribute(this, "name", Owner.Name);
			string value = Owner.Value;
			if (!string.IsNullOrEmpty(value)) RenderUtils.SetStringAttribute(this, "value", value);
			if (!Owner.Enabled) {
				RenderUtils.SetStringAttribute(this, "disabled", "disabled");
			}
			if (Owner.AccessibilityCompliant && Owner.IsCheckable) {
				// Boolean.ToString gives "True" or "False", and lowering it yields the "true" or
				// "false" value that aria-pressed expects.
				RenderUtils.SetStringAttribute(this, "aria-pressed", Owner.Checked.ToString().ToLower());
			}
			if (ButtonTextControl != null) {
				RenderUtils.AppendDefaultDXClassName(ButtonTextControl, Owner.TextCssClass);
			}
			// The badge render element is applied only in Bootstrap modes above Bootstrap3.
			if (ButtonBadgeControl != null && BootstrapRenderUtils.BootstrapMode > BootstrapMode.Bootstrap3) {
				BootstrapRenderUtils.SetRenderElement(ButtonBadgeControl, BootstrapRenderElement.Badge, Owner.RenderOption, true);
			}
			if (ButtonImageControl != null) {
				BootstrapRenderUtils.PrepareIconControl(ButtonImageControl, Owner.IconCssClass, Owner.AccessibilityCompliant, DesignMode);
			}
			// A button with an icon but null or empty text gets the icon-only class.
			if (string.IsNullOrEmpty(Owner.Text) && ButtonImageControl != null) {
				RenderUtils.AppendDefaultDXClassName(this, "icon-only");
			}
		}
		protected override bool HasRootTag() {
			return true;
		}
		protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Button; } }
	}
}
