/*
 * Narrows the base tab collection to BootstrapTab. The new indexer, Add overloads and lookups
 * return BootstrapTab, and every Add creates the tab itself before handing it to the base Add.
 */
namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// Typed collection of the Bootstrap tab control: it returns and creates BootstrapTab.
	/// </summary>
	public class BootstrapTabCollection : TabCollection {
		public BootstrapTabCollection() : base() { }
		public BootstrapTabCollection(ASPxTabControl tabControl) : base(tabControl) { }
		public new BootstrapTab this[int index] {
			// This is a direct cast, so reading an item that is not a BootstrapTab throws
			// InvalidCastException.
			get { return (BootstrapTab)((System.Collections.IList)this)[index]; }
			set { ((System.Collections.IList)this)[index] = value; }
		}
		public new BootstrapTab Add() {
			BootstrapTab item = new BootstrapTab();
			base.Add(item);
			return item;
		}
		/// <summary>
		/// Overloads route through the five-argument Add; the third argument is the icon CSS class.
		/// </summary>
		public new BootstrapTab Add(string text) { return Add(text, "", "", "", ""); }
		public new BootstrapTab Add(string text, string name) { return Add(text, name, "", "", ""); }
		public new BootstrapTab Add(string text, string name, string iconCssClass) { return Add(text, name, iconCssClass, "", ""); }
		public new BootstrapTab Add(string text, string name, string iconCssClass, string navigateUrl) { return Add(text, name, iconCssClass, navigateUrl, ""); }
		public BootstrapTab Add(string text, string name, string iconCssClass, string navigateUrl, string target) {
			BootstrapTab item = new BootstrapTab(text, name, iconCssClass, navigateUrl, target);
			base.Add(item);
			return item;
		}
		/// <summary>
		/// A null from the base passes through the cast as null, while a found item of another type
		/// throws.
		/// </summary>
		public new BootstrapTab FindByName(string name) { return (BootstrapTab)base.FindByName(name); }
		public new BootstrapTab FindByText(string text) { return (BootstrapTab)base.FindByText(text); }
		/// <summary>
		/// Unlike the lookups, as returns null both when nothing is found and when the item is not
		/// a BootstrapTab.
		/// </summary>
		public new BootstrapTab GetVisibleItem(int index) { return base.GetVisibleItem(index) as BootstrapTab; }
	}
}
