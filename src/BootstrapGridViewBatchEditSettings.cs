/*
 * Adds one Bootstrap-only batch edit option, AlwaysShowCheckboxesInCheckColumns, to the grid's
 * batch edit settings. It is kept in the base property store with a default of false and is copied
 * along in Assign.
 */
using System.Web.UI;
using System.ComponentModel;

namespace DevExpress.Web.Bootstrap {
	public class BootstrapGridViewBatchEditSettings : GridViewBatchEditSettings {
		public BootstrapGridViewBatchEditSettings(ASPxGridView grid) : base(grid) { }
		[NotifyParentProperty(true), DefaultValue(false), AutoFormatDisable]
		public bool AlwaysShowCheckboxesInCheckColumns {
			get { return GetBoolProperty("AlwaysShowCheckboxesInCheckColumns", false); }
			set {
				// Returning early on an unchanged value means Changed is called only for real
				// changes.
				if(value == AlwaysShowCheckboxesInCheckColumns)
					return;
				SetBoolProperty("AlwaysShowCheckboxesInCheckColumns", false, value);
				Changed();
			}
		}
		public override void Assign(PropertiesBase source) {
			base.Assign(source);
			BootstrapGridViewBatchEditSettings settings = source as BootstrapGridViewBatchEditSettings;
			// A source of any other settings type still gets the base copy but leaves this option
			// unchanged.
			if(settings != null)
				AlwaysShowCheckboxesInCheckColumns = settings.AlwaysShowCheckboxesInCheckColumns;
		}
	}
}
