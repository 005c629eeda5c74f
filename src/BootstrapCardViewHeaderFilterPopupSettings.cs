/*
 * Bootstrap variant of the card view header-filter popup settings. It adds no behaviour. It only
 * hides the collapse-button and shadow options from the designer, markup serialization and code
 * completion, while reads and writes still pass straight through to the base settings.
 */
using System.ComponentModel;
using DevExpress.Utils;

namespace DevExpress.Web.Bootstrap {
    public class BootstrapCardViewHeaderFilterPopupSettings : CardViewHeaderFilterPopupSettings {
        public BootstrapCardViewHeaderFilterPopupSettings(ASPxCardView grid)
            : base(grid) {
        }

        [EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public new bool ShowCollapseButton {
            get { return base.ShowCollapseButton; }
            set { base.ShowCollapseButton = value; }
        }
        [EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public new bool ShowShadow {
            get { return base.ShowShadow; }
            set { base.ShowShadow = value; }
        }
    }
}
