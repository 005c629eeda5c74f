/*
 * Adds a Striped flag to the grid's Bootstrap-specific settings. The flag is stored in the
 * property bag with false as its default. Assign copies it after the base settings, and only when
 * the source is of the same type.
 */
using System.ComponentModel;
using System.Web.UI;
using DevExpress.Utils;
using DevExpress.Web;

namespace DevExpress.Web.Bootstrap {
	public class BootstrapGridViewBootstrapSpecificSettings : BootstrapGridBootstrapSpecificSettings {
		public BootstrapGridViewBootstrapSpecificSettings(ASPxWebControl owner) : base(owner) { }
		[NotifyParentProperty(true), DefaultValue(false), AutoFormatEnable]
		public virtual bool Striped {
			get { return GetBoolProperty("Striped", false); }
			set { SetEnumProperty("Striped", false, value); }
		}
		public override void Assign(PropertiesBase source) {
			base.Assign(source);
			BootstrapGridViewBootstrapSpecificSettings origin = source as BootstrapGridViewBootstrapSpecificSettings;
			if(origin != null) {
				Striped = origin.Striped;
			}
		}
	}
}
