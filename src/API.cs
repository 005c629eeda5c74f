/*
 * Declares the public option enums, event-handler delegates and small interfaces that the
 * Bootstrap controls and charts expose. Every delegate takes an object (named sender or source)
 * and a control-specific EventArgs type, so handlers attach with the usual two-argument event
 * pattern. Enums without explicit values number their members from zero in declaration order, so
 * the first member is the value of any unassigned field. BootstrapMode and BootstrapResolution
 * assign explicit values instead. BootstrapMode and BootstrapIconSet are also the lookup keys for
 * CSS class selection in BootstrapRenderCssClasses.
 */
using DevExpress.Data;
using DevExpress.Web;
using DevExpress.Web.Internal;
using System;
using System.Collections.Generic;
using System.Web;
using System.Data.Common;
using System.Drawing.Design;
using System.Web.UI;
using Microsoft.Win32;
using System.Collections;
using DevExpress.Utils;
namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// Before is 0 and so the value of an unassigned field. BootstrapLayoutItemCaptionPosition
	/// differs here, because it reserves 0 for NotSet.
	/// </summary>
	public enum BootstrapCaptionPosition { Before, After }
	/// <summary>
	/// Accordion, menu, page control, tab control, toolbar and tree view handlers name their first
	/// parameter source, while card view and grid view handlers name it sender. The parameter name
	/// has no effect on how handlers bind.
	/// </summary>
	public delegate void BootstrapAccordionItemCommandEventHandler(object source, BootstrapAccordionItemCommandEventArgs e);
	public delegate void BootstrapAccordionItemEventHandler(object source, BootstrapAccordionItemEventArgs e);
	public delegate void BootstrapAccordionGroupCancelEventHandler(object source, BootstrapAccordionGroupCancelEventArgs e);
	public delegate void BootstrapAccordionGroupCommandEventHandler(object source, BootstrapAccordionGroupCommandEventArgs e);
	public delegate void BootstrapAccordionGroupEventHandler(object source, BootstrapAccordionGroupEventArgs e);
	public delegate void BootstrapCardViewBeforeColumnSortingEventHandler(object sender, BootstrapCardViewBeforeColumnSortingEventArgs e);
	public delegate void BootstrapCardViewBeforeHeaderFilterFillItemsEventHandler(object sender, BootstrapCardViewBeforeHeaderFilterFillItemsEventArgs e);
	public delegate void BootstrapCardViewColumnDataEventHandler(object sender, BootstrapCardViewColumnDataEventArgs e);
	public delegate void BootstrapCardViewColumnDisplayTextEventHandler(object sender, BootstrapCardViewColumnDisplayTextEventArgs e);
	public delegate void BootstrapCardViewCommandButtonEventHandler(object sender, BootstrapCardViewCommandButtonEventArgs e);
	/// <summary>
	/// This delegate's name says CustomButton, but its argument type is
	/// BootstrapCardViewCustomCommandButtonEventArgs, unlike the grid view counterpart.
	/// </summary>
	public delegate void BootstrapCardViewCustomButtonEventHandler(object sender, BootstrapCardViewCustomCommandButtonEventArgs e);
	public delegate void BootstrapCardViewCustomColumnSortEventHandler(object sender, BootstrapCardViewCustomColumnSortEventArgs e);
	public delegate void BootstrapCardViewEditorEventHandler(object sender, BootstrapCardViewEditorEventArgs e);
	public delegate void BootstrapCardViewHeaderFilterEventHandler(object sender, BootstrapCardViewHeaderFilterEventArgs e);
	public delegate void BootstrapCardViewSummaryDisplayTextEventHandler(object sender, BootstrapCardViewSummaryDisplayTextEventArgs e);
	public delegate void BootstrapCardViewToolbarItemClickEventHandler(object sender, BootstrapCardViewToolbarItemClickEventArgs e);
	/// <summary>
	/// Custom is 0 and the default. With implicit numbering Refresh is 8 and Cancel is 14, so
	/// appending a command keeps existing values, but inserting one shifts every later value.
	/// </summary>
	public enum BootstrapCardViewToolbarCommand {
		Custom, ClearSorting, 	ClearFilter, ShowSearchPanel, ShowSummaryPanel, ShowHeaderPanel, ShowCardHeader, ShowCardFooter, Refresh, 	New, Edit, Delete, DeleteSelectedCardsOnPage, Update, Cancel
	}
	#region Bootstrap GridView API
	/// <summary>
	/// ExtraSmall through Large take the values 0 to 3 in order, so ExtraSmall is the default.
	/// </summary>
	public enum BootstrapGridSizing { ExtraSmall, Small, Medium, Large }
	public delegate void BootstrapGridViewBeforeColumnGroupingSortingEventHandler(object sender, BootstrapGridViewBeforeColumnGroupingSortingEventArgs e);
	public delegate void BootstrapGridViewBeforeHeaderFilterFillItemsEventHandler(object sender, BootstrapGridViewBeforeHeaderFilterFillItemsEventArgs e);
	public delegate void BootstrapGridViewColumnDataEventHandler(object sender, BootstrapGridViewColumnDataEventArgs e);
	public delegate void BootstrapGridViewColumnDisplayTextEventHandler(object sender, BootstrapGridViewColumnDisplayTextEventArgs e);
	public delegate void BootstrapGridViewCommandButtonEventHandler(object sender, BootstrapGridViewCommandButtonEventArgs e);
	public delegate void BootstrapGridViewCustomButtonEventHandler(object sender, BootstrapGridViewCustomButtonEventArgs e);
	public delegate void BootstrapGridViewCustomColumnSortEventHandler(object sender, BootstrapGridViewCustomColumnSortEventArgs e);
	public delegate void BootstrapGridViewEditorEventHandler(object sender, BootstrapGridViewEditorEventArgs e);
	public delegate void BootstrapGridViewHeaderFilterEventHandler(object sender, BootstrapGridViewHeaderFilterEventArgs e);
	public delegate void BootstrapGridViewTableCommandCellEventHandler(object sender, BootstrapGridViewTableCommandCellEventArgs e);
	public delegate void BootstrapGridViewTableDataCellEventHandler(object sender, BootstrapGridViewTableDataCellEventArgs e);
	public delegate void BootstrapGridViewTableFooterCellEventHandler(object sender, BootstrapGridViewTableFooterCellEventArgs e);
	/// <summary>
	/// This enum shares several names with the card view command set, but the numbers differ. Here
	/// Refresh is 12 and Cancel is 18, so casting card view Refresh (8) to this type yields
	/// ShowGroupPanel.
	/// </summary>
	public enum BootstrapGridViewToolbarCommand {
		Custom, FullExpand, FullCollapse, ClearSorting, ClearFilter, ShowFilterRow, ShowFilterRowMenu, ClearGrouping, ShowGroupPanel, ShowSearchPanel, ShowFooter,
		ShowCustomizationDialog, Refresh, New, Edit, Delete, DeleteSelectedRowsOnPage, Update, Cancel, ExpandRow, CollapseRow, ExpandDetailRow, CollapseDetailRow
	}
	public delegate void BootstrapGridViewToolbarItemClickEventHandler(object sender, BootstrapGridViewToolbarItemClickEventArgs e);
	#endregion
	/// <summary>
	/// Glyphicons is 0 and the default. The two- and three-string constructors of
	/// BootstrapRenderIconCssClass store no Glyphicons entry, so with those constructors Glyphicons
	/// resolves to the default class.
	/// </summary>
	public enum BootstrapIconSet { Glyphicons, Embedded, FontAwesome }
	#region Bootstrap Image
	/// <summary>
	/// The values are plain sequential numbers, not flags. Combining them bitwise gives another
	/// member (Circle | Thumbnail is 3, which is Responsive), so a variable holds exactly one
	/// option.
	/// </summary>
	public enum BootstrapImageOption { Rounded, Circle, Thumbnail, Responsive }
	#endregion
	/// <summary>
	/// NotSet is 0, which lets an unassigned item be told apart from an explicit choice. Before is
	/// therefore 1 here but 0 in BootstrapCaptionPosition.
	/// </summary>
	public enum BootstrapLayoutItemCaptionPosition { NotSet, Before, After }
	public delegate void BootstrapLayoutItemDataBindingEventHandler(object sender, BootstrapLayoutItemDataBindingEventArgs e);
	public delegate void BootstrapLayoutItemDataBoundEventHandler(object sender, BootstrapLayoutItemDataBoundEventArgs e);
	/// <summary>
	/// Follows the same pattern, with NotSet at 0 ahead of the two real positions.
	/// </summary>
	public enum BootstrapLayoutItemHelpTextPosition { NotSet, Top, Bottom }
	public delegate void BootstrapMenuItemCommandEventHandler(object source, BootstrapMenuItemCommandEventArgs e);
	public delegate void BootstrapMenuItemEventHandler(object source, BootstrapMenuItemEventArgs e);
	#region Bootstrap
	/// <summary>
	/// The explicit values make each integer equal the digit in the member name. No member has the
	/// value 0, so default(BootstrapMode) is not a named value. ToString yields the member name,
	/// for example Bootstrap4, and the BootstrapMode resource handler returns that string.
	/// </summary>
	public enum BootstrapMode { Bootstrap3 = 3, Bootstrap4 = 4 }
	#endregion
	public delegate void BootstrapPageControlCancelEventHandler(object source, BootstrapPageControlCancelEventArgs e);
	public delegate void BootstrapPageControlCommandEventHandler(object source, BootstrapPageControlCommandEventArgs e);
	public delegate void BootstrapPageControlEventHandler(object source, BootstrapPageControlEventArgs e);
	public delegate void BootstrapPopupControlCommandEventHandler(object source, BootstrapPopupControlCommandEventArgs e);
	/// <summary>
	/// This enum has no Default, Primary or Link members, so its numbers do not line up with
	/// BootstrapRenderOption: Success is 1 here but 3 there.
	/// </summary>
	public enum BootstrapProgressBarRenderOption { None, Success, Info, Warning, Danger }
	public enum BootstrapRenderOption { None, Default, Primary, Success, Info, Warning, Danger, Link }
	/// <summary>
	/// Each member carries an explicit, ascending integer, so int casts and comparisons order the
	/// members from XtraSmall (575) to ExtraLarge (10000).
	/// </summary>
	public enum BootstrapResolution { XtraSmall = 575, Small = 767, Medium = 991, Large = 1199, ExtraLarge = 10000 }
	/// <summary>
	/// NotSet is 0, so an unset sizing can be told apart from an explicit Normal.
	/// </summary>
	public enum BootstrapSizing { NotSet, Small, Normal, Large }
	public delegate void BootstrapTabControlCancelEventHandler(object source, BootstrapTabControlCancelEventArgs e);
	public delegate void BootstrapTabControlCommandEventHandler(object source, BootstrapTabControlCommandEventArgs e);
	public delegate void BootstrapTabControlEventHandler(object source, BootstrapTabControlEventArgs e);
	public delegate void BootstrapTagBoxCustomTagsAddedEventHandler(object sender, BootstrapTagBoxCustomTagsAddedEventArgs e);
	public delegate void BootstrapToolbarItemCommandEventHandler(object source, BootstrapToolbarItemCommandEventArgs e);
	public delegate void BootstrapToolbarItemEventHandler(object source, BootstrapToolbarItemEventArgs e);
	public delegate void BootstrapTreeViewNodeCancelEventHandler(object source, BootstrapTreeViewNodeCancelEventArgs e);
	public delegate void BootstrapTreeViewNodeCommandEventHandler(object source, BootstrapTreeViewNodeCommandEventArgs e);
	public delegate void BootstrapTreeViewNodeEventHandler(object source, BootstrapTreeViewNodeEventArgs e);
	public delegate void BootstrapTreeViewVirtualModeCreateChildrenEventHandler(object source, BootstrapTreeViewVirtualModeCreateChildrenEventArgs e);
}
namespace DevExpress.Web.Bootstrap {
	public enum ArgumentAxisHoverMode { None, AllArgumentPoints }
	public enum AxisLabelDisplayMode { Standard, Rotate, Stagger }
	public enum AxisScaleType { Auto, Discrete, Continuous, Logarithmic }
	public enum BackgroundImageLocation { Full, LeftTop, LeftCenter, LeftBottom, CenterTop, Center, CenterBottom, RightTop, RightCenter, RightBottom }
	public enum ChartDataType { Auto, Numeric, DateTime, String }
	public enum ChartElementSelectionMode { Single, Multiple }
	public enum ChartLegendHoverMode { None, IncludePoints, ExcludePoints }
	public enum ChartPointSymbol { Circle, Square, Polygon, TriangleDown, TriangleUp, Cross }
	public enum ChartPointerType { None, Touch, Mouse, All }
	public enum ChartResolveLabelOverlapping { None, Hide, Stack }
	public enum ChartValueErrorBarDisplayMode { None, Auto, Low, High }
	public enum ChartValueErrorBarType { Auto, Percent, StdError, StdDeviation, Variance, Fixed }
	public enum DiscreteAxisDivisionMode { BetweenLabels, CrossLabels }
	public enum FinancialChartReductionLevel { Open, Close, High, Low }
	public enum FormLayoutType { Horizontal, Vertical, Flow }
	/// <summary>
	/// None is 0. The 29 members are numbered in order, so Currency is 1 and Minute is 28.
	/// </summary>
	public enum FormatType {
		None, Currency, FixedPoint, Percent, Decimal, Exponential, LargeNumber, Thousands, Millions, Billions, Trillions, LongDate, LongTime, LongDateLongTime,
		MonthAndDay, MonthAndYear, QuarterAndYear, ShortDate, ShortTime, ShortDateShortTime, Second, Millisecond, Day, Month, Quarter, Year, DayOfWeek, Hour, Minute
	}
	/// <summary>
	/// All three properties are settable. ArgumentType holds a System.Type rather than a
	/// ChartDataType value.
	/// </summary>
	public interface IArgumentAxis {
		Type ArgumentType { get; set; }
		string[] Categories { get; set; }
		ArgumentAxisHoverMode HoverMode { get; set; }
	}
	/// <summary>
	/// The single method returns a mutable List&lt;string&gt; of class names.
	/// </summary>
	public interface IAxisVizElementCollection {
		List<string> GetCustomizedCssClasses();
	}
	/// <summary>
	/// This interface has no access modifier, so it is internal to the assembly. Its get-only
	/// property exposes one settings object that callers cannot replace.
	/// </summary>
	interface IBootstrapChartPointSeries {
		BootstrapChartPointSettings Point { get; }
	}
	/// <summary>
	/// Also internal, with a get-only error bar settings object.
	/// </summary>
	interface IBootstrapChartUncertaintySeries {
		BootstrapChartValueErrorBarSettings ValueErrorBar { get; }
	}
	public interface IBootstrapFormLayoutProperties {
		FormLayoutType LayoutType { get; set; }
	}
	/// <summary>
	/// A read-only contract that gives three CSS class strings for one tab (tab, active tab and
	/// text) plus its badge settings.
	/// </summary>
	public interface IBootstrapTab {
		string TabCssClass { get; }
		string ActiveTabCssClass { get; }
		string TextCssClass { get; }
		BootstrapBadgeProperties Badge { get; }
	}
	/// <summary>
	/// Takes an event name and returns a string for it. Implementers define the mapping.
	/// </summary>
	public interface IClientCustomModifier {
		string GetClientHandlerArgumentName(string eventName);
	}
	/// <summary>
	/// ShowZero is a DefaultBoolean rather than a bool.
	/// </summary>
	public interface IValueAxis {
		Type ValueType { get; set; }
		DefaultBoolean ShowZero { get; set; }
	}
	public enum OverlappingBehavior { EnlargeTickInterval, Ignore, Rotate, Stagger }
	/// <summary>
	/// Value 2 is Shift here but Stack in ChartResolveLabelOverlapping, even though None and Hide
	/// match in both enums.
	/// </summary>
	public enum PieChartResolveLabelOverlapping { None, Hide, Shift }
	public enum PieChartSegmentsDirection { Clockwise, AntiClockwise }
	public enum PieChartType { Pie, Doughnut, Donut }
	public enum PolarChartOverlappingBehavior { EnlargeTickInterval, Ignore }
	public enum PolarChartSeriesType { Line, Area, Bar, StackedBar, Scatter }
	public enum RangeSelectorCallValueChanged { OnMovingComplete, OnMoving }
	public enum RangeSelectorChartAxisScaleType { Auto, Logarithmic, Continuous }
	/// <summary>
	/// The members and their numbering are the same as in ChartDataType, so an int cast between the
	/// two keeps the meaning.
	/// </summary>
	public enum RangeSelectorDataType { Auto, Numeric, DateTime, String }
	/// <summary>
	/// Repeats the four AxisScaleType members in the same order and adds Semidiscrete as 4, so
	/// values 0 to 3 correspond between the two enums.
	/// </summary>
	public enum RangeSelectorScaleType { Auto, Discrete, Continuous, Logarithmic, Semidiscrete }
	public enum RelativePosition { Outside, Inside }
	public enum ScaleLabelOverlappingBehavior { Hide, None }
	/// <summary>
	/// Line is 0 and the default. FullStackedSpline (19) and the later spline styles come after
	/// Bubble (18), so related styles are not numbered contiguously.
	/// </summary>
	public enum SeriesType {
		Line, StackedLine, FullStackedLine, Area, StackedArea, FullStackedArea, Bar, StackedBar, FullStackedBar, Spline, SplineArea, Scatter,
		CandleStick, Stock, RangeArea, RangeBar, StepLine, StepArea, Bubble, FullStackedSpline, StackedSpline, StackedSplineArea, FullStackedSplineArea
	}
	public enum SmallValuesGroupingMode { None, TopN, SmallValueThreshold }
	public enum UIElementPosition { Bottom, Top, Left, Right }
	public enum VizAnimationEasing { EaseOutCubic, Linear }
	public enum VizPalette { Default, SoftPastel, HarmonyLight, Pastel, Bright, Soft, Ocean, Vintage, Violet }
	/// <summary>
	/// None is 0, and Millisecond (1) through Year (9) run from the shortest interval to the
	/// longest, so numeric comparison orders them.
	/// </summary>
	public enum VizTimeInterval { None, Millisecond, Second, Minute, Hour, Day, Week, Month, Quarter, Year }
}
