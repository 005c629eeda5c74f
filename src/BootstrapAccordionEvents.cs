/*
 * Event-argument types for accordion groups and items, used for group commands, group events,
 * cancellable group events, item commands and item events. Each one derives from the matching
 * navigation-bar argument class and passes its constructor arguments to the base unchanged. It
 * then adds a Group or Item property that casts the base value back to the accordion type, so
 * handlers need no cast of their own.
 */
using System.Web.UI.WebControls;
namespace DevExpress.Web.Bootstrap {
	using DevExpress.Web.Internal;
	public class BootstrapAccordionGroupCommandEventArgs : NavBarGroupCommandEventArgs {
		public BootstrapAccordionGroupCommandEventArgs(BootstrapAccordionGroup group, object commandSource, CommandEventArgs originalArgs)
			: base(group, commandSource, originalArgs) { }
		/// <summary>
		/// Declared with new rather than override, so code that holds a base-typed reference still
		/// reaches the base property and gets the untyped object.
		/// </summary>
		public new BootstrapAccordionGroup Group {
			get { return (BootstrapAccordionGroup)base.Group; }
		}
	}
	public class BootstrapAccordionGroupEventArgs : NavBarGroupEventArgs {
		public BootstrapAccordionGroupEventArgs(BootstrapAccordionGroup group) : base(group) { }
		public new BootstrapAccordionGroup Group {
			get { return (BootstrapAccordionGroup)base.Group; }
		}
	}
	public class BootstrapAccordionGroupCancelEventArgs : NavBarGroupCancelEventArgs {
		public BootstrapAccordionGroupCancelEventArgs(BootstrapAccordionGroup group) : base(group) { }
		public new BootstrapAccordionGroup Group {
			get { return (BootstrapAccordionGroup)base.Group; }
		}
	}
	public class BootstrapAccordionItemCommandEventArgs : NavBarItemCommandEventArgs {
		public BootstrapAccordionItemCommandEventArgs(BootstrapAccordionItem item, object commandSource, CommandEventArgs originalArgs)
			: base(item, commandSource, originalArgs) { }
		public new BootstrapAccordionItem Item {
			get { return (BootstrapAccordionItem)base.Item; }
		}
	}
	public class BootstrapAccordionItemEventArgs : NavBarItemEventArgs {
		public BootstrapAccordionItemEventArgs(BootstrapAccordionItem item) : base(item) { }
		public new BootstrapAccordionItem Item {
			get { return (BootstrapAccordionItem)base.Item; }
		}
	}
}
