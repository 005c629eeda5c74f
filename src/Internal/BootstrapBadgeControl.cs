using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// Renders a badge as a span with the badge class: its icon first, then its text (as the badge's
	/// owner processes it), and the badge's own CSS class. Owners add the colour option classes of
	/// newer Bootstrap modes themselves.
	/// </summary>
	[ToolboxItem(false)]
	public class BootstrapBadgeControl : ASPxInternalWebControl {
		public BootstrapBadgeControl(BootstrapBadgeProperties badge)
			: base(HtmlTextWriterTag.Span) {
			Badge = badge;
		}
		protected BootstrapBadgeProperties Badge { get; private set; }
		protected WebControl IconControl { get; private set; }
		protected LiteralControl TextControl { get; private set; }
		protected override bool HasRootTag() {
			return true;
		}
		protected override void ClearControlFields() {
			base.ClearControlFields();
			IconControl = null;
			TextControl = null;
		}
		protected override void CreateControlHierarchy() {
			if(!string.IsNullOrEmpty(Badge.IconCssClass)) {
				IconControl = BootstrapRenderUtils.CreateIconControl();
				Controls.Add(IconControl);
			}
			string text = Badge.GetBadgeText();
			if(!string.IsNullOrEmpty(text)) {
				TextControl = RenderUtils.CreateLiteralControl(text);
				Controls.Add(TextControl);
			}
		}
		protected override void PrepareControlHierarchy() {
			BootstrapRenderUtils.SetRenderElement(this, BootstrapRenderElement.Badge);
			RenderUtils.AppendDefaultDXClassName(this, Badge.CssClass);
			if(IconControl != null)
				BootstrapRenderUtils.PrepareIconControl(IconControl, Badge.IconCssClass, false, DesignMode);
		}
	}
}
