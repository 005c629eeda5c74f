using DevExpress.Web.Rendering;

namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// A card view command or custom button: the grid view's Bootstrap button, told apart by the
	/// client through the card view's data-toggle names (a custom button by the custom card
	/// toggle and its ID in data-args).
	/// </summary>
	public class BootstrapCardViewCommandButtonControl : BootstrapGridViewCommandColumnButtonControl {
		public BootstrapCardViewCommandButtonControl(ASPxGridCommandButtonEventArgs args, BootstrapCardView grid,
			GetCommandColumnButtonClickHandlerArgs getClickHandlerArgs, bool postponeClick)
			: base(args, grid, getClickHandlerArgs, postponeClick) {
		}
		public BootstrapCardViewCommandButtonControl(ASPxGridCustomCommandButtonEventArgs args, BootstrapCardView grid,
			GetCommandColumnButtonClickHandlerArgs getClickHandlerArgs, bool postponeClick)
			: base(args, grid, getClickHandlerArgs, postponeClick) {
		}
		protected new BootstrapCardView Grid { get { return (BootstrapCardView)base.Grid; } }
		protected override void PrepareControlHierarchy() {
			base.PrepareControlHierarchy();
			string toggle = IsCustomButton ? BootstrapCardViewRenderHelper.CustomCardCommandToggle
				: BootstrapCardViewRenderHelper.GetCommandToggle(AdapterInstance.ButtonType, Grid.RenderHelper.AllowBatchEditing);
			if(string.IsNullOrEmpty(toggle))
				ButtonControl.Attributes.Remove("data-toggle");
			else
				ButtonControl.Attributes["data-toggle"] = toggle;
		}
	}
}
