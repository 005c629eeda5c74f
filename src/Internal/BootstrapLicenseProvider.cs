using System;
using System.ComponentModel;

namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// The licence provider that the controls' LicenseProvider attributes name. No licence is
	/// installed with the library, so it grants none: it refuses with a LicenseException when the
	/// caller allows exceptions and answers null otherwise.
	/// </summary>
	public class BootstrapLicenseProvider : LicenseProvider {
		public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions) {
			if(allowExceptions)
				throw new LicenseException(type, instance, "No licence is installed for " + type.FullName + ".");
			return null;
		}
	}
}
