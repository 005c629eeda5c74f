using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing.Design;
using DevExpress.Web;
using DevExpress.Web.Internal;
using DevExpress.Web.Bootstrap.Internal;

namespace DevExpress.Web.Bootstrap {
	#region BootstrapDateEditTimeEditProperties
	public class BootstrapDateEditTimeEditProperties: DateEditTimeEditProperties {
		private BootstrapDateEditTimeEditCssClasses cssClasses;
		public BootstrapDateEditTimeEditProperties(): base() { }
		public BootstrapDateEditTimeEditProperties(IPropertiesOwner owner): base(owner) { }
		[
#if (!DEBUG)
		AutoFormatEnable,
#endif
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		NotifyParentProperty(true),
		PersistenceMode(PersistenceMode.InnerProperty),
		DevExpressWebBootstrapLocalizedDescription("BootstrapDateEditTimeEditPropertiesCssClasses")]
		public BootstrapDateEditTimeEditCssClasses CssClasses {
			get {
				if(cssClasses == null)
					cssClasses = new BootstrapDateEditTimeEditCssClasses();
				return cssClasses;
			}
		}
		[
		Category("Settings"),
 #if (!DEBUG)
		AutoFormatEnable,
 #endif
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		NotifyParentProperty(true),
		PersistenceMode(PersistenceMode.InnerProperty),
		DevExpressWebBootstrapLocalizedDescription("BootstrapDateEditTimeEditPropertiesHelpTextSettings")]
		public new BootstrapTextEditHelpSettings HelpTextSettings { get { return (BootstrapTextEditHelpSettings)base.HelpTextSettings; } }
		[
		Category("Misc"),
		MergableProperty(false),
#if (!DEBUG)
		AutoFormatDisable,
#endif
		DevExpressWebBootstrapLocalizedDescription("BootstrapDateEditTimeEditPropertiesButtons"),
		PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		NotifyParentProperty(true),
		Editor("DevExpress.Web.Bootstrap.Design.BootstrapColumnsPropertiesCommonEditor, DevExpress.Web.Bootstrap.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
		public new BootstrapEditButtonCollection Buttons { get { return (BootstrapEditButtonCollection)base.Buttons; } }
		[
		Category("Settings"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		DevExpressWebBootstrapLocalizedDescription("BootstrapDateEditTimeEditPropertiesSpinButtons"),
		MergableProperty(false),
#if (!DEBUG)
		AutoFormatDisable,
#endif
		NotifyParentProperty(true),
		PersistenceMode(PersistenceMode.InnerProperty)]
		public new BootstrapSimpleSpinButtons SpinButtons { get { return (BootstrapSimpleSpinButtons)base.SpinButtons; } }
		[
		Category("Settings"),
		MergableProperty(false),
#if (!DEBUG)
		AutoFormatDisable,
#endif
		NotifyParentProperty(true),
		PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		DevExpressWebBootstrapLocalizedDescription("BootstrapDateEditTimeEditPropertiesClearButton")]
		public new BootstrapClearButton ClearButton { get { return (BootstrapClearButton)base.ClearButton; } }
		[
#if (!DEBUG)
		AutoFormatEnable,
#endif
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		NotifyParentProperty(true),
		PersistenceMode(PersistenceMode.InnerProperty)]
		protected internal new BootstrapEditorCaptionSettings CaptionSettings { get { return (BootstrapEditorCaptionSettings)CaptionSettingsInternal; } }
		public override void Assign(PropertiesBase source) {
			base.Assign(source);
			BootstrapDateEditTimeEditProperties src = source as BootstrapDateEditTimeEditProperties;
			if(src != null)
				CssClasses.Assign(src.CssClasses);
		}
		protected override ValidationSettings CreateValidationSettings() {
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
		protected override SpinButtons CreateSpinButtons() {
			return new BootstrapSimpleSpinButtons(this);
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), PersistenceMode(PersistenceMode.Attribute), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new EditStyleBase Style { get { return base.Style; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), PersistenceMode(PersistenceMode.Attribute), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new HelpTextStyle HelpTextStyle { get { return base.HelpTextStyle; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), PersistenceMode(PersistenceMode.Attribute), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new EditorDecorationStyle InvalidStyle { get { return base.InvalidStyle; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), PersistenceMode(PersistenceMode.Attribute), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ReadOnlyStyle ReadOnlyStyle { get { return base.ReadOnlyStyle; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), PersistenceMode(PersistenceMode.Attribute), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override EditorDecorationStyle FocusedStyle { get { return base.FocusedStyle; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), PersistenceMode(PersistenceMode.Attribute), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override EditorDecorationStyle NullTextStyle { get { return base.NullTextStyle; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), PersistenceMode(PersistenceMode.Attribute), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new EditButtonStyle ButtonStyle { get { return base.ButtonStyle; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), PersistenceMode(PersistenceMode.Attribute), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new EditButtonStyle ClearButtonStyle { get { return base.ClearButtonStyle; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), PersistenceMode(PersistenceMode.Attribute), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new SpinButtonStyle DecrementButtonStyle { get { return base.DecrementButtonStyle; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), PersistenceMode(PersistenceMode.Attribute), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new SpinButtonStyle IncrementButtonStyle { get { return base.IncrementButtonStyle; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), PersistenceMode(PersistenceMode.Attribute), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ButtonImageProperties ButtonEditEllipsisImage { get { return base.ButtonEditEllipsisImage; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new CustomButtonsPosition CustomButtonsPosition { 
			get { return base.CustomButtonsPosition; } 
			set { base.CustomButtonsPosition = value; } 
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new global::System.Web.UI.WebControls.Unit Height { get { return base.Height; } set { base.Height = value; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override bool EnableFocusedStyle { get { return base.EnableFocusedStyle; } set { base.EnableFocusedStyle = value; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new int Spacing { get { return base.Spacing; } set { base.Spacing = value; } }
		protected override IStateManager[] GetStateManagedObjects() {
			return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), CssClasses);
		}
	}
	#endregion
	#region BootstrapDateEditTimeSectionProperties
	public class BootstrapDateEditTimeSectionProperties: DateEditTimeSectionProperties {
		public BootstrapDateEditTimeSectionProperties(BootstrapDateEditProperties owner): base(owner) { }
		[PersistenceMode(PersistenceMode.InnerProperty),
		NotifyParentProperty(true),
#if (!DEBUG)
		AutoFormatEnable,
#endif
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new BootstrapDateEditTimeEditProperties TimeEditProperties {
			get { return (BootstrapDateEditTimeEditProperties)base.TimeEditProperties; }
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new bool Adaptive {
			get { return base.Adaptive; }
			set { base.Adaptive = value; }
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new bool ShowHourHand {
			get { return base.ShowHourHand; }
			set { base.ShowHourHand = value; }
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new bool ShowMinuteHand {
			get { return base.ShowMinuteHand; }
			set { base.ShowMinuteHand = value; }
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new bool ShowSecondHand {
			get { return base.ShowSecondHand; }
			set { base.ShowSecondHand = value; }
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ImageProperties ClockFaceImage { get { return base.ClockFaceImage; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ImageProperties HourHandImage { get { return base.HourHandImage; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ImageProperties MinuteHandImage { get { return base.MinuteHandImage; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ImageProperties SecondHandImage { get { return base.SecondHandImage; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new DateEditTimeSectionCellStyle TimeEditCellStyle { get { return base.TimeEditCellStyle; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new DateEditTimeSectionCellStyle ClockCellStyle { get { return base.ClockCellStyle; } }
		protected override DateEditTimeEditProperties CreateTimeEditProperties() {
			return new BootstrapDateEditTimeEditProperties();
		}
	}
	#endregion
}
