/*
 * Describes one named JSON property. Its value comes from a getter or, without one, from a nested
 * composite property, and it can carry a default and an HTML-encoding flag. GetValue converts the
 * raw value: DefaultBoolean True and False become bools, other enums become lower camel case text,
 * and non-empty strings are HTML-encoded when EncodeHtml is set.
 */
using DevExpress.Utils;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap.Internal {
	public class JsonPropertyInfo {
		public string Name { get; private set; }
		public IJsonCompositeProperty NestedProperties { get; private set; }
		public object DefaultValue { get; private set; }
		public JsonPropertyValueGetter ValueGetter { get; private set; }

		public bool EncodeHtml { get; set; }

		public JsonPropertyInfo(string name, IJsonCompositeProperty nestedProperties) {
			Name = name;
			NestedProperties = nestedProperties;
		}
		public JsonPropertyInfo(string name, JsonPropertyValueGetter valueGetter) {
			Name = name;
			ValueGetter = valueGetter;
		}
		public JsonPropertyInfo(string name, JsonPropertyValueGetter valueGetter, object defaultValue)
			: this(name, valueGetter) {
			DefaultValue = defaultValue;
		}
		public bool HasNestedProperties() {
			return NestedProperties != null && NestedProperties.PropertiesCount > 0;
		}
		public object GetValue() {
			object value = ValueGetter != null ? ValueGetter() : NestedProperties;
			// DefaultBoolean.Default is not converted here and goes on to the checks below. False
			// is parsed from its text "False" into false.
			if(value is DefaultBoolean && (DefaultBoolean)value != DefaultBoolean.Default) {
				return bool.Parse(value.ToString());
			}
			if(value != null && typeof(System.Enum).IsAssignableFrom(value.GetType())) {
				// For example, FormatType.None becomes "none".
				return ToLowerCamelCase(value.ToString());
			}
			return EncodeHtml && (value is string) && !string.IsNullOrEmpty((string)value)
				? HtmlConvertor.EncodeHtml((string)value)
				: value;
		}

		/// <summary>
		/// Lowers only the first character, so text must be non-empty.
		/// </summary>
		public static string ToLowerCamelCase(string text) {
			return char.ToLowerInvariant(text[0]) + text.Substring(1);
		}
	}
}
