/*
 * Reads the bootstrap element nested under the devExpress section group of the application
 * configuration. It exposes the element's mode and iconSet attributes as typed enum values, which
 * default to Bootstrap3 and Embedded when omitted.
 */
using System.Configuration;

namespace DevExpress.Web.Bootstrap {
	public class BootstrapConfigurationSection : ConfigurationSection {
		public const string SectionName = "bootstrap";
		public const string BootstrapModeAttribute = "mode";
		public const string BootstrapIconSetAttribute = "iconSet";

		[ConfigurationProperty(BootstrapModeAttribute, DefaultValue = BootstrapMode.Bootstrap3)]
		public BootstrapMode Mode {
			get { return (BootstrapMode)this[BootstrapModeAttribute]; }
			set { this[BootstrapModeAttribute] = value; }
		}
		[ConfigurationProperty(BootstrapIconSetAttribute, DefaultValue = BootstrapIconSet.Embedded)]
		public BootstrapIconSet IconSet {
			get { return (BootstrapIconSet)this[BootstrapIconSetAttribute]; }
			set { this[BootstrapIconSetAttribute] = value; }
		}
		/// <summary>
		/// Returns null when the section is absent or registered under another type, because the as
		/// cast turns a type mismatch into null.
		/// </summary>
		public static BootstrapConfigurationSection Get() {
			return ConfigurationManager.GetSection("devExpress" + '/' + SectionName) as BootstrapConfigurationSection;
		}
	}
}
