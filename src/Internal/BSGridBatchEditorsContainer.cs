/*
 * Builds a hidden div that holds one editor per grid edit column for batch editing.
 * CreateControlHierarchy walks the edit columns, and for each one CreateEditorContainer makes a
 * child div tagged with that column's global index. BatchEditHelper then creates the editor inside
 * that div.
 */
using DevExpress.Web;
using DevExpress.Web.Internal;
using System.Web.UI;
using System.Web.UI.WebControls;
namespace DevExpress.Web.Bootstrap.Internal {
	public class BSGridBatchEditorsContainer : ASPxInternalWebControl {
		public BSGridBatchEditorsContainer(GridRenderHelper renderHelper) {
			this.RenderHelper = renderHelper;
			this.ID = "DXBEsC";
		}
		public GridRenderHelper RenderHelper { get; private set; }
		public ASPxGridBase Grid { get { return RenderHelper.Grid; } }
		public GridColumnHelper ColumnHelper { get { return Grid.ColumnHelper; } }
		public GridBatchEditHelper BatchEditHelper { get { return Grid.BatchEditHelper; } }
		public GridBatchEditErrorImagePosition ErrorImagePosition {
			get { return Grid.SettingsEditing.BatchEditSettings.ErrorImagePosition; }
		}
		protected override bool HasRootTag() {
			return true;
		}
		protected override HtmlTextWriterTag TagKey {
			get { return HtmlTextWriterTag.Div; }
		}
		protected override void CreateControlHierarchy() {
			foreach(IWebGridDataColumn column in ColumnHelper.EditColumns) {
				// The container is already added to Controls by CreateEditorContainer before the
				// helper puts the editor into it.
				BatchEditHelper.CreateEditor(column, CreateEditorContainer(column));
			}
		}
		protected override void PrepareControlHierarchy() {
			// The whole set of editors stays out of view. Only the root is marked hidden, not each
			// editor.
			BootstrapRenderUtils.SetRenderState(this, BootstrapRenderState.Hidden);
		}
		protected WebControl CreateEditorContainer(IWebGridDataColumn column) {
			WebControl container = RenderUtils.CreateDiv();
			// Records which column the editor belongs to. For example, a column at global index 3
			// gets data-dxci="3".
			container.Attributes["data-dxci"] = ColumnHelper.GetColumnGlobalIndex(column).ToString();
			Controls.Add(container);
			return container;
		}
	}
}
