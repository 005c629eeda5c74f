/*
 * Creates two date editors, each in its own wrapper div, and later marks every wrapper as a
 * Bootstrap form group and the root with the date-range class.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Internal;
using DevExpress.Web.Rendering;

namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// Header part of a date-range header filter: the "from" and "to" editors above the list of
	/// predefined periods. Their IDs carry the column's global index.
	/// </summary>
	public class BSGridFilterByDateRangeHeaderContainer : BSGridFilterContainer {
		public BSGridFilterByDateRangeHeaderContainer(BootstrapGridViewRenderHelper renderHelper, IWebGridDataColumn column, bool includeFilteredOut)
			: base(column, includeFilteredOut) {
		}
		protected ASPxEditBase FromEditor { get; private set; }
		protected ASPxEditBase ToEditor { get; private set; }
		protected override bool HasRootTag() {
			return true;
		}
		protected override HtmlTextWriterTag TagKey {
			get { return HtmlTextWriterTag.Div; }
		}
		protected override void ClearControlFields() {
			FromEditor = null;
			ToEditor = null;
		}
		protected override void CreateControlHierarchy() {
			// With a column global index of 3 the IDs are "HFFromDE3" and "HFToDE3"; the from
			// editor is created, and so rendered, first.
			FromEditor = CreateDateEditor("HFFromDE" + ColumnGlobalIndex);
			ToEditor = CreateDateEditor("HFToDE" + ColumnGlobalIndex);
		}
		protected ASPxEditBase CreateDateEditor(string id) {
			WebControl container = RenderUtils.CreateDiv();
			Controls.Add(container);
			ASPxEditBase editor = RenderHelper.EditorsFactory.CreateDateEdit();
			// The wrapper is already added, so when the factory gives no editor an empty form
			// group still renders and the property stays null.
			if(editor == null)
				return null;
			editor.ID = id;
			container.Controls.Add(editor);
			return editor;
		}
		protected override void PrepareControlHierarchy() {
			RenderUtils.AppendDefaultDXClassName(this, "dxbs-hf-daterange");
			// Only WebControl children are wrappers here; the loop skips any other control.
			foreach(Control control in Controls) {
				WebControl container = control as WebControl;
				if(container != null)
					BootstrapRenderUtils.SetRenderElement(container, BootstrapRenderElement.FormGroup);
			}
		}
	}
}
