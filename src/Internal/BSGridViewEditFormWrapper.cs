/*
 * Wraps the edit form for the row at VisibleIndex. If the render helper supplies an edit form
 * template, that is used. Otherwise a BSGridViewEditForm is added. The wrapper renders no element
 * of its own, so only its child appears in the markup.
 */
using DevExpress.Utils;
using DevExpress.Web;
using DevExpress.Web.Internal;
using DevExpress.Web.Rendering;
using System.Web.UI;
using System.Web.UI.WebControls;
namespace DevExpress.Web.Bootstrap.Internal {
	public class BSGridViewEditFormWrapper : ASPxInternalWebControl {
		/// <summary>
		/// Defaults renderUpdateCancelButtons to true.
		/// </summary>
		public BSGridViewEditFormWrapper(GridViewRenderHelper renderHelper, int visibleIndex)
			: this(renderHelper, visibleIndex, true) {
		}
		public BSGridViewEditFormWrapper(GridViewRenderHelper renderHelper, int visibleIndex, bool renderUpdateCancelButtons) {
			RenderHelper = renderHelper;
			VisibleIndex = visibleIndex;
			RenderUpdateCancelButtons = renderUpdateCancelButtons;
		}
		protected GridViewRenderHelper RenderHelper { get; private set; }
		protected int VisibleIndex { get; private set; }
		protected bool RenderUpdateCancelButtons { get; private set; }
		protected override void CreateControlHierarchy() {
			if(!RenderHelper.AddEditFormTemplateControl(this, VisibleIndex)) {
				// The flag is passed straight to the form, which decides whether to show Update
				// and Cancel buttons.
				Controls.Add(new BSGridViewEditForm(RenderHelper, VisibleIndex, RenderUpdateCancelButtons));
			}
		}
		protected override bool HasRootTag() {
			// With no root tag, the template or form renders directly in the parent's markup.
			return false;
		}
	}
}
