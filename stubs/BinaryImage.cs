// Stand-in for the outside web-control framework: the binary image editor (ASPxBinaryImage), its
// properties, editing, upload and validation settings, its styles and button images, and the upload
// control it uses to pick a file.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Internal;

namespace DevExpress.Web {
	public enum ImageSizeMode { ActualSizeOrFit, FitProportional, FillAndCrop }
	public partial class BinaryImageButtonPanelStyle : AppearanceStyle { }
	public partial class BinaryImageDeleteButtonImageProperties : ImageProperties {
		public BinaryImageDeleteButtonImageProperties() { }
		public BinaryImageDeleteButtonImageProperties(IPropertiesOwner owner) : base(owner) { }
	}
	public partial class BinaryImageOpenDialogButtonImageProperties : ImageProperties {
		public BinaryImageOpenDialogButtonImageProperties() { }
		public BinaryImageOpenDialogButtonImageProperties(IPropertiesOwner owner) : base(owner) { }
	}

	// Which files an upload accepts: their size and extensions.
	public partial class UploadControlValidationSettingsBase : PropertiesBase {
		AppearanceStyleBase errorStyle;
		public UploadControlValidationSettingsBase(IPropertiesOwner owner) : base(owner) { }
		public long MaxFileSize {
			get { return (long)GetObjectProperty("MaxFileSize", 0L); }
			set { SetObjectProperty("MaxFileSize", 0L, value); Changed(); }
		}
		public string[] AllowedFileExtensions {
			get { return (string[])GetObjectProperty("AllowedFileExtensions", new string[0]); }
			set { SetObjectProperty("AllowedFileExtensions", null, value); Changed(); }
		}
		public string MaxFileSizeErrorText {
			get { return GetStringProperty("MaxFileSizeErrorText", "File size exceeds the maximum allowed size."); }
			set { SetStringProperty("MaxFileSizeErrorText", "File size exceeds the maximum allowed size.", value); Changed(); }
		}
		public string NotAllowedFileExtensionErrorText {
			get { return GetStringProperty("NotAllowedFileExtensionErrorText", "This file extension is not allowed."); }
			set { SetStringProperty("NotAllowedFileExtensionErrorText", "This file extension is not allowed.", value); Changed(); }
		}
		public AppearanceStyleBase ErrorStyle { get { return errorStyle ?? (errorStyle = new AppearanceStyleBase()); } }
		// The error of a file (its name and length), or null when it is accepted.
		public string GetFileError(string fileName, long length) {
			if(MaxFileSize > 0 && length > MaxFileSize) return MaxFileSizeErrorText;
			string[] extensions = AllowedFileExtensions;
			if(extensions != null && extensions.Length > 0) {
				string extension = Path.GetExtension(fileName ?? string.Empty);
				if(Array.FindIndex(extensions, e => string.Equals(e, extension, StringComparison.OrdinalIgnoreCase)) < 0)
					return NotAllowedFileExtensionErrorText;
			}
			return null;
		}
	}
	public partial class BinaryImageUploadValidationSettings : UploadControlValidationSettingsBase {
		public BinaryImageUploadValidationSettings(IPropertiesOwner owner) : base(owner) {
			AllowedFileExtensions = new[] { ".jpg", ".jpeg", ".jpe", ".gif", ".png", ".bmp" };
		}
	}
	// How a picked file is uploaded to the binary image.
	public partial class BinaryImageUploadSettings : PropertiesBase {
		BinaryImageUploadValidationSettings uploadValidationSettings;
		public BinaryImageUploadSettings(IPropertiesOwner owner) : base(owner) { }
		public BinaryImageUploadValidationSettings UploadValidationSettings { get { return uploadValidationSettings ?? (uploadValidationSettings = CreateUploadValidationSettings()); } }
		protected virtual BinaryImageUploadValidationSettings CreateUploadValidationSettings() { return new BinaryImageUploadValidationSettings(Owner); }
		public override void Assign(PropertiesBase source) {
			base.Assign(source);
			BinaryImageUploadSettings settings = source as BinaryImageUploadSettings;
			if(settings != null) UploadValidationSettings.Assign(settings.UploadValidationSettings);
		}
	}
	// Whether the image may be changed (a new file picked, the image deleted) and the texts shown.
	public partial class BinaryImageEditingSettings : PropertiesBase {
		BinaryImageUploadSettings uploadSettings;
		public BinaryImageEditingSettings() { }
		public BinaryImageEditingSettings(IPropertiesOwner owner) : base(owner) { }
		public virtual bool Enabled {
			get { return GetBoolProperty("Enabled", GetDefaultEnabled()); }
			set { SetBoolProperty("Enabled", GetDefaultEnabled(), value); Changed(); }
		}
		protected virtual bool GetDefaultEnabled() { return false; }
		public bool AllowDropOnPreview {
			get { return GetBoolProperty("AllowDropOnPreview", true); }
			set { SetBoolProperty("AllowDropOnPreview", true, value); Changed(); }
		}
		public string EmptyValueText {
			get { return GetStringProperty("EmptyValueText", "No image"); }
			set { SetStringProperty("EmptyValueText", "No image", value); Changed(); }
		}
		public string DropZoneText {
			get { return GetStringProperty("DropZoneText", "Drop an image here"); }
			set { SetStringProperty("DropZoneText", "Drop an image here", value); Changed(); }
		}
		public bool ShowDeleteButton {
			get { return GetBoolProperty("ShowDeleteButton", true); }
			set { SetBoolProperty("ShowDeleteButton", true, value); Changed(); }
		}
		public BinaryImageUploadSettings UploadSettings { get { return uploadSettings ?? (uploadSettings = CreateUploadSettings()); } }
		protected virtual BinaryImageUploadSettings CreateUploadSettings() { return new BinaryImageUploadSettings(Owner); }
		public override void Assign(PropertiesBase source) {
			base.Assign(source);
			BinaryImageEditingSettings settings = source as BinaryImageEditingSettings;
			if(settings != null) UploadSettings.Assign(settings.UploadSettings);
		}
	}
	public partial class BinaryImageValidationSettings : ValidationSettings {
		public BinaryImageValidationSettings(IPropertiesOwner owner) : base(owner) { }
	}

