/*
 * Base for per-group accordion controls. It takes the accordion from the group's NavBar cast to
 * BootstrapAccordion, and it renders with a div as its root tag.
 */
using System.Web.UI;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap.Internal {
	public class BootstrapAccordionGroupControlBase : BootstrapAccordionControlBase {
		public BootstrapAccordionGroupControlBase(BootstrapAccordionGroup group)
			: base(group.NavBar as BootstrapAccordion) {
			Group = group;
		}
		protected BootstrapAccordionGroup Group { get; private set; }
		protected override bool HasRootTag() {
			return true;
		}
		protected override HtmlTextWriterTag TagKey {
			get { return HtmlTextWriterTag.Div; }
		}
	}
}
