using System.Web.UI.WebControls;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// Renders a Bootstrap date editor as a drop-down editor: the caption, an input group with the
	/// input (the date in its edit format), the clear button and the drop-down button, and the
	/// drop-down window that holds the calendar the editor makes for itself.
	/// </summary>
	public class BootstrapDateEditControl : BootstrapDropDownEditControlBase {
		public BootstrapDateEditControl(BootstrapDateEdit dateEdit) : base(dateEdit) { }
		protected BootstrapDateEdit DateEdit { get { return (BootstrapDateEdit)DropDownEdit; } }
		protected internal BootstrapCalendar Calendar { get; private set; }

		protected override string Caption { get { return DateEdit.GetActualCaption(); } }
		protected override BootstrapCaptionPosition CaptionPosition { get { return DateEdit.CaptionSettings.Position; } }
		protected override string RequiredMark { get { return DateEdit.GetRequiredMark(); } }
		protected override string OptionalMark { get { return DateEdit.GetOptionalMark(); } }
		protected override bool HiddenCaption { get { return DateEdit.CaptionSettings.Hidden; } }
		protected override BootstrapClearButton ClearButton { get { return DateEdit.ClearButton; } }
		protected override BootstrapDropDownButton DropDownButton { get { return DateEdit.DropDownButton; } }
		protected override BootstrapButtonEditCssClasses CssClasses { get { return DateEdit.CssClasses; } }
		protected override bool IsButtonEnabled(EditButton button) {
			return DateEdit.IsButtonEnabled(button);
		}
		protected override void ClearControlFields() {
			base.ClearControlFields();
			Calendar = null;
		}
		protected override void PrepareControlHierarchy() {
			base.PrepareControlHierarchy();
			RenderUtils.AppendDefaultDXClassName(this, CssClasses.GetControlCssClassForRender("DateEdit"));
		}
		protected override WebControl CreateDropDownWindowControl() {
			WebControl window = RenderUtils.CreateDiv();
			window.ID = "DDD";
			Calendar = DateEdit.CreateCalendar();
			window.Controls.Add(Calendar);
			return window;
		}
		protected override void PrepareDropDownWindowControl() {
			base.PrepareDropDownWindowControl();
			if(DropDownWindowControl != null)
				RenderUtils.AppendDefaultDXClassName(DropDownWindowControl, CssClasses.GetDropDownWindowCssClass());
		}
	}
}
