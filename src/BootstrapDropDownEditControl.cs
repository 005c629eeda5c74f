/*
 * Renders a general drop-down edit whose popup content is a user template instead of a list. The
 * drop-down window is a plain div. When a template is set, it is instantiated into a container
 * with an ID supplied by the edit. The window is always placed at the root of the control. During
 * preparation it receives both the base's drop-down menu marking and the drop-down window CSS
 * class.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	public class BootstrapDropDownEditControl : BootstrapDropDownEditControlBase {
		public BootstrapDropDownEditControl(BootstrapDropDownEdit dropDownEdit) : base(dropDownEdit) { }
		/// <summary>
		/// Hides the base property with a typed cast, so members here can reach
		/// BootstrapDropDownEdit-specific settings such as the template and caption settings.
		/// </summary>
		protected new BootstrapDropDownEdit DropDownEdit { get { return (BootstrapDropDownEdit)base.DropDownEdit; } }
	
		protected override string Caption { get { return DropDownEdit.GetActualCaption(); } }
		protected override BootstrapCaptionPosition CaptionPosition { get { return DropDownEdit.CaptionSettings.Position; } }
		protected override string RequiredMark { get { return DropDownEdit.GetRequiredMark(); } }
		protected override string OptionalMark { get { return DropDownEdit.GetOptionalMark(); } }
		protected override bool HiddenCaption { get { return DropDownEdit.CaptionSettings.Hidden; } }
		protected override BootstrapClearButton ClearButton { get { return DropDownEdit.Properties.ClearButton; } }
		protected override BootstrapDropDownButton DropDownButton { get { return DropDownEdit.Properties.DropDownButton; } }
		protected override BootstrapButtonEditCssClasses CssClasses { get { return DropDownEdit.CssClasses; } }

		/// <summary>
		/// Because this returns true, the base always appends the window to the root. It never
		/// nests the window inside the drop-down button group, whatever the button visibility or
		/// Bootstrap version.
		/// </summary>
		protected override bool NeedRenderDropDownWindowAtRoot {
			get {
				return true;
			}
		}
		protected override bool IsButtonEnabled(EditButton button) {
			return DropDownEdit.IsButtonEnabled(button);
		}
		protected override WebControl CreateDropDownWindowControl() {
			WebControl container = RenderUtils.CreateWebControl(HtmlTextWriterTag.Div);
			// Without a template, an empty div is still returned as the window.
			if(DropDownEdit.DropDownWindowTemplate != null) {
				var templateContainer = new TemplateContainerBase(0, this) { ID = DropDownEdit.GetDropDownWindowTemplateContainerID() };
				container.Controls.Add(templateContainer);
				// The container is added to the div before the template is instantiated into it.
				DropDownEdit.DropDownWindowTemplate.InstantiateIn(templateContainer);
			}
			return container;
		}

		protected override void PrepareDropDownWindowControl() {
			// The base marks the window as a drop-down menu first, and the drop-down window class
			// is appended afterwards.
			base.PrepareDropDownWindowControl();
			if(DropDownWindowControl != null)
				RenderUtils.AppendDefaultDXClassName(DropDownWindowControl, CssClasses.GetDropDownWindowCssClass());
		}
	}
}
