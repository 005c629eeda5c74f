using System.Web.UI;
using DevExpress.Web.Data;
using DevExpress.Web.Internal;
using DevExpress.Web.Rendering;

namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// Base of the grid's main table: the table the client finds by its fixed ID, with the touch
	/// drag marker and the double-click handler when they are needed.
	/// </summary>
	public class BSGridMainTable : InternalTable {
		public const string MainTableID = "DXMainTable";
		public BSGridMainTable(GridRenderHelper renderHelper) {
			RenderHelper = renderHelper;
		}
		protected GridRenderHelper RenderHelper { get; private set; }
		protected ASPxGridBase Grid { get { return RenderHelper.Grid; } }
		protected WebDataProxy DataProxy { get { return RenderHelper.DataProxy; } }
		protected virtual bool RequireTouchDraggableClass { get { return RenderUtils.Browser.Platform.IsMSTouchUI; } }
		protected virtual bool RequireUseDblClick { get { return false; } }
		protected override void CreateChildControls() {
			ID = MainTableID;
			base.CreateChildControls();
		}
		protected override void PrepareControlHierarchy() {
			if(RequireTouchDraggableClass)
				RenderUtils.AppendDefaultDXClassName(this, "dxTouchDraggable");
			// The client handles double clicks on rows; the attribute only marks that it should.
			if(RequireUseDblClick)
				Attributes["data-dblclick"] = "true";
		}
	}
}
