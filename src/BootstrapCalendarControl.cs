/*
 * Builds the server-side control tree for a Bootstrap calendar and then sets its attributes before
 * rendering. CreateControlHierarchy may add a caption, then adds a container div. In order, the
 * container holds popup fast navigation, a grid of month views, a time section, a button footer
 * and an error feedback span, each only when its condition holds. The caption goes before or after
 * the container depending on its position setting. PrepareControlHierarchy then picks whether this
 * control or the container gets the calendar's attributes, and applies visibility, tab order and
 * Bootstrap validation classes. GetViewCells returns the views built by CreateControlHierarchy, so
 * it must run after that.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Diagnostics.CodeAnalysis;
using DevExpress.Data.Utils;
using DevExpress.Web;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;
namespace DevExpress.Web.Bootstrap {
	public class BootstrapCalendarControl : ASPxInternalWebControl, ICalendarControl {
		/// <summary>
		/// The upper bound for advancing months in CreateViews. It sits one month below the largest
		/// DateTime date, so AddMonths(1) on any earlier date cannot go past DateTime.MaxValue.
		/// </summary>
		static DateTime MaxDate;
		static BootstrapCalendarControl() {
			MaxDate = DateTime.MaxValue.Date.AddMonths(-1);
		}
		public BootstrapCalendarControl(BootstrapCalendar calendar) {
			Calendar = calendar;
		}
		protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Div; } }
		/// <summary>
		/// An outer root tag is only used for a standalone calendar that needs an error frame. In
		/// every other case PrepareControlHierarchy puts the calendar's attributes on
		/// CalendarContainer.
		/// </summary>
		protected override bool HasRootTag() {
			return !Calendar.IsDateEditCalendar && Calendar.IsErrorFrameRequired;
		}
		protected BootstrapCalendar Calendar { get; private set; }
		/// <summary>
		/// Checks for null first, so a calendar with no time section owner simply shows no time
		/// section.
		/// </summary>
		protected bool ShowTimeSection { get { return Calendar.TimeSectionOwner != null && Calendar.TimeSectionOwner.ShowTimeSection; } }
		/// <summary>
		/// True when the editor properties report visible buttons. It is also true when a shown
		/// time section has an OK or Cancel button, so the footer can exist just for those.
		/// </summary>
		protected bool HasVisibleButtons {
			get {
				if(Calendar.Properties.HasVisibleButtons())
					return true;
				return ShowTimeSection &&
					(Calendar.TimeSectionOwner.ShowOkButton || Calendar.TimeSectionOwner.ShowCancelButton);
			}
		}
		protected bool HasPopupFastNavigation { 
			get { return Calendar.IsFastNavEnabled() && Calendar.FastNavProperties.DisplayMode == FastNavigationDisplayMode.Popup; } 
		}
		#region Fields
		protected WebControl CaptionControl { get; set; }
		protected WebControl CalendarContainer { get; set; }
		protected BSCalendarView[] ViewCells { get; private set; }
		protected WebControl Footer { get; set; }
		protected WebControl FeedbackControl { get; set; }
		protected WebControl FastNavigation { get; set; }
		protected BSCalendarTimeSection TimeSection { get; set; }
		#endregion Fields
		/// <summary>
		/// Resets every part reference so a rebuild starts from nothing. After this, ViewCells is
		/// null until CreateControlHierarchy runs again, and GetViewCells needs it filled.
		/// </summary>
		protected override void ClearControlFields() {
			base.ClearControlFields();
			CaptionControl = null;
			CalendarContainer = null;
			Footer = null;
			ViewCells = null;
			FastNavigation = null;
			FeedbackControl = null;
			this.TimeSection = null;
		}
		protected override void CreateControlHierarchy() {
			base.CreateControlHierarchy();
			// A caption is only built for a standalone calendar with a non-empty caption. Its text
			// and its required and optional marks are HTML-encoded first.
			if(!Calendar.IsDateEditCalendar && !string.IsNullOrEmpty(Calendar.Caption)) {
				CaptionControl = new BootstrapEditCaptionControl(Calendar.HtmlEncode(Calendar.GetActualCaption()), "",
					Calendar.CaptionSettings.Hidden, Calendar.HtmlEncode(Calendar.GetRequiredMark()), Calendar.HtmlEncode(Calendar.GetOptionalMark()));
			}
			bool captionBeforeCalendar = Calendar.CaptionSettings.Position == BootstrapCaptionPosition.Before;
			if(CaptionControl != null) {
				if(captionBeforeCalendar)
					Controls.Add(CaptionControl);
			}
			// The container must exist before the Create methods below, because each one adds into
			// it. The order of the calls sets the order of the container's children.
			CalendarContainer = RenderUtils.CreateWebControl(HtmlTextWriterTag.Div);
			Controls.Add(CalendarContainer);
			if(HasPopupFastNavigation) 
				CreateFastNav();
			CreateViews();
			if(ShowTimeSection)
				CreateTimeSection();
			// A read-only calendar never gets a footer, even when buttons are configured.
			if(!Calendar.ReadOnly && HasVisibleButtons)
				CreateFooter();
			if(Calendar.IsErrorFrameRequired)
				CreateFeedbackControl();
			if(CaptionControl != null && !captionBeforeCalendar)
				Controls.Add(CaptionControl);
		}
		private void CreateFastNav() {
			FastNavigation = new BSCalendarFastNav(new CalendarViewInfo(Calendar));
			CalendarContainer.Controls.Add(FastNavigation);
		}
		private void CreateFooter() {
			Footer = new BSCalendarFooter(Calendar);
			CalendarContainer.Controls.Add(Footer);
		}
		private void CreateTimeSection() {
			TimeSection = new BSCalendarTimeSection(Calendar);
			CalendarContainer.Controls.Add(TimeSection);
		}
		private void CreateViews() {
			// One view per grid cell, filled row by row. For example, 3 columns and 2 rows give 6
			// views at indexes 0 to 5.
			ViewCells = new BSCalendarView[Calendar.Columns * Calendar.Rows];
			DateTime visibleDate = Calendar.EffectiveVisibleDate;
			int viewCellIndex = 0;
			for(int rowIndex = 0; rowIndex < Calendar.Rows; rowIndex++) {
				WebControl container = RenderUtils.CreateDiv();
				RenderUtils.AppendDefaultDXClassName(container, "calendar-row");
				CalendarContainer.Controls.Add(container);
				for(int columnIndex = 0; columnIndex < Calendar.Columns; columnIndex++) {
					CalendarViewInfo viewInfo = new CalendarViewInfo(Calendar, visibleDate, rowIndex, columnIndex);
					BSCalendarView cell = new BSCalendarView(viewInfo);
					container.Controls.Add(cell);
					ViewCells[viewCellIndex] = cell;
					// Each view shows the month after the one before. Starting at March with 2
					// columns and 2 rows gives March and April in the first row, then May and
					// June. Once visibleDate reaches MaxDate, the remaining views repeat the same
					// month.
					if(visibleDate < MaxDate)
						visibleDate = visibleDate.AddMonths(1);
					viewCellIndex++;
				}
			}
		}
		/// <summary>
		/// Only created when IsErrorFrameRequired is true. PrepareControlHierarchy applies feedback
		/// styling to FeedbackControl under that same condition.
		/// </summary>
		private void CreateFeedbackControl() {
			this.FeedbackControl = RenderUtils.CreateWebControl(HtmlTextWriterTag.Span);
			BootstrapEditErrorImageControl errorImage = new BootstrapEditErrorImageControl(Calendar);
			FeedbackControl.Controls.Add(errorImage);
			CalendarContainer.Controls.Add(FeedbackControl);
		}
		protected override void PrepareControlHierarchy() {
			base.PrepareControlHierarchy();
			bool hasRootTag = HasRootTag();
			// Attributes go to the root only when it renders. Otherwise they go to the container,
			// and the caption's and container's visibility are set separately.
			RenderUtils.AssignAttributes(Calendar, hasRootTag ? this : CalendarContainer);
			if(hasRootTag) {
				// A root tag implies a standalone calendar, so the branch below always gives the
				// real tab index and access key to the container. The root keeps neutral values.
				this.TabIndex = 0;
				AccessKey = "";
				RenderUtils.SetVisibility(this, Calendar.IsClientVisible(), true);
			} else {
				if(CaptionControl != null)
					RenderUtils.SetVisibility(CaptionControl, Calendar.IsClientVisible(), true);
				RenderUtils.SetVisibility(CalendarContainer, Calendar.IsClientVisible(), true);
			}
			RenderUtils.AppendDefaultDXClassName(CalendarContainer, Calendar.CssClasses.GetCalendarCssClass());
			if(CaptionControl != null)
				RenderUtils.AppendDefaultDXClassName(CaptionControl, Calendar.CssClasses.GetCssClassForRender("Caption"));

			if(!Calendar.IsDateEditCalendar) {
				var tabIndex = Calendar.TabIndex;
				CalendarContainer.TabIndex = tabIndex;
				if(tabIndex == 0)
					RenderUtils.SetAttribute(CalendarContainer, "tabindex", -1, 0);
				CalendarContainer.AccessKey = Calendar.AccessKey;
				if(Calendar.IsAccessibilityCompliantRender())
					RenderUtils.SetStringAttribute(CalendarContainer, "aria-label", AccessibilityUtils.CalendarDescriptionText);
				BootstrapRenderUtils.SetRenderElement(CalendarContainer, BootstrapRenderElement.Panel, BootstrapRenderOption.Default, false);
				BootstrapRenderUtils.SetRenderElement(CalendarContainer, BootstrapRenderElement.FormControl);
				//set validation styles
				if(Calendar.IsErrorFrameRequired) {
					RenderUtils.AppendDefaultDXClassName(this, "dxbs-edit-error-frame");
					BootstrapRenderUtils.SetRenderState(CalendarContainer, BootstrapRenderState.HasFeedback);
					BootstrapRenderUtils.SetRenderElement(FeedbackControl, BootstrapRenderElement.FormControlFeedback);
					// && binds tighter than ||. So the error image shows for an invalid value, or
					// in design mode when ShowErrorFrame is set.
					bool showErrorImage = Calendar.DesignMode && Calendar.ShowErrorFrame || !Calendar.IsValid;
					if(showErrorImage) {
						// Newer Bootstrap modes mark the container and the feedback as invalid.
						// Bootstrap 3 instead puts an error state on this control.
						if(BootstrapRenderUtils.BootstrapMode > BootstrapMode.Bootstrap3) {
							BootstrapRenderUtils.SetRenderElement(CalendarContainer, BootstrapRenderElement.InvalidFormControl);
							BootstrapRenderUtils.SetRenderElement(FeedbackControl, BootstrapRenderElement.InvalidFeedback);
						}
						else BootstrapRenderUtils.SetRenderState(this, BootstrapRenderState.HasError);
					}
				}
			}
		}
		/// <summary>
		/// Prepares each view's own hierarchy before handing the array back, and skips null
		/// entries. The array is returned as WebControl[], since each element is a BSCalendarView.
		/// </summary>
		public WebControl[] GetViewCells() {
			foreach(BSCalendarView calendarView in ViewCells) {
				if(calendarView != null) ((IWebControl)calendarView).PrepareControlHierarchy();
			}
			return ViewCells;
		}
	}
}
