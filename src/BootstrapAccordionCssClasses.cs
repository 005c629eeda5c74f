using System.Collections.Generic;
using System.ComponentModel;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// The classes of the accordion's parts. The root carries the "dxbs-accordion" system class;
	/// the header, content and item classes have no default and render only what is set.
	/// </summary>
	public class BootstrapAccordionCssClasses : BootstrapCssClasses {
		public const string AccordionSystemCssClass = "dxbs-accordion";
		public const string HeaderKey = "Header";
		public const string ContentKey = "Content";
		public const string ItemKey = "Item";
		public BootstrapAccordionCssClasses(ASPxWebControl control) : base(control) { }
		[
		AutoFormatEnable,
		NotifyParentProperty(true),
		DefaultValue(""),
		Localizable(false),
		DevExpressWebBootstrapLocalizedDescription("BootstrapAccordionCssClassesHeader")
		]
		public string Header {
			get { return GetCssClass(HeaderKey); }
			set { SetCssClass(HeaderKey, value); }
		}
		[
		AutoFormatEnable,
		NotifyParentProperty(true),
		DefaultValue(""),
		Localizable(false),
		DevExpressWebBootstrapLocalizedDescription("BootstrapAccordionCssClassesContent")
		]
		public string Content {
			get { return GetCssClass(ContentKey); }
			set { SetCssClass(ContentKey, value); }
		}
		[
		AutoFormatEnable,
		NotifyParentProperty(true),
		DefaultValue(""),
		Localizable(false),
		DevExpressWebBootstrapLocalizedDescription("BootstrapAccordionCssClassesItem")
		]
		public string Item {
			get { return GetCssClass(ItemKey); }
			set { SetCssClass(ItemKey, value); }
		}
		/// <summary>
		/// Every accordion carries the "dxbs-accordion" system class as its default control class.
		/// </summary>
		protected override void PopulateDefaultCssClasses(Dictionary<string, string> cssClasses) {
			base.PopulateDefaultCssClasses(cssClasses);
			cssClasses.Add(ControlCssClassKey, AccordionSystemCssClass);
		}
		protected override void PopulateCssClassesList(List<string> list) {
			base.PopulateCssClassesList(list);
			list.AddRange(new List<string>() { HeaderKey, ContentKey, ItemKey });
		}
	}
}
