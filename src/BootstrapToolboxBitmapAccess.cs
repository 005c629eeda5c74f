/*
 * Declares an internal, empty subclass of ToolboxBitmapAccess whose constructor adds nothing to
 * the base.
 */
using System.ComponentModel.Design;

namespace DevExpress.Web.Bootstrap {
    class BootstrapToolboxBitmapAccess : ToolboxBitmapAccess {
		public BootstrapToolboxBitmapAccess()  {
		}
	}
}
