/*
 * Groups the Bootstrap card view's popup settings. Customization-window and filter-control
 * settings are hidden from the designer and serialization. Header-filter and edit-form settings
 * are exposed typed as their Bootstrap classes. The factory overrides create those Bootstrap
 * instances, and the properties cast the base values back, so each factory and its property must
 * agree on the type.
 */
using System.ComponentModel;
using System.Web.UI;
using DevExpress.Utils;

namespace DevExpress.Web.Bootstrap {
    public class BootstrapCardViewPopupControlSettings : ASPxCardViewPopupControlSettings {
        public BootstrapCardViewPopupControlSettings(ASPxCardView grid)
            : base(grid) {
        }

        [EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public new CardViewCustomizationWindowPopupSettings CustomizationWindow {
            get { return base.CustomizationWindow; }
        }
        [EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public new CardViewFilterControlPopupSettings FilterControl {
            get { return base.FilterControl; }
        }

        /// <summary>
        /// Persisted as an inner element in markup, and its child values are serialized as content
        /// rather than as a single attribute.
        /// </summary>
        [NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty), AutoFormatDisable, DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new BootstrapCardViewHeaderFilterPopupSettings HeaderFilter {
            get { return (BootstrapCardViewHeaderFilterPopupSettings)base.HeaderFilter; }
        }
        [NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty), AutoFormatDisable, DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new BootstrapCardViewEditFormPopupSettings EditForm {
            get { return (BootstrapCardViewEditFormPopupSettings)base.EditForm; }
        }

        /// <summary>
        /// Both factories pass Grid to the Bootstrap constructors, which take an ASPxCardView. The
        /// returned types are exactly the ones HeaderFilter and EditForm cast to.
        /// </summary>
        protected override GridHeaderFilterPopupSettings CreateHeaderFilterPopupSettings() {
            return new BootstrapCardViewHeaderFilterPopupSettings(Grid);
        }
        protected override GridEditFormPopupSettings CreateEditFormSettings() {
            return new BootstrapCardViewEditFormPopupSettings(Grid);
        }
    }
}
