/*
 * Each method passes its control and argument unchanged to the BootstrapRenderUtils method of the
 * same name, so control.SetRenderState(state) marks the control exactly as
 * BootstrapRenderUtils.SetRenderState(control, state) would.
 */
using System.Web.UI.WebControls;

namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// The Bootstrap render helpers of BootstrapRenderUtils, called as methods of the control they
	/// mark.
	/// </summary>
	public static class BootstrapRenderUtilsExtensions {
		/// <summary>
		/// Only one element can be passed here; a control that takes several, such as the tab list
		/// marked Nav and NavTabs, calls BootstrapRenderUtils directly.
		/// </summary>
		public static void SetRenderElement(this WebControl control, BootstrapRenderElement element) {
			BootstrapRenderUtils.SetRenderElement(control, element);
		}
		public static void SetColumnElement(this WebControl control, BootstrapGridSizing sizing, int colSpan) {
			BootstrapRenderUtils.SetColumnElement(control, sizing, colSpan);
		}
		public static void SetRenderState(this WebControl control, BootstrapRenderState state) {
			BootstrapRenderUtils.SetRenderState(control, state);
		}
		public static void SetTextAlign(this WebControl control, HorizontalAlign align) {
			BootstrapRenderUtils.SetTextAlign(control, align);
		}
	}
}
