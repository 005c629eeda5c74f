/*
 * Type converter for integer properties that suggests BootstrapResolution members. The property
 * grid lists the enum values but still accepts any typed integer. Strings naming a member parse to
 * that member's int, and integers equal to a member display as its name.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace DevExpress.Web.Bootstrap {
	public class BootstrapResolutionConverter : Int32Converter {
		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) { return false; }
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return true; }

		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) {
			return new StandardValuesCollection(Enum.GetValues(typeof(BootstrapResolution)));
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) {
			BootstrapResolution resolution;
			// Enum.TryParse also accepts numeric strings, so "7" yields 7 even if no member has
			// that value.
			if((value is string) && Enum.TryParse((string)value, out resolution)) return (int)resolution;
			return base.ConvertFrom(context, culture, value);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
			if(destinationType == typeof(string)) {
				// GetName returns null for values matching no member, so those values fall through
				// to plain Int32 text.
				var resolution = Enum.GetName(typeof(BootstrapResolution), value);
				if(!string.IsNullOrEmpty(resolution)) return resolution;
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
