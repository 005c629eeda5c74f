/*
 * Base for accordion render controls; it keeps the accordion being rendered so subclasses can read
 * its groups and settings.
 */
using System.Web.UI;
using DevExpress.Web;

namespace DevExpress.Web.Bootstrap.Internal {
	[System.ComponentModel.ToolboxItem(false)]
	public class BootstrapAccordionControlBase : ASPxInternalWebControl {
		public BootstrapAccordionControlBase(BootstrapAccordion accordion) {
			Accordion = accordion;
		}
		protected BootstrapAccordion Accordion { get; private set; }
	}
}
