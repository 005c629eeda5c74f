/*
 * CSS class settings for BootstrapHyperLink. Control maps onto the inherited Hyperlink class and
 * Caption is hidden. Icon is not stored here; it is forwarded to the owner's
 * Properties.IconCssClass. If the owner is not a BootstrapHyperLink, Icon reads as empty and
 * writes are dropped. Assign copies Icon after the base copy.
 */
using System;
using System.ComponentModel;

namespace DevExpress.Web.Bootstrap {
    public class BootstrapHyperlinkCssClasses : BootstrapEditorCssClassesBase {
        public BootstrapHyperlinkCssClasses(ASPxWebControl control) : base(control) { }
        /// <summary>
        /// This is null when OwnerControl is some other control type, and Icon checks for that
        /// before using it.
        /// </summary>
        protected BootstrapHyperLink HyperlinkControl { get { return OwnerControl as BootstrapHyperLink; } }
        [AutoFormatEnable, NotifyParentProperty(true), Localizable(false), DevExpressWebBootstrapLocalizedDescription("BootstrapHyperlinkCssClassesIcon"), DefaultValue("")]
        public string Icon { get { if(HyperlinkControl == null) return String.Empty; return HyperlinkControl.Properties.IconCssClass; } set { if(HyperlinkControl != null) HyperlinkControl.Properties.IconCssClass = value; } }
        [DevExpressWebBootstrapLocalizedDescription("BootstrapHyperlinkCssClassesControl"), AutoFormatEnable, DefaultValue(""), Localizable(false), NotifyParentProperty(true)]
        public override string Control { get { return Hyperlink; } set { Hyperlink = value; } }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new string Caption { get { return base.Caption; } set { base.Caption = value; } }
        /// <summary>
        /// Icon is copied through the owner's properties, so this copy takes effect only when both
        /// objects belong to a BootstrapHyperLink.
        /// </summary>
        public override void Assign(PropertiesBase source) {
            base.Assign(source);
            var src = source as BootstrapHyperlinkCssClasses;
            if(src != null) {
                Icon = src.Icon;
            }
        }
    }
}
