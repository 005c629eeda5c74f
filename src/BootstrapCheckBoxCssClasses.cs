/*
 * Maps the shared editor CSS class set onto a check box. The generic Control class name reads and
 * writes the inherited CheckBox slot, so both names share one value. Caption stays usable from
 * code but is hidden from designers, property grids and serialization.
 */
using System.ComponentModel;

namespace DevExpress.Web.Bootstrap {
	public class BootstrapCheckBoxCssClasses: BootstrapEditorCssClassesBase {
		public BootstrapCheckBoxCssClasses(ASPxWebControl control) : base(control) { }
		[LocalizableAttribute(false), AutoFormatEnableAttribute, NotifyParentProperty(true), DefaultValue(""), DevExpressWebBootstrapLocalizedDescription("BootstrapCheckBoxCssClassesControl")]
		public override string Control {
			get { return CheckBox; }
			set { CheckBox = value; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public string Caption {
			get { return base.Caption; }
			set { base.Caption = value; }
		}
	}
}
