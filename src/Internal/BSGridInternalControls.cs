/*
 * Renders grid command and custom buttons as Bootstrap buttons.
 * BootstrapGridCommandColumnButtonControl wraps either kind in an adapter and builds a single
 * BootstrapInternalButtonControl. It acts as that button's IBSInternalButtonOwner, so the button
 * reads its text, icon, enabled state and render option from the adapter and grid through the
 * interface members. The card view subclass adds the card command CSS class and data-toggle
 * attributes that tell standard command buttons apart from custom ones.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Data;
using DevExpress.Web.Internal;
using DevExpress.Web.Rendering;

namespace DevExpress.Web.Bootstrap.Internal {
	#region BootstrapGridCommandColumnButtonControl
	/// <summary>
	/// Both constructors differ only in the adapter they build: CommandButtonAdapter for standard
	/// commands and CustomButtonAdapter for custom buttons.
	/// </summary>
	public class BootstrapGridCommandColumnButtonControl : GridCommandColumnButtonControl, IBSInternalButtonOwner {
		public BootstrapGridCommandColumnButtonControl(ASPxGridCommandButtonEventArgs args, ASPxGridBase grid,
			GetCommandColumnButtonClickHandlerArgs getClickHandlerArgs, bool postponeClick)
			: base(new CommandButtonAdapter(args, grid), getClickHandlerArgs, postponeClick) {
		}
		public BootstrapGridCommandColumnButtonControl(ASPxGridCustomCommandButtonEventArgs args, ASPxGridBase grid,
			GetCommandColumnButtonClickHandlerArgs getClickHandlerArgs, bool postponeClick)
			: base(new CustomButtonAdapter(args, grid), getClickHandlerArgs, postponeClick) {
		}
		/// <summary>
		/// Set in CreateControlHierarchy, which must run before PrepareControlHierarchy and
		/// AssignInnerControlCssClass use it.
		/// </summary>
		protected BootstrapInternalButtonControl ButtonControl { get; private set; }
		protected override void CreateControlHierarchy() {
			ButtonControl = new BootstrapInternalButtonControl(this);
			Controls.Add(ButtonControl);
		}
		protected override void PrepareControlHierarchy() {
			// In Image mode the button text moves to the tooltip, because the Text member returns
			// an empty string in that mode.
			if (AdapterInstance.ButtonRenderMode == GridCommandButtonRenderMode.Image)
				ButtonControl.ToolTip = GetButtonText();
			RenderUtils.AppendDefaultDXClassName(ButtonControl, AdapterInstance.Styles.Style.CssClass);
			// The data-encodeHtml attribute is written only when EncodeHtml is true, so its value
			// is always the script form of true.
			if(Grid.SettingsCommandButton.EncodeHtml)
				ButtonControl.Attributes.Add("data-encodeHtml", HtmlConvertor.ToScript(Grid.SettingsCommandButton.EncodeHtml));
		}
		protected internal override void AssignInnerControlCssClass(string cssClass) {
			RenderUtils.AppendDefaultDXClassName(ButtonControl, cssClass);
		}
		#region IBootstrapInternalButton
		bool IBSInternalButtonOwner.AccessibilityCompliant { get { return Grid.IsAccessibilityCompliantRender(); } }
		bool IBSInternalButtonOwner.Checked { get { return false; } }
		bool IBSInternalButtonOwner.ClientVisible { get { return true; } }
		/// <summary>
		/// Disabled when either the adapter disables the button or the whole grid is disabled.
		/// </summary>
		bool IBSInternalButtonOwner.Enabled { get { return AdapterInstance.ButtonEnabled && Grid.RenderHelper.IsGridEnabled; } }
		string IBSInternalButtonOwner.IconCssClass { get { return AdapterInstance.Image.SpriteProperties.CssClass; } }
		ImagePosition IBSInternalButtonOwner.ImagePosition { get { return ImagePosition.Left; } }
		bool IBSInternalButtonOwner.IsCheckable { get { return false; } }
		string IBSInternalButtonOwner.Name { get { return string.Empty; } }
		/// <summary>
		/// Any mode other than Button renders as a link, for example Image or Link mode; only
		/// Button mode gets the default button look.
		/// </summary>
		BootstrapRenderOption IBSInternalButtonOwner.RenderOption { get { return AdapterInstance.ButtonRenderMode != GridCommandButtonRenderMode.Button ? BootstrapRenderOption.Link : BootstrapRenderOption.Default; } }
		BootstrapSizing IBSInternalButtonOwner.Sizing { get { return BootstrapSizing.Normal; } }
		BootstrapBadgeProperties IBSInternalButtonOwner.Badge { get { return null; } }
		bool IBSInternalButtonOwner.SubmitBehavior { get { return false; } }
		string IBSInternalButtonOwner.Text { get { return AdapterInstance.ButtonRenderMode != GridCommandButtonRenderMode.Image ? GetButtonText() : string.Empty; } }
		string IBSInternalButtonOwner.TextCssClass { get { return string.Empty; } }
		string IBSInternalButtonOwner.Value { get { return string.Empty; } }
		#endregion
	}
	#endregion
	#region BootstrapCardViewCommandColumnButtonControl
	public class BootstrapCardViewCommandColumnButtonControl : BootstrapGridCommandColumnButtonControl {
		public BootstrapCardViewCommandColumnButtonControl(ASPxGridCommandButtonEventArgs args, ASPxGridBase grid,
			GetCommandColumnButtonClickHandlerArgs getClickHandlerArgs, bool postponeClick)
			: base(args, grid, getClickHandlerArgs, postponeClick) {
		}
		public BootstrapCardViewCommandColumnButtonControl(ASPxGridCustomCommandButtonEventArgs args, ASPxGridBase grid,
			GetCommandColumnButtonClickHandlerArgs getClickHandlerArgs, bool postponeClick)
			: base(args, grid, getClickHandlerArgs, postponeClick) {
		}
		protected BootstrapCardView Grid { get { return (BootstrapCardView)base.Grid; } }
		protected override void PrepareControlHierarchy() {
			base.PrepareControlHierarchy();
			RenderUtils.AppendDefaultDXClassName(ButtonControl, Grid.CssClasses.GetCssClassForRender("CommandItem"));
			if (AdapterInstance is CommandButtonAdapter) {
				CardViewCommandButtonType type = CardViewRenderHelper.ConvertButtonType(AdapterInstance.ButtonType);
				// A standard command's type is converted to the card view command type and looked
				// up in CommandToggles, so each command gets its own toggle name.
				ButtonControl.Attributes.Add("data-toggle", BootstrapCardViewRenderHelper.CommandToggles[type]);
				return;
			}
			// Custom buttons all share one toggle name and pass their button ID in data-args so
			// the click can be told apart.
			if (AdapterInstance is CustomButtonAdapter) {
				ButtonControl.Attributes.Add("data-toggle", "cardview-card-custom");
				ButtonControl.Attributes.Add("data-args", AdapterInstance.ButtonID);
			}
		}
	}
	#endregion
}
