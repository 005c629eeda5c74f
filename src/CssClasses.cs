/*
 * CSS class sets for the Bootstrap list box, check box list and radio button list. They re-point
 * the shared Control and Item properties onto the base slot specific to each control kind, so one
 * property name sets the right class per control. The list-box set also adds the list-box item
 * class to the client class dictionary under the key "lbi".
 */
using System.Collections.Generic;
using System.ComponentModel;

using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	public class BootstrapListEditCssClasses : BootstrapEditorCssClassesBase {
		public BootstrapListEditCssClasses(ASPxWebControl control) : base(control) { }
		[AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapListEditCssClassesControl"), DefaultValue(""), LocalizableAttribute(false), NotifyParentProperty(true)]
		public override string Control { get { return ListBox; } set { ListBox = value; } }
		[AutoFormatEnable, LocalizableAttribute(false), DevExpressWebBootstrapLocalizedDescription("BootstrapListEditCssClassesItem"), NotifyParentProperty(true), DefaultValue("")]
		public string Item { get { return ListBoxItem; } set { ListBoxItem = value; } }
		protected override void PopulateClientCssClasses(Dictionary<string, string> dictionary) {
			base.PopulateClientCssClasses(dictionary);
			// Dictionary.Add throws ArgumentException if the base has already put an "lbi" key in
			// the dictionary.
			dictionary.Add("lbi", GetListBoxItemCssClass());
		}
	}
	public class BootstrapCheckBoxListCssClasses : BootstrapListEditCssClasses {
		public BootstrapCheckBoxListCssClasses(ASPxWebControl control) : base(control) { }
		[AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapCheckBoxListCssClassesControl"), NotifyParentProperty(true), DefaultValue(""), LocalizableAttribute(false)]
		public override string Control { get { return CheckBoxList; } set { CheckBoxList = value; } }
		[AutoFormatEnable, LocalizableAttribute(false), DevExpressWebBootstrapLocalizedDescription("BootstrapCheckBoxListCssClassesItem"), NotifyParentProperty(true), DefaultValue("")]
		public new string Item { get { return CheckBox; } set { CheckBox = value; } }
	}
	public class BootstrapRadioButtonListCssClasses : BootstrapListEditCssClasses {
		public BootstrapRadioButtonListCssClasses(ASPxWebControl control) : base(control) { }
		[AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapRadioButtonListCssClassesControl"), DefaultValue(""), NotifyParentProperty(true), LocalizableAttribute(false)]
		public override string Control { get { return RadioButtonList; } set { RadioButtonList = value; } }
		[AutoFormatEnable, LocalizableAttribute(false), NotifyParentProperty(true), DevExpressWebBootstrapLocalizedDescription("BootstrapRadioButtonListCssClassesItem"), DefaultValue("")]
		public new string Item { get { return RadioButton; } set { RadioButton = value; } }
	}
}
