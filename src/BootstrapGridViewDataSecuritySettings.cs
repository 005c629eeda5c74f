/*
 * Makes the Bootstrap grid deny delete, edit and insert by default. Each permission property only
 * forwards to the base. Its DefaultValue(false) attribute and the matching GetDefault override
 * both give false, so the default that designers see and the one the base falls back to are the
 * same. A change to one of a pair should be matched in the other.
 */
using DevExpress.Web;
using System.ComponentModel;

namespace DevExpress.Web.Bootstrap {
	public class BootstrapGridViewDataSecuritySettings : ASPxGridViewDataSecuritySettings {
		public BootstrapGridViewDataSecuritySettings(ASPxGridView grid)
			: base(grid) {
		}

		[DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewDataSecuritySettingsAllowDelete"), DefaultValue(false)]
		public override bool AllowDelete {
			get { return base.AllowDelete; }
			set { base.AllowDelete = value; }
		}
		protected override bool GetDefaultAllowDelete() {
			return false;
		}
		[DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewDataSecuritySettingsAllowEdit"), DefaultValue(false)]
		public override bool AllowEdit {
			get { return base.AllowEdit; }
			set { base.AllowEdit = value; }
		}
		protected override bool GetDefaultAllowEdit() {
			return false;
		}
		[DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewDataSecuritySettingsAllowInsert"), DefaultValue(false)]
		public override bool AllowInsert {
			get { return base.AllowInsert; }
			set { base.AllowInsert = value; }
		}
		protected override bool GetDefaultAllowInsert() {
			return false;
		}
	}	
}
