/*
 * Holds a widget's export options in the property store of its JsonProperties base: on/off, file
 * name, allowed formats, printing, proxy URL and button text. Formats stores an empty array to
 * mean "not set", and GetFormats turns that into the full default list; the export menu reads
 * GetFormats. The setters for Enabled, Formats, PrintingEnabled and ExportButtonText call Changed
 * after storing. The setters for FileName and ProxyUrl do not.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	public class BootstrapUIWidgetExportSettings : JsonProperties {
		internal const string DefaultFileName = "file";
		internal const string DefaultExportButtonText = "";
		internal static readonly string[] DefaultFormats = new string[] { "PNG", "PDF", "JPEG", "SVG", "GIF" };

		public BootstrapUIWidgetExportSettings(IPropertiesOwner owner)
			: base(owner) {
		}

		[DefaultValue(false)]
		[AutoFormatDisable]
		[NotifyParentProperty(true)]
		public bool Enabled {
			get { return GetBoolProperty("Enabled", false); }
			set {
				SetBoolProperty("Enabled", false, value);
				Changed();
			}
		}
		[Localizable(false)]
		[NotifyParentProperty(true)]
		[AutoFormatDisable]
		[JsonBasicProperty]
		[DefaultValue(DefaultFileName)]
		public string FileName {
			get { return GetStringProperty("FileName", DefaultFileName); }
			set { SetStringProperty("FileName", DefaultFileName, value); }
		}
		[TypeConverter(typeof(StringListConverter))]
		[NotifyParentProperty(true)]
		[Localizable(false)]
		[AutoFormatDisable]
		public string[] Formats {
			get { return (string[])GetObjectProperty("Formats", GetEmptyDefaultFormats()); }
			set {
				// Null or empty stores the empty default, which GetFormats later expands to all
				// default formats.
				if(value == null || value.Length == 0) {
					SetObjectProperty("Formats", GetEmptyDefaultFormats(), value);
				}
				else {
					// An array equal to the current one is not stored again, though Changed still
					// runs. Otherwise only names matching a default format after ToUpper are kept,
					// in their original casing, and nulls are dropped: {"pdf", "XLS", null} is
					// stored as {"pdf"}. If nothing matches, the empty array is stored and
					// GetFormats falls back to the defaults.
					if(!CommonUtils.AreEqualsArrays(Formats, value)) {
						var defaultFormats = GetDefaultFormats();
						var formats = value.Where(f => f != null && defaultFormats.Contains(f.ToUpper())).ToArray();
						SetObjectProperty("Formats", GetEmptyDefaultFormats(), formats);
					}
				}
				Changed();
			}
		}
		[DefaultValue(true)]
		[AutoFormatDisable]
		[NotifyParentProperty(true)]
		public bool PrintingEnabled {
			get { return GetBoolProperty("PrintingEnabled", true); }
			set {
				SetBoolProperty("PrintingEnabled", true, value);
				Changed();
			}
		}
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Localizable(false)]
		[AutoFormatDisable]
		[JsonBasicProperty]
		public string ProxyUrl {
			get { return GetStringProperty("ProxyUrl", ""); }
			set { SetStringProperty("ProxyUrl", "", value); }
		}
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Category("Settings")]
		[Localizable(true)]
		[AutoFormatDisable]
		public string ExportButtonText {
			get { return GetStringProperty("ExportButtonText", ""); }
			set {
				SetStringProperty("ExportButtonText", "", value);
				Changed();
			}
		}
		public override void Assign(PropertiesBase source) {
			base.Assign(source);
			var exportOptions = source as BootstrapUIWidgetExportSettings;
			if(exportOptions != null) {
				Enabled = exportOptions.Enabled;
				FileName = exportOptions.FileName;
				// Clone gives this instance its own array instead of sharing the source's.
				Formats = (string[])exportOptions.Formats.Clone();
				PrintingEnabled = exportOptions.PrintingEnabled;
				ProxyUrl = exportOptions.ProxyUrl;
				ExportButtonText = exportOptions.ExportButtonText;
			}
		}
		public override void CollectCustomProperties(List<JsonPropertyInfo> jsonPropertiesInfo) {
			base.CollectCustomProperties(jsonPropertiesInfo);
			// formats is added with a new empty array as its default value.
			jsonPropertiesInfo.Add(new JsonPropertyInfo("formats", () => this.Formats, GetEmptyDefaultFormats()));
		}

		protected internal string[] GetFormats() {
			// The comparison is element by element, so any empty stored array counts as unset and
			// yields GetDefaultFormats.
			if(CommonUtils.AreEqualsArrays(Formats, GetEmptyDefaultFormats())) {
				return GetDefaultFormats();
			}
			return Formats;
		}
		protected virtual string[] GetDefaultFormats() {
			return DefaultFormats;
		}
		/// <summary>
		/// Returns a new empty array on each call.
		/// </summary>
		protected virtual string[] GetEmptyDefaultFormats() {
			return new string[0];
		}
	}
}