	// A binary image's settings: the image size and text, the empty image, editing and its styles.
	public partial class BinaryImageEditProperties : EditProperties {
		BinaryImageEditingSettings editingSettings;
		ImageProperties emptyImage;
		BinaryImageButtonPanelStyle buttonPanelStyle;
		ButtonStyle buttonStyle;
		AppearanceStyle dropZoneStyle;
		AppearanceStyle emptyValueTextStyle;
		ProgressBarIndicatorStyle progressBarIndicatorStyle;
		ProgressBarStyle progressBarStyle;
		BinaryImageDeleteButtonImageProperties deleteButtonImage;
		BinaryImageOpenDialogButtonImageProperties openDialogButtonImage;
		public BinaryImageEditProperties() { }
		public BinaryImageEditProperties(IPropertiesOwner owner) : base(owner) { }
		public BinaryImageEditingSettings EditingSettings { get { return editingSettings ?? (editingSettings = CreateEditingSettings()); } }
		protected virtual BinaryImageEditingSettings CreateEditingSettings() { return new BinaryImageEditingSettings(this); }
		public new BinaryImageValidationSettings ValidationSettings { get { return (BinaryImageValidationSettings)base.ValidationSettings; } }
		protected override ValidationSettings CreateValidationSettings() { return new BinaryImageValidationSettings(Owner ?? this); }
		protected override EditClientSideEventsBase CreateClientSideEvents() { return new BinaryImageClientSideEvents(this); }
		public ImageProperties EmptyImage { get { return emptyImage ?? (emptyImage = new ImageProperties(this)); } }
		public Unit ImageWidth {
			get { return GetUnitProperty("ImageWidth", Unit.Empty); }
			set { SetUnitProperty("ImageWidth", Unit.Empty, value); Changed(); }
		}
		public Unit ImageHeight {
			get { return GetUnitProperty("ImageHeight", Unit.Empty); }
			set { SetUnitProperty("ImageHeight", Unit.Empty, value); Changed(); }
		}
		public string AlternateText {
			get { return GetStringProperty("AlternateText", string.Empty); }
			set { SetStringProperty("AlternateText", string.Empty, value); Changed(); }
		}
		public string ToolTip {
			get { return GetStringProperty("ToolTip", string.Empty); }
			set { SetStringProperty("ToolTip", string.Empty, value); Changed(); }
		}
		public ImageSizeMode ImageSizeMode {
			get { return (ImageSizeMode)GetEnumProperty("ImageSizeMode", ImageSizeMode.ActualSizeOrFit); }
			set { SetEnumProperty("ImageSizeMode", ImageSizeMode.ActualSizeOrFit, value); Changed(); }
		}
		public bool StoreContentBytesInViewState {
			get { return GetBoolProperty("StoreContentBytesInViewState", true); }
			set { SetBoolProperty("StoreContentBytesInViewState", true, value); Changed(); }
		}
		public BinaryImageButtonPanelStyle ButtonPanelStyle { get { return buttonPanelStyle ?? (buttonPanelStyle = new BinaryImageButtonPanelStyle()); } }
		public ButtonStyle ButtonStyle { get { return buttonStyle ?? (buttonStyle = new ButtonStyle()); } }
		public AppearanceStyle DropZoneStyle { get { return dropZoneStyle ?? (dropZoneStyle = new AppearanceStyle()); } }
		public AppearanceStyle EmptyValueTextStyle { get { return emptyValueTextStyle ?? (emptyValueTextStyle = new AppearanceStyle()); } }
		public ProgressBarIndicatorStyle ProgressBarIndicatorStyle { get { return progressBarIndicatorStyle ?? (progressBarIndicatorStyle = new ProgressBarIndicatorStyle()); } }
		public ProgressBarStyle ProgressBarStyle { get { return progressBarStyle ?? (progressBarStyle = new ProgressBarStyle()); } }
		public BinaryImageDeleteButtonImageProperties DeleteButtonImage { get { return deleteButtonImage ?? (deleteButtonImage = new BinaryImageDeleteButtonImageProperties(this)); } }
		public BinaryImageOpenDialogButtonImageProperties OpenDialogButtonImage { get { return openDialogButtonImage ?? (openDialogButtonImage = new BinaryImageOpenDialogButtonImageProperties(this)); } }
		public override string GetDisplayText(object value) {
			byte[] bytes = value as byte[];
			return bytes != null && bytes.Length > 0 ? string.Empty : NullDisplayText;
		}
		protected internal override ASPxEditBase CreateEditInstance(EditorsFactory factory) { return factory.CreateBinaryImage(); }
		public override void Assign(PropertiesBase source) {
			base.Assign(source);
			BinaryImageEditProperties properties = source as BinaryImageEditProperties;
			if(properties != null) {
				EditingSettings.Assign(properties.EditingSettings);
				EmptyImage.Assign(properties.EmptyImage);
			}
		}
		protected override IStateManager[] GetStateManagedObjects() {
			List<IStateManager> list = new List<IStateManager>(base.GetStateManagedObjects() ?? new IStateManager[0]);
			list.Add(EditingSettings);
			list.Add(EmptyImage);
			return list.ToArray();
		}
	}

