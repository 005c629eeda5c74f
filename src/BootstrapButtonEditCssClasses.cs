/*
 * Exposes the CSS class names a Bootstrap button-edit control lets page authors set. Each property
 * forwards to a member of the base CSS class set, so the value is stored in one place. Control,
 * Button and ClearButton map to the base members ButtonEdit, ButtonEditButton and
 * ButtonEditClearButton. NullText and the icon properties re-declare base members with `new` to
 * attach their own designer attributes, without adding storage.
 */
using System.ComponentModel;

namespace DevExpress.Web.Bootstrap {
	public class BootstrapButtonEditCssClasses : BootstrapEditorCssClassesBase {
		public BootstrapButtonEditCssClasses(ASPxWebControl control) : base(control) { }

		#region ClientCssClasses
		[DefaultValue(""), NotifyParentProperty(true), LocalizableAttribute(false), DevExpressWebBootstrapLocalizedDescription("BootstrapButtonEditCssClassesControl"), AutoFormatEnable]
		public override string Control {
			get { return ButtonEdit; }
			set { ButtonEdit = value; }
		}

		[DefaultValue(""), NotifyParentProperty(true), LocalizableAttribute(false), DevExpressWebBootstrapLocalizedDescription("BootstrapButtonEditCssClassesButton"), AutoFormatEnable]
		public string Button {
			get { return ButtonEditButton; }
			set { ButtonEditButton = value; }
		}

		[DefaultValue(""), NotifyParentProperty(true), LocalizableAttribute(false), DevExpressWebBootstrapLocalizedDescription("BootstrapButtonEditCssClassesClearButton"), AutoFormatEnable]
		public string ClearButton {
			get { return ButtonEditClearButton; }
			set { ButtonEditClearButton = value; }
		}

		[DefaultValue(""), NotifyParentProperty(true), LocalizableAttribute(false), DevExpressWebBootstrapLocalizedDescription("BootstrapButtonEditCssClassesNullText"), AutoFormatEnable]
		public new string NullText {
			get { return base.NullText; }
			set { base.NullText = value; }
		}

		[DefaultValue(""), NotifyParentProperty(true), LocalizableAttribute(false), DevExpressWebBootstrapLocalizedDescription("BootstrapButtonEditCssClassesIconEllipsis"), AutoFormatEnable]
		public new string IconEllipsis {
			get { return base.IconEllipsis; }
			set { base.IconEllipsis = value; }
		}

		[DefaultValue(""), NotifyParentProperty(true), LocalizableAttribute(false), DevExpressWebBootstrapLocalizedDescription("BootstrapButtonEditCssClassesIconClearButton"), AutoFormatEnable]
		public new string IconClearButton {
			get { return base.IconClearButton; }
			set { base.IconClearButton = value; }
		}
		#endregion
	}
}
