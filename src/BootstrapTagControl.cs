/*
 * Renders one tag as a span holding a text span and a remove link with an icon.
 * CreateControlHierarchy builds the children and keeps them in properties. PrepareControlHierarchy
 * dresses them with class names from the tag box's CSS classes and with the render option given to
 * the constructor.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// One tag of a Bootstrap tag box: a contextual label with the tag text and a remove button.
	/// The label class follows the tag render option (a "-secondary" label by default after
	/// Bootstrap 3), as the client classes of the tag box do.
	/// </summary>
	public class BootstrapTagControl : ASPxInternalWebControl {
		public BootstrapTagControl(string text, BootstrapTagBoxCssClasses cssClasses, BootstrapRenderOption renderOption) {
			Text = text;
			CssClasses = cssClasses;
			RenderOption = renderOption;
		}
		protected string Text { get; private set; }
		protected BootstrapTagBoxCssClasses CssClasses { get; private set; }
		protected BootstrapRenderOption RenderOption { get; private set; }
		protected WebControl TextControl { get; private set; }
		protected WebControl RemoveButtonControl { get; private set; }
		protected WebControl RemoveButtonIconControl { get; private set; }
		protected override bool HasRootTag() {
			return true;
		}
		protected override HtmlTextWriterTag TagKey {
			get { return HtmlTextWriterTag.Span; }
		}
		protected override void ClearControlFields() {
			TextControl = null;
			RemoveButtonControl = null;
			RemoveButtonIconControl = null;
		}
		protected override void CreateControlHierarchy() {
			TextControl = RenderUtils.CreateSpan();
			TextControl.Controls.Add(RenderUtils.CreateLiteralControl(Text));
			Controls.Add(TextControl);
			RemoveButtonControl = RenderUtils.CreateWebControl(HtmlTextWriterTag.A);
			RemoveButtonIconControl = BootstrapRenderUtils.CreateIconControl();
			RemoveButtonControl.Controls.Add(RemoveButtonIconControl);
			Controls.Add(RemoveButtonControl);
		}
		protected override void PrepareControlHierarchy() {
			RenderUtils.AppendDefaultDXClassName(this, CssClasses.GetTagCssClass());
			bool isBootstrap3 = BootstrapRenderUtils.BootstrapMode == BootstrapMode.Bootstrap3;
			// Non-Default options, and every option under Bootstrap 3, take their suffix from the
			// table; only Default after Bootstrap 3 is replaced by -secondary. The suffix is
			// appended to the label element class below, so Default after Bootstrap 3 yields that
			// label class followed by -secondary.
			string optionSuffix = RenderOption != BootstrapRenderOption.Default || isBootstrap3 ? BootstrapRenderUtils.RenderOptionClassSuffixes[RenderOption] : "-secondary";
			BootstrapRenderUtils.SetRenderElement(this, BootstrapRenderElement.Label);
			RenderUtils.AppendDefaultDXClassName(this, BootstrapRenderUtils.RenderElementCssClasses[BootstrapRenderElement.Label] + optionSuffix);
			RenderUtils.AppendDefaultDXClassName(RemoveButtonControl, CssClasses.GetTagRemoveButtonCssClass());
			// The javascript:; href keeps the link clickable without navigating.
			RenderUtils.SetStringAttribute(RemoveButtonControl, "href", "javascript:;");
			string iconCssClass = CssClasses.GetIconTagRemoveButtonCssClass();
			// When the tag box gives no remove icon class, the Remove icon's class is used.
			BootstrapRenderUtils.PrepareIconControl(RemoveButtonIconControl, !string.IsNullOrEmpty(iconCssClass) ? iconCssClass : BootstrapIconCssClasses.GetCssClass(BootstrapIcon.Remove), true, DesignMode);
		}
	}
}