	// The binary image editor: its value is the image's bytes.
	public partial class ASPxBinaryImage : ASPxEdit {
		public ASPxBinaryImage() { }
		public ASPxBinaryImage(ASPxWebControl ownerControl, EditPropertiesBase properties) : base(ownerControl, properties) { }
		protected internal new BinaryImageEditProperties Properties { get { return (BinaryImageEditProperties)base.Properties; } }
		protected override EditPropertiesBase CreateProperties() { return new BinaryImageEditProperties(this); }
		public new BinaryImageValidationSettings ValidationSettings { get { return Properties.ValidationSettings; } }
		public BinaryImageClientSideEvents ClientSideEvents { get { return (BinaryImageClientSideEvents)Properties.ClientSideEvents; } }
		public BinaryImageButtonPanelStyle ButtonPanelStyle { get { return Properties.ButtonPanelStyle; } }
		public ButtonStyle ButtonStyle { get { return Properties.ButtonStyle; } }
		public AppearanceStyle DropZoneStyle { get { return Properties.DropZoneStyle; } }
		public AppearanceStyle EmptyValueTextStyle { get { return Properties.EmptyValueTextStyle; } }
		public ProgressBarIndicatorStyle ProgressBarIndicatorStyle { get { return Properties.ProgressBarIndicatorStyle; } }
		public ProgressBarStyle ProgressBarStyle { get { return Properties.ProgressBarStyle; } }
		public BinaryImageDeleteButtonImageProperties DeleteButtonImage { get { return Properties.DeleteButtonImage; } }
		public BinaryImageOpenDialogButtonImageProperties OpenDialogButtonImage { get { return Properties.OpenDialogButtonImage; } }
		public ImageProperties EmptyImage { get { return Properties.EmptyImage; } }
		public Unit ImageWidth { get { return Properties.ImageWidth; } set { Properties.ImageWidth = value; } }
		public Unit ImageHeight { get { return Properties.ImageHeight; } set { Properties.ImageHeight = value; } }
		public string AlternateText { get { return Properties.AlternateText; } set { Properties.AlternateText = value; } }
		public ImageSizeMode ImageSizeMode { get { return Properties.ImageSizeMode; } set { Properties.ImageSizeMode = value; } }
		public bool StoreContentBytesInViewState { get { return Properties.StoreContentBytesInViewState; } set { Properties.StoreContentBytesInViewState = value; } }
		[Bindable(true)]
		public byte[] ContentBytes {
			get { return Value as byte[]; }
			set { Value = value; }
		}
		// The image or the empty text, and the delete button, follow a changed value.
		protected override void SetValue(object value) {
			base.SetValue(value);
			LayoutChanged();
		}
		// The image as a data URL for the img element, or empty when there is no image.
		protected internal string GetImageSource() {
			byte[] bytes = ContentBytes;
			if(bytes == null || bytes.Length == 0) return string.Empty;
			return "data:" + GetContentType(bytes) + ";base64," + Convert.ToBase64String(bytes);
		}
		// The content type that the image's first bytes tell.
		public static string GetContentType(byte[] bytes) {
			if(bytes == null || bytes.Length < 4) return "application/octet-stream";
			if(bytes[0] == 0x89 && bytes[1] == 0x50 && bytes[2] == 0x4E && bytes[3] == 0x47) return "image/png";
			if(bytes[0] == 0xFF && bytes[1] == 0xD8) return "image/jpeg";
			if(bytes[0] == 0x47 && bytes[1] == 0x49 && bytes[2] == 0x46) return "image/gif";
			if(bytes[0] == 0x42 && bytes[1] == 0x4D) return "image/bmp";
			if(bytes[0] == '<') return "image/svg+xml";
			return "application/octet-stream";
		}
		protected override bool IsValueEmpty(object value) {
			byte[] bytes = value as byte[];
			return bytes == null || bytes.Length == 0;
		}
		// Posted data: the image's bytes in base64 (an empty value deletes the image), or a file
		// posted under the editor's name.
		protected override bool LoadPostData(NameValueCollection postCollection) {
			if(postCollection == null || !IsEnabled() || ReadOnly) return false;
			HttpPostedFile file = null;
			try {
				if(Page != null && Page.Request != null) file = Page.Request.Files[UniqueID];
			} catch(HttpException) { }
			if(file != null && file.ContentLength > 0) {
				if(Properties.EditingSettings.UploadSettings.UploadValidationSettings.GetFileError(file.FileName, file.ContentLength) != null) return false;
				byte[] bytes = new byte[file.ContentLength];
				file.InputStream.Read(bytes, 0, bytes.Length);
				ContentBytes = bytes;
				return true;
			}
			return LoadPostedValue(postCollection.GetValues(UniqueID));
		}
		protected override object ConvertPostedValue(string text) {
			if(string.IsNullOrEmpty(text)) return null;
			try {
				return Convert.FromBase64String(text);
			} catch(FormatException) {
				return ContentBytes;
			}
		}
		protected override bool LoadPostedValue(string[] posted) {
			if(posted == null) return false;
			byte[] newBytes = ConvertPostedValue(posted.Length > 0 ? posted[posted.Length - 1] : null) as byte[];
			byte[] oldBytes = ContentBytes;
			if(newBytes == oldBytes || (newBytes != null && oldBytes != null && CommonUtils.AreEqualsArrays(newBytes, oldBytes))) return false;
			ContentBytes = newBytes;
			return true;
		}
	}

