/*
 * Holds the CSS classes a user can set on the parts of the popup's modal dialog and registers
 * their keys with the base class collection. PopulateDefaultCssClasses gives the root key its
 * system class, and PopulateCssClassesList names the six part keys. Each property reads and writes
 * through GetCssClass and SetCssClass with a key string, so a property and its list entry must use
 * the same string.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// The classes of the popup's modal dialog parts. The root carries the "dxbs-popup" system
	/// class; the others have no default and render only what is set.
	/// </summary>
	public class BootstrapPopupControlCssClasses : BootstrapCssClasses {
		public const string PopupControlSystemCssClass = "dxbs-popup";
		public BootstrapPopupControlCssClasses(ASPxWebControl control) : base(control) { }
		[AutoFormatEnable, NotifyParentProperty(true), DefaultValue(""), Localizable(false)]
		public string Dialog { get { return GetCssClass("Dialog"); } set { SetCssClass("Dialog", value); } }
		[AutoFormatEnable, NotifyParentProperty(true), DefaultValue(""), Localizable(false)]
		public string Header { get { return GetCssClass("Header"); } set { SetCssClass("Header", value); } }
		[AutoFormatEnable, NotifyParentProperty(true), DefaultValue(""), Localizable(false)]
		public string Content { get { return GetCssClass("Content"); } set { SetCssClass("Content", value); } }
		[AutoFormatEnable, NotifyParentProperty(true), DefaultValue(""), Localizable(false)]
		public string Footer { get { return GetCssClass("Footer"); } set { SetCssClass("Footer", value); } }
		[AutoFormatEnable, NotifyParentProperty(true), DefaultValue(""), Localizable(false)]
		public string CloseButton { get { return GetCssClass("CloseButton"); } set { SetCssClass("CloseButton", value); } }
		[AutoFormatEnable, NotifyParentProperty(true), DefaultValue(""), Localizable(false)]
		public string ModalBackground { get { return GetCssClass("ModalBackground"); } set { SetCssClass("ModalBackground", value); } }
		protected override void PopulateDefaultCssClasses(Dictionary<string, string> cssClasses) {
			base.PopulateDefaultCssClasses(cssClasses);
			// Dictionary.Add throws if the key is already present, so the base call must leave
			// ControlCssClassKey unset.
			cssClasses.Add(ControlCssClassKey, PopupControlSystemCssClass);
		}
		protected override void PopulateCssClassesList(List<string> list) {
			base.PopulateCssClassesList(list);
			// Each key here matches the string a property above passes to GetCssClass and
			// SetCssClass, so a new part property needs its key added here too.
			list.AddRange(new List<string>() { "Dialog", "Header", "Content", "Footer", "CloseButton", "ModalBackground" });
		}
	}
}
