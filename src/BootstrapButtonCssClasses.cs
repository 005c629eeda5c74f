/*
 * Adds two named CSS class slots, Icon and Text, to the Bootstrap CSS class settings of a button.
 * Both are read and written through the base class's keyed GetCssClass and SetCssClass calls, with
 * the key matching the property name.
 */
using DevExpress.Utils;
using DevExpress.Web;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;

namespace DevExpress.Web.Bootstrap {
	public class BootstrapButtonCssClasses : BootstrapCssClasses {
		/// <summary>
		/// This is the same class name that BootstrapInternalButtonControl appends to its root
		/// element in PrepareControlHierarchy.
		/// </summary>
		public const string ButtonSystemCssClass = "dxbs-button";
		public BootstrapButtonCssClasses(ASPxWebControl control)
			: base(control) {
		}
		[AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapButtonCssClassesIcon"), NotifyParentProperty(true), DefaultValue(""), Localizable(false)]
		public string Icon {
			get { return GetCssClass("Icon"); }
			set { SetCssClass("Icon", value); }
		}
		[DevExpressWebBootstrapLocalizedDescription("BootstrapButtonCssClassesText"), NotifyParentProperty(true), DefaultValue(""), AutoFormatEnable, Localizable(false)]
		public string Text {
			get { return GetCssClass("Text"); }
			set { SetCssClass("Text", value); }
		}
		protected override void PopulateCssClassesList(List<string> list) {
			base.PopulateCssClassesList(list);
			// The base entries are added first, then the two keys that Icon and Text pass to
			// GetCssClass and SetCssClass.
			list.AddRange(new List<string> { "Icon", "Text" });
		}
	}
}
