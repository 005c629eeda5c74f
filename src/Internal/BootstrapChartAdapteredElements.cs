/*
 * ASP.NET control builders that rewrite tag attributes before the base builder parses them. Value
 * becomes ValueString on constant lines, and StartValue and EndValue become their String
 * counterparts on strips. Markup text therefore reaches the string properties whose setters
 * forward to the converting value setters.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using DevExpress.Web.Bootstrap.Internal;

namespace DevExpress.Web.Bootstrap.Internal {
	public class BootstrapChartConstantLineBuilder : ControlBuilder {
		/// <summary>
		/// A missing or null attribute leaves the dictionary untouched; otherwise the entry is
		/// moved to the new key.
		/// </summary>
		void InitializeProperties(Type type, System.Collections.IDictionary attribs) {
			object val = attribs["Value"];
			if(val != null) {
				attribs["ValueString"] = val;
				attribs.Remove("Value");
			}
		}
		/// <summary>
		/// Renaming must happen before base.Init, which consumes the attribute dictionary.
		/// </summary>
		public override void Init(TemplateParser parser, ControlBuilder parentBuilder, Type type, string tagName, string id, System.Collections.IDictionary attribs) {
			InitializeProperties(type, attribs);
			base.Init(parser, parentBuilder, type, tagName, id, attribs);
		}
	}
	public class BootstrapChartStripBuilder : ControlBuilder {
		/// <summary>
		/// Each bound is renamed independently, so a strip may supply either one, both or neither.
		/// </summary>
		void InitializeProperties(Type type, System.Collections.IDictionary attribs) {
			object start = attribs["StartValue"];
			if(start != null) {
				attribs["StartValueString"] = start;
				attribs.Remove("StartValue");
			}
			object end = attribs["EndValue"];
			if(end != null) {
				attribs["EndValueString"] = end;
				attribs.Remove("EndValue");
			}
		}
		public override void Init(TemplateParser parser, ControlBuilder parentBuilder, Type type, string tagName, string id, System.Collections.IDictionary attribs) {
			InitializeProperties(type, attribs);
			base.Init(parser, parentBuilder, type, tagName, id, attribs);
		}
	}
}
