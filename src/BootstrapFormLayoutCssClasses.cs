/*
 * Holds user-set CSS class names for the parts of a form layout item, storing each one under a
 * string key through the base GetCssClass/SetCssClass pair. PopulateCssClassesList appends the
 * four item keys after the base keys, so the strings in the properties and in that list must match
 * exactly. The grid variant overrides Control so it reads and writes the ControlCssClassKey entry
 * directly.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace DevExpress.Web.Bootstrap {
    public class BootstrapFormLayoutCssClasses : BootstrapCssClasses {
        /// <summary>
        /// These are fixed system class names for the layout and its control, visible to derived
        /// and same-assembly code.
        /// </summary>
        internal protected const string FormLayoutSystemCssClass = "dxbs-fl";
        internal protected const string FormLayoutControlSystemCssClass = "dxbs-fl-ctrl";
        public BootstrapFormLayoutCssClasses(ASPxWebControl control) : base(control) { }
        [AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapFormLayoutCssClassesItem"), DefaultValue(""), Localizable(false), NotifyParentProperty(true)]
        public string Item { get { return GetCssClass("Item"); } set { SetCssClass("Item", value); } }
        [NotifyParentProperty(true), AutoFormatEnable, DefaultValue(""), DevExpressWebBootstrapLocalizedDescription("BootstrapFormLayoutCssClassesItemCaption"), Localizable(false)]
        public string ItemCaption { get { return GetCssClass("ItemCaption"); } set { SetCssClass("ItemCaption", value); } }
        [NotifyParentProperty(true), DevExpressWebBootstrapLocalizedDescription("BootstrapFormLayoutCssClassesItemControl"), AutoFormatEnable, Localizable(false), DefaultValue("")]
        public string ItemControl { get { return GetCssClass("ItemControl"); } set { SetCssClass("ItemControl", value); } }
        [NotifyParentProperty(true), AutoFormatEnable, DefaultValue(""), DevExpressWebBootstrapLocalizedDescription("BootstrapFormLayoutCssClassesItemHelpText"), Localizable(false)]
        public string ItemHelpText { get { return GetCssClass("ItemHelpText"); } set { SetCssClass("ItemHelpText", value); } }
        protected override void PopulateCssClassesList(List<string> list) {
            base.PopulateCssClassesList(list);
            // If a key is left out of this list, it is not registered with the others, even though
            // its property still stores a value.
            list.AddRange(new List<string>() { "Item", "ItemCaption", "ItemControl", "ItemHelpText" });
        }
    }
    public class BootstrapGridFormLayoutCssClasses : BootstrapFormLayoutCssClasses {
        public BootstrapGridFormLayoutCssClasses(ASPxWebControl grid) : base(grid) { }
        /// <summary>
        /// Control goes straight to the ControlCssClassKey entry instead of using the base
        /// implementation.
        /// </summary>
        public override string Control { get { return GetCssClass(ControlCssClassKey); } set { SetCssClass(ControlCssClassKey, value); } }
    }
}
