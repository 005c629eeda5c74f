/*
 * Lets a collection item present named values as a JSON object through IJSONCustomObject. Each
 * count, name and value lookup is answered by index from a JsonPropertiesCollector. That collector
 * is created on first use and given CollectCustomProperties as its callback, so subclasses add
 * entries by overriding that method.
 */
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap.Internal {
    public class JsonCollectionItem : CollectionItem, IJsonWrapObject, IJSONCustomObject {
        JsonPropertiesCollector collector;
        [
        NotifyParentProperty(true),
        Browsable(false),
        EditorBrowsable(EditorBrowsableState.Never)
        ]
        public JsonPropertiesCollector JsonCollector {
            get {
                // Created lazily once per item, without locking, and reused on later calls.
                if(collector == null)
                    collector = new JsonPropertiesCollector(this, CollectCustomProperties);
                return collector;
            }
        }

        /// <summary>
        /// Does nothing by default; overrides append their own entries to the list.
        /// </summary>
        public virtual void CollectCustomProperties(List<JsonPropertyInfo> jsonPropertiesInfo) { }

        #region IJSONCustomObject
        int IJSONCustomObject.PropertiesCount {
            get { return JsonCollector.PropertiesInfo.Count; }
        }

        string IJSONCustomObject.GetPropertyName(int index) {
            return JsonCollector.PropertiesInfo[index].Name;
        }

        object IJSONCustomObject.GetPropertyValue(int index) {
            // Each read calls GetValue again rather than using a stored value.
            return JsonCollector.PropertiesInfo[index].GetValue();
        }
        #endregion
    }
}
