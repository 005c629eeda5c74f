/*
 * Republishes string CSS class settings from BootstrapEditorCssClassesBase on a Bootstrap-facing
 * class, so that design-time tools and the page serializer see them with the metadata chosen here.
 * Each property hides or overrides the base member of the same name and forwards both get and set
 * straight to it. The base therefore stays the only store, and a value written through either type
 * reads back the same through the other. Most properties carry a localized description keyed by
 * the class name plus the property name, and a few carry none. Control and Caption are hidden from
 * the property grid, IntelliSense and designer serialization.
 */
using DevExpress.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// Adds no fields, so every value listed here lives in BootstrapEditorCssClassesBase. Nearly
	/// all members are declared with new rather than override, so which metadata applies depends on
	/// the type a tool or caller sees. Reflection or a designer inspecting this type finds the
	/// attributes below. Code holding a BootstrapEditorCssClassesBase reference calls the base
	/// members directly and still reaches the same stored value.
	/// </summary>
	public class BootstrapEditorCssClasses : BootstrapEditorCssClassesBase {
		/// <summary>
		/// Passes the owning ASPxWebControl to the base constructor unchanged and does nothing
		/// else; this class performs no check of its own on a null control.
		/// </summary>
		public BootstrapEditorCssClasses(ASPxWebControl control) : base(control) { }
		#region Legacy stuff
		/// <summary>
		/// DefaultValue("") lets the designer and persistence skip writing the property while it
		/// holds an empty string. Localizable(false) keeps it out of resource files, and
		/// NotifyParentProperty(true) reports a change here as a change of the parent property that
		/// exposes this object. Where a description attribute is present, its key is the class name
		/// followed by the property name, as in BootstrapEditorCssClassesButtonEdit for ButtonEdit.
		/// </summary>
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapEditorCssClassesButtonEdit")]
		public new string ButtonEdit { get { return base.ButtonEdit; } set { base.ButtonEdit = value; } }
		/// <summary>
		/// The getter and setter call base.ButtonEditButton non-virtually, so the forwarding cannot
		/// loop back into this property. The value passes through untouched, including null or an
		/// empty string, and any handling of those is left to the base.
		/// </summary>
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapEditorCssClassesButtonEditButton")]
		public new string ButtonEditButton { get { return base.ButtonEditButton; } set { base.ButtonEditButton = value; } }
		/// <summary>
		/// ButtonEditClearButton and IconClearButton further down are separate strings; setting one
		/// leaves the other as it was, since each setter writes only its own base property.
		/// </summary>
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapEditorCssClassesButtonEditClearButton")]
		public new string ButtonEditClearButton { get { return base.ButtonEditClearButton; } set { base.ButtonEditClearButton = value; } }
		/// <summary>
		/// The calendar settings start here. Like every other property in the class they are plain
		/// strings that are neither validated nor combined, so a value such as "cal-a cal-b"
		/// reaches the base exactly as written.
		/// </summary>
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapEditorCssClassesCalendar")]
		public new string Calendar { get { return base.Calendar; } set { base.Calendar = value; } }
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapEditorCssClassesCalendarButton")]
		public new string CalendarButton { get { return base.CalendarButton; } set { base.CalendarButton = value; } }
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapEditorCssClassesCalendarHeader")]
		public new string CalendarHeader { get { return base.CalendarHeader; } set { base.CalendarHeader = value; } }
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapEditorCssClassesCalendarFooter")]
		public new string CalendarFooter { get { return base.CalendarFooter; } set { base.CalendarFooter = value; } }
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapEditorCssClassesCalendarFastNavigation")]
		public new string CalendarFastNavigation { get { return base.CalendarFastNavigation; } set { base.CalendarFastNavigation = value; } }
		/// <summary>
		/// CalendarFastNavHeader, CalendarFastNavItem and CalendarFastNavItemOtherPeriod carry no
		/// description attribute here, unlike the calendar properties around them. They still get
		/// the same default, localization and parent-notification metadata.
		/// </summary>
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable]
		public new string CalendarFastNavHeader { get { return base.CalendarFastNavHeader; } set { base.CalendarFastNavHeader = value; } }
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable]
		public new string CalendarFastNavItem { get { return base.CalendarFastNavItem; } set { base.CalendarFastNavItem = value; } }
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable]
		public new string CalendarFastNavItemOtherPeriod { get { return base.CalendarFastNavItemOtherPeriod; } set { base.CalendarFastNavItemOtherPeriod = value; } }
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapEditorCssClassesCalendarMonthGrid")]
		public new string CalendarMonthGrid { get { return base.CalendarMonthGrid; } set { base.CalendarMonthGrid = value; } }
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapEditorCssClassesCalendarDayHeader")]
		public new string CalendarDayHeader { get { return base.CalendarDayHeader; } set { base.CalendarDayHeader = value; } }
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapEditorCssClassesCalendarDay")]
		public new string CalendarDay { get { return base.CalendarDay; } set { base.CalendarDay = value; } }
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapEditorCssClassesCalendarDayDisabled")]
		public new string CalendarDayDisabled { get { return base.CalendarDayDisabled; } set { base.CalendarDayDisabled = value; } }
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapEditorCssClassesCalendarDayOtherMonth")]
		public new string CalendarDayOtherMonth { get { return base.CalendarDayOtherMonth; } set { base.CalendarDayOtherMonth = value; } }
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapEditorCssClassesCalendarDayOutOfRange")]
		public new string CalendarDayOutOfRange { get { return base.CalendarDayOutOfRange; } set { base.CalendarDayOutOfRange = value; } }
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapEditorCssClassesCalendarDaySelected")]
		public new string CalendarDaySelected { get { return base.CalendarDaySelected; } set { base.CalendarDaySelected = value; } }
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapEditorCssClassesCalendarDayWeekEnd")]
		public new string CalendarDayWeekEnd { get { return base.CalendarDayWeekEnd; } set { base.CalendarDayWeekEnd = value; } }
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapEditorCssClassesCalendarToday")]
		public new string CalendarToday { get { return base.CalendarToday; } set { base.CalendarToday = value; } }
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapEditorCssClassesCalendarWeekNumber")]
		public new string CalendarWeekNumber { get { return base.CalendarWeekNumber; } set { base.CalendarWeekNumber = value; } }
		/// <summary>
		/// CheckBox, RadioButton, CheckBoxList and RadioButtonList are four independent values;
		/// setting CheckBoxList does not change CheckBox in this class, and any link between them
		/// is made outside it.
		/// </summary>
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapEditorCssClassesCheckBox")]
		public new string CheckBox { get { return base.CheckBox; } set { base.CheckBox = value; } }
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapEditorCssClassesRadioButton")]
		public new string RadioButton { get { return base.RadioButton; } set { base.RadioButton = value; } }
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapEditorCssClassesCheckBoxList")]
		public new string CheckBoxList { get { return base.CheckBoxList; } set { base.CheckBoxList = value; } }
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapEditorCssClassesRadioButtonList")]
		public new string RadioButtonList { get { return base.RadioButtonList; } set { base.RadioButtonList = value; } }
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapEditorCssClassesDateEdit")]
		public new string DateEdit { get { return base.DateEdit; } set { base.DateEdit = value; } }
		/// <summary>
		/// DateEditTimeSection is the only DateEdit-related property without a description
		/// attribute; otherwise it behaves like DateEdit above.
		/// </summary>
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable]
		public new string DateEditTimeSection { get { return base.DateEditTimeSection; } set { base.DateEditTimeSection = value; } }
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapEditorCssClassesDropDownEdit")]
		public new string DropDownEdit { get { return base.DropDownEdit; } set { base.DropDownEdit = value; } }
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapEditorCssClassesDropDownWindow")]
		public new string DropDownWindow { get { return base.DropDownWindow; } set { base.DropDownWindow = value; } }
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapEditorCssClassesHyperlink")]
		public new string Hyperlink { get { return base.Hyperlink; } set { base.Hyperlink = value; } }
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapEditorCssClassesComboBox")]
		public new string ComboBox { get { return base.ComboBox; } set { base.ComboBox = value; } }
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapEditorCssClassesListBox")]
		public new string ListBox { get { return base.ListBox; } set { base.ListBox = value; } }
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapEditorCssClassesListBoxItem")]
		public new string ListBoxItem { get { return base.ListBoxItem; } set { base.ListBoxItem = value; } }
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapEditorCssClassesMemo")]
		public new string Memo { get { return base.Memo; } set { base.Memo = value; } }
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapEditorCssClassesNullText")]
		public new string NullText { get { return base.NullText; } set { base.NullText = value; } }
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapEditorCssClassesProgressBar")]
		public new string ProgressBar { get { return base.ProgressBar; } set { base.ProgressBar = value; } }
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapEditorCssClassesTextBox")]
		public new string TextBox { get { return base.TextBox; } set { base.TextBox = value; } }
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapEditorCssClassesSpinEdit")]
		public new string SpinEdit { get { return base.SpinEdit; } set { base.SpinEdit = value; } }
		/// <summary>
		/// TagBox, TagBoxInput, TagBoxTag and TagBoxTagRemoveButton form a group with no
		/// description attributes. IconTagRemoveButton further down is a distinct value from
		/// TagBoxTagRemoveButton.
		/// </summary>
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable]
		public new string TagBox { get { return base.TagBox; } set { base.TagBox = value; } }
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable]
		public new string TagBoxInput { get { return base.TagBoxInput; } set { base.TagBoxInput = value; } }
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable]
		public new string TagBoxTag { get { return base.TagBoxTag; } set { base.TagBoxTag = value; } }
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable]
		public new string TagBoxTagRemoveButton { get { return base.TagBoxTagRemoveButton; } set { base.TagBoxTagRemoveButton = value; } }
		/// <summary>
		/// TimeEdit also has no description attribute, even though DateEdit does.
		/// </summary>
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable]
		public new string TimeEdit { get { return base.TimeEdit; } set { base.TimeEdit = value; } }
		/// <summary>
		/// Image and the seven BinaryImage properties that follow carry no description attribute.
		/// BinaryImageOpenDialogButton and BinaryImageDeleteButton are separate from the
		/// IconBinaryImage properties near the end of the list.
		/// </summary>
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable]
		public new string Image { get { return base.Image; } set { base.Image = value; } }
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable]
		public new string BinaryImage { get { return base.BinaryImage; } set { base.BinaryImage = value; } }
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable]
		public new string BinaryImageButton { get { return base.BinaryImageButton; } set { base.BinaryImageButton = value; } }
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable]
		public new string BinaryImageButtonPanel { get { return base.BinaryImageButtonPanel; } set { base.BinaryImageButtonPanel = value; } }
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable]
		public new string BinaryImageDeleteButton { get { return base.BinaryImageDeleteButton; } set { base.BinaryImageDeleteButton = value; } }
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable]
		public new string BinaryImageEmptyValueText { get { return base.BinaryImageEmptyValueText; } set { base.BinaryImageEmptyValueText = value; } }
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable]
		public new string BinaryImageOpenDialogButton { get { return base.BinaryImageOpenDialogButton; } set { base.BinaryImageOpenDialogButton = value; } }
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable]
		public new string BinaryImageProgressBar { get { return base.BinaryImageProgressBar; } set { base.BinaryImageProgressBar = value; } }
		/// <summary>
		/// Every Icon property from here to IconBinaryImageDeleteButton carries a description key.
		/// Each is stored as one string, so a value listing several class names separated by spaces
		/// is kept as a single entry.
		/// </summary>
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapEditorCssClassesIconPrevYear")]
		public new string IconPrevYear { get { return base.IconPrevYear; } set { base.IconPrevYear = value; } }
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapEditorCssClassesIconNextYear")]
		public new string IconNextYear { get { return base.IconNextYear; } set { base.IconNextYear = value; } }
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapEditorCssClassesIconPrevMonth")]
		public new string IconPrevMonth { get { return base.IconPrevMonth; } set { base.IconPrevMonth = value; } }
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapEditorCssClassesIconNextMonth")]
		public new string IconNextMonth { get { return base.IconNextMonth; } set { base.IconNextMonth = value; } }
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapEditorCssClassesIconFastNavPrevPeriod")]
		public new string IconFastNavPrevPeriod { get { return base.IconFastNavPrevPeriod; } set { base.IconFastNavPrevPeriod = value; } }
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapEditorCssClassesIconFastNavNextPeriod")]
		public new string IconFastNavNextPeriod { get { return base.IconFastNavNextPeriod; } set { base.IconFastNavNextPeriod = value; } }
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapEditorCssClassesIconFastNavPrevYear")]
		public new string IconFastNavPrevYear { get { return base.IconFastNavPrevYear; } set { base.IconFastNavPrevYear = value; } }
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapEditorCssClassesIconFastNavNextYear")]
		public new string IconFastNavNextYear { get { return base.IconFastNavNextYear; } set { base.IconFastNavNextYear = value; } }
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapEditorCssClassesIconFastNavBack")]
		public new string IconFastNavBack { get { return base.IconFastNavBack; } set { base.IconFastNavBack = value; } }
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapEditorCssClassesIconEllipsis")]
		public new string IconEllipsis { get { return base.IconEllipsis; } set { base.IconEllipsis = value; } }
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapEditorCssClassesIconClearButton")]
		public new string IconClearButton { get { return base.IconClearButton; } set { base.IconClearButton = value; } }
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapEditorCssClassesIconDropDownButton")]
		public new string IconDropDownButton { get { return base.IconDropDownButton; } set { base.IconDropDownButton = value; } }
		/// <summary>
		/// IconIncrement, IconDecrement, IconLargeIncrement and IconLargeDecrement are four
		/// separate values; leaving a Large one empty does not make it fall back to its smaller
		/// counterpart in this class.
		/// </summary>
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapEditorCssClassesIconIncrement")]
		public new string IconIncrement { get { return base.IconIncrement; } set { base.IconIncrement = value; } }
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapEditorCssClassesIconDecrement")]
		public new string IconDecrement { get { return base.IconDecrement; } set { base.IconDecrement = value; } }
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapEditorCssClassesIconLargeIncrement")]
		public new string IconLargeIncrement { get { return base.IconLargeIncrement; } set { base.IconLargeIncrement = value; } }
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapEditorCssClassesIconLargeDecrement")]
		public new string IconLargeDecrement { get { return base.IconLargeDecrement; } set { base.IconLargeDecrement = value; } }
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapEditorCssClassesIconTagRemoveButton")]
		public new string IconTagRemoveButton { get { return base.IconTagRemoveButton; } set { base.IconTagRemoveButton = value; } }
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapEditorCssClassesIconBinaryImageOpenDialogButton")]
		public new string IconBinaryImageOpenDialogButton { get { return base.IconBinaryImageOpenDialogButton; } set { base.IconBinaryImageOpenDialogButton = value; } }
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), AutoFormatEnable, DevExpressWebBootstrapLocalizedDescription("BootstrapEditorCssClassesIconBinaryImageDeleteButton")]
		public new string IconBinaryImageDeleteButton { get { return base.IconBinaryImageDeleteButton; } set { base.IconBinaryImageDeleteButton = value; } }

		/// <summary>
		/// Control is the only member declared with override, so the base declares it virtual or
		/// override. Calls through a base-typed reference land here as well, and the body only
		/// forwards to the base implementation. Browsable(false) removes it from the property grid,
		/// and DesignerSerializationVisibility.Hidden stops the designer from writing it out.
		/// EditorBrowsable(Never) hides it from IntelliSense, yet it stays readable and settable
		/// from code.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public override string Control { get { return base.Control; } set { base.Control = value; } }
		/// <summary>
		/// Caption gets the same three hiding attributes as Control but is declared with new, so
		/// the hiding applies only when the object is seen as BootstrapEditorCssClasses. Through a
		/// base-typed reference the base property and its own metadata apply, while the stored
		/// value is the same one.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new string Caption { get { return base.Caption; } set { base.Caption = value; } }
		#endregion
	}
}
