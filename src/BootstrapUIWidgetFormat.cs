/*
 * Describes a widget's value format: currency, precision, format type, and client formatter and
 * parser functions given as script text. Each value lives in the JsonProperties store under its
 * property name, with the constants above as defaults. CollectCustomProperties adds formatter and
 * parser as JSONScriptValue entries. The IClientCustomModifier method supplies the client handler
 * argument name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	public class BootstrapUIWidgetFormat : JsonProperties, IClientCustomModifier {
		internal const string DefaultCurrency = "USD";
		internal const int DefaultPrecision = 32767;
		internal const string DefaultConvertFunction = "";
		internal const FormatType DefaultType = FormatType.None;

		public BootstrapUIWidgetFormat() { }

		[DefaultValue(DefaultCurrency)]
		[JsonBasicProperty]
		[Localizable(false)]
		[NotifyParentProperty(true)]
		[AutoFormatDisable]
		public string Currency {
			get { return GetStringProperty("Currency", DefaultCurrency); }
			set { SetStringProperty("Currency", DefaultCurrency, value); }
		}
		/// <summary>
		/// Formatter and Parser hold function text and are empty strings by default.
		/// </summary>
		[EditorAttribute("DevExpress.Web.Bootstrap.Design.ClientSideCustomizationEventEditor, DevExpress.Web.Bootstrap.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
		[DefaultValue(DefaultConvertFunction)]
		[NotifyParentProperty(true)]
		[Localizable(false)]
		[AutoFormatDisable]
		public string Formatter {
			get { return GetStringProperty("Formatter", DefaultConvertFunction); }
			set { SetStringProperty("Formatter", DefaultConvertFunction, value); }
		}
		[EditorAttribute("DevExpress.Web.Bootstrap.Design.ClientSideCustomizationEventEditor, DevExpress.Web.Bootstrap.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
		[DefaultValue(DefaultConvertFunction)]
		[NotifyParentProperty(true)]
		[Localizable(false)]
		[AutoFormatDisable]
		public string Parser {
			get { return GetStringProperty("Parser", DefaultConvertFunction); }
			set { SetStringProperty("Parser", DefaultConvertFunction, value); }
		}
		[DefaultValue(DefaultPrecision)]
		[NotifyParentProperty(true)]
		[JsonBasicProperty]
		[AutoFormatDisable]
		public int Precision {
			get { return GetIntProperty("Precision", DefaultPrecision); }
			set {
				// The value goes through CheckNegativeValue before SetIntProperty, so if that
				// check throws, the previous precision stays stored.
				CommonUtils.CheckNegativeValue(value, "Precision");
				SetIntProperty("Precision", DefaultPrecision, value);
			}
		}
		[DefaultValue(DefaultType)]
		[NotifyParentProperty(true)]
		[JsonBasicProperty]
		[AutoFormatDisable]
		public FormatType Type {
			// The store returns an object, which is cast back to FormatType.
			get { return (FormatType)GetEnumProperty("Type", DefaultType); }
			set { SetEnumProperty("Type", DefaultType, value); }
		}

		/// <summary>
		/// Every event name maps to the same argument name, value.
		/// </summary>
		string IClientCustomModifier.GetClientHandlerArgumentName(string eventName) {
			return "value";
		}
		public override void Assign(PropertiesBase source) {
			base.Assign(source);
			var format = source as BootstrapUIWidgetFormat;
			if(format != null) {
				Currency = format.Currency;
				Formatter = format.Formatter;
				Parser = format.Parser;
				// Precision is copied through its setter, so the negative-value check runs again
				// on the source's value.
				Precision = format.Precision;
				Type = format.Type;
			}
		}
		public override void CollectCustomProperties(List<JsonPropertyInfo> jsonPropertiesInfo) {
			base.CollectCustomProperties(jsonPropertiesInfo);
			// Both entries wrap the stored strings in JSONScriptValue. Their default is a
			// JSONScriptValue around the empty string.
			jsonPropertiesInfo.Add(new JsonPropertyInfo("formatter", () => new JSONScriptValue(this.Formatter), GetDefaultConvertFunctionScript()));
			jsonPropertiesInfo.Add(new JsonPropertyInfo("parser", () => new JSONScriptValue(this.Parser), GetDefaultConvertFunctionScript()));
		}
		/// <summary>
		/// Subclasses may override this to change the default used by both the formatter and parser
		/// entries.
		/// </summary>
		protected virtual JSONScriptValue GetDefaultConvertFunctionScript() {
			return new JSONScriptValue(DefaultConvertFunction);
		}
	}
}
