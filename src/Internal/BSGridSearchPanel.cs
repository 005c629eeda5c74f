/*
 * Builds the search panel as a root div holding one input group: the text editor from the editors
 * factory, then a span for the apply and clear buttons. The base button factories return null, so
 * only a derived panel that overrides them, using the Check methods to read the settings, gets
 * buttons. PrepareControlHierarchy then turns the group into a Bootstrap input group only when
 * that span exists.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Internal;
using DevExpress.Web.Rendering;

namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// The grid's search panel: an input group with the search editor and, when the settings ask
	/// for them, the apply and clear buttons that derived panels create.
	/// </summary>
	public class BSGridSearchPanel : BSGridControlBase {
		/// <summary>
		/// Public so other code can refer to the search editor by this fixed ID.
		/// </summary>
		public const string SearchEditorID = "DXSE";
		public BSGridSearchPanel(GridRenderHelper renderHelper)
			: base(renderHelper) {
		}
		protected ASPxGridSearchPanelSettings SettingsSearchPanel { get { return Grid.SettingsSearchPanel; } }
		protected WebControl InputGroup { get; private set; }
		protected ASPxEditBase Editor { get; private set; }
		protected WebControl ButtonsContainer { get; private set; }
		protected override bool HasRootTag() {
			return true;
		}
		protected override HtmlTextWriterTag TagKey {
			get { return HtmlTextWriterTag.Div; }
		}
		protected override void ClearControlFields() {
			InputGroup = null;
			Editor = null;
			ButtonsContainer = null;
		}
		protected override void CreateControlHierarchy() {
			// The root ID is fixed and set again on each rebuild.
			ID = "DXSearchPanel";
			InputGroup = RenderUtils.CreateDiv();
			Controls.Add(InputGroup);
			Editor = CreateEditor();
			if(Editor != null)
				InputGroup.Controls.Add(Editor);
			Control applyButton = CreateApplyButton();
			Control clearButton = CreateClearButton();
			// The buttons share one group after the editor, the apply button first.
			if(applyButton != null || clearButton != null) {
				ButtonsContainer = RenderUtils.CreateSpan();
				InputGroup.Controls.Add(ButtonsContainer);
				if(applyButton != null)
					ButtonsContainer.Controls.Add(applyButton);
				if(clearButton != null)
					ButtonsContainer.Controls.Add(clearButton);
			}
		}
		protected virtual ASPxEditBase CreateEditor() {
			ASPxEditBase editor = RenderHelper.EditorsFactory.CreateTextBox();
			if(editor == null)
				return null;
			editor.ID = SearchEditorID;
			// Seeding the editor with the settings' text keeps the current search text shown after
			// each render.
			editor.Value = SettingsSearchPanel.Text;
			return editor;
		}
		protected virtual Control CreateApplyButton() {
			return null;
		}
		protected virtual Control CreateClearButton() {
			return null;
		}
		protected bool CheckApplyButtonRenderRequired() {
			return SettingsSearchPanel.ShowApplyButton;
		}
		protected bool CheckClearButtonRenderRequired() {
			return SettingsSearchPanel.ShowClearButton;
		}
		protected override void PrepareControlHierarchy() {
			RenderUtils.AppendDefaultDXClassName(this, BootstrapGridViewCssClasses.GridViewSearchPanelSystemCssClass);
			if(CssClasses != null)
				RenderUtils.AppendDefaultDXClassName(this, CssClasses.GetCssClassForRender("SearchPanel"));
			// Without buttons the group stays a plain div, so a lone editor gets no input-group
			// styling.
			if(ButtonsContainer != null) {
				BootstrapRenderUtils.SetRenderElement(InputGroup, BootstrapRenderElement.InputGroup);
				BootstrapRenderUtils.SetRenderElement(ButtonsContainer, BootstrapRenderElement.InputGroupButton);
			}
		}
	}
}
