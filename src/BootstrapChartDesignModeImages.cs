/*
 * Supplies design-time display information for three chart controls. Each small images class names
 * an icon and gives the type and resource path prefix it is paired with. The generator's static
 * methods pair a chart title with a description text and wrap both in a
 * ClientControlsDesignModeControlInfo, typed by the matching images class. The description is
 * built on every call from string resources, and two flags choose which sections it contains.
 */
using DevExpress.Web.WebClientUIControl.Internal;
using System;

namespace DevExpress.Web.Bootstrap {

    /// <summary>
    /// The three images classes differ only in icon name and resource type; all three share the
    /// same resource path prefix.
    /// </summary>
    class BootstrapChartDesignModeImages : ClientControlsDesignModeImages {
        protected override string IconName {
            get { return "BootstrapChartDesignTimeIcon"; }
        }

        protected override Type GetResourceType() {
            // Pairs this icon with BootstrapChart; the pie and polar classes use their own chart
            // types.
            return typeof(BootstrapChart);
        }

        protected override string GetResourceImagePath() {
            return "DevExpress.Web.Bootstrap.Charts.Images.";
        }
    }
    class BootstrapPieChartDesignModeImages : ClientControlsDesignModeImages {
        protected override string IconName {
            get { return "BootstrapPieChartDesignTimeIcon"; }
        }

        protected override Type GetResourceType() {
            return typeof(BootstrapPieChart);
        }

        protected override string GetResourceImagePath() {
            return "DevExpress.Web.Bootstrap.Charts.Images.";
        }
    }
    class BootstrapPolarChartDesignModeImages : ClientControlsDesignModeImages {
        protected override string IconName {
            get { return "BootstrapPolarChartDesignTimeIcon"; }
        }

        protected override Type GetResourceType() {
            return typeof(BootstrapPolarChart);
        }

        protected override string GetResourceImagePath() {
            return "DevExpress.Web.Bootstrap.Charts.Images.";
        }
    }

    public class BootstrapChartDesignModeInfoGenerator {
        /// <summary>
        /// The three titles serve as captions and as the name inserted into the properties text;
        /// the other four constants are resource keys, not display text.
        /// </summary>
        const string
            ChartTitle = "Bootstrap Chart",
            PieChartTitle = "Bootstrap Pie Chart",
            PolarChartTitle = "Bootstrap Polar Chart",
            StyleSection = "StylesSection",
            PropertiesDescriptionFormat = "PropertiesDescriptionFormat",
            ResourcesDescription = "ResourcesDescription",
            RenderingDescription = "RenderingDescription";
        /// <summary>
        /// The title is passed twice: once as the caption, and once to LoadDescription, where it
        /// becomes the format argument.
        /// </summary>
        public static ClientControlsDesignModeInfo GenerateChartInfo(bool needPropertiesDescription, bool needResourcesDescription) {
            return new ClientControlsDesignModeControlInfo<BootstrapChartDesignModeImages>(ChartTitle, LoadDescription(ChartTitle, needPropertiesDescription, needResourcesDescription));
        }
        public static ClientControlsDesignModeInfo GeneratePieChartInfo(bool needPropertiesDescription, bool needResourcesDescription) {
            return new ClientControlsDesignModeControlInfo<BootstrapPieChartDesignModeImages>(PieChartTitle, LoadDescription(PieChartTitle, needPropertiesDescription, needResourcesDescription));
        }
        public static ClientControlsDesignModeInfo GeneratePolarChartInfo(bool needPropertiesDescription, bool needResourcesDescription) {
            return new ClientControlsDesignModeControlInfo<BootstrapPolarChartDesignModeImages>(PolarChartTitle, LoadDescription(PolarChartTitle, needPropertiesDescription, needResourcesDescription));
        }
        private static string LoadDescription(string controlFullName, bool needPropertiesDescription, bool needResourcesDescription) {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // A new ResourceManager is built on each call, reading the ContentResources table from
            // the assembly that holds BootstrapChartBase.
            System.Resources.ResourceManager resourceManager = new System.Resources.ResourceManager("DevExpress.Web.Bootstrap.Charts.DesignTime.ContentResources", typeof(BootstrapChartBase).Assembly);
            // The styles section always comes first, whatever the flags are.
            sb.AppendLine(resourceManager.GetString(StyleSection));
            if(needPropertiesDescription) {
                // AppendFormat adds no line break, unlike the other branch. With both flags true,
                // the result is the styles line, then the formatted properties text, then the
                // resources line joined directly to its end.
                sb.AppendFormat(resourceManager.GetString(PropertiesDescriptionFormat), controlFullName);
            } else {
                // The rendering text appears only when the properties text is not requested, so
                // exactly one of the two is ever included.
                sb.AppendLine(resourceManager.GetString(RenderingDescription));
            }
            if(needResourcesDescription) {
                // The resources text is independent of the first flag and is always added last
                // when requested.
                sb.AppendLine(resourceManager.GetString(ResourcesDescription));
            }
            return sb.ToString();
        }
    }
}
