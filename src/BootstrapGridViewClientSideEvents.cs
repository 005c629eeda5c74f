/*
 * Declares a Bootstrap-specific set of grid client-side events on top of GridViewClientSideEvents.
 * Five inherited event properties are redeclared with new and hidden from the designer,
 * IntelliSense and serialization. Each property still forwards to its base property, so a value
 * set through either one is the same value.
 */
using DevExpress.Utils;
using DevExpress.Web;
using DevExpress.Web.Internal;
using System.ComponentModel;
using System.Web.UI.WebControls;

namespace DevExpress.Web.Bootstrap {
	public class BootstrapGridViewClientSideEvents : GridViewClientSideEvents {
		/// <summary>
		/// Hidden from the property grid, code completion and designer serialization; the value is
		/// still read and written through the base property.
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false)
		]
		public new string ColumnResized {
			get { return base.ColumnResized; }
			set { base.ColumnResized = value; }
		}
		/// <summary>
		/// Uses the same hiding attributes as ColumnResized; attribute order has no effect.
		/// </summary>
		[
		Browsable(false),
		EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public new string ColumnResizing {
			get { return base.ColumnResizing; }
			set { base.ColumnResizing = value; }
		}
		[
		Browsable(false),
		EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public new string ContextMenu {
			get { return base.ContextMenu; }
			set { base.ContextMenu = value; }
		}
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false),
		EditorBrowsable(EditorBrowsableState.Never)
		]
		public new string ContextMenuItemClick {
			get { return base.ContextMenuItemClick; }
			set { base.ContextMenuItemClick = value; }
		}
		/// <summary>
		/// Like the others, this is only hidden. Setting it from code still updates the base
		/// property.
		/// </summary>
		[
		Browsable(false),
		EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public new string CustomizationWindowCloseUp {
			get { return base.CustomizationWindowCloseUp; }
			set { base.CustomizationWindowCloseUp = value; }
		}
	}
}
