using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// The footer of a card, as the card header is made: the card footer template when there is
	/// one, else the default text.
	/// </summary>
	public class BSCardViewCardFooter : BSCardViewCardControlBase {
		public BSCardViewCardFooter(BootstrapCardViewRenderHelper renderHelper, int visibleIndex) : base(renderHelper, visibleIndex) { }
		protected override void CreateControlHierarchy() {
			if(RenderHelper.AddCardFooterTemplateControl(VisibleIndex, this))
				return;
			Controls.Add(RenderUtils.CreateLiteralControl("Footer"));
		}
		protected override void PrepareControlHierarchy() {
			BootstrapRenderUtils.SetRenderElement(this, BootstrapRenderElement.PanelFooter);
			RenderUtils.AppendDefaultDXClassName(this, CssClasses.GetCssClassForRender("CardFooter"));
		}
	}
}
