/*
 * Builds, on first access to PropertiesInfo, the list of name/value entries that an owner object
 * is written to as JSON. The list stays cached until ResetPropertiesInfo clears it. Compiling
 * gathers the owner's properties marked with JsonBasicPropertyAttribute, then lets the caller's
 * delegate add custom entries, then pushes the EncodeHtml setting into entries and nested
 * collectors, and finally drops entries that equal their default or are empty. Basic entries read
 * through getters over the owner's property descriptors. The set of entries, and any later
 * EncodeHtml change, takes effect only after the list is recompiled.
 */
using System.Collections.Generic;
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Linq.Expressions;
using System.Collections;
namespace DevExpress.Web.Bootstrap.Internal {
	public class JsonPropertiesCollector : IJsonCompositeProperty, DevExpress.Web.Internal.IJSONCustomObject {
		/// <summary>
		/// Null until compiled; ResetPropertiesInfo sets it back to null so the next access
		/// compiles the list again.
		/// </summary>
		List<JsonPropertyInfo> jsonPropertiesInfo;
		public JsonPropertiesCollector(object owner, Action<List<JsonPropertyInfo>> collectProperties) {
			Owner = owner;
			CollectCustomProperties = collectProperties;
		}
		#region IJsonCompositeProperty
		public List<JsonPropertyInfo> PropertiesInfo {
			get {
				if(jsonPropertiesInfo == null) { CompilePropertiesList(); }
				return jsonPropertiesInfo;
			}
		}
		public int PropertiesCount { get { return PropertiesInfo.Count; } }
		#endregion
		public bool EncodeHtml { get; set; }
		protected object Owner { get; private set; }
		protected Action<List<JsonPropertyInfo>> CollectCustomProperties { get; private set; }
		public void ResetPropertiesInfo() {
			jsonPropertiesInfo = null;
		}
		public string GetPropertyName(int index) {
			return PropertiesInfo[index].Name;
		}
		public object GetPropertyValue(int index) {
			return PropertiesInfo[index].GetValue();
		}
		/// <summary>
		/// Custom entries are added after the basic ones so they also receive EncodeHtml and
		/// default filtering. Filtering runs last so that it sees the complete list.
		/// </summary>
		public void CompilePropertiesList() {
			jsonPropertiesInfo = new List<JsonPropertyInfo>();
			AppendBasicProperties(jsonPropertiesInfo);
			CollectCustomProperties(jsonPropertiesInfo);
			ApplyEncodeHtml(jsonPropertiesInfo);
			RejectPropertiesEqualsToDefaultValue(jsonPropertiesInfo);
		}
		void AppendBasicProperties(List<JsonPropertyInfo> propertiesInfo) {
			// Takes only properties that carry JsonBasicPropertyAttribute and that have either no
			// BrowsableAttribute or one with Browsable set to true.
			var jsonBasicProperties = TypeDescriptor.GetProperties(Owner).Cast<System.ComponentModel.PropertyDescriptor>().
				Select(descriptor => new { descriptor.Name, PropertyType = descriptor.PropertyType, Descriptor = descriptor,
					DefaultValueAttribute = (DefaultValueAttribute)descriptor.Attributes[typeof(DefaultValueAttribute)],
					JsonBasicPropertyAttribute = (JsonBasicPropertyAttribute)descriptor.Attributes[typeof(JsonBasicPropertyAttribute)],
					BrowsableAttribute = (BrowsableAttribute)descriptor.Attributes[typeof(BrowsableAttribute)]
				}).Where(jsonBasicPropertyInfo => jsonBasicPropertyInfo.JsonBasicPropertyAttribute != null && 
					(jsonBasicPropertyInfo.BrowsableAttribute == null || jsonBasicPropertyInfo.BrowsableAttribute.Browsable));
			jsonBasicProperties.ToList().ForEach(propInfo => {
				bool hasNestedProperties = typeof(IJsonWrapObject).IsAssignableFrom(propInfo.PropertyType);
				// Uses the attribute's Name when it is given; otherwise it uses the property name
				// converted by ToLowerCamelCase.
				string key = string.IsNullOrEmpty(propInfo.JsonBasicPropertyAttribute.Name) ? JsonPropertyInfo.ToLowerCamelCase(propInfo.Name) : propInfo.JsonBasicPropertyAttribute.Name;
				if(hasNestedProperties) {
					// For a property whose type implements IJsonWrapObject, the value is read once
					// here, and the wrapped object's collector becomes a nested entry.
					propertiesInfo.Add(new JsonPropertyInfo(key, ((IJsonWrapObject)propInfo.Descriptor.GetValue(Owner)).JsonCollector));
				} else if(propInfo.DefaultValueAttribute != null) {
					// The DefaultValueAttribute value is kept so the later filter can drop the
					// entry when the property is unchanged.
					propertiesInfo.Add(new JsonPropertyInfo(key, () => propInfo.Descriptor.GetValue(Owner), propInfo.DefaultValueAttribute.Value));
				} else {
					propertiesInfo.Add(new JsonPropertyInfo(key, () => propInfo.Descriptor.GetValue(Owner)));
				}
			});
		}
		/// <summary>
		/// A nested JsonPropertiesCollector only gets the flag, which it applies when it compiles
		/// its own list. Other nested composites are walked recursively.
		/// </summary>
		void ApplyEncodeHtml(List<JsonPropertyInfo> propertiesInfo) {
			foreach(var jsonPropertyInfo in propertiesInfo) {
				jsonPropertyInfo.EncodeHtml = this.EncodeHtml;
				if(jsonPropertyInfo.NestedProperties != null) {
					if(jsonPropertyInfo.NestedProperties is JsonPropertiesCollector) {
						((JsonPropertiesCollector)jsonPropertyInfo.NestedProperties).EncodeHtml = this.EncodeHtml;
					}
					else {
						ApplyEncodeHtml(jsonPropertyInfo.NestedProperties.PropertiesInfo);
					}
				} else {
					object propertyValue = jsonPropertyInfo.ValueGetter();
					// When a value is a Collection, each JsonCollectionItem in it gets the flag on
					// its own collector; other items are left alone.
					if(propertyValue is Collection) {
						Collection collection = (Collection)propertyValue;
						foreach(CollectionItem item in collection) {
							if(item is JsonCollectionItem) {
								((JsonCollectionItem)item).JsonCollector.EncodeHtml = this.EncodeHtml;
							}
						}
					}
				}
			}
		}
		void RejectPropertiesEqualsToDefaultValue(List<JsonPropertyInfo> propertiesInfo) {
			// Walks backwards so that RemoveAt never shifts entries that have not yet been
			// visited.
			for(int i = propertiesInfo.Count - 1; i >= 0; i--) {
				var prop = propertiesInfo[i];
				if(prop.ValueGetter != null) {
					object val = prop.ValueGetter();
					object def = prop.DefaultValue;
					// Script values are compared by their script text, so a script equal to the
					// default's script counts as the default. A default that is not a script value
					// is compared as it is.
					if(val is DevExpress.Web.Internal.JSONScriptValue) {
						val = ((DevExpress.Web.Internal.JSONScriptValue)val).JSScript;
						def = def is DevExpress.Web.Internal.JSONScriptValue ? ((DevExpress.Web.Internal.JSONScriptValue)def).JSScript : def;
					}
					// An empty ICollection, or an IJSONCustomObject with zero properties, is
					// dropped even when it differs from the default.
					if(Object.Equals(val, def) || IsEmptyCollection(val)) {
						propertiesInfo.RemoveAt(i);
					}
				} else if(prop.HasNestedProperties()) {
					IJsonCompositeProperty nestedProperties = prop.NestedProperties;
					RejectPropertiesEqualsToDefaultValue(nestedProperties.PropertiesInfo);
					if(nestedProperties.PropertiesCount == 0) { propertiesInfo.RemoveAt(i); }
				}
				else {
					propertiesInfo.RemoveAt(i);
				}
			}
		}
		private bool IsEmptyCollection(object data) {
			return (data is ICollection && ((ICollection)data).Count == 0) ||
				(data is DevExpress.Web.Internal.IJSONCustomObject && ((DevExpress.Web.Internal.IJSONCustomObject)data).PropertiesCount == 0);
		}
	}
}
