/*
 * Specializes the card view's popup edit-form settings for the Bootstrap control. It hides four
 * window-chrome options (collapse, maximize, pin, shadow) from the designer, markup serialization
 * and code completion, while their getters and setters still pass straight through to the base
 * settings. It also swaps in a Bootstrap-specific adaptivity settings object. The factory override
 * creates that object, and SettingsAdaptivity casts the base value back to the Bootstrap type, so
 * the two must stay in step.
 */
using System.ComponentModel;
using System.Web.UI;
using DevExpress.Utils;

namespace DevExpress.Web.Bootstrap {
    public class BootstrapCardViewEditFormPopupSettings : CardViewEditFormPopupSettings {
        public BootstrapCardViewEditFormPopupSettings(ASPxCardView grid)
            : base(grid) {
        }

        /// <summary>
        /// Hiding with `new` only changes how the property is exposed. Code that already reads or
        /// sets these values through this type still reaches the base state unchanged.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public new bool ShowCollapseButton {
            get { return base.ShowCollapseButton; }
            set { base.ShowCollapseButton = value; }
        }
        [EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public new bool ShowMaximizeButton {
            get { return base.ShowMaximizeButton; }
            set { base.ShowMaximizeButton = value; }
        }
        [EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public new bool ShowPinButton {
            get { return base.ShowPinButton; }
            set { base.ShowPinButton = value; }
        }
        [EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public new bool ShowShadow {
            get { return base.ShowShadow; }
            set { base.ShowShadow = value; }
        }
        [NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), PersistenceMode(PersistenceMode.InnerProperty)]
        public new BootstrapGridPopupEditFormAdaptivitySettings SettingsAdaptivity {
            get { return (BootstrapGridPopupEditFormAdaptivitySettings)base.SettingsAdaptivity; }
        }

        /// <summary>
        /// Whatever type this returns is what SettingsAdaptivity casts to. If a different subclass
        /// were returned, reading SettingsAdaptivity would throw InvalidCastException.
        /// </summary>
        protected override GridPopupControlAdaptivitySettings CreateAdaptivitySettings() {
            return new BootstrapGridPopupEditFormAdaptivitySettings(Owner);
        }
    }
}
