using System.Collections.Generic;
using System.ComponentModel;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// CSS classes of the toolbar; top-level items (the buttons) take the Item class.
	/// </summary>
	public class BootstrapToolbarCssClasses : BootstrapMenuCssClassesBase {
		public const string ToolbarSystemCssClass = "dxbs-toolbar";
		internal const string ItemKey = "Item";
		public BootstrapToolbarCssClasses(ASPxWebControl control)
			: base(control) {
		}
		[
		AutoFormatEnable,
		Localizable(false),
		NotifyParentProperty(true),
		DefaultValue("")
		]
		public string Item {
			get { return GetCssClass(ItemKey); }
			set { SetCssClass(ItemKey, value); }
		}
		protected internal override string MainItem { get { return Item; } }
		/// <summary>
		/// Separators of the drop-down lists get the same system class as the menu's.
		/// </summary>
		protected override void PopulateDefaultCssClasses(Dictionary<string, string> cssClasses) {
			base.PopulateDefaultCssClasses(cssClasses);
			cssClasses.Add("Separator", BootstrapMenuCssClasses.ItemSeparatorSystemCssClass);
		}
		protected override void PopulateCssClassesList(List<string> list) {
			base.PopulateCssClassesList(list);
			list.Add(ItemKey);
		}
	}
}
