using System;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// The time section under the month views of a date editor's calendar: an input with the time
	/// of the selected date, in the format of the time section's time editor.
	/// </summary>
	public class BSCalendarTimeSection : ASPxInternalWebControl {
		public BSCalendarTimeSection(BootstrapCalendar calendar) {
			Calendar = calendar;
		}
		protected BootstrapCalendar Calendar { get; private set; }
		protected ASPxDateEdit DateEdit { get { return Calendar.OwnerControl as ASPxDateEdit; } }
		protected WebControl TimeEditContainer { get; private set; }
		protected WebControl TimeEditInput { get; private set; }
		protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Div; } }
		protected override bool HasRootTag() {
			return true;
		}
		protected override void ClearControlFields() {
			TimeEditContainer = null;
			TimeEditInput = null;
		}
		protected override void CreateControlHierarchy() {
			ID = "TS";
			TimeEditContainer = RenderUtils.CreateDiv();
			TimeEditContainer.ID = "TE";
			Controls.Add(TimeEditContainer);
			TimeEditInput = RenderUtils.CreateWebControl(HtmlTextWriterTag.Input);
			TimeEditInput.ID = "TEI";
			TimeEditContainer.Controls.Add(TimeEditInput);
		}
		// The time as the time editor shows it: its edit format, or the short time by default.
		protected string GetTimeText() {
			if(Calendar.SelectedDate == DateTime.MinValue) return string.Empty;
			if(DateEdit != null)
				return DateEdit.TimeSectionProperties.TimeEditProperties.GetDisplayText(Calendar.SelectedDate);
			return Calendar.SelectedDate.ToString("t", CultureInfo.CurrentCulture);
		}
		protected override void PrepareControlHierarchy() {
			RenderUtils.AppendDefaultDXClassName(this, "dxbs-calendar-time-section");
			RenderUtils.AppendDefaultDXClassName(this, Calendar.CssClasses.GetCssClassForRender("DateEditTimeSection"));
			RenderUtils.AppendDefaultDXClassName(TimeEditContainer, Calendar.CssClasses.GetCssClassForRender("TimeEdit"));
			BootstrapRenderUtils.SetRenderElement(TimeEditInput, BootstrapRenderElement.FormControl);
			RenderUtils.SetStringAttribute(TimeEditInput, "type", "text");
			RenderUtils.SetStringAttribute(TimeEditInput, "value", GetTimeText());
			if(!Calendar.IsEnabled())
				RenderUtils.SetStringAttribute(TimeEditInput, "disabled", "disabled");
			if(Calendar.ReadOnly)
				RenderUtils.SetStringAttribute(TimeEditInput, "readonly", "readonly");
		}
	}
}
