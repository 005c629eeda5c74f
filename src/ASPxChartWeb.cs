/*
 * Holds named CSS class slots for Bootstrap UI widgets and charts. Each property reads and writes
 * its class under a string key through GetCssClass and SetCssClass. Each PopulateCssClassesList
 * override adds that level's keys to the list after the base keys. The chart level also adds
 * legend and export-icon slots and gives the export icon a default class through
 * PopulateDefaultCssClasses. The public constants are fixed class names exposed for use elsewhere.
 */
using System.Collections.Generic;
using System.Web;
using System.ComponentModel;
using System.Drawing.Design;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// CSS class slots shared by UI widgets: loading indicator, title, subtitle, tooltip and an
	/// internal export-button slot.
	/// </summary>
	public class BootstrapUIWidgetCssClasses : BootstrapCssClasses {
		public const string WidgetSystemCssClass = "dxbs-widget-container";
		public const string SystemDisabledCssClass = "disabled";
		public const string ExportButtonSystemCssClass = "dxbs-export-btn";
		public const string ExportButtonTitleSystemCssClass = "dxbs-export-btn-title";
		public const string WidgetContainerExportNoTitleCssClass = "dxbs-widget-export-notitle";

		public BootstrapUIWidgetCssClasses(ASPxWebControl control) : base(control) { }
		
		[DefaultValue(""), LocalizableAttribute(false), NotifyParentProperty(true), AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapUIWidgetCssClassesLoadingIndicatorText")]
		public string LoadingIndicatorText {
			get { return GetCssClass("LoadingIndicatorText"); }
			set { SetCssClass("LoadingIndicatorText", value); }
		}
		[DefaultValue(""), LocalizableAttribute(false), NotifyParentProperty(true), AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapUIWidgetCssClassesLoadingIndicatorRect")]
		public string LoadingIndicatorRect {
			get { return GetCssClass("LoadingIndicatorRect"); }
			set { SetCssClass("LoadingIndicatorRect", value); }
		}
		[DefaultValue(""), LocalizableAttribute(false), NotifyParentProperty(true), AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapUIWidgetCssClassesTitle")]
		public string Title {
			get { return GetCssClass("Title"); }
			set { SetCssClass("Title", value); }
		}
		[DefaultValue(""), LocalizableAttribute(false), NotifyParentProperty(true), AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapUIWidgetCssClassesSubtitle")]
		public string Subtitle {
			get { return GetCssClass("Subtitle"); }
			set { SetCssClass("Subtitle", value); }
		}
		[DefaultValue(""), LocalizableAttribute(false), NotifyParentProperty(true), AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapUIWidgetCssClassesTooltipText")]
		public string TooltipText {
			get { return GetCssClass("TooltipText"); }
			set { SetCssClass("TooltipText", value); }
		}
		[DefaultValue(""), LocalizableAttribute(false), NotifyParentProperty(true), AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapUIWidgetCssClassesTooltipCloud")]
		public string TooltipCloud {
			get { return GetCssClass("TooltipCloud"); }
			set { SetCssClass("TooltipCloud", value); }
		}
		/// <summary>
		/// Registers this level's keys after the base ones. The strings have to match the keys used
		/// by the properties, or those slots are left out. ExportButton is registered even though
		/// its property is not public.
		/// </summary>
		protected override void PopulateCssClassesList(List<string> list) {
			base.PopulateCssClassesList(list);
			list.AddRange(new List<string>() { "LoadingIndicatorText", "LoadingIndicatorRect", "Title", "Subtitle", "TooltipText", "TooltipCloud", "ExportButton" });
		}
		/// <summary>
		/// Reads the ExportButton slot through GetCssClassForRender, whereas the ExportButton
		/// property returns the class through GetCssClass.
		/// </summary>
		protected internal string GetExportButtonCssClass() {
			return GetCssClassForRender("ExportButton");
		}
		/// <summary>
		/// Protected internal rather than public, so this slot is not part of the class's public
		/// surface.
		/// </summary>
		protected internal string ExportButton {
			get { return GetCssClass("ExportButton"); }
			set { SetCssClass("ExportButton", value); }
		}
	}
	/// <summary>
	/// Adds chart-specific slots for the legend and the export-button icon on top of the widget
	/// slots.
	/// </summary>
	public class BootstrapChartCssClassesBase : BootstrapUIWidgetCssClasses {
		public const string ChartSystemCssClass = "dxbs-chart";
		public BootstrapChartCssClassesBase(ASPxWebControl control) : base(control) { }
		[DefaultValue(""), LocalizableAttribute(false), NotifyParentProperty(true), AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapChartCssClassesBaseLegendText")]
		public string LegendText {
			get { return GetCssClass("LegendText"); }
			set { SetCssClass("LegendText", value); }
		}
		[DefaultValue(""), LocalizableAttribute(false), NotifyParentProperty(true), AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapChartCssClassesBaseLegendRect")]
		public string LegendRect {
			get { return GetCssClass("LegendRect"); }
			set { SetCssClass("LegendRect", value); }
		}
		[DefaultValue(""), LocalizableAttribute(false), NotifyParentProperty(true), AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapChartCssClassesBaseIconExportButton")]
		public string IconExportButton {
			get { return GetCssClass("IconExportButton"); }
			set { SetCssClass("IconExportButton", value); }
		}
		/// <summary>
		/// Extends the widget key list with the legend and export-icon keys.
		/// </summary>
		protected override void PopulateCssClassesList(List<string> list) {
			base.PopulateCssClassesList(list);
			list.AddRange(new List<string>() { "LegendText", "LegendRect", "IconExportButton" });
		}
		protected override void PopulateDefaultCssClasses(Dictionary<string, string> cssClasses) {
			base.PopulateDefaultCssClasses(cssClasses);
			// Sets the Hamburger Bootstrap icon class as the default entry for IconExportButton.
			cssClasses.Add("IconExportButton", BootstrapIconCssClasses.GetCssClass(BootstrapIcon.Hamburger));
		}
	}
	
}
