namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// All items of an accordion, group after group, typed as accordion items. Items are added
	/// through the groups; this list only reads them.
	/// </summary>
	public class BootstrapAccordionItems : NavBarItems {
		public BootstrapAccordionItems(BootstrapAccordion accordion) : base(accordion) { }
		public new BootstrapAccordionItem this[int index] { get { return (BootstrapAccordionItem)base[index]; } }
		public new BootstrapAccordionItem FindByName(string name) { return (BootstrapAccordionItem)base.FindByName(name); }
		public new BootstrapAccordionItem FindByText(string text) { return (BootstrapAccordionItem)base.FindByText(text); }
		public new BootstrapAccordionItem GetVisibleItem(int index) { return base.GetVisibleItem(index) as BootstrapAccordionItem; }
	}
}
