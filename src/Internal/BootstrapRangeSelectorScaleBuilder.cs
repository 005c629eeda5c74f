/*
 * Edits the markup attributes of a range selector scale tag before ASP.NET builds it, renaming
 * StartValue and EndValue to StartValueString and EndValueString.
 */
namespace DevExpress.Web.Bootstrap.Internal {
	using System;

	using DevExpress.Web;

	public class BootstrapRangeSelectorScaleBuilder : System.Web.UI.ControlBuilder {
		/// <summary>
		/// type is unused. A key mapped to null counts as absent and is left in place.
		/// </summary>
		void InitializeProperties(Type type, System.Collections.IDictionary attribs) {
			object startValue = attribs["StartValue"];
			if(startValue != null) {
				attribs["StartValueString"] = startValue;
				attribs.Remove("StartValue");
			}
			object endValue = attribs["EndValue"];
			if(endValue != null) {
				attribs["EndValueString"] = endValue;
				attribs.Remove("EndValue");
			}
		}
		public override void Init(System.Web.UI.TemplateParser parser, System.Web.UI.ControlBuilder parentBuilder, Type type, string tagName, string id, System.Collections.IDictionary attribs) {
			InitializeProperties(type, attribs);
			// The renaming must run first, because base.Init receives this same dictionary.
			base.Init(parser, parentBuilder, type, tagName, id, attribs);
		}
	}
}
