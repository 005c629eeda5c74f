/*
 * Renders the outer div of a Bootstrap chart. CreateControlHierarchy builds the child controls: an
 * optional export button and menu, followed by an inner widget container div.
 * PrepareControlHierarchy then copies the chart's attributes, visibility and CSS classes onto the
 * root and the container, so it must run after the hierarchy exists.
 */
namespace DevExpress.Web.Bootstrap {
    using DevExpress.Web.Internal;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    internal class BootstrapChartControl : ASPxInternalWebControl {
        protected BootstrapChartBase Chart { get; private set; }
        WebControl ChartContainer { get; set; }

        public BootstrapChartControl(BootstrapChartBase chart) {
            Chart = chart;
        }
        protected override bool HasRootTag() {
            return true;
        }
        protected override HtmlTextWriterTag TagKey {
            get { return HtmlTextWriterTag.Div; }
        }
        protected override void CreateControlHierarchy() {
            base.CreateControlHierarchy();
            ChartContainer = RenderUtils.CreateDiv();
            // The export controls are added before the container, so they render ahead of it
            // inside the root div.
            if(Chart.SettingsExport.Enabled) {
                Controls.Add(new BootstrapUIWidgetExportButtonControl(Chart));
                Controls.Add(new BootstrapUIWidgetExportMenuControl(Chart));
            }
            Controls.Add(ChartContainer);
        }
        protected override void PrepareControlHierarchy() {
            RenderUtils.AssignAttributes(Chart, this);

            RenderUtils.SetVisibility(this, Chart.IsClientVisible(), true);

            RenderUtils.AppendDefaultDXClassName(this, "dxbs-chart");
            if(!Chart.Enabled) {
                RenderUtils.AppendDefaultDXClassName(this, "disabled");
            }
            RenderUtils.AppendDefaultDXClassName(ChartContainer, "dxbs-widget-container");
            RenderUtils.AppendDefaultDXClassName(this, Chart.CssClass);
            // When export is on and there is no title text, the container gets an extra class
            // marking the missing title.
            if(Chart.SettingsExport.Enabled && string.IsNullOrEmpty(Chart.TitleText)) {
                RenderUtils.AppendDefaultDXClassName(ChartContainer, "dxbs-widget-export-notitle");
            }
        }
    }
}
