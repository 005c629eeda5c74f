/*
 * Renders a grid check cell as a Bootstrap checkbox, a state icon, both, or a non-breaking space.
 * The constructor fixes the two show flags and the data-toggle value.
 * CreateInternalCheckboxControl builds CheckBox and IconControl from those flags, and
 * PrepareControlHierarchy then decorates whichever of them exist. As IBSInternalCheckBoxOwner,
 * this class gives BootstrapInternalCheckBoxControl fixed answers: an inline checkbox input with
 * hidden text and no label, input id, icon or edit.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Utils;
using DevExpress.Web;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap.Internal {
    public class BootstrapCheckEditDisplayControl : CheckEditDisplayControl, IBSInternalCheckBoxOwner {
        public BootstrapCheckEditDisplayControl(CheckBoxProperties properties, CreateDisplayControlArgs args, bool showCheckBoxControl, bool showCheckBoxIcon, string checkBoxDataToggle) : base(properties, args) {
            ShowCheckBoxControl = showCheckBoxControl;
            ShowCheckBoxIcon = showCheckBoxIcon;
            CheckBoxDataToggle = checkBoxDataToggle;
        }
        string IBSInternalCheckBoxOwner.LabelText { get { return string.Empty; } }
        string IBSInternalCheckBoxOwner.InputID { get { return string.Empty; } }
        string IBSInternalCheckBoxOwner.InputType { get { return "checkbox"; } }
        bool IBSInternalCheckBoxOwner.InlineMode { get { return true; } }
        bool IBSInternalCheckBoxOwner.HideText { get { return true; } }
        /// <summary>
        /// The checkbox counts as enabled only when the control itself is enabled and
        /// ShowCheckBoxControl is true, so a checkbox that is not shown reports as disabled.
        /// </summary>
        bool IBSInternalCheckBoxOwner.Enabled { get { return Enabled && ShowCheckBoxControl; } }
        ASPxEdit IBSInternalCheckBoxOwner.CheckEdit { get { return null; } }
        public bool ShowCheckBoxControl { get; private set; }
        public bool ShowCheckBoxIcon { get; private set; }
        protected string CheckBoxDataToggle { get; private set; }
        string IBSInternalCheckBoxOwner.Icon { get { return null; } }
        protected WebControl IconControl { get; private set; }
        protected BootstrapInternalCheckBoxControl CheckBox { get; private set; }
        /// <summary>
        /// The result depends on the flags. With both parts shown, it is a plain Control holding
        /// the icon and then the checkbox. With one part, it is that part alone. With neither part,
        /// or with an icon that has no class for the current state, it is an &amp;nbsp; literal so
        /// the cell is not empty.
        /// </summary>
        protected override Control CreateInternalCheckboxControl() {
            if(ShowCheckBoxControl) {
                CheckBox = new BootstrapInternalCheckBoxControl(this);
            }
            if(ShowCheckBoxIcon) {
                IconControl = CreateIconControl();
            }
            if(CheckBox != null && IconControl != null)
                return new Control() { Controls = { IconControl, CheckBox } };
            if(IconControl != null)
                return IconControl;
            if(CheckBox != null)
                return CheckBox;
            return new LiteralControl("&nbsp;");
        }
        /// <summary>
        /// Picks the icon key from CheckState and asks the grid editor's CSS classes for it.
        /// SkinOwner must implement IBootstrapGridCssClassesOwner here, because owner is used
        /// without a null check. An empty class, or any other state, returns null.
        /// </summary>
        protected WebControl CreateIconControl() {
            string iconCssClass = string.Empty;
            var owner = SkinOwner as IBootstrapGridCssClassesOwner;
            if(CheckState == CheckState.Checked) {
                iconCssClass = owner.CssClassesEditor.GetIconCssClassForRender("IconCheckColumnChecked");
            }
            else if(CheckState == CheckState.Unchecked) {
                iconCssClass = owner.CssClassesEditor.GetIconCssClassForRender("IconCheckColumnUnchecked");
            }
            else if(CheckState == CheckState.Indeterminate) {
                iconCssClass = owner.CssClassesEditor.GetIconCssClassForRender("IconCheckColumnIndeterminate");
            }
            if(!string.IsNullOrEmpty(iconCssClass)) {
                IconControl = BootstrapRenderUtils.CreateIconControl(iconCssClass, false);
                return IconControl;
            }
            return null;
        }
        protected override void PrepareControlHierarchy() {
            base.PrepareControlHierarchy();

            // When accessibility is on, the icon gets checkbox attributes built from the current
            // CheckState.
            if(IconControl != null && SkinOwner.IsAccessibilityCompliant()) {
                var attributes = AccessibilityUtils.CreateCheckBoxAttributes("checkbox", this.CheckState);
                foreach(var attribute in attributes) {
                    IconControl.Attributes.Add(attribute.Key, attribute.Value);
                }
            }

            // When both parts are present, marker classes tell them apart: the icon gets
            // check-icon and the checkbox gets check-adaptive.
            if(IconControl != null && ShowCheckBoxControl) {
                RenderUtils.AppendDefaultDXClassName(IconControl, "check-icon");
            }
            // data-toggle is written only when the constructor received a non-empty value.
            if(CheckBox != null && !string.IsNullOrEmpty(CheckBoxDataToggle)) {
                CheckBox.Attributes["data-toggle"] = CheckBoxDataToggle;
            }
            if(CheckBox != null && ShowCheckBoxIcon) {
                RenderUtils.AppendDefaultDXClassName(CheckBox, "check-adaptive");
            }
        }
    }
}
