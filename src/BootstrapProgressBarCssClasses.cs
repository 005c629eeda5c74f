/*
 * Maps the editor's Control CSS class onto ProgressBar, so reading or writing Control reads or
 * writes ProgressBar, and the two always hold the same value.
 */
namespace DevExpress.Web.Bootstrap {
	using System.ComponentModel;
	public class BootstrapProgressBarCssClasses : BootstrapEditorCssClassesBase {
		public BootstrapProgressBarCssClasses(ASPxWebControl control): base (control) {
		}
		[DefaultValueAttribute("")]
		[AutoFormatEnableAttribute]
		[LocalizableAttribute(false)]
		[NotifyParentPropertyAttribute(true)]
		[DevExpressWebBootstrapLocalizedDescription("BootstrapProgressBarCssClassesControl")]
		public override string Control {
			get { return ProgressBar; }
			set { ProgressBar = value; }
		}
	}
}
