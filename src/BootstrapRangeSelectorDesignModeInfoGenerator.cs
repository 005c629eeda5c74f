/*
 * Builds the range selector's design-time info from a fixed title and a description assembled from
 * string resources in the BootstrapRangeSelector assembly. The description always starts with the
 * styles section. It then adds either the properties description or the rendering description, and
 * adds the resources description only when asked.
 */
using System;
using System.Resources;
using System.Text;
using DevExpress.Web.WebClientUIControl.Internal;

namespace DevExpress.Web.Bootstrap {
	public class BootstrapRangeSelectorDesignModeInfoGenerator {
		const string RangeSelectorTitle = "Bootstrap Range Selector";
		const string StyleSection = "StylesSection";
		const string PropertiesDescription = "PropertiesDescription";
		const string ResourcesDescription = "ResourcesDescription";
		const string RenderingDescription = "RenderingDescription";
		public static ClientControlsDesignModeInfo GeneratetInfo(bool needPropertiesDescription, bool needResourcesDescription) {
			return new ClientControlsDesignModeControlInfo<BootstrapRangeSelectorDesignModeImages>(
				RangeSelectorTitle, LoadDescription(needPropertiesDescription, needResourcesDescription));
		}
		static string LoadDescription(bool needPropertiesDescription, bool needResourcesDescription) {
			StringBuilder builder = new StringBuilder();
			ResourceManager resourceManager = new ResourceManager(
				"DevExpress.Web.Bootstrap.RangeSelector.DesignTime.ContentResources", typeof(BootstrapRangeSelector).Assembly);
			builder.AppendLine(resourceManager.GetString(StyleSection));
			if(needPropertiesDescription) {
				// Unlike the other sections, this text is passed through AppendFormat with no
				// arguments and gets no line break. The resource string is therefore read as a
				// format string, so it may contain no format items and no unescaped braces.
				builder.AppendFormat(resourceManager.GetString(PropertiesDescription), new object[] {  });
			}
			else {
				builder.AppendLine(resourceManager.GetString(RenderingDescription));
			}
			if(needResourcesDescription) {
				builder.AppendLine(resourceManager.GetString(ResourcesDescription));
			}
			return builder.ToString();
		}
	}
}
