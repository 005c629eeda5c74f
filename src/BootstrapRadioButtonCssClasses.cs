/*
 * Maps the shared editor CSS class set onto a radio button. The generic Control class name reads
 * and writes the inherited RadioButton slot, so both names hold one value. Caption remains for
 * code but is hidden from designers and serialization.
 */
using System.ComponentModel;
using DevExpress.Web;

namespace DevExpress.Web.Bootstrap {
	public class BootstrapRadioButtonCssClasses: BootstrapEditorCssClassesBase {
		public BootstrapRadioButtonCssClasses(ASPxWebControl control) : base(control) { }
		[LocalizableAttribute(false), AutoFormatEnableAttribute, NotifyParentProperty(true), DefaultValue(""), DevExpressWebBootstrapLocalizedDescription("BootstrapRadioButtonCssClassesControl")]
		public override string Control {
			get { return RadioButton; }
			set { RadioButton = value; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public string Caption {
			get { return base.Caption; }
			set { base.Caption = value; }
		}
	}
}
