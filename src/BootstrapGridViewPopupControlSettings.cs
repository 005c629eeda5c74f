/*
 * Narrows the grid popup settings for the Bootstrap grid. The outer settings class swaps in
 * Bootstrap header-filter and edit-form popup settings through its Create* overrides and exposes
 * them under their Bootstrap types. It also hides the customization window and filter control
 * entries from the designer. The two nested classes keep window options such as collapse and
 * shadow readable and writable but hidden, and the edit form also supplies Bootstrap adaptivity
 * settings.
 */
using DevExpress.Data;
using DevExpress.Web.Internal;
using System.ComponentModel;
using System.Web.UI.WebControls;
using DevExpress.Utils;
using System.Security.Permissions;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using DevExpress.Utils.Design;

namespace DevExpress.Web.Bootstrap {
	public class BootstrapGridViewPopupControlSettings : ASPxGridViewPopupControlSettings {
		public BootstrapGridViewPopupControlSettings(ASPxGridView grid)
			: base(grid) {
		}
		/// <summary>
		/// Still returns the base object; the attributes only hide it from the designer,
		/// serialization and IntelliSense, and FilterControl below is handled the same way.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public new GridViewCustomizationWindowPopupSettings CustomizationWindow { get { return base.CustomizationWindow; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public new GridViewFilterControlPopupSettings FilterControl { get { return base.FilterControl; } }
		/// <summary>
		/// Uses as instead of a cast, so this returns null rather than throwing if the base holds a
		/// header-filter object not created by CreateHeaderFilterPopupSettings. EditForm below
		/// follows the same rule.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true), AutoFormatDisable]
		public new BootstrapGridViewHeaderFilterPopupSettings HeaderFilter { get { return base.HeaderFilter as BootstrapGridViewHeaderFilterPopupSettings; } }
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true), AutoFormatDisable]
		public new BootstrapGridViewEditFormPopupSettings EditForm { get { return base.EditForm as BootstrapGridViewEditFormPopupSettings; } }
		/// <summary>
		/// Builds the Bootstrap variants that HeaderFilter and EditForm expect, passing in the grid
		/// held by the base.
		/// </summary>
		protected override GridHeaderFilterPopupSettings CreateHeaderFilterPopupSettings() {
			return new BootstrapGridViewHeaderFilterPopupSettings(Grid);
		}
		protected override GridEditFormPopupSettings CreateEditFormSettings() {
			return new BootstrapGridViewEditFormPopupSettings(Grid);
		}
	}
	public class BootstrapGridViewEditFormPopupSettings : GridViewEditFormPopupSettings {
		public BootstrapGridViewEditFormPopupSettings(ASPxGridView grid)
			: base(grid) {
		}
		/// <summary>
		/// These four options still read and write the base values. Hiding them only removes them
		/// from the designer and markup, so values assigned in code still reach the base.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public new bool ShowCollapseButton { get { return base.ShowCollapseButton; } set { base.ShowCollapseButton = value; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public new bool ShowMaximizeButton { get { return base.ShowMaximizeButton; } set { base.ShowMaximizeButton = value; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public new bool ShowPinButton { get { return base.ShowPinButton; } set { base.ShowPinButton = value; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public new bool ShowShadow { get { return base.ShowShadow; } set { base.ShowShadow = value; } }
		/// <summary>
		/// Unlike the popup properties above, this is a hard cast. It succeeds because
		/// CreateAdaptivitySettings returns the Bootstrap type, built for Owner.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true)]
		public new BootstrapGridPopupEditFormAdaptivitySettings SettingsAdaptivity { get { return (BootstrapGridPopupEditFormAdaptivitySettings)base.SettingsAdaptivity; } }
		protected override GridPopupControlAdaptivitySettings CreateAdaptivitySettings() {
			return new BootstrapGridPopupEditFormAdaptivitySettings(Owner);
		}
	}
	public class BootstrapGridViewHeaderFilterPopupSettings : GridViewHeaderFilterPopupSettings {
		public BootstrapGridViewHeaderFilterPopupSettings(ASPxGridView grid)
			: base(grid) {
		}
		/// <summary>
		/// As in the edit-form settings, collapse and shadow are hidden from the designer but still
		/// pass through to the base.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public new bool ShowCollapseButton { get { return base.ShowCollapseButton; } set { base.ShowCollapseButton = value; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public new bool ShowShadow { get { return base.ShowShadow; } set { base.ShowShadow = value; } }
	}
}
