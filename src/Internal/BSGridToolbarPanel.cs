using System.Globalization;
using System.Web.UI;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// The panel of a grid's toolbars at one position (above or below the data): one Bootstrap
	/// toolbar per visible grid toolbar there, each with the ID of its index among the toolbars.
	/// </summary>
	public class BSGridToolbarPanel : ASPxInternalWebControl {
		public BSGridToolbarPanel(GridToolbarHelper toolbarHelper, GridToolbarPosition position) {
			ToolbarHelper = toolbarHelper;
			Position = position;
		}
		protected GridToolbarHelper ToolbarHelper { get; private set; }
		protected GridToolbarPosition Position { get; private set; }
		protected ASPxGridBase Grid { get { return ToolbarHelper.Grid; } }
		protected override bool HasRootTag() {
			return true;
		}
		protected override HtmlTextWriterTag TagKey {
			get { return HtmlTextWriterTag.Div; }
		}
		protected override void CreateControlHierarchy() {
			ID = Position == GridToolbarPosition.Top ? "DXToolbarsTop" : "DXToolbarsBottom";
			foreach(GridToolbar toolbar in ToolbarHelper.GetVisibleToolbars(Position))
				Controls.Add(CreateToolbar(toolbar));
		}
		protected virtual BSGridToolbar CreateToolbar(GridToolbar toolbar) {
			BSGridToolbar control = new BSGridToolbar(ToolbarHelper);
			control.ID = "DXToolbar" + ToolbarHelper.GetToolbarIndex(toolbar).ToString(CultureInfo.InvariantCulture);
			return control;
		}
		protected override void PrepareControlHierarchy() {
			BootstrapRenderUtils.SetRenderElement(this, Position == GridToolbarPosition.Top ? BootstrapRenderElement.PanelHeading : BootstrapRenderElement.PanelFooter);
		}
	}
}
