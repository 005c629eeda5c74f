/*
 * Declares the JSON property contracts: a parameterless delegate that returns a property value, a
 * composite custom object that lists its properties, and a wrapper that adds its custom properties
 * to a supplied list.
 */
using DevExpress.Data;
using DevExpress.Web;
using DevExpress.Web.Internal;
using System.Collections.Generic;
using System.Web;
using System.Data.Common;
using System.Drawing.Design;
using System.Web.UI;
using Microsoft.Win32;
using DevExpress.Utils;
namespace DevExpress.Web.Bootstrap.Internal {
	public delegate object JsonPropertyValueGetter();

	public interface IJsonCompositeProperty : IJSONCustomObject {
		List<JsonPropertyInfo> PropertiesInfo { get; }
	}

	public interface IJsonWrapObject
	{
		void CollectCustomProperties(List<JsonPropertyInfo> jsonPropertiesInfo);
		JsonPropertiesCollector JsonCollector { get; }
	}
}
