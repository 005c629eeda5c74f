/*
 * Holds the Bootstrap-specific option for checkbox and radio editors, a single InlineMode flag
 * kept in the owner's property store with false as its default, and copies it between instances
 * through Assign.
 */
using System.ComponentModel;
using System.Security.Permissions;
using DevExpress.Web.Internal;
namespace DevExpress.Web.Bootstrap {

    public class BootstrapCheckboxAndRadioBootstrapSpecificSettings : PropertiesBase {

        public BootstrapCheckboxAndRadioBootstrapSpecificSettings(ASPxWebControl owner)
            : base(owner) { }

        [DefaultValue(false), AutoFormatEnable]
        [Category("Appearance")]
        [NotifyParentProperty(true)]
        public bool InlineMode {
            get { return GetBoolProperty("InlineMode", false); }
            set { SetBoolProperty("InlineMode", false, value); }
        }

        public override void Assign(PropertiesBase source) {
            base.Assign(source);

            BootstrapCheckboxAndRadioBootstrapSpecificSettings settings = source as BootstrapCheckboxAndRadioBootstrapSpecificSettings;
            // A source of any other PropertiesBase type only gets the base copy, and InlineMode
            // stays unchanged.
            if(settings != null)
                InlineMode = settings.InlineMode;
        }
    }
}
