/*
 * Builds the footer of a calendar as a row of buttons chosen by the calendar's options.
 * CreateControlHierarchy creates each wanted button, adds it to the footer and records it in
 * Buttons. PrepareControlHierarchy then gives every recorded button the shared button class and,
 * on a disabled calendar, the disabled attribute.
 */
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// The footer of a Bootstrap calendar: the Today and Clear buttons, and the OK and Cancel
	/// buttons of a date editor's time section.
	/// </summary>
	public class BSCalendarFooter : ASPxInternalWebControl {
		public const string TodayButtonText = "Today";
		public const string ClearButtonText = "Clear";
		public const string OkButtonText = "OK";
		public const string CancelButtonText = "Cancel";
		public BSCalendarFooter(BootstrapCalendar calendar) {
			Calendar = calendar;
			Buttons = new List<WebControl>();
		}
		protected BootstrapCalendar Calendar { get; private set; }
		protected List<WebControl> Buttons { get; private set; }
		/// <summary>
		/// TimeSectionOwner is checked for null first, so code inside a block guarded by this
		/// property can read its options.
		/// </summary>
		protected bool ShowTimeSectionButtons {
			get { return Calendar.TimeSectionOwner != null && Calendar.TimeSectionOwner.ShowTimeSection; }
		}
		protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Div; } }
		protected override bool HasRootTag() {
			return true;
		}
		protected override void ClearControlFields() {
			Buttons = new List<WebControl>();
		}
		protected override void CreateControlHierarchy() {
			ID = "FT";
			// Buttons are created in a fixed order: Today, Clear, OK, Cancel. Each button is
			// decided on its own, so any subset can render, and with none the footer div is
			// rendered empty.
			if(Calendar.ShowTodayButton)
				CreateButton("BT", TodayButtonText, "dxbs-calendar-today-btn");
			if(Calendar.ShowClearButton)
				CreateButton("BC", ClearButtonText, "dxbs-calendar-clear-btn");
			if(ShowTimeSectionButtons) {
				if(Calendar.TimeSectionOwner.ShowOkButton)
					CreateButton("BO", OkButtonText, "dxbs-calendar-ok-btn");
				if(Calendar.TimeSectionOwner.ShowCancelButton)
					CreateButton("BCN", CancelButtonText, "dxbs-calendar-cancel-btn");
			}
		}
		protected void CreateButton(string id, string text, string systemCssClass) {
			WebControl button = BootstrapRenderUtils.CreateDefaultButtonControl();
			button.ID = id;
			// The text is HTML-encoded, and the system class from the caller goes on before the
			// shared class added during preparation.
			button.Controls.Add(RenderUtils.CreateLiteralControl(Calendar.HtmlEncode(text)));
			RenderUtils.AppendDefaultDXClassName(button, systemCssClass);
			Controls.Add(button);
			Buttons.Add(button);
		}
		protected override void PrepareControlHierarchy() {
			RenderUtils.AppendDefaultDXClassName(this, "dxbs-calendar-footer");
			RenderUtils.AppendDefaultDXClassName(this, Calendar.CssClasses.GetCssClassForRender("CalendarFooter"));
			BootstrapRenderUtils.SetRenderElement(this, BootstrapRenderElement.PanelFooter);
			bool enabled = Calendar.IsEnabled();
			foreach(WebControl button in Buttons) {
				RenderUtils.AppendDefaultDXClassName(button, Calendar.CssClasses.GetCssClassForRender("CalendarButton"));
				// Disabling applies to every button alike, with no check per button.
				if(!enabled)
					RenderUtils.SetStringAttribute(button, "disabled", "disabled");
			}
		}
	}
}
