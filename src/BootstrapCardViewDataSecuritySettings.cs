/*
 * Turns delete, edit and insert off by default for the Bootstrap card view. Each permission is
 * re-declared only to attach DefaultValue(false) for designers and serialization, and its
 * GetDefault override returns false so the runtime default agrees.
 */
using System.ComponentModel;

namespace DevExpress.Web.Bootstrap {
	public class BootstrapCardViewDataSecuritySettings : ASPxCardViewDataSecuritySettings {
		public BootstrapCardViewDataSecuritySettings(ASPxCardView grid) : base(grid) { }
		[DefaultValue(false)]
		public override bool AllowDelete { get { return base.AllowDelete; } set { base.AllowDelete = value; } }
		protected override bool GetDefaultAllowDelete() { return false; }
		[DefaultValue(false)]
		public override bool AllowEdit { get { return base.AllowEdit; } set { base.AllowEdit = value; } }
		protected override bool GetDefaultAllowEdit() { return false; }
		[DefaultValue(false)]
		public override bool AllowInsert { get { return base.AllowInsert; } set { base.AllowInsert = value; } }
		protected override bool GetDefaultAllowInsert() { return false; }
	}
}
