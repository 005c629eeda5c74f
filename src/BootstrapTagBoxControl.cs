/*
 * Renders a tag box. Tags for the current values are placed in the input container ahead of two
 * hidden inputs and the text input. The hidden inputs carry the serialized tokens and token
 * values. The drop-down button, clear button and input group are all switched off. As a result,
 * the base always wraps the input in its own container div, and that container, not the input, is
 * marked as the form control. The drop-down window is a list box that the tag box creates and
 * prepares.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	public class BootstrapTagBoxControl : BootstrapDropDownEditControlBase {
		/// <summary>
		/// Prefix for tag control IDs, giving Token0, Token1 and so on.
		/// </summary>
		protected const string TagSuffix = "Token";

		public BootstrapTagBoxControl(BootstrapTagBox tagBox) : base(tagBox) { }

		protected WebControl TagsHiddenInputControl { get; set; }
		protected WebControl TagsValuesHiddenInputControl { get; set; }

		protected BootstrapTagBox TagBox { get { return (BootstrapTagBox)DropDownEdit; } }

		protected override string Caption { get { return TagBox.GetActualCaption(); } }
		protected override BootstrapCaptionPosition CaptionPosition { get { return TagBox.CaptionSettings.Position; } }
		protected override string RequiredMark { get { return TagBox.GetRequiredMark(); } }
		protected override string OptionalMark { get { return TagBox.GetOptionalMark(); } }
		protected override bool HiddenCaption { get { return TagBox.CaptionSettings.Hidden; } }
		protected override BootstrapClearButton ClearButton { get { return TagBox.Properties.ClearButton; } }
		protected override BootstrapDropDownButton DropDownButton { get { return TagBox.Properties.DropDownButton; } }
		protected override BootstrapButtonEditCssClasses CssClasses { get { return TagBox.CssClasses; } }
		protected override bool IsDropDownButtonVisible { get { return false; } } 
		protected override bool NeedClearButton { get { return false; } }
		/// <summary>
		/// With no group, the base always creates InputContainerControl and calls
		/// CreateEditControl, which CreateTags relies on.
		/// </summary>
		protected override bool NeedInputGroupControl { get { return false; } }

		protected override bool IsButtonEnabled(EditButton button) {
			return TagBox.IsButtonEnabled(button);
		}
		protected void CreateTags() {
			// Walking backwards while inserting at index 0 keeps the original order. Tags a, b, c
			// are inserted as c, then b, then a, ending as a, b, c with IDs Token0 to Token2.
			for(int i = TagBox.Tags.Count - 1; i >= 0; i--) {
				string tag = TagBox.HtmlEncode(TagBox.Tags[i]);
				 var tagControl = new BootstrapTagControl(tag, TagBox.CssClasses, TagBox.SettingsBootstrap.TagRenderOption) {
					ID = TagSuffix + i
				};
				// Inserted at the front, so the tags precede the hidden inputs and the text input
				// added afterwards.
				InputContainerControl.Controls.AddAt(0, tagControl);
			}
		}
		protected void CreateTagsHiddenInputs() {
			TagsHiddenInputControl = RenderUtils.CreateWebControl(HtmlTextWriterTag.Input);
			InputContainerControl.Controls.Add(TagsHiddenInputControl);
			TagsValuesHiddenInputControl = RenderUtils.CreateWebControl(HtmlTextWriterTag.Input);
			InputContainerControl.Controls.Add(TagsValuesHiddenInputControl);
		}
		protected override WebControl CreateDropDownWindowControl() {
			var listBox = (BootstrapListBox)TagBox.CreateListBox();
			listBox.CssClasses.Assign(CssClasses);
			return listBox;
		}
		protected override void CreateEditControl() {
			// In design mode no tags or hidden inputs are made, so both hidden-input properties
			// stay null and PrepareEditControl skips them.
			if(!DesignMode) {
				CreateTags();
				CreateTagsHiddenInputs();
			}
			base.CreateEditControl();
		}
		protected override void ClearControlFields() {
			base.ClearControlFields();
			TagsHiddenInputControl = null;
			TagsValuesHiddenInputControl = null;
		}
		protected override void PrepareControlHierarchy() {
			base.PrepareControlHierarchy();
			RenderUtils.AppendDefaultDXClassName(this, CssClasses.GetTagBoxCssClass());
		}
		protected override void PrepareEditControl() {
			base.PrepareEditControl();
			if(TagsHiddenInputControl != null) {
				TagsHiddenInputControl.ID = "TK";
				// Each hidden input is posted under its client ID.
				RenderUtils.SetStringAttribute(TagsHiddenInputControl, "name", TagsHiddenInputControl.ClientID);
				RenderUtils.SetStringAttribute(TagsHiddenInputControl, "type", "hidden");
				RenderUtils.SetStringAttribute(TagsHiddenInputControl, "value", TagBox.SerializeTokens());
			}
			if(TagsValuesHiddenInputControl != null) {
				TagsValuesHiddenInputControl.ID = "TKV";
				RenderUtils.SetStringAttribute(TagsValuesHiddenInputControl, "name", TagsValuesHiddenInputControl.ClientID);
				RenderUtils.SetStringAttribute(TagsValuesHiddenInputControl, "type", "hidden");
				RenderUtils.SetStringAttribute(TagsValuesHiddenInputControl, "value", TagBox.SerializeTokensValues());
			}
		}
		protected override void PrepareInput() {
			// The tag box input class is appended before the base sets the input's attributes.
			RenderUtils.AppendDefaultDXClassName(InputControl, CssClasses.GetCssClassForRender("TagBoxInput"));
			base.PrepareInput();
			// Strict data security with no incremental filtering makes the input readonly.
			if(TagBox.DataSecurityMode == DataSecurityMode.Strict && TagBox.IncrementalFilteringMode == IncrementalFilteringMode.None)
				RenderUtils.SetStringAttribute(InputControl, "readonly", "readonly");
			if(Browser.IsSafari && Browser.Platform.IsMacOSMobile)
				RenderUtils.SetStringAttribute(InputControl, "autocorrect", "off");
		}
		protected override void PrepareDropDownWindowControl() {
			if(DropDownWindowControl != null) {
				var listBox = (BootstrapListBox)DropDownWindowControl;
				TagBox.PrepareListBox(listBox);
			}
		}
		/// <summary>
		/// Leaves LeftButtons and RightButtons unset. The base reads them only once an input group
		/// exists, and this class never creates one.
		/// </summary>
		protected override void InitializeCustomButtons() {}
		protected override WebControl GetFormControl() {
			return InputContainerControl;
		}
	}
}
