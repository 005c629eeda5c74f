using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// The error icon in an editor's feedback area. It carries the editor's error text as its
	/// tooltip and is shown only while the editor's value is invalid, so the client can show or
	/// hide it without a round trip.
	/// </summary>
	public class BootstrapEditErrorImageControl : ASPxInternalWebControl {
		public BootstrapEditErrorImageControl(ASPxEdit edit) {
			Edit = edit;
		}
		protected ASPxEdit Edit { get; private set; }
		protected override bool HasRootTag() {
			return true;
		}
		protected override HtmlTextWriterTag TagKey {
			get { return HtmlTextWriterTag.Span; }
		}
		protected override void PrepareControlHierarchy() {
			ID = "EI";
			// The icon is the error icon class of the validation settings (ErrorIconCssClass).
			string iconCssClass = Edit.ValidationSettings.ErrorImage.SpriteProperties.CssClass;
			BootstrapRenderUtils.PrepareIconControl(this, iconCssClass, Edit.IsAccessibilityCompliantRender(), Edit.DesignMode);
			RenderUtils.AppendDefaultDXClassName(this, "dxbs-edit-error-image");
			bool hasError = !Edit.IsValid || (Edit.DesignMode && Edit.ShowErrorFrame);
			if(hasError && !string.IsNullOrEmpty(Edit.ErrorText))
				ToolTip = Edit.ErrorText;
			RenderUtils.SetVisibility(this, hasError, true);
		}
	}
}
