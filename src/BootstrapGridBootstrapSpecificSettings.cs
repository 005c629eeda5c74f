/*
 * Holds one Sizing value for grid Bootstrap settings, stored through
 * GetEnumProperty/SetEnumProperty with NotSet as its default, and copies it in Assign.
 */
using System.ComponentModel;
using System.Web.UI;

namespace DevExpress.Web.Bootstrap {
    public class BootstrapGridBootstrapSpecificSettings : PropertiesBase {
        public BootstrapGridBootstrapSpecificSettings(ASPxWebControl owner) : base(owner) { }
        [AutoFormatEnable, NotifyParentProperty(true), DefaultValue(BootstrapSizing.NotSet)]
        public virtual BootstrapSizing Sizing { get { return (BootstrapSizing)GetEnumProperty("Sizing", BootstrapSizing.NotSet); } set { SetEnumProperty("Sizing", BootstrapSizing.NotSet, value); } }
        public override void Assign(PropertiesBase source) {
            base.Assign(source);
            var src = source as BootstrapGridBootstrapSpecificSettings;
            // A source of any other type still gets the base copy, but Sizing is left unchanged.
            if(src != null) {
                Sizing = src.Sizing;
            }
        }
    }
}
