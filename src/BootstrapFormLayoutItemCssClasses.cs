/*
 * Holds the per-item CSS class settings for a form layout item: item container, caption, nested
 * control and help text. Each property reads and writes a named entry through the base class, and
 * PopulateCssClassesList registers the same names after the inherited ones, so the property keys
 * and the list must stay in sync.
 */
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Web;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	public class BootstrapFormLayoutItemCssClasses : BootstrapCssClasses {
		public BootstrapFormLayoutItemCssClasses()
			: base(null) { }
		[
		AutoFormatEnable,
		DefaultValue(""),
		Localizable(false),
		NotifyParentProperty(true),
		DevExpressWebBootstrapLocalizedDescription("BootstrapFormLayoutItemCssClassesItem")
		]
		public string Item {
			get { return GetCssClass("Item"); }
			set { SetCssClass("Item", value); }
		}
		[
		AutoFormatEnable,
		DefaultValue(""),
		Localizable(false),
		NotifyParentProperty(true),
		DevExpressWebBootstrapLocalizedDescription("BootstrapFormLayoutItemCssClassesCaption")
		]
		public string Caption {
			get { return GetCssClass("Caption"); }
			set { SetCssClass("Caption", value); }
		}
		[
		AutoFormatEnable,
		DefaultValue(""),
		Localizable(false),
		NotifyParentProperty(true),
		DevExpressWebBootstrapLocalizedDescription("BootstrapFormLayoutItemCssClassesControl")
		]
		public override string Control {
			// Uses the inherited key constant instead of a literal so it matches the base class's
			// handling of the control class.
			get { return GetCssClass(ControlCssClassKey); }
			set { SetCssClass(ControlCssClassKey, value); }
		}
		[
		AutoFormatEnable,
		DefaultValue(""),
		Localizable(false),
		NotifyParentProperty(true),
		DevExpressWebBootstrapLocalizedDescription("BootstrapFormLayoutItemCssClassesHelpText")
		]
		public string HelpText {
			get { return GetCssClass("HelpText"); }
			set { SetCssClass("HelpText", value); }
		}
		protected override void PopulateCssClassesList(List<string> list) {
			base.PopulateCssClassesList(list);
			// Added after the base entries. A key used by a property but missing here would not be
			// part of the registered list.
			list.AddRange(new List<string> { "Item", "Caption", ControlCssClassKey, "HelpText" });
		}
	}
}