	// An upload control: a file input whose posted files the page can read.
	public partial class ASPxUploadControl : ASPxWebControl {
		UploadControlValidationSettingsBase validationSettings;
		public ASPxUploadControl() { }
		public UploadControlValidationSettingsBase ValidationSettings { get { return validationSettings ?? (validationSettings = new UploadControlValidationSettingsBase(this)); } }
		public bool ShowUploadButton {
			get { return GetBoolProperty("ShowUploadButton", false); }
			set { SetBoolProperty("ShowUploadButton", false, value); }
		}
		string fileInputName;
		// The name the file input posts under: the control's own name unless an owner (a binary
		// image) gives its name.
		public string FileInputName { get { return fileInputName ?? UniqueID; } set { fileInputName = value; } }
		protected WebControl FileInput { get; private set; }
		protected override bool HasRootTag() { return true; }
		protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Div; } }
		protected override void ClearControlFields() { FileInput = null; }
		/// <summary>
		/// Only a bare file input is built here and ShowUploadButton is never read, whereas
		/// DevExpress's upload control renders its own upload button when that property is true.
		/// </summary>
		protected override void CreateControlHierarchy() {
			FileInput = RenderUtils.CreateWebControl(HtmlTextWriterTag.Input);
			Controls.Add(FileInput);
		}
		protected override void PrepareControlHierarchy() {
			if(FileInput == null) return;
			FileInput.Attributes["type"] = "file";
			RenderUtils.SetStringAttribute(FileInput, "name", FileInputName);
			string[] extensions = ValidationSettings.AllowedFileExtensions;
			if(extensions != null && extensions.Length > 0)
				FileInput.Attributes["accept"] = string.Join(",", extensions);
			if(!IsEnabled()) FileInput.Attributes["disabled"] = "disabled";
		}
		// A file input posts its file only from a multipart form: the form becomes one, as ASP.NET's
		// FileUpload makes it.
		protected override void OnPreRender(EventArgs e) {
			base.OnPreRender(e);
			if(Page != null && Page.Form != null && Page.Form.Enctype.Length == 0)
				Page.Form.Enctype = "multipart/form-data";
		}
		// The files posted by this control.
		public HttpPostedFile[] UploadedFiles {
			// This stub returns the request's HttpPostedFile objects whose key equals
			// FileInputName, while DevExpress's ASPxUploadControl gives its UploadedFiles as
			// UploadedFile objects.
			get {
				List<HttpPostedFile> files = new List<HttpPostedFile>();
				if(Page != null && Page.Request != null) {
					HttpFileCollection posted = Page.Request.Files;
					for(int i = 0; i < posted.Count; i++)
						if(posted.AllKeys[i] == FileInputName) files.Add(posted[i]);
				}
				return files.ToArray();
			}
		}
	}
}
