/*
 * Defines two CSS class sets for time editors. BootstrapTimeEditCssClasses points Control at the
 * base TimeEdit member and re-exposes the increment and decrement icon properties.
 * BootstrapDateEditTimeEditCssClasses builds on it with no owning control, and hides Control and
 * Caption from design tools and serialization while leaving them working.
 */
using System.ComponentModel;

namespace DevExpress.Web.Bootstrap {
	public class BootstrapTimeEditCssClasses : BootstrapButtonEditCssClasses {
		public BootstrapTimeEditCssClasses(ASPxWebControl control) : base(control) { }

		#region ClientCssClasses
		[DefaultValue(""), NotifyParentProperty(true), LocalizableAttribute(false), DevExpressWebBootstrapLocalizedDescription("BootstrapTimeEditCssClassesControl"), AutoFormatEnable]
		public override string Control {
			// Through the override chain, Control resolves to TimeEdit here, not to ButtonEdit.
			get { return TimeEdit; }
			set { TimeEdit = value; }
		}

		[DefaultValue(""), NotifyParentProperty(true), LocalizableAttribute(false), DevExpressWebBootstrapLocalizedDescription("BootstrapTimeEditCssClassesIconIncrement"), AutoFormatEnable]
		public new string IconIncrement {
			get { return base.IconIncrement; }
			set { base.IconIncrement = value; }
		}

		[DefaultValue(""), NotifyParentProperty(true), LocalizableAttribute(false), DevExpressWebBootstrapLocalizedDescription("BootstrapTimeEditCssClassesIconDecrement"), AutoFormatEnable]
		public new string IconDecrement {
			get { return base.IconDecrement; }
			set { base.IconDecrement = value; }
		}
		#endregion
	}
	/// <summary>
	/// Its parameterless constructor passes null as the owning control, so it can be created
	/// without a control instance.
	/// </summary>
	public class BootstrapDateEditTimeEditCssClasses : BootstrapTimeEditCssClasses {
		public BootstrapDateEditTimeEditCssClasses(): base(null) { }
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string Control { get { return base.Control; } set { base.Control = value; } }
		[EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public new string Caption { get { return base.Caption; } set { base.Caption = value; } }
	}
}
