using System.ComponentModel;

namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// Base of the toolbar's render controls: the menu control base with the owning toolbar typed.
	/// </summary>
	[ToolboxItem(false)]
	public class BootstrapToolbarControlBase : BootstrapMenuControlBase {
		public BootstrapToolbarControlBase(BootstrapToolbarItemBase parentItem)
			: base(parentItem) {
		}
		/// <summary>
		/// The cast holds because toolbar items are only ever owned by a BootstrapToolbar.
		/// </summary>
		protected BootstrapToolbar Toolbar { get { return (BootstrapToolbar)Menu; } }
	}
}
