/*
 * Collects JsonPropertyInfo entries and exposes them to JSON writing through IJSONCustomObject by
 * index, with each value taken from GetValue when it is read. The list constructor copies the
 * given list, so later changes to that list are not seen here.
 */
using System.Collections.Generic;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap.Internal {
	public class JsonNestedProperties : IJsonCompositeProperty, IJSONCustomObject {
		public JsonNestedProperties() {
			PropertiesInfo = new List<JsonPropertyInfo>();
		}
		public JsonNestedProperties(List<JsonPropertyInfo> collection) {
			PropertiesInfo = new List<JsonPropertyInfo>(collection);
		}
		public void Add(JsonPropertyInfo property) {
			PropertiesInfo.Add(property);
		}
		public List<JsonPropertyInfo> PropertiesInfo { get; private set; }

		int IJSONCustomObject.PropertiesCount {
			get { return PropertiesInfo.Count; }
		}
		string IJSONCustomObject.GetPropertyName(int index) {
			return PropertiesInfo[index].Name;
		}
		object IJSONCustomObject.GetPropertyValue(int index) {
			return PropertiesInfo[index].GetValue();
		}
	}
}
