/*
 * Hides the two width-storing cookie options, StoreColumnsWidth and StoreControlWidth, from the
 * property grid, IntelliSense and designer serialization. Reads and writes still go straight to
 * the base grid cookie settings.
 */
using DevExpress.Web;
using System.ComponentModel;

namespace DevExpress.Web.Bootstrap {
	public class BootstrapGridViewCookiesSettings : ASPxGridViewCookiesSettings {

		public BootstrapGridViewCookiesSettings(ASPxGridView grid)
			: base(grid) {
		}
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new bool StoreColumnsWidth {
			get { return base.StoreColumnsWidth; }
			set { base.StoreColumnsWidth = value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new bool StoreControlWidth {
			get { return base.StoreControlWidth; }
			set { base.StoreControlWidth = value; }
		}
	}
}
