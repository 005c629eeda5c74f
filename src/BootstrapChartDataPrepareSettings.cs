/*
 * Holds a chart's data-preparation options and turns them into client JSON. The two flags are
 * stored in the property store and sent as basic JSON properties. The sorting option can hold
 * either a bool or a string. SortingMethod accepts only those two types, and SortingMethodString
 * lets markup supply text that becomes a bool when it parses as one. CollectCustomProperties then
 * writes 'sortingMethod' as a literal bool or as a script value, depending on which type is held.
 */
using System.Collections.Generic;
using CultureInfo = System.Globalization.CultureInfo;
using System.Web.UI.WebControls;
using System.ComponentModel;
using DevExpress.Utils;
using System.Globalization;
using DevExpress.Web;
using System.Web.UI;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;
namespace DevExpress.Web.Bootstrap {
	[ControlBuilder(typeof(BootstrapChartDataPrepareBuilder))]
	public class BootstrapChartDataPrepareSettings : JsonProperties {
		public BootstrapChartDataPrepareSettings() : base() { }
		public BootstrapChartDataPrepareSettings(IPropertiesOwner owner) : base(owner) { }
		[
		AutoFormatDisable,
		DefaultValue(false), NotifyParentProperty(true),
		JsonBasicProperty
		]
		public bool CheckTypeForAllData {
			get { return GetBoolProperty("CheckTypeForAllData", false); }
			set { SetBoolProperty("CheckTypeForAllData", false, value); }
		}
		[
		AutoFormatDisable,
		DefaultValue(true), NotifyParentProperty(true),
		JsonBasicProperty
		]
		public bool ConvertToAxisDataType {
			get { return GetBoolProperty("ConvertToAxisDataType", true); }
			set { SetBoolProperty("ConvertToAxisDataType", true, value); }
		}
		[
		AutoFormatDisable,
		DefaultValue(true), NotifyParentProperty(true),
		TypeConverter(typeof(StringToObjectTypeConverter))
		]
		public object SortingMethod {
			// Returns true when nothing was set; the result is either a bool or a string, so
			// callers must test its type before using it.
			get { return GetObjectProperty("SortingMethod", true); }
			set {
				// Values of any other type, null included, are dropped and the stored value stays
				// as it was.
				if((value is bool) || (value is string))
					SetObjectProperty("SortingMethod", true, value);
			}
		}
		[
		AutoFormatDisable,
		Browsable(false), Localizable(false),
		DefaultValue(""), NotifyParentProperty(true)
		]
		public string SortingMethodString {
			// Reading always gives an empty string; the actual value is kept only in
			// SortingMethod.
			get { return ""; }
			set {
				bool boolResult = true;
				// bool.TryParse ignores case, so "False" stores the bool false, while text such as
				// "myCompare" stays a string and is later emitted as script. The initial true in
				// boolResult is always overwritten by TryParse.
				SortingMethod = bool.TryParse(value, out boolResult) ? (object)boolResult : value;
			}
		}
		public override void Assign(PropertiesBase source) {
			// Base state is copied first; a source of any other type contributes only that base
			// state.
			base.Assign(source);
			BootstrapChartDataPrepareSettings dataPrepareSettings = source as BootstrapChartDataPrepareSettings;
			if(dataPrepareSettings != null) {
				this.CheckTypeForAllData = dataPrepareSettings.CheckTypeForAllData;
				this.ConvertToAxisDataType = dataPrepareSettings.ConvertToAxisDataType;
				this.SortingMethod = dataPrepareSettings.SortingMethod;
			}
		}
		public override void CollectCustomProperties(List<JsonPropertyInfo> jsonPropertiesInfo) {
			base.CollectCustomProperties(jsonPropertiesInfo);
			// At most one entry is added, because the SortingMethod setter only lets a bool or a
			// string in.
			if(SortingMethod is string) {
				jsonPropertiesInfo.Add(new JsonPropertyInfo("sortingMethod", () => {
					// The string is wrapped in JSONScriptValue rather than sent as a quoted JSON
					// string, and GetDefaultSortingMethod supplies the third argument.
					return new JSONScriptValue((string)SortingMethod);
				}, GetDefaultSortingMethod()));
			}
			else if(SortingMethod is bool) {
				jsonPropertiesInfo.Add(new JsonPropertyInfo("sortingMethod", () => {
					// The bool branch passes true as the third argument, the same value as the
					// property's declared default.
					return (bool)SortingMethod;
				}, true));
			}
		}
		/// <summary>
		/// Derived classes can override this to change the script value paired with a string
		/// sorting method.
		/// </summary>
		protected virtual JSONScriptValue GetDefaultSortingMethod() { return new JSONScriptValue(""); }
	}
}
