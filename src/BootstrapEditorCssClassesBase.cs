/*
 * Keeps the CSS classes of every Bootstrap editor element in one store keyed by name. EditorKeys
 * lists the keys, and PopulateCssClassesList adds them to the keys the base already knows. Each
 * protected property reads or writes one key through GetCssClass and SetCssClass. The
 * Get...CssClass helpers at the end are the reading side used when rendering. Control-level keys
 * go through GetControlCssClassForRender, element keys through GetCssClassForRender, and icon keys
 * through GetIconCssClassForRender.
 */
using System.Collections.Generic;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// The CSS classes of every editor element, each stored under its own key. An editor's class
	/// holder publishes the keys it renders and maps its Control onto its own element key.
	/// </summary>
	public abstract class BootstrapEditorCssClassesBase : BootstrapCssClasses {
		/// <summary>
		/// Each key here must match, letter for letter, the literal used by the property that
		/// stores it and by the code that reads it, such as "CheckBoxList" or "ButtonEditButton" in
		/// the controls above. A key left out of this list is not added by PopulateCssClassesList.
		/// The list is kept in alphabetical order, which makes a missing or repeated key easy to
		/// spot.
		/// </summary>
		static readonly string[] EditorKeys = new string[] {
			"BinaryImage", "BinaryImageButton", "BinaryImageButtonPanel", "BinaryImageDeleteButton", "BinaryImageEmptyValueText", "BinaryImageOpenDialogButton",
			"BinaryImageProgressBar", "ButtonEdit", "ButtonEditButton", "ButtonEditClearButton", "Calendar", "CalendarButton",
			"CalendarDay", "CalendarDayDisabled", "CalendarDayHeader", "CalendarDayOtherMonth", "CalendarDayOutOfRange", "CalendarDaySelected",
			"CalendarDayWeekEnd", "CalendarFastNavHeader", "CalendarFastNavItem", "CalendarFastNavItemOtherPeriod", "CalendarFastNavigation", "CalendarFooter",
			"CalendarHeader", "CalendarMonthGrid", "CalendarToday", "CalendarWeekNumber", "Caption", "CheckBox",
			"CheckBoxList", "ComboBox", "DateEdit", "DateEditTimeSection", "DropDownEdit", "DropDownWindow",
			"Hyperlink", "IconBinaryImageDeleteButton", "IconBinaryImageOpenDialogButton", "IconClearButton", "IconDecrement", "IconDropDownButton",
			"IconEllipsis", "IconFastNavBack", "IconFastNavNextPeriod", "IconFastNavNextYear", "IconFastNavPrevPeriod", "IconFastNavPrevYear",
			"IconIncrement", "IconLargeDecrement", "IconLargeIncrement", "IconNextMonth", "IconNextYear", "IconPrevMonth",
			"IconPrevYear", "IconTagRemoveButton", "Image", "ListBox", "ListBoxItem", "Memo",
			"NullText", "ProgressBar", "RadioButton", "RadioButtonList", "SpinEdit", "TagBox",
			"TagBoxInput", "TagBoxTag", "TagBoxTagRemoveButton", "TextBox", "TimeEdit"
		};
		/// <summary>
		/// Protected, so only derived holders are built, each for the editor control that owns it.
		/// </summary>
		protected BootstrapEditorCssClassesBase(ASPxWebControl control) : base(control) { }
		/// <summary>
		/// Every property below follows one pattern: the getter and setter pass the same literal
		/// key to the base store. Renaming a property therefore does not rename its key, and that
		/// literal must also appear in EditorKeys.
		/// </summary>
		protected string BinaryImage { get { return GetCssClass("BinaryImage"); } set { SetCssClass("BinaryImage", value); } }
		protected string BinaryImageButton { get { return GetCssClass("BinaryImageButton"); } set { SetCssClass("BinaryImageButton", value); } }
		protected string BinaryImageButtonPanel { get { return GetCssClass("BinaryImageButtonPanel"); } set { SetCssClass("BinaryImageButtonPanel", value); } }
		protected string BinaryImageDeleteButton { get { return GetCssClass("BinaryImageDeleteButton"); } set { SetCssClass("BinaryImageDeleteButton", value); } }
		protected string BinaryImageEmptyValueText { get { return GetCssClass("BinaryImageEmptyValueText"); } set { SetCssClass("BinaryImageEmptyValueText", value); } }
		protected string BinaryImageOpenDialogButton { get { return GetCssClass("BinaryImageOpenDialogButton"); } set { SetCssClass("BinaryImageOpenDialogButton", value); } }
		protected string BinaryImageProgressBar { get { return GetCssClass("BinaryImageProgressBar"); } set { SetCssClass("BinaryImageProgressBar", value); } }
		/// <summary>
		/// The three ButtonEdit keys style the editor, its custom buttons and its clear button.
		/// BootstrapEditButtonControl reads ButtonEditButton through its ButtonCssClassKey, and
		/// BootstrapClearButtonControl reads ButtonEditClearButton.
		/// </summary>
		protected string ButtonEdit { get { return GetCssClass("ButtonEdit"); } set { SetCssClass("ButtonEdit", value); } }
		protected string ButtonEditButton { get { return GetCssClass("ButtonEditButton"); } set { SetCssClass("ButtonEditButton", value); } }
		protected string ButtonEditClearButton { get { return GetCssClass("ButtonEditClearButton"); } set { SetCssClass("ButtonEditClearButton", value); } }
		/// <summary>
		/// The Calendar keys cover the whole calendar, from the day cells and their states to the
		/// header, footer and fast navigation panel.
		/// </summary>
		protected string Calendar { get { return GetCssClass("Calendar"); } set { SetCssClass("Calendar", value); } }
		protected string CalendarButton { get { return GetCssClass("CalendarButton"); } set { SetCssClass("CalendarButton", value); } }
		/// <summary>
		/// One key per day cell state. The render helpers at the end of this class read most of
		/// them one by one.
		/// </summary>
		protected string CalendarDay { get { return GetCssClass("CalendarDay"); } set { SetCssClass("CalendarDay", value); } }
		protected string CalendarDayDisabled { get { return GetCssClass("CalendarDayDisabled"); } set { SetCssClass("CalendarDayDisabled", value); } }
		protected string CalendarDayHeader { get { return GetCssClass("CalendarDayHeader"); } set { SetCssClass("CalendarDayHeader", value); } }
		protected string CalendarDayOtherMonth { get { return GetCssClass("CalendarDayOtherMonth"); } set { SetCssClass("CalendarDayOtherMonth", value); } }
		protected string CalendarDayOutOfRange { get { return GetCssClass("CalendarDayOutOfRange"); } set { SetCssClass("CalendarDayOutOfRange", value); } }
		protected string CalendarDaySelected { get { return GetCssClass("CalendarDaySelected"); } set { SetCssClass("CalendarDaySelected", value); } }
		protected string CalendarDayWeekEnd { get { return GetCssClass("CalendarDayWeekEnd"); } set { SetCssClass("CalendarDayWeekEnd", value); } }
		protected string CalendarFastNavHeader { get { return GetCssClass("CalendarFastNavHeader"); } set { SetCssClass("CalendarFastNavHeader", value); } }
		protected string CalendarFastNavItem { get { return GetCssClass("CalendarFastNavItem"); } set { SetCssClass("CalendarFastNavItem", value); } }
		protected string CalendarFastNavItemOtherPeriod { get { return GetCssClass("CalendarFastNavItemOtherPeriod"); } set { SetCssClass("CalendarFastNavItemOtherPeriod", value); } }
		protected string CalendarFastNavigation { get { return GetCssClass("CalendarFastNavigation"); } set { SetCssClass("CalendarFastNavigation", value); } }
		protected string CalendarFooter { get { return GetCssClass("CalendarFooter"); } set { SetCssClass("CalendarFooter", value); } }
		protected string CalendarHeader { get { return GetCssClass("CalendarHeader"); } set { SetCssClass("CalendarHeader", value); } }
		protected string CalendarMonthGrid { get { return GetCssClass("CalendarMonthGrid"); } set { SetCssClass("CalendarMonthGrid", value); } }
		protected string CalendarToday { get { return GetCssClass("CalendarToday"); } set { SetCssClass("CalendarToday", value); } }
		protected string CalendarWeekNumber { get { return GetCssClass("CalendarWeekNumber"); } set { SetCssClass("CalendarWeekNumber", value); } }
		/// <summary>
		/// BootstrapCheckBoxList reads Caption for its caption element through
		/// GetCssClassForRender, and CheckBoxList for its container through
		/// GetControlCssClassForRender.
		/// </summary>
		protected string Caption { get { return GetCssClass("Caption"); } set { SetCssClass("Caption", value); } }
		protected string CheckBox { get { return GetCssClass("CheckBox"); } set { SetCssClass("CheckBox", value); } }
		protected string CheckBoxList { get { return GetCssClass("CheckBoxList"); } set { SetCssClass("CheckBoxList", value); } }
		protected string ComboBox { get { return GetCssClass("ComboBox"); } set { SetCssClass("ComboBox", value); } }
		protected string DateEdit { get { return GetCssClass("DateEdit"); } set { SetCssClass("DateEdit", value); } }
		protected string DateEditTimeSection { get { return GetCssClass("DateEditTimeSection"); } set { SetCssClass("DateEditTimeSection", value); } }
		protected string DropDownEdit { get { return GetCssClass("DropDownEdit"); } set { SetCssClass("DropDownEdit", value); } }
		protected string DropDownWindow { get { return GetCssClass("DropDownWindow"); } set { SetCssClass("DropDownWindow", value); } }
		protected string Hyperlink { get { return GetCssClass("Hyperlink"); } set { SetCssClass("Hyperlink", value); } }
		/// <summary>
		/// Keys that start with Icon hold icon classes and are read through
		/// GetIconCssClassForRender. The button controls fall back to the icon set's own class when
		/// such a key is empty.
		/// </summary>
		protected string IconBinaryImageDeleteButton { get { return GetCssClass("IconBinaryImageDeleteButton"); } set { SetCssClass("IconBinaryImageDeleteButton", value); } }
		protected string IconBinaryImageOpenDialogButton { get { return GetCssClass("IconBinaryImageOpenDialogButton"); } set { SetCssClass("IconBinaryImageOpenDialogButton", value); } }
		/// <summary>
		/// BootstrapClearButtonControl reads this before it falls back to the Remove icon.
		/// </summary>
		protected string IconClearButton { get { return GetCssClass("IconClearButton"); } set { SetCssClass("IconClearButton", value); } }
		protected string IconDecrement { get { return GetCssClass("IconDecrement"); } set { SetCssClass("IconDecrement", value); } }
		protected string IconDropDownButton { get { return GetCssClass("IconDropDownButton"); } set { SetCssClass("IconDropDownButton", value); } }
		/// <summary>
		/// BootstrapEditButtonControl reads this only for a button that has neither its own icon
		/// nor text.
		/// </summary>
		protected string IconEllipsis { get { return GetCssClass("IconEllipsis"); } set { SetCssClass("IconEllipsis", value); } }
		protected string IconFastNavBack { get { return GetCssClass("IconFastNavBack"); } set { SetCssClass("IconFastNavBack", value); } }
		protected string IconFastNavNextPeriod { get { return GetCssClass("IconFastNavNextPeriod"); } set { SetCssClass("IconFastNavNextPeriod", value); } }
		protected string IconFastNavNextYear { get { return GetCssClass("IconFastNavNextYear"); } set { SetCssClass("IconFastNavNextYear", value); } }
		protected string IconFastNavPrevPeriod { get { return GetCssClass("IconFastNavPrevPeriod"); } set { SetCssClass("IconFastNavPrevPeriod", value); } }
		protected string IconFastNavPrevYear { get { return GetCssClass("IconFastNavPrevYear"); } set { SetCssClass("IconFastNavPrevYear", value); } }
		protected string IconIncrement { get { return GetCssClass("IconIncrement"); } set { SetCssClass("IconIncrement", value); } }
		protected string IconLargeDecrement { get { return GetCssClass("IconLargeDecrement"); } set { SetCssClass("IconLargeDecrement", value); } }
		protected string IconLargeIncrement { get { return GetCssClass("IconLargeIncrement"); } set { SetCssClass("IconLargeIncrement", value); } }
		protected string IconNextMonth { get { return GetCssClass("IconNextMonth"); } set { SetCssClass("IconNextMonth", value); } }
		protected string IconNextYear { get { return GetCssClass("IconNextYear"); } set { SetCssClass("IconNextYear", value); } }
		protected string IconPrevMonth { get { return GetCssClass("IconPrevMonth"); } set { SetCssClass("IconPrevMonth", value); } }
		protected string IconPrevYear { get { return GetCssClass("IconPrevYear"); } set { SetCssClass("IconPrevYear", value); } }
		/// <summary>
		/// Also read by GetIconTagRemoveButtonCssClass, the one icon helper among the render
		/// helpers below.
		/// </summary>
		protected string IconTagRemoveButton { get { return GetCssClass("IconTagRemoveButton"); } set { SetCssClass("IconTagRemoveButton", value); } }
		protected string Image { get { return GetCssClass("Image"); } set { SetCssClass("Image", value); } }
		protected string ListBox { get { return GetCssClass("ListBox"); } set { SetCssClass("ListBox", value); } }
		protected string ListBoxItem { get { return GetCssClass("ListBoxItem"); } set { SetCssClass("ListBoxItem", value); } }
		protected string Memo { get { return GetCssClass("Memo"); } set { SetCssClass("Memo", value); } }
		protected string NullText { get { return GetCssClass("NullText"); } set { SetCssClass("NullText", value); } }
		protected string ProgressBar { get { return GetCssClass("ProgressBar"); } set { SetCssClass("ProgressBar", value); } }
		protected string RadioButton { get { return GetCssClass("RadioButton"); } set { SetCssClass("RadioButton", value); } }
		protected string RadioButtonList { get { return GetCssClass("RadioButtonList"); } set { SetCssClass("RadioButtonList", value); } }
		protected string SpinEdit { get { return GetCssClass("SpinEdit"); } set { SetCssClass("SpinEdit", value); } }
		/// <summary>
		/// The four TagBox keys cover the box, its input, each tag and each tag's remove button.
		/// The last three have element helpers below.
		/// </summary>
		protected string TagBox { get { return GetCssClass("TagBox"); } set { SetCssClass("TagBox", value); } }
		protected string TagBoxInput { get { return GetCssClass("TagBoxInput"); } set { SetCssClass("TagBoxInput", value); } }
		protected string TagBoxTag { get { return GetCssClass("TagBoxTag"); } set { SetCssClass("TagBoxTag", value); } }
		protected string TagBoxTagRemoveButton { get { return GetCssClass("TagBoxTagRemoveButton"); } set { SetCssClass("TagBoxTagRemoveButton", value); } }
		protected string TextBox { get { return GetCssClass("TextBox"); } set { SetCssClass("TextBox", value); } }
		protected string TimeEdit { get { return GetCssClass("TimeEdit"); } set { SetCssClass("TimeEdit", value); } }
		/// <summary>
		/// Calls the base first and then appends every editor key, so the list holds the base's
		/// keys followed by all of EditorKeys, whichever editor owns the holder.
		/// </summary>
		protected override void PopulateCssClassesList(List<string> list) {
			base.PopulateCssClassesList(list);
			list.AddRange(EditorKeys);
		}
		/// <summary>
		/// Root-level helpers go through GetControlCssClassForRender, the same method
		/// BootstrapCheckBoxList uses for its container. The helpers from GetDropDownWindowCssClass
		/// on use element-level reads instead.
		/// </summary>
		protected internal string GetBinaryImageCssClass() { return GetControlCssClassForRender("BinaryImage"); }
		protected internal string GetButtonEditCssClass() { return GetControlCssClassForRender("ButtonEdit"); }
		protected internal string GetCalendarCssClass() { return GetControlCssClassForRender("Calendar"); }
		protected internal string GetComboBoxCssClass() { return GetControlCssClassForRender("ComboBox"); }
		protected internal string GetDropDownEditCssClass() { return GetControlCssClassForRender("DropDownEdit"); }
		protected internal string GetHyperlinkCssClass() { return GetControlCssClassForRender("Hyperlink"); }
		protected internal string GetListBoxCssClass() { return GetControlCssClassForRender("ListBox"); }
		protected internal string GetMemoCssClass() { return GetControlCssClassForRender("Memo"); }
		protected internal string GetTagBoxCssClass() { return GetControlCssClassForRender("TagBox"); }
		protected internal string GetTextBoxCssClass() { return GetControlCssClassForRender("TextBox"); }
		/// <summary>
		/// Element helpers read the drop-down window, list item and tag classes through
		/// GetCssClassForRender, like the caption of the check box list.
		/// </summary>
		protected internal string GetDropDownWindowCssClass() { return GetCssClassForRender("DropDownWindow"); }
		protected internal string GetListBoxItemCssClass() { return GetCssClassForRender("ListBoxItem"); }
		protected internal string GetTagCssClass() { return GetCssClassForRender("TagBoxTag"); }
		protected internal string GetTagRemoveButtonCssClass() { return GetCssClassForRender("TagBoxTagRemoveButton"); }
		/// <summary>
		/// This reads the tag remove button's icon class, not the class of the button itself, which
		/// GetTagRemoveButtonCssClass returns.
		/// </summary>
		protected internal string GetIconTagRemoveButtonCssClass() { return GetIconCssClassForRender("IconTagRemoveButton"); }
		/// <summary>
		/// One helper per day state. Keys such as CalendarDayHeader and CalendarWeekNumber have no
		/// helper among these.
		/// </summary>
		protected internal string GetCalendarDayCssClass() { return GetCssClassForRender("CalendarDay"); }
		protected internal string GetCalendarDayDisabledCssClass() { return GetCssClassForRender("CalendarDayDisabled"); }
		protected internal string GetCalendarDayOtherMonthCssClass() { return GetCssClassForRender("CalendarDayOtherMonth"); }
		protected internal string GetCalendarDayOutOfRangeCssClass() { return GetCssClassForRender("CalendarDayOutOfRange"); }
		protected internal string GetCalendarDaySelectedCssClass() { return GetCssClassForRender("CalendarDaySelected"); }
		protected internal string GetCalendarDayWeekEndCssClass() { return GetCssClassForRender("CalendarDayWeekEnd"); }
		protected internal string GetCalendarTodayCssClass() { return GetCssClassForRender("CalendarToday"); }
		/// <summary>
		/// Fast navigation items and items of another period have helpers here. The fast navigation
		/// header and panel keys do not.
		/// </summary>
		protected internal string GetCalendarFastNavItemCssClass() { return GetCssClassForRender("CalendarFastNavItem"); }
		protected internal string GetCalendarFastNavItemOtherPeriodCssClass() { return GetCssClassForRender("CalendarFastNavItemOtherPeriod"); }
	}
}
