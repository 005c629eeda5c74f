/*
 * Builds the outer div for a range selector: an optional export button and export menu, then an
 * inner container div, all taking CSS classes and visibility from the owning
 * BootstrapRangeSelector. CreateControlHierarchy has to run before PrepareControlHierarchy,
 * because the latter adds classes to the container that the former creates.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Internal;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Utils;

namespace DevExpress.Web.Bootstrap {
	internal class BootstrapRangeSelectorControl : ASPxInternalWebControl {
		protected BootstrapRangeSelector RangeSelector { get; private set; }
		WebControl RangeSelectorContainer { get; set; }
		public BootstrapRangeSelectorControl(BootstrapRangeSelector rangeSelector) {
			RangeSelector = rangeSelector;
		}
		protected override bool HasRootTag() {
			return true;
		}
		protected override HtmlTextWriterTag TagKey {
			get { return HtmlTextWriterTag.Div; }
		}
		protected override void CreateControlHierarchy() {
			base.CreateControlHierarchy();
			// The container is created before the export controls but added after them, so the
			// export button and menu render ahead of it.
			RangeSelectorContainer = RenderUtils.CreateDiv();
			if(RangeSelector.SettingsExport.Enabled) {
				Controls.Add(new BootstrapUIWidgetExportButtonControl(RangeSelector));
				Controls.Add(new BootstrapUIWidgetExportMenuControl(RangeSelector));
			}
			Controls.Add(RangeSelectorContainer);
		}
		protected override void PrepareControlHierarchy() {
			RenderUtils.AssignAttributes(RangeSelector, this);
			RenderUtils.SetVisibility(this, RangeSelector.IsClientVisible(), true);
			RenderUtils.AppendDefaultDXClassName(this, "dxbs-range-selector");
			// A disabled selector gets an extra disabled class alongside the base class.
			if(!RangeSelector.Enabled) {
				RenderUtils.AppendDefaultDXClassName(this, "disabled");
			}
			RenderUtils.AppendDefaultDXClassName(RangeSelectorContainer, "dxbs-widget-container");
			// The selector's own CssClass is appended after the built-in classes.
			RenderUtils.AppendDefaultDXClassName(this, RangeSelector.CssClass);
			if(RangeSelector.SettingsExport.Enabled && string.IsNullOrEmpty(RangeSelector.TitleText))
				RenderUtils.AppendDefaultDXClassName(RangeSelectorContainer, "dxbs-widget-export-notitle");
		}
	}
}
