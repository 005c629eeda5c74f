using System;
using DevExpress.Web.Internal;
using DevExpress.Web.Rendering;

namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// A grid view command or custom button drawn as a Bootstrap button (or a link, in any render
	/// mode but Button). The client tells the buttons apart by data-toggle: a built-in command gets
	/// its CommandToggles entry, a custom button the custom-row toggle and its ID in data-args. The
	/// row of a row button is given in data-visibleindex.
	/// </summary>
	public class BootstrapGridViewCommandColumnButtonControl : GridCommandColumnButtonControl, IBSInternalButtonOwner {
		public BootstrapGridViewCommandColumnButtonControl(ASPxGridCommandButtonEventArgs args, ASPxGridBase grid,
			GetCommandColumnButtonClickHandlerArgs getClickHandlerArgs, bool postponeClick)
			: base(new CommandButtonAdapter(args, grid), getClickHandlerArgs, postponeClick) {
		}
		public BootstrapGridViewCommandColumnButtonControl(ASPxGridCustomCommandButtonEventArgs args, ASPxGridBase grid,
			GetCommandColumnButtonClickHandlerArgs getClickHandlerArgs, bool postponeClick)
			: base(new CustomButtonAdapter(args, grid), getClickHandlerArgs, postponeClick) {
		}
		protected BootstrapInternalButtonControl ButtonControl { get; private set; }
		protected bool IsCustomButton { get { return AdapterInstance is CustomButtonAdapter; } }
		protected override void ClearControlFields() {
			ButtonControl = null;
		}
		protected override void CreateControlHierarchy() {
			ButtonControl = new BootstrapInternalButtonControl(this);
			Controls.Add(ButtonControl);
		}
		protected override void PrepareControlHierarchy() {
			// In image mode the button shows its icon only, and the text becomes the tooltip.
			if(AdapterInstance.ButtonRenderMode == GridCommandButtonRenderMode.Image)
				ButtonControl.ToolTip = GetButtonText();
			RenderUtils.AppendDefaultDXClassName(ButtonControl, AdapterInstance.Styles.Style.CssClass);
			if(IsCustomButton) {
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
		/// <summary>
		/// A command button type is looked up as it is, then by the name of its place (Edit is the
		/// data row's edit button).
		/// </summary>
		protected static string GetCommandToggle(GridCommandButtonType buttonType) {
			string toggle;
			if(BootstrapGridViewRenderHelper.CommandToggles.TryGetValue(buttonType, out toggle))
				return toggle;
			if(BootstrapGridViewRenderHelper.CommandToggles.TryGetValue(GridRenderHelper.GetButtonPlaceType(buttonType), out toggle))
				return toggle;
			return string.Empty;
		}
		protected internal override void AssignInnerControlCssClass(string cssClass) {
			RenderUtils.AppendDefaultDXClassName(ButtonControl, cssClass);
		}
		string IBSInternalButtonOwner.Text { get { return AdapterInstance.ButtonRenderMode != GridCommandButtonRenderMode.Image ? GetButtonText() : string.Empty; } }
		BootstrapRenderOption IBSInternalButtonOwner.RenderOption { get { return AdapterInstance.ButtonRenderMode != GridCommandButtonRenderMode.Button ? BootstrapRenderOption.Link : BootstrapRenderOption.Default; } }
		BootstrapSizing IBSInternalButtonOwner.Sizing { get { return BootstrapSizing.Normal; } }
		BootstrapBadgeProperties IBSInternalButtonOwner.Badge { get { return null; } }
		bool IBSInternalButtonOwner.ClientVisible { get { return true; } }
		bool IBSInternalButtonOwner.SubmitBehavior { get { return false; } }
		string IBSInternalButtonOwner.Name { get { return string.Empty; } }
		string IBSInternalButtonOwner.Value { get { return string.Empty; } }
		bool IBSInternalButtonOwner.Enabled { get { return AdapterInstance.ButtonEnabled && Grid.IsEnabled(); } }
		bool IBSInternalButtonOwner.IsCheckable { get { return false; } }
		bool IBSInternalButtonOwner.Checked { get { return false; } }
		bool IBSInternalButtonOwner.AccessibilityCompliant { get { return Grid.IsAccessibilityCompliantRender(); } }
		ImagePosition IBSInternalButtonOwner.ImagePosition { get { return ImagePosition.Left; } }
		string IBSInternalButtonOwner.TextCssClass { get { return string.Empty; } }
		string IBSInternalButtonOwner.IconCssClass { get { return AdapterInstance.Image.SpriteProperties.CssClass; } }
	}
}
