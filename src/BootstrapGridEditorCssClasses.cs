/*
 * Adds one accessor that renders the class stored under the Hyperlink key for grid display
 * controls, passing the flags false and true to GetCssClassForRender.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web;

namespace DevExpress.Web.Bootstrap {
    public class BootstrapGridEditorCssClasses : BootstrapEditorCssClasses {
        public BootstrapGridEditorCssClasses(ASPxWebControl control) : base(control) { }
        protected internal string GetHyperlinkDisplayControlCssClass() { return GetCssClassForRender("Hyperlink", false, true); }
    }
}
