/*
 * CSS class settings for Bootstrap pagers. Each public property stores a user class under a string
 * key through GetCssClass/SetCssClass, and PopulateCssClassesList registers those six keys after
 * the base keys. PopulateDefaultCssClasses seeds system classes for the Control key and for the
 * Ellipsis, Summary and PageNumber keys, using the short constants declared here. Pager, Button
 * and CurrentPageNumber get no system default here. The grid variant overrides Control so it
 * accesses the ControlCssClassKey entry directly.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace DevExpress.Web.Bootstrap {
	public class BootstrapPagerCssClasses : BootstrapCssClasses {
		public BootstrapPagerCssClasses(ASPxWebControl control) : base(control) { }
		/// <summary>
		/// These are public const fields, so other assemblies compile the string values into their
		/// own code, and changing a value requires rebuilding those assemblies.
		/// </summary>
		public const string PagerSystemCssClass = "dxbs-pager";
		public const string PagerSummarySystemCssClass = "sm";
		public const string PagerPageSizeSystemCssClass = "ps";
		public const string PagerPageSizeLeftPosSystemCssClass = "left";
		public const string PagerPageNumberSystemCssClass = "pn";
		public const string PagerEllipsisSystemCssClass = "ell";
		[AutoFormatEnable, NotifyParentProperty(true), Localizable(false), DevExpressWebBootstrapLocalizedDescription("BootstrapPagerCssClassesPager"), DefaultValue("")]
		public string Pager {
			get { return GetCssClass("Pager"); } set { SetCssClass("Pager", value); }
		}
		[NotifyParentProperty(true), DevExpressWebBootstrapLocalizedDescription("BootstrapPagerCssClassesButton"), Localizable(false), DefaultValue(""), AutoFormatEnable]
		public string Button {
			get { return GetCssClass("Button"); } set { SetCssClass("Button", value); }
		}
		[AutoFormatEnable, Localizable(false), NotifyParentProperty(true), DefaultValue(""), DevExpressWebBootstrapLocalizedDescription("BootstrapPagerCssClassesPageNumber")]
		public string PageNumber {
			get { return GetCssClass("PageNumber"); } set { SetCssClass("PageNumber", value); }
		}
		[DefaultValue(""), Localizable(false), DevExpressWebBootstrapLocalizedDescription("BootstrapPagerCssClassesCurrentPageNumber"), NotifyParentProperty(true), AutoFormatEnable]
		public string CurrentPageNumber {
			get { return GetCssClass("CurrentPageNumber"); } set { SetCssClass("CurrentPageNumber", value); }
		}
		[DevExpressWebBootstrapLocalizedDescription("BootstrapPagerCssClassesEllipsis"), NotifyParentProperty(true), DefaultValue(""), AutoFormatEnable, Localizable(false)]
		public string Ellipsis {
			get { return GetCssClass("Ellipsis"); } set { SetCssClass("Ellipsis", value); }
		}
		[AutoFormatEnable, DefaultValue(""), Localizable(false), NotifyParentProperty(true), DevExpressWebBootstrapLocalizedDescription("BootstrapPagerCssClassesSummary")]
		public string Summary {
			get { return GetCssClass("Summary"); } set { SetCssClass("Summary", value); }
		}
		/// <summary>
		/// Defaults are added after the base defaults. Dictionary.Add throws ArgumentException if
		/// the base has already added any of these keys, ControlCssClassKey included. For example,
		/// the Control key maps to dxbs-pager and Ellipsis maps to ell.
		/// </summary>
		protected override void PopulateDefaultCssClasses(Dictionary<string, string> cssClasses) {
			base.PopulateDefaultCssClasses(cssClasses);
			cssClasses.Add(ControlCssClassKey, PagerSystemCssClass);
			cssClasses.Add("Ellipsis", PagerEllipsisSystemCssClass);
			cssClasses.Add("Summary", PagerSummarySystemCssClass);
			cssClasses.Add("PageNumber", PagerPageNumberSystemCssClass);
		}
		/// <summary>
		/// The key strings here must match the ones used in the getters and setters above.
		/// </summary>
		protected override void PopulateCssClassesList(List<string> list) {
			base.PopulateCssClassesList(list);
			list.AddRange(new List<string>() { "Pager", "Button", "PageNumber", "CurrentPageNumber", "Ellipsis", "Summary" });
		}
	}
	public class BootstrapGridPagerCssClasses : BootstrapPagerCssClasses {
		public BootstrapGridPagerCssClasses(ASPxWebControl grid) : base(grid) { }
		/// <summary>
		/// Control goes straight to the ControlCssClassKey entry instead of using the base
		/// implementation.
		/// </summary>
		public override string Control { get { return GetCssClass(ControlCssClassKey); } set { SetCssClass(ControlCssClassKey, value); } }
	}
}
