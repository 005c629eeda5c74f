/*
 * Resolves the Bootstrap mode and icon set for the application through a static holder. The holder
 * delegates to a replaceable IBootstrapConfiguration, which by default is an implementation that
 * reads configuration again on every property access. The mode is taken from the
 * devExpress/bootstrap section first, then from the general DevExpress settings section, then from
 * appSettings under DXBootstrapMode, and otherwise defaults to Bootstrap3. The icon set follows
 * the same order without the general section.
 */
using System.Configuration;

namespace DevExpress.Web.Bootstrap.Internal {
	public class BootstrapConfigurationSettings {
		/// <summary>
		/// Replacing this instance changes what both static properties return.
		/// </summary>
		internal static IBootstrapConfiguration Configuration { get; set; }
		public static BootstrapMode BootstrapMode {
			get { return Configuration.BootstrapMode; }
		}
		public static BootstrapIconSet BootstrapIconSet {
			get { return Configuration.BootstrapIconSet; }
		}

		static BootstrapConfigurationSettings() {
			Configuration = new BootstrapConfigurationWebConfigSettings();
		}
	}

	public class BootstrapConfigurationWebConfigSettings : IBootstrapConfiguration {
		public const string BootstrapModeKey = "DXBootstrapMode";
		public const string BootstrapIconSetKey = "DXBootstrapIconSet";

		public BootstrapMode BootstrapMode {
			get {
				BootstrapConfigurationSection bootstrapSection = BootstrapConfigurationSection.Get();
				SettingsConfigurationSection devexpressSettingsSection = SettingsConfigurationSection.Get();
				string bootstrapModeAppSetting = ConfigurationManager.AppSettings[BootstrapModeKey];

				// A present bootstrap section wins even if its mode attribute is omitted, because
				// the section then supplies its Bootstrap3 default.
				if (bootstrapSection != null)
					return bootstrapSection.Mode;
				if (devexpressSettingsSection != null && !string.IsNullOrEmpty(devexpressSettingsSection.BootstrapMode))
					return (BootstrapMode)System.Enum.Parse(typeof(BootstrapMode), devexpressSettingsSection.BootstrapMode);
				if (!string.IsNullOrEmpty(bootstrapModeAppSetting))
					return (BootstrapMode)System.Enum.Parse(typeof(BootstrapMode), bootstrapModeAppSetting);

				return BootstrapMode.Bootstrap3;
			}
		}
		public BootstrapIconSet BootstrapIconSet {
			get {
				BootstrapConfigurationSection bootstrapSection = BootstrapConfigurationSection.Get();
				string bootstrapIconSetAppSetting = ConfigurationManager.AppSettings[BootstrapIconSetKey];

				if (bootstrapSection != null)
					return bootstrapSection.IconSet;
				if (!string.IsNullOrEmpty(bootstrapIconSetAppSetting))
					return (BootstrapIconSet)System.Enum.Parse(typeof(BootstrapIconSet), bootstrapIconSetAppSetting);

				return BootstrapIconSet.Embedded;
			}
		}
	}
}
