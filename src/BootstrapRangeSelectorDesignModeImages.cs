/*
 * Directs design-time image lookup to the range selector's icon name, to the assembly that holds
 * BootstrapRangeSelector, and to the resource path prefix for its images.
 */
using System;
using DevExpress.Web.WebClientUIControl.Internal;

namespace DevExpress.Web.Bootstrap {
	class BootstrapRangeSelectorDesignModeImages : ClientControlsDesignModeImages {
		protected override string IconName { get { return "BootstrapRangeSelectorDesignTimeIcon"; } }
		protected override Type GetResourceType() {
			return typeof(BootstrapRangeSelector);
		}
		protected override string GetResourceImagePath() {
			return "DevExpress.Web.Bootstrap.RangeSelector.Images.";
		}
	}
}
