using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// The caption label of an editor: the caption text, then the required or the optional mark
	/// in an em element. The label points at the editor's input through its for attribute, and a
	/// hidden caption stays in the markup for screen readers only.
	/// </summary>
	public class BootstrapEditCaptionControl : ASPxInternalWebControl {
		public BootstrapEditCaptionControl(string caption, string associatedControlID, bool hidden, string requiredMark, string optionalMark) {
			Caption = caption;
			AssociatedControlID = associatedControlID;
			Hidden = hidden;
			RequiredMark = requiredMark;
			OptionalMark = optionalMark;
		}
		protected string Caption { get; private set; }
		protected string AssociatedControlID { get; private set; }
		protected bool Hidden { get; private set; }
		protected string RequiredMark { get; private set; }
		protected string OptionalMark { get; private set; }
		protected WebControl RequiredMarkControl { get; private set; }
		protected WebControl OptionalMarkControl { get; private set; }
		protected override bool HasRootTag() {
			return true;
		}
		protected override HtmlTextWriterTag TagKey {
			get { return HtmlTextWriterTag.Label; }
		}
		protected override void ClearControlFields() {
			RequiredMarkControl = null;
			OptionalMarkControl = null;
		}
		protected override void CreateControlHierarchy() {
			Controls.Add(RenderUtils.CreateLiteralControl(Caption));
			// The marks are already encoded by the editor; an empty mark gets no element.
			if(!string.IsNullOrEmpty(RequiredMark)) {
				RequiredMarkControl = RenderUtils.CreateWebControl(HtmlTextWriterTag.Em);
				RequiredMarkControl.Controls.Add(RenderUtils.CreateLiteralControl(RequiredMark));
				Controls.Add(RequiredMarkControl);
			}
			if(!string.IsNullOrEmpty(OptionalMark)) {
				OptionalMarkControl = RenderUtils.CreateWebControl(HtmlTextWriterTag.Em);
				OptionalMarkControl.Controls.Add(RenderUtils.CreateLiteralControl(OptionalMark));
				Controls.Add(OptionalMarkControl);
			}
		}
		protected override void PrepareControlHierarchy() {
			BootstrapRenderUtils.SetRenderElement(this, BootstrapRenderElement.FormControlLabel);
			if(Hidden)
				BootstrapRenderUtils.SetRenderElement(this, BootstrapRenderElement.HiddenLabel);
			RenderUtils.SetStringAttribute(this, "for", AssociatedControlID);
		}
	}
}
