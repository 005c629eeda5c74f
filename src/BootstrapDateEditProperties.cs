#pragma warning disable 1591

namespace DevExpress.Web.Bootstrap {
	using System;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Drawing.Design;
	using System.Web.UI;
	using System.Web.UI.Design;
	using System.Web.UI.HtmlControls;
	using System.Web.UI.WebControls;

	using DevExpress.Data;
	using DevExpress.Web.Internal;
#if !MVC
	using DevExpress.Utils;
	using DevExpress.Web;
	using DevExpress.Web.Resources;
	using DevExpress.Web.WebResources;
#else
	using DevExpress.Web.Mvc;
#endif

	public class BootstrapDateEditProperties : DateEditProperties {
		public BootstrapDateEditProperties() : base() { }
		public BootstrapDateEditProperties(IPropertiesOwner owner) : base(owner) { }

		[AutoFormatEnable]
		[Category("Settings")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DevExpressWebBootstrapLocalizedDescription("BootstrapDateEditPropertiesCalendarProperties")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true)]
		public new BootstrapDateEditCalendarProperties CalendarProperties { get { return (BootstrapDateEditCalendarProperties)base.CalendarProperties; } }

		[Category("Validation")]
		[AutoFormatEnable]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DevExpressWebBootstrapLocalizedDescription("BootstrapDateEditPropertiesValidationSettings")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new BootstrapEditorValidationSettings ValidationSettings { get { return (BootstrapEditorValidationSettings)base.ValidationSettings; } }

		[Category("Settings")]
		[AutoFormatEnable]
		[DevExpressWebBootstrapLocalizedDescription("BootstrapDateEditPropertiesHelpTextSettings")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public new BootstrapTextEditHelpSettings HelpTextSettings { get { return (BootstrapTextEditHelpSettings)base.HelpTextSettings; } }

		[Category("Settings")]
		[AutoFormatDisable]
		[MergableProperty(false)]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DevExpressWebBootstrapLocalizedDescription("BootstrapDateEditPropertiesClearButton")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new BootstrapClearButton ClearButton { get { return (BootstrapClearButton)base.ClearButton; } }

		[Category("Settings")]
		[AutoFormatDisable]
		[MergableProperty(false)]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DevExpressWebBootstrapLocalizedDescription("BootstrapDateEditPropertiesDropDownButton")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new BootstrapDropDownButton DropDownButton { get { return (BootstrapDropDownButton)base.DropDownButton; } }

		[Category("Settings")]
		[AutoFormatEnable]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new BootstrapDateEditTimeSectionProperties TimeSectionProperties { get { return (BootstrapDateEditTimeSectionProperties)base.TimeSectionProperties; } }

		[Category("Misc")]
		[AutoFormatDisable]
		[MergableProperty(false)]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DevExpressWebBootstrapLocalizedDescription("BootstrapDateEditPropertiesButtons")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Editor("DevExpress.Web.Bootstrap.Design.BootstrapColumnsPropertiesCommonEditor, DevExpress.Web.Bootstrap.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(System.Drawing.Design.UITypeEditor))]
		public new BootstrapEditButtonCollection Buttons { get { return (BootstrapEditButtonCollection)base.Buttons; } }

		[AutoFormatEnable]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[NotifyParentProperty(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		protected internal new BootstrapEditorCaptionSettings CaptionSettings { get { return (BootstrapEditorCaptionSettings)base.CaptionSettingsInternal; } }

		protected override DateEditCalendarProperties CreateCalendarProperties() {
			return new BootstrapDateEditCalendarProperties(Owner);
		}
		protected override DateEditTimeSectionProperties CreateTimeSectionProperties() {
			return new BootstrapDateEditTimeSectionProperties(this);
		}
		protected override DevExpress.Web.ValidationSettings CreateValidationSettings() {
			return BootstrapEditorValidationSettings.CreateBootstrapValidationSettings(Owner);
		}
		protected override TextEditHelpTextSettings CreateHelpTextSettings() {
			return new BootstrapTextEditHelpSettings(this);
		}
		protected override CaptionSettingsBase CreateCaptionSettings() {
			return new BootstrapEditorCaptionSettings(this);
		}
		protected override EditButtonCollection CreateButtons() {
			return new BootstrapEditButtonCollection(this);
		}
		protected override ClearButton CreateClearButton() {
			return new BootstrapClearButton(this);
		}
		protected override DropDownButton CreateDropDownButton() {
			return new BootstrapDropDownButton(this);
		}
		#region Hidden properties

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string CssFilePath {
			get { return base.CssFilePath; }
			set { base.CssFilePath = value; }
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string CssPostfix {
			get { return base.CssPostfix; }
			set { base.CssPostfix = value; }
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public new EditStyleBase Style { get { return base.Style; } }

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public new HelpTextStyle HelpTextStyle { get { return base.HelpTextStyle; } }

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public new EditorDecorationStyle InvalidStyle { get { return base.InvalidStyle; } }

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public new ReadOnlyStyle ReadOnlyStyle { get { return base.ReadOnlyStyle; } }

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override bool EnableFocusedStyle {
			get { return base.EnableFocusedStyle; }
			set { base.EnableFocusedStyle = value; }
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override EditorDecorationStyle FocusedStyle { get { return base.FocusedStyle; } }

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override EditorDecorationStyle NullTextStyle { get { return base.NullTextStyle; } }

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public new int Spacing { get { return base.Spacing; } set { base.Spacing = value; } }

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public new EditButtonStyle ButtonStyle { get { return base.ButtonStyle; } }

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public new EditButtonStyle ClearButtonStyle { get { return base.ClearButtonStyle; } }

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public new MaskHintStyle MaskHintStyle { get { return base.MaskHintStyle; } }

		[PersistenceMode(PersistenceMode.Attribute)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public new ButtonImageProperties ButtonEditEllipsisImage { get { return base.ButtonEditEllipsisImage; } }

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public new CustomButtonsPosition CustomButtonsPosition { get { return base.CustomButtonsPosition; } set { base.CustomButtonsPosition = value; } }

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public new bool ShowShadow { get { return base.ShowShadow; } set { base.ShowShadow = value; } }

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public new Unit Height { get { return base.Height; } set { base.Height = value; } }

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public new AnimationType AnimationType { get { return base.AnimationType; } set { base.AnimationType = value; } }

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public new PopupHorizontalAlign PopupHorizontalAlign { get { return base.PopupHorizontalAlign; } set { base.PopupHorizontalAlign = value; } }

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public new PopupVerticalAlign PopupVerticalAlign { get { return base.PopupVerticalAlign; } set { base.PopupVerticalAlign = value; } }

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public new DefaultBoolean RenderIFrameForPopupElements { get { return base.RenderIFrameForPopupElements; } set { base.RenderIFrameForPopupElements = value; } }
		#endregion
	}
}

#pragma warning restore 1591
