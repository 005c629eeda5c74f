/*
 * Base for JSON-serialized settings objects built on PropertiesBase. It creates its
 * JsonPropertiesCollector lazily on first access, wired to the virtual CollectCustomProperties.
 */
namespace DevExpress.Web.Bootstrap.Internal {
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using DevExpress.Web;

	public class JsonProperties : PropertiesBase, IJsonWrapObject {
		JsonPropertiesCollector collector;
		public JsonProperties() { }
		public JsonProperties(IPropertiesOwner owner) : base(owner) { }
		[NotifyParentProperty(true), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public JsonPropertiesCollector JsonCollector {
			get {
				if(collector == null)
					collector = new JsonPropertiesCollector(this, new Action<List<JsonPropertyInfo>>(CollectCustomProperties));
				return collector;
			}
		}
		/// <summary>
		/// Adds nothing here; subclasses override it to add entries beyond the basic properties.
		/// </summary>
		public virtual void CollectCustomProperties(List<JsonPropertyInfo> jsonPropertiesInfo) {
		}
	}
}
