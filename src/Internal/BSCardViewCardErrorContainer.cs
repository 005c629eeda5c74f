using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// The editing error of the card under edit: the error text of the failed update in a danger
	/// alert between the card's header and body.
	/// </summary>
	public class BSCardViewCardErrorContainer : BSCardViewCardControlBase {
		public BSCardViewCardErrorContainer(BootstrapCardViewRenderHelper renderHelper, int visibleIndex) : base(renderHelper, visibleIndex) { }
		protected override void CreateControlHierarchy() {
			Controls.Add(RenderUtils.CreateLiteralControl(RenderHelper.EditingErrorText));
		}
		protected override void PrepareControlHierarchy() {
			BootstrapRenderUtils.SetRenderElement(this, BootstrapRenderElement.Alert, BootstrapRenderOption.Danger);
		}
	}
}
