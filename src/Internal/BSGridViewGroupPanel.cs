/*
 * Renders the grid's group panel as a div. When columns are grouped, it adds one group header per
 * grouped column. Otherwise it shows the grid's group panel text as a literal. It sets the ID
 * "grouppanel" only when adaptivity is on, and it adds a touch-draggable class on MS touch
 * platforms.
 */
namespace DevExpress.Web.Bootstrap.Internal {
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using DevExpress.Web.Internal;
	using DevExpress.Web.Rendering;

	public class BSGridViewGroupPanel : BSGridViewControlBase {
		public BSGridViewGroupPanel(BootstrapGridViewRenderHelper renderHelper) : base(renderHelper) { }
		protected override bool HasRootTag() {
			return true;
		}
		protected override HtmlTextWriterTag TagKey {
			get { return HtmlTextWriterTag.Div; }
		}
		protected ASPxGridViewTextSettings SettingsText { get { return Grid.SettingsText; } }
		protected int GroupCount { get { return RenderHelper.GroupCount; } }
		protected override void CreateControlHierarchy() {
			if(RenderHelper.HasAdaptivity)
				ID = "grouppanel";
			// Returns early, so the text literal is added only when GroupCount is zero.
			if(GroupCount > 0) {
				CreateGroupHeaders();
				return;
			}
			LiteralControl text = new LiteralControl();
			Controls.Add(text);
			text.Text = GroupPanelText;
		}
		protected string GroupPanelText {
			get { return SettingsText.GetGroupPanel(); }
		}
		protected virtual void CreateGroupHeaders() {
			for(int i = 0; i < GroupCount; i++) {
				// The first GroupCount sorted columns are taken as the grouped ones. For example,
				// with GroupCount 2, headers are built for SortedColumns[0] and SortedColumns[1].
				Controls.Add(new BSGridViewGroupHeader(RenderHelper, Grid.SortedColumns[i] as GridViewDataColumn));
			}
		}
		protected override void PrepareControlHierarchy() {
			if(RenderUtils.Browser.Platform.IsMSTouchUI)
				RenderUtils.AppendDefaultDXClassName(this, Grid.Styles.MSTouchDraggableMarkerCssClassName);
			RenderUtils.AppendDefaultDXClassName(this, "dxbs-group-panel");
		}
	}
}
