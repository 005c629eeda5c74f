using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// The increment and decrement buttons of a Bootstrap spin editor. Their icons come from the
	/// editor's CSS classes (IconIncrement, IconDecrement); the owner learns of each change.
	/// </summary>
	public class BootstrapSpinButtons : SpinButtons {
		public BootstrapSpinButtons() { }
		public BootstrapSpinButtons(IWebControlObject owner) : base(owner) { }
	}
}
