using System.Web.UI.WebControls;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// The file picker of the Bootstrap binary image: an upload control whose file input is a
	/// Bootstrap form control. The binary image makes it for itself (CreateUploadControl), so it
	/// has no licence check of its own.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	public class BootstrapUploadControl : ASPxUploadControl {
		public BootstrapUploadControl() { }
		public override void RegisterStyleSheets() {
			BootstrapRenderUtils.RegisterSystemCss(Page, DesignMode);
		}
		protected override void PrepareControlHierarchy() {
			base.PrepareControlHierarchy();
			if(FileInput != null)
				BootstrapRenderUtils.SetRenderElement(FileInput, BootstrapRenderElement.FormControl);
		}
	}
}
