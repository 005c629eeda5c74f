/*
 * Narrows the button-edit CSS class set to a spin editor. Control is re-pointed at the base
 * SpinEdit member, and four icon properties for small and large increment and decrement are
 * re-declared with their own designer attributes while still storing in the base members. Button,
 * ClearButton and the other inherited properties come unchanged from
 * BootstrapButtonEditCssClasses.
 */
using System.ComponentModel;

namespace DevExpress.Web.Bootstrap {
	public class BootstrapSpinEditCssClasses : BootstrapButtonEditCssClasses {
		public BootstrapSpinEditCssClasses(ASPxWebControl control) : base(control) { }

		#region ClientCssClasses
		[DefaultValue(""), NotifyParentProperty(true), LocalizableAttribute(false), DevExpressWebBootstrapLocalizedDescription("BootstrapSpinEditCssClassesControl"), AutoFormatEnable]
		public override string Control {
			get { return SpinEdit; }
			set { SpinEdit = value; }
		}

		[DefaultValue(""), NotifyParentProperty(true), LocalizableAttribute(false), DevExpressWebBootstrapLocalizedDescription("BootstrapSpinEditCssClassesIconIncrement"), AutoFormatEnable]
		public new string IconIncrement {
			get { return base.IconIncrement; }
			set { base.IconIncrement = value; }
		}

		[DefaultValue(""), NotifyParentProperty(true), LocalizableAttribute(false), DevExpressWebBootstrapLocalizedDescription("BootstrapSpinEditCssClassesIconDecrement"), AutoFormatEnable]
		public new string IconDecrement {
			get { return base.IconDecrement; }
			set { base.IconDecrement = value; }
		}

		[DefaultValue(""), NotifyParentProperty(true), LocalizableAttribute(false), DevExpressWebBootstrapLocalizedDescription("BootstrapSpinEditCssClassesIconLargeIncrement"), AutoFormatEnable]
		public new string IconLargeIncrement {
			get { return base.IconLargeIncrement; }
			set { base.IconLargeIncrement = value; }
		}

		[DefaultValue(""), NotifyParentProperty(true), LocalizableAttribute(false), DevExpressWebBootstrapLocalizedDescription("BootstrapSpinEditCssClassesIconLargeDecrement"), AutoFormatEnable]
		public new string IconLargeDecrement {
			get { return base.IconLargeDecrement; }
			set { base.IconLargeDecrement = value; }
		}
		#endregion
	}
}
