/*
 * Renders the grid's status bar as a panel-footer div. It holds either a template or, under batch
 * editing, Update and Cancel command buttons. A loading container is added when the loading panel
 * is set to show on the status bar. PrepareControlHierarchy runs after creation and styles what
 * was created, adding accessibility attributes when that render mode is on.
 */
using DevExpress.Web.Internal;
using DevExpress.Web.Rendering;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
namespace DevExpress.Web.Bootstrap.Internal {
	public class BSGridStatusBar : ASPxInternalWebControl {
		public BSGridStatusBar(GridRenderHelper renderHelper) {
			RenderHelper = renderHelper;
		}
		protected ASPxGridBase Grid { get { return RenderHelper.Grid; } }
		protected GridRenderHelper RenderHelper { get; private set; }
		protected WebControl LoadingContainer { get; private set; }
		protected override void CreateControlHierarchy() {
			// A template replaces the command buttons only. The loading container below is added
			// either way.
			if(!RenderHelper.AddStatusBarTemplateControl(this)) {
				// Without batch editing and without a template, the bar gets no buttons.
				if(RenderHelper.AllowBatchEditing)
					CreateCommandItems();
			}
			if(Grid.SettingsLoadingPanel.Mode == GridViewLoadingPanelMode.ShowOnStatusBar) {
				LoadingContainer = RenderUtils.CreateDiv();
				LoadingContainer.ID = "DXLPContainer";
				Controls.Add(LoadingContainer);
			}
		}
		protected virtual void CreateCommandItems() {
			foreach(GridCommandButtonType buttonType in GetAllowedCommandItems()) {
				GridCommandColumnButtonControl button = RenderHelper.CreateCommandButtonControl(buttonType, -1, false);
				Controls.Add(button);
			}
		}
		protected List<GridCommandButtonType> GetAllowedCommandItems() {
			// List order sets the render order: Update comes before Cancel.
			return new List<GridCommandButtonType> {
				GridCommandButtonType.Update,
				GridCommandButtonType.Cancel
			};
		}
		protected override void PrepareControlHierarchy() {
			BootstrapRenderUtils.SetRenderElement(this, BootstrapRenderElement.PanelFooter);
			// LoadingContainer is null unless the loading panel mode was ShowOnStatusBar when the
			// hierarchy was created.
			if(LoadingContainer != null)
				RenderUtils.AppendDefaultDXClassName(LoadingContainer, "dxbs-loading");
			// The role and aria-label are set only for the accessibility-compliant render.
			if(Grid.IsAccessibilityCompliantRender()) {
				RenderUtils.SetStringAttribute(this, "role", "application");
				RenderUtils.SetStringAttribute(this, "aria-label", AccessibilityUtils.GridStatusBarDescriptionText);
			}
		}
		protected override bool HasRootTag() {
			return true;
		}
		protected override HtmlTextWriterTag TagKey {
			get { return HtmlTextWriterTag.Div; }
		}
	}
}
