using System;
using DevExpress.Web.Internal;
using DevExpress.Web.Rendering;

namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// A command button of the grid view: the Bootstrap button of BootstrapGridCommandColumnButtonControl
	/// that also tells the client which command it is (a built-in button its CommandToggles entry,
	/// a custom button the custom-row toggle and its ID in data-args) and which row it acts on.
	/// </summary>
	public class BootstrapGridViewCommandColumnButtonControl : BootstrapGridCommandColumnButtonControl {
		public BootstrapGridViewCommandColumnButtonControl(ASPxGridCommandButtonEventArgs args, ASPxGridBase grid,
			GetCommandColumnButtonClickHandlerArgs getClickHandlerArgs, bool postponeClick)
			: base(args, grid, getClickHandlerArgs, postponeClick) {
		}
		public BootstrapGridViewCommandColumnButtonControl(ASPxGridCustomCommandButtonEventArgs args, ASPxGridBase grid,
			GetCommandColumnButtonClickHandlerArgs getClickHandlerArgs, bool postponeClick)
			: base(args, grid, getClickHandlerArgs, postponeClick) {
		}
		protected override void PrepareControlHierarchy() {
			base.PrepareControlHierarchy();
			if(AdapterInstance is CustomButtonAdapter) {
				ButtonControl.Attributes["data-toggle"] = BootstrapGridViewRenderHelper.CustomRowCommandToggle;
				ButtonControl.Attributes["data-args"] = AdapterInstance.ButtonID;
			} else {
				string toggle = GetCommandToggle(AdapterInstance.ButtonType);
				if(!string.IsNullOrEmpty(toggle))
					ButtonControl.Attributes["data-toggle"] = toggle;
			}
			if(AdapterInstance.VisibleIndex >= 0)
				ButtonControl.Attributes["data-visibleindex"] = AdapterInstance.VisibleIndex.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		protected static string GetCommandToggle(GridCommandButtonType buttonType) {
			string toggle;
			if(BootstrapGridViewRenderHelper.CommandToggles.TryGetValue(buttonType, out toggle))
				return toggle;
			if(BootstrapGridViewRenderHelper.CommandToggles.TryGetValue(GridRenderHelper.GetButtonPlaceType(buttonType), out toggle))
				return toggle;
			return string.Empty;
		}
	}
}
