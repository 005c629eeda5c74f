/*
 * Renders a binary image editor in two passes. CreateControlHierarchy picks either an img or an
 * empty-value text span. Only when editing is enabled and the control is not read-only does it add
 * the button panel and a hidden upload control, and it adds a hidden value input when the value is
 * sent to the server. PrepareControlHierarchy then sets the image source and size, the classes,
 * the button icons through PrepareButton and the upload limits, and writes the current bytes into
 * the value input. Parts that were not created stay null and are skipped.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// Renders a Bootstrap binary image: a root div with the image (the stored bytes as a data
	/// URL, the empty image, or the empty value text), and, when editing is on, the button panel
	/// (open dialog and delete buttons), the file input of the upload control and a hidden input
	/// that posts the value back.
	/// </summary>
	public class BootstrapBinaryImageMainControl : ASPxInternalWebControl {
		public BootstrapBinaryImageMainControl(BootstrapBinaryImage binaryImage) {
			BinaryImage = binaryImage;
		}
		protected BootstrapBinaryImage BinaryImage { get; private set; }
		protected BootstrapImageEditCssClasses CssClasses { get { return BinaryImage.CssClasses; } }
		protected BootstrapBinaryImageEditingSettingsBase EditingSettings { get { return BinaryImage.EditingSettings; } }
		/// <summary>
		/// Read in both passes; an empty or null source counts as no image.
		/// </summary>
		protected bool HasImage { get { return !string.IsNullOrEmpty(BinaryImage.GetImageSource()); } }
		protected bool IsEditingEnabled { get { return EditingSettings.Enabled && !BinaryImage.ReadOnly; } }
		protected WebControl ImageContainer { get; private set; }
		protected WebControl ImageControl { get; private set; }
		protected WebControl EmptyValueTextControl { get; private set; }
		protected WebControl ButtonPanel { get; private set; }
		protected WebControl OpenDialogButton { get; private set; }
		protected WebControl OpenDialogButtonIcon { get; private set; }
		protected WebControl DeleteButton { get; private set; }
		protected WebControl DeleteButtonIcon { get; private set; }
		protected BootstrapUploadControl UploadControl { get; private set; }
		protected WebControl ValueInput { get; private set; }
		protected override bool HasRootTag() {
			return true;
		}
		protected override HtmlTextWriterTag TagKey {
			get { return HtmlTextWriterTag.Div; }
		}
		protected override void ClearControlFields() {
			ImageContainer = null;
			ImageControl = null;
			EmptyValueTextControl = null;
			ButtonPanel = null;
			OpenDialogButton = null;
			OpenDialogButtonIcon = null;
			DeleteButton = null;
			DeleteButtonIcon = null;
			UploadControl = null;
			ValueInput = null;
		}
		protected override void CreateControlHierarchy() {
			ImageContainer = RenderUtils.CreateDiv();
			Controls.Add(ImageContainer);
			// Without an image the empty image is shown, or, when none is set, the empty value
			// text.
			if(HasImage || !string.IsNullOrEmpty(BinaryImage.EmptyImageUrl)) {
				ImageControl = RenderUtils.CreateWebControl(HtmlTextWriterTag.Img);
				ImageContainer.Controls.Add(ImageControl);
			} else {
				EmptyValueTextControl = RenderUtils.CreateSpan();
				// The empty value text is HTML-encoded before it is written.
				EmptyValueTextControl.Controls.Add(RenderUtils.CreateLiteralControl(BinaryImage.HtmlEncode(EditingSettings.EmptyValueText)));
				ImageContainer.Controls.Add(EmptyValueTextControl);
			}
			if(IsEditingEnabled) {
				ButtonPanel = RenderUtils.CreateDiv();
				Controls.Add(ButtonPanel);
				OpenDialogButton = BootstrapRenderUtils.CreateDefaultButtonControl();
				OpenDialogButtonIcon = BootstrapRenderUtils.CreateIconControl();
				OpenDialogButton.Controls.Add(OpenDialogButtonIcon);
				ButtonPanel.Controls.Add(OpenDialogButton);
				// The open dialog button always appears while editing, but the delete button only
				// when it is allowed and there is an image to delete.
				if(EditingSettings.ShowDeleteButton && HasImage) {
					DeleteButton = BootstrapRenderUtils.CreateDefaultButtonControl();
					DeleteButtonIcon = BootstrapRenderUtils.CreateIconControl();
					DeleteButton.Controls.Add(DeleteButtonIcon);
					ButtonPanel.Controls.Add(DeleteButton);
				}
				UploadControl = BinaryImage.CreateUploadControl();
				UploadControl.ID = "UC";
				Controls.Add(UploadControl);
			}
			// The value input does not depend on editing, so a read-only image can still post its
			// value.
			if(BinaryImage.SendValueToServer) {
				ValueInput = RenderUtils.CreateWebControl(HtmlTextWriterTag.Input);
				Controls.Add(ValueInput);
			}
		}
		protected override void PrepareControlHierarchy() {
			RenderUtils.AssignAttributes(BinaryImage, this);
			AppearanceStyleBase style = BinaryImage.GetControlStyle();
			RenderUtils.AppendDefaultDXClassName(this, style.CssClass);
			RenderUtils.SetVisibility(this, BinaryImage.IsClientVisible(), true);
			if(ImageControl != null) {
				// A stored image wins; otherwise the empty image URL is resolved for the client,
				// so an app-relative "~/" path becomes a usable URL.
				string source = HasImage ? BinaryImage.GetImageSource() : ResolveClientUrl(BinaryImage.EmptyImageUrl);
				RenderUtils.SetStringAttribute(ImageControl, "src", source);
				// The alt attribute is always written, empty when no alternate text is set.
				ImageControl.Attributes["alt"] = BinaryImage.AlternateText ?? string.Empty;
				if(!BinaryImage.ImageWidth.IsEmpty)
					ImageControl.Width = BinaryImage.ImageWidth;
				if(!BinaryImage.ImageHeight.IsEmpty)
					ImageControl.Height = BinaryImage.ImageHeight;
				BootstrapRenderUtils.SetRenderElement(ImageControl, BootstrapRenderElement.Image);
			}
			if(EmptyValueTextControl != null)
				RenderUtils.AppendDefaultDXClassName(EmptyValueTextControl, CssClasses.GetCssClassForRender("BinaryImageEmptyValueText"));
			if(ButtonPanel != null)
				RenderUtils.AppendDefaultDXClassName(ButtonPanel, CssClasses.GetCssClassForRender("BinaryImageButtonPanel"));
			PrepareButton(OpenDialogButton, OpenDialogButtonIcon, "BinaryImageOpenDialogButton", "IconBinaryImageOpenDialogButton", BootstrapIcon.FolderOpen);
			// The delete button may not exist; PrepareButton returns at once for a null button.
			PrepareButton(DeleteButton, DeleteButtonIcon, "BinaryImageDeleteButton", "IconBinaryImageDeleteButton", BootstrapIcon.Remove);
			if(UploadControl != null) {
				// The upload limits are copied from the editing settings on every prepare, so the
				// upload control follows them.
				UploadControl.ValidationSettings.AllowedFileExtensions = EditingSettings.UploadSettings.UploadValidationSettings.AllowedFileExtensions;
				UploadControl.ValidationSettings.MaxFileSize = EditingSettings.UploadSettings.UploadValidationSettings.MaxFileSize;
				UploadControl.Enabled = BinaryImage.IsEnabled();
				// Both the upload file input and the hidden value input post under the binary
				// image's UniqueID.
				UploadControl.FileInputName = BinaryImage.UniqueID;
				RenderUtils.SetVisibility(UploadControl, false, true);
			}
			if(ValueInput != null) {
				RenderUtils.SetStringAttribute(ValueInput, "type", "hidden");
				RenderUtils.SetStringAttribute(ValueInput, "name", BinaryImage.UniqueID);
				byte[] bytes = BinaryImage.ContentBytes;
				// The bytes are written as Base64, so bytes 1, 2, 3 give "AQID"; with no bytes the
				// value is empty.
				ValueInput.Attributes["value"] = bytes != null ? Convert.ToBase64String(bytes) : string.Empty;
			}
		}
		void PrepareButton(WebControl button, WebControl icon, string buttonKey, string iconKey, BootstrapIcon defaultIcon) {
			if(button == null) return;
			RenderUtils.AppendDefaultDXClassName(button, CssClasses.GetCssClassForRender("BinaryImageButton"));
			RenderUtils.AppendDefaultDXClassName(button, CssClasses.GetCssClassForRender(buttonKey));
			// A disabled binary image disables each button through the disabled attribute.
			if(!BinaryImage.IsEnabled())
				RenderUtils.SetStringAttribute(button, "disabled", "disabled");
			string iconCssClass = CssClasses.GetIconCssClassForRender(iconKey);
			// An icon class set in the CSS classes wins; otherwise the default icon for this
			// button is used, folder-open for the open dialog button and remove for delete.
			if(string.IsNullOrEmpty(iconCssClass))
				iconCssClass = BootstrapIconCssClasses.GetCssClass(defaultIcon);
			BootstrapRenderUtils.PrepareIconControl(icon, iconCssClass, BinaryImage.IsAccessibilityCompliantRender(), DesignMode);
		}
	}
}
