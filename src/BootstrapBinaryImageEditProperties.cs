/*
 * Adapts the binary image editor's property set for Bootstrap rendering. It supplies
 * Bootstrap-specific client-side events and editing settings through two factory overrides, and
 * picks the settings type from the owner. It also re-declares the styling, image, caption and
 * validation members so that IntelliSense, the property grid and designer serialization skip them.
 * Every re-declared member just forwards to the base.
 */
namespace DevExpress.Web.Bootstrap { 
	using System.ComponentModel;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using DevExpress.Web;
	using DevExpress.Web.Internal;
	using DevExpress.Utils;

	public class BootstrapBinaryImageEditProperties : BinaryImageEditProperties {
		public BootstrapBinaryImageEditProperties() : base() { }
		/// <summary>
		/// The owner passed here is what CreateEditingSettings later checks and passes on to the
		/// settings it builds.
		/// </summary>
		public BootstrapBinaryImageEditProperties(IPropertiesOwner owner) : base(owner) { }
		/// <summary>
		/// Retypes the inherited settings without storing anything new. The cast succeeds only
		/// while the base object is a BootstrapBinaryImageEditingSettingsBase; any other type
		/// throws InvalidCastException.
		/// </summary>
		[NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty), Category("Settings"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), AutoFormatDisable]
		public new BootstrapBinaryImageEditingSettingsBase EditingSettings { get { return (BootstrapBinaryImageEditingSettingsBase)base.EditingSettings; } }
		/// <summary>
		/// Returning the Bootstrap event collection means client-side handlers set through these
		/// properties use the Bootstrap event set, not the generic binary image one.
		/// </summary>
		protected override EditClientSideEventsBase CreateClientSideEvents() {
			return new BootstrapBinaryImageClientSideEvents();
		}
		protected override BinaryImageEditingSettings CreateEditingSettings() {
			// When the owner is a BootstrapBinaryImage, the plain settings base type is used.
			// Every other owner, null included, falls through to the fuller
			// BootstrapBinaryImageEditingSettings, since a null owner fails the is test.
			if(Owner is BootstrapBinaryImage)
				return new BootstrapBinaryImageEditingSettingsBase(Owner);
			return new BootstrapBinaryImageEditingSettings(Owner);
		}
		/// <summary>
		/// CssFilePath and CssPostfix are overridden rather than hidden, so virtual calls through a
		/// base-typed reference still reach these accessors. Getting and setting behave exactly as
		/// in the base; only the attributes differ, keeping them out of IntelliSense, the property
		/// grid and markup serialization.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string CssFilePath { get { return base.CssFilePath; } set { base.CssFilePath = value; } }
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string CssPostfix { get { return base.CssPostfix; } set { base.CssPostfix = value; } }
		/// <summary>
		/// Members redeclared with new only hide the base member when accessed through this type.
		/// Code holding a BinaryImageEditProperties reference still reaches the base property
		/// directly.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new EditStyleBase Style { get { return base.Style; } }
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new EditorCaptionCellStyle CaptionCellStyle { get { return base.CaptionCellStyle; } }
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new EditorCaptionStyle CaptionStyle { get { return base.CaptionStyle; } }
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new EditorRootStyle RootStyle { get { return base.RootStyle; } }
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new BinaryImageButtonPanelStyle ButtonPanelStyle { get { return base.ButtonPanelStyle; } }
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ButtonStyle ButtonStyle { get { return base.ButtonStyle; } }
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new AppearanceStyle DropZoneStyle { get { return base.DropZoneStyle; } }
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new AppearanceStyle EmptyValueTextStyle { get { return base.EmptyValueTextStyle; } }
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new EditorDecorationStyle InvalidStyle { get { return base.InvalidStyle; } }
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ProgressBarIndicatorStyle ProgressBarIndicatorStyle { get { return base.ProgressBarIndicatorStyle; } }
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ProgressBarStyle ProgressBarStyle { get { return base.ProgressBarStyle; } }
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new BinaryImageDeleteButtonImageProperties DeleteButtonImage { get { return base.DeleteButtonImage; } }
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new BinaryImageOpenDialogButtonImageProperties OpenDialogButtonImage { get { return base.OpenDialogButtonImage; } }
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ImageProperties EmptyImage { get { return base.EmptyImage; } }
		/// <summary>
		/// Through this type Caption has only a getter, so it cannot be assigned here without first
		/// casting to the base type.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new string Caption { get { return base.Caption; } }
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new EditorCaptionSettings CaptionSettings { get { return base.CaptionSettings; } }
		/// <summary>
		/// Like the other hidden members, validation settings still exist and still work. They are
		/// only kept out of designers and serialized markup, not disabled.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new BinaryImageValidationSettings ValidationSettings { get { return base.ValidationSettings; } }
	}
}
