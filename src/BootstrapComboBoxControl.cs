/*
 * Renders a combo box on top of the shared drop-down edit layout. Its caption, marks, buttons, CSS
 * classes and button enablement all come from the wrapped BootstrapComboBox. The drop-down window
 * is a BootstrapListBox that the combo box creates and later prepares. The input is made readonly
 * when the list only accepts its own items and typing cannot filter it.
 */
using System.Web.UI.WebControls;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	public class BootstrapComboBoxControl : BootstrapDropDownEditControlBase {
		public BootstrapComboBoxControl(BootstrapComboBox comboBox) : base(comboBox) { }
		protected BootstrapComboBox ComboBox { get { return (BootstrapComboBox)DropDownEdit; } }

		protected override void PrepareControlHierarchy() {
			base.PrepareControlHierarchy();
			// Runs after the base preparation, so the combo box class is appended next to the
			// drop-down edit class the base has already added to the root.
			RenderUtils.AppendDefaultDXClassName(this, CssClasses.GetComboBoxCssClass());
		}
		protected override void PrepareInput() {
			base.PrepareInput();
			// With the DropDownList style and no incremental filtering, typed text has no effect,
			// so the input becomes readonly. With filtering on, typing still narrows the list and
			// the input stays editable.
			bool strictMode = ComboBox.DropDownStyle == DropDownStyle.DropDownList;
			if(strictMode && ComboBox.IncrementalFilteringMode == IncrementalFilteringMode.None)
				RenderUtils.SetStringAttribute(InputControl, "readonly", "readonly");
			// Turns autocorrect off for the input only on Safari running on the mobile macOS
			// platform.
			if(Browser.IsSafari && Browser.Platform.IsMacOSMobile)
				RenderUtils.SetStringAttribute(InputControl, "autocorrect", "off");			
		}
		protected override string Caption { get { return ComboBox.GetActualCaption(); } }
		protected override BootstrapCaptionPosition CaptionPosition { get { return ComboBox.CaptionSettings.Position; } }
		protected override string RequiredMark { get { return ComboBox.GetRequiredMark(); } }
		protected override string OptionalMark { get { return ComboBox.GetOptionalMark(); } }
		protected override bool HiddenCaption { get { return ComboBox.CaptionSettings.Hidden; } }
		protected override BootstrapClearButton ClearButton { get { return ComboBox.Properties.ClearButton; } }
		protected override BootstrapDropDownButton DropDownButton { get { return ComboBox.Properties.DropDownButton; } }
		protected override BootstrapButtonEditCssClasses CssClasses { get { return ComboBox.CssClasses; } }
		protected override bool IsButtonEnabled(EditButton button) {
			return ComboBox.IsButtonEnabled(button);
		}
		protected override WebControl CreateDropDownWindowControl() {
			var listBox = (BootstrapListBox)ComboBox.CreateListBox();
			// Copies the editor's CSS classes onto the list box, so the list renders with the same
			// class set as the editor.
			listBox.CssClasses.Assign(CssClasses);
			return listBox;
		}
		protected override void PrepareDropDownWindowControl() {
			// The window is null when the edit needed no popup during creation. This override
			// replaces the base's drop-down menu marking with the combo box's own list
			// preparation.
			if(DropDownWindowControl != null) {
				var listBox = (BootstrapListBox)DropDownWindowControl;
				ComboBox.PrepareListBox(listBox);
			}
		}
	}
}
