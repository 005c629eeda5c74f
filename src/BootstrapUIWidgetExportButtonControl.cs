/*
 * Renders a widget's export button as a span styled as a Bootstrap button. The span holds an icon
 * and, when export button text is set, a text literal. CreateControlHierarchy builds the child
 * controls and must run before PrepareControlHierarchy, which reads them to add CSS classes, the
 * icon class, the text and the client toggle attribute. All settings come from the widget passed
 * to the constructor.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	internal class BootstrapUIWidgetExportButtonControl : ASPxInternalWebControl {
		protected BootstrapWebClientUIWidget Widget { get; private set; }
		protected WebControl ExportButton { get; private set; }
		protected LiteralControl LiteralControl { get; private set; }

		protected WebControl ExportImage { get; set; }
		protected string ExportIcon { get { return Widget.CssClasses.GetIconCssClassForRender("IconExportButton"); } }

		public BootstrapUIWidgetExportButtonControl(BootstrapWebClientUIWidget widget) {
			Widget = widget;
		}
		protected override void CreateControlHierarchy() {
			ExportButton = BootstrapRenderUtils.CreateButtonControl(HtmlTextWriterTag.Span, BootstrapRenderOption.Default, BootstrapSizing.Normal);
			ExportButton.Enabled = Widget.Enabled;
			Controls.Add(ExportButton);

			ExportImage = BootstrapRenderUtils.CreateIconControl();
			ExportButton.Controls.Add(ExportImage);

			if(!string.IsNullOrEmpty(Widget.SettingsExport.ExportButtonText)) {
				LiteralControl = RenderUtils.CreateLiteralControl();
				ExportButton.Controls.Add(LiteralControl);
			}
		}
		protected override void PrepareControlHierarchy() {
			RenderUtils.AppendDefaultDXClassName(ExportButton, "dxbs-export-btn");
			if(!string.IsNullOrEmpty(Widget.TitleText)) {
				RenderUtils.AppendDefaultDXClassName(ExportButton, "dxbs-export-btn-title");
			}
			BootstrapRenderUtils.PrepareIconControl(ExportImage, ExportIcon, Widget.IsAccessibilityCompliantRender(), false);
			// The literal exists only if the text was non-empty when the hierarchy was built, so
			// text set only after that point has no literal to go into and is not shown.
			if(LiteralControl != null && !string.IsNullOrEmpty(Widget.SettingsExport.ExportButtonText)) {
				LiteralControl.Text = Widget.SettingsExport.ExportButtonText;
			}
			// A disabled button gets no data-toggle attribute.
			if(ExportButton.Enabled) {
				ExportButton.Attributes.Add("data-toggle", "widget-export");
			}
		}
	}
}
