/*
 * Holds the scale settings of a Bootstrap range selector: start and end values, range limits, tick
 * and minor-tick intervals, the category list, the value type, and nested label and marker
 * settings. Each option is read and written through the base class's keyed Get/Set property
 * helpers, each call passing the key and a default. StartValue and EndValue are converted to
 * ValueType whenever they are set, and setting ValueType re-converts both of them and then the
 * owning range selector's selection. CollectCustomProperties produces the JSON entries whose shape
 * depends on other settings. CheckRestrictions validates the start/end order and the
 * MinRange/MaxRange pair.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.DataAnnotations;

using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Internal;
using DevExpress.Web;
using System.Web.UI.Design;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.ASPxThemes;
using DevExpress.Data.Utils.ServiceModel;
using DevExpress.Web.Bootstrap;
using DevExpress.Web.Bootstrap.Design;

namespace DevExpress.Web.Bootstrap {
	[
	ControlBuilder(typeof(Internal.BootstrapRangeSelectorScaleBuilder))
	]

	public class BootstrapRangeSelectorScale : JsonProperties {
		/// <summary>
		/// A null start or end value means no bound is stored; CheckRestrictions, ConvertStartValue
		/// and ConvertEndValue all return early on null.
		/// </summary>
		internal const object DefaultStartValue = null;
		internal const object DefaultEndValue = null;
		internal const VizTimeInterval DefaultRangeIntervalUnit = VizTimeInterval.None;
		internal const int DefaultLogarithmBase = 10;
		internal const int DefaultPlaceholderHeight = 0;
		internal const RangeSelectorScaleType DefaultType = RangeSelectorScaleType.Auto;
		internal const VizTimeInterval DefaultTickIntervalUnit = VizTimeInterval.None;
		internal static readonly decimal DefaultTickInterval = 0;
		internal const int DefaultMinorTickCount = 0;
		internal const bool DefaultShowCustomBoundaryTicks = true;
		internal const bool DefaultMinorTickVisible = true;
		internal const bool DefaultSetTicksAtUnitBeginning = true;
		internal static readonly decimal DefaultRangeInterval = 0;
		/// <summary>
		/// Created on first read of Label and never replaced afterwards, so the Label getter always
		/// returns the same instance.
		/// </summary>
		BootstrapRangeSelectorScaleLabel labelSettings;
		BootstrapRangeSelectorScaleMarker markerSettings;

		/// <summary>
		/// The owner is kept by the base class; RangeSelector later casts it to reach the owning
		/// control.
		/// </summary>
		public BootstrapRangeSelectorScale(IPropertiesOwner owner) : base(owner) {
		}

		[
		DefaultValue(DefaultStartValue), 
		TypeConverter(typeof(StringToObjectTypeConverter)), 
		NotifyParentProperty(true), 
		AutoFormatDisable, 
		Category("Misc"), 
		JsonBasicProperty
		]
		public virtual object StartValue {
			get { return GetObjectProperty("StartValue", DefaultStartValue); }
			// The incoming value is passed through ConvertValueInternal before it is stored, so it
			// takes the current ValueType; with the default ValueType of object it is stored
			// unchanged.
			set { SetObjectProperty("StartValue", DefaultStartValue, ConvertValueInternal(value)); }
		}
		[
		DefaultValue(DefaultEndValue), 
		TypeConverter(typeof(StringToObjectTypeConverter)), 
		NotifyParentProperty(true),
		AutoFormatDisable, 
		Category("Misc"),
		JsonBasicProperty
		]
		public virtual object EndValue {
			get { return GetObjectProperty("EndValue", DefaultEndValue); }
			set { SetObjectProperty("EndValue", DefaultEndValue, ConvertValueInternal(value)); }
		}
		[
		DefaultValue(DefaultRangeIntervalUnit), 
		AutoFormatDisable, 
		Category("Settings"),
		NotifyParentProperty(true),
		Localizable(false)
		]
		public VizTimeInterval RangeIntervalUnit {
			// When this is not None, CollectCustomProperties nests MaxRange and MinRange under a
			// key built from the unit name plus "s" in lower camel case, instead of writing them
			// as plain numbers.
			get { return (VizTimeInterval)GetEnumProperty("RangeIntervalUnit", DefaultRangeIntervalUnit); }
			set { SetEnumProperty("RangeIntervalUnit", DefaultRangeIntervalUnit, value); }
		}
		[
		DefaultValue(typeof(decimal), "0"),
		NotifyParentProperty(true),
		AutoFormatDisable, 
		Category("Behavior")
		]
		public decimal MaxRange {
			// A value of 0 is the default, and CheckRestrictions treats it as unset when comparing
			// MinRange with MaxRange.
			get { return GetDecimalProperty("MaxRange", 0); }
			set {
				// The decimal is cast to double only for CommonUtils.CheckNegativeValue; the
				// stored value is still the original decimal.
				CommonUtils.CheckNegativeValue((double)value, "MaxRange");
				SetDecimalProperty("MaxRange", 0M, value);
			}
		}
		[
		DefaultValue(typeof(decimal), "0"),
		NotifyParentProperty(true), 
		AutoFormatDisable, 
		Category("Behavior")
		]
		public decimal MinRange {
			get { return GetDecimalProperty("MinRange", 0); }
			set {
				CommonUtils.CheckNegativeValue((double)value, "MinRange");
				SetDecimalProperty("MinRange", 0M, value);
			}
		}
		[
		NotifyParentProperty(true), 
		Category("Misc"),
		AutoFormatEnable,
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty),
		JsonBasicProperty
		]
		public BootstrapRangeSelectorScaleLabel Label {
			get {
				// Lazy creation means Assign and GetStateManagedObjects, which both read Label,
				// always materialize the settings object.
				if(labelSettings == null)
					labelSettings = new BootstrapRangeSelectorScaleLabel();
				return labelSettings;
			}
		}
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content), 
		NotifyParentProperty(true),
		AutoFormatEnable,
		Category("Misc"),
		JsonBasicProperty
		]
		[
		PersistenceMode(PersistenceMode.InnerProperty),
		]
		public BootstrapRangeSelectorScaleMarker Marker {
			get {
				if(markerSettings == null)
					markerSettings = new BootstrapRangeSelectorScaleMarker();
				return markerSettings;
			}
		}
		[
		TypeConverter(typeof(StringListConverter)), 
		NotifyParentProperty(true), 
		AutoFormatDisable, 
		Category("Misc"),
		Localizable(false), 
		JsonBasicProperty
		]
		public string[] Categories {
			// The fallback comes from GetDefaultCategories, which builds a new empty array on
			// every call, so a subclass can supply different defaults.
			get { return (string[])GetObjectProperty("Categories", GetDefaultCategories()); }
			set {
				// The store happens only when CommonUtils.AreEqualsArrays reports a difference
				// from the current array.
				if(!CommonUtils.AreEqualsArrays(Categories, value))
					SetObjectProperty("Categories", GetDefaultCategories(), value);
			}
		}
		[
		DefaultValue(DefaultLogarithmBase), 
		Range(2, int.MaxValue), 
		NotifyParentProperty(true), 
		AutoFormatDisable, 
		Category("Settings"),
		JsonBasicProperty
		]
		public int LogarithmBase {
			get { return GetIntProperty("LogarithmBase", DefaultLogarithmBase); }
			set { SetIntProperty("LogarithmBase", DefaultLogarithmBase, value); }
		}
		[
		DefaultValue(DefaultTickIntervalUnit), 
		AutoFormatDisable, 
		Category("Settings"),
		NotifyParentProperty(true),
		Localizable(false)
		]
		public VizTimeInterval TickIntervalUnit {
			get { return (VizTimeInterval)GetEnumProperty("TickIntervalUnit", DefaultTickIntervalUnit); }
			set { SetEnumProperty("TickIntervalUnit", DefaultTickIntervalUnit, value); }
		}
		[
		DefaultValue(typeof(decimal), "0"), 
		NotifyParentProperty(true), 
		AutoFormatDisable,
		Category("Settings")
		]
		public decimal TickInterval {
			// The serialized form depends on TickIntervalUnit: a plain number when the unit is
			// None, otherwise a value nested under the unit key.
			get { return GetDecimalProperty("TickInterval", DefaultTickInterval); }
			set {
				CommonUtils.CheckNegativeValue((double)value, "TickInterval");
				SetDecimalProperty("TickInterval", DefaultTickInterval, value);
			}
		}
		[
		DefaultValue(DefaultMinorTickCount), 
		NotifyParentProperty(true), 
		AutoFormatDisable, 
		Category("Settings"),
		JsonBasicProperty
		]
		public int MinorTickCount {
			get { return GetIntProperty("MinorTickCount", DefaultMinorTickCount); }
			set {
				CommonUtils.CheckNegativeValue(value, "MinorTickCount");
				SetIntProperty("MinorTickCount", DefaultMinorTickCount, value);
			}
		}
		[
		DefaultValue(DefaultMinorTickVisible), 
		AutoFormatDisable, 
		Category("Behavior"),
		NotifyParentProperty(true)
		]
		public bool MinorTickVisible {
			// Serialized by CollectCustomProperties as the "visible" entry nested inside
			// "minorTick".
			get { return GetBoolProperty("MinorTickVisible", DefaultMinorTickVisible); }
			set { SetBoolProperty("MinorTickVisible", DefaultMinorTickVisible, value); }
		}
		[
		DefaultValue(VizTimeInterval.None), 
		AutoFormatDisable, 
		Category("Settings"),
		NotifyParentProperty(true),
		Localizable(false)
		]
		public VizTimeInterval MinorTickIntervalUnit {
			get { return (VizTimeInterval)GetEnumProperty("MinorTickIntervalUnit", VizTimeInterval.None); }
			set { SetEnumProperty("MinorTickIntervalUnit", VizTimeInterval.None, value); }
		}
		[
		DefaultValue(typeof(decimal), "0"), 
		NotifyParentProperty(true), 
		AutoFormatDisable, 
		Category("Settings")
		]
		public decimal MinorTickInterval {
			get { return GetDecimalProperty("MinorTickInterval", 0M); }
			set {
				CommonUtils.CheckNegativeValue((double)value, "MinorTickInterval");
				SetDecimalProperty("MinorTickInterval", 0M, value);
			}
		}
		[
		DefaultValue(DefaultPlaceholderHeight), 
		NotifyParentProperty(true), 
		AutoFormatDisable, 
		Category("Layout"),
		JsonBasicProperty
		]
		public int PlaceholderHeight {
			get { return GetIntProperty("PlaceholderHeight", DefaultPlaceholderHeight); }
			set {
				CommonUtils.CheckNegativeValue(value, "PlaceholderHeight");
				SetIntProperty("PlaceholderHeight", DefaultPlaceholderHeight, value);
			}
		}
		[
		DefaultValue(DefaultType), 
		NotifyParentProperty(true), 
		AutoFormatDisable, 
		Category("Misc"),
		Localizable(false),
		JsonBasicProperty
		]
		public RangeSelectorScaleType Type {
			get { return (RangeSelectorScaleType)GetEnumProperty("Type", DefaultType); }
			set { SetEnumProperty("Type", DefaultType, value); }
		}
		[
		NotifyParentProperty(true), 
		AutoFormatDisable,
		TypeConverter(typeof(RangeSelectorScaleValueTypeTypeConverter)), 
		DefaultValue(typeof(object)),
		Category("Misc")
		]
		public Type ValueType {
			// The default of typeof(object) disables conversion in ConvertValueInternal.
			get { return (Type)GetObjectProperty("ValueType", typeof(object)); }
			set {
				// The type must be stored before RefreshValues runs, because the conversion inside
				// RefreshValues reads ValueType.
				SetObjectProperty("ValueType", typeof(object), value);
				RefreshValues();
			}
		}
		[
		DefaultValue(DefaultSetTicksAtUnitBeginning), 
		NotifyParentProperty(true), 
		AutoFormatDisable,
		Category("Behavior"),
		JsonBasicProperty
		]
		public bool SetTicksAtUnitBeginning {
			get { return GetBoolProperty("SetTicksAtUnitBeginning", DefaultSetTicksAtUnitBeginning); }
			set { SetBoolProperty("SetTicksAtUnitBeginning", DefaultSetTicksAtUnitBeginning, value); }
		}
		[
		DefaultValue(DefaultShowCustomBoundaryTicks), 
		NotifyParentProperty(true), 
		AutoFormatDisable, 
		Category("Behavior"),
		JsonBasicProperty
		]
		public bool ShowCustomBoundaryTicks {
			get { return GetBoolProperty("ShowCustomBoundaryTicks", DefaultShowCustomBoundaryTicks); }
			set { SetBoolProperty("ShowCustomBoundaryTicks", DefaultShowCustomBoundaryTicks, value); }
		}
		[
		DefaultValue(""), 
		NotifyParentProperty(true), 
		AutoFormatEnable,
		Localizable(false)
		]
		public string TickCssClass {
			get { return GetStringProperty("TickCssClass", ""); }
			set { SetStringProperty("TickCssClass", "", value); }
		}
		[
		DefaultValue(""), 
		NotifyParentProperty(true), 
		AutoFormatEnable,
		Localizable(false)
		]
		public string MinorTickCssClass {
			get { return GetStringProperty("MinorTickCssClass", ""); }
			set { SetStringProperty("MinorTickCssClass", "", value); }
		}
		[
		DefaultValue(""), 
		NotifyParentProperty(true), 
		AutoFormatDisable,
		Localizable(false),
		Browsable(false)
		]
		public string StartValueString {
			// The getter returns an empty string, while the setter routes through StartValue so
			// that a string from markup is converted to ValueType.
			get { return ""; }
			set { StartValue = value; }
		}

		[
		DefaultValue(""), 
		NotifyParentProperty(true), 
		AutoFormatDisable,
		Localizable(false),
		Browsable(false)
		]
		public string EndValueString {
			// Same pattern as StartValueString, but routing the string through EndValue.
			get { return ""; }
			set { EndValue = value; }
		}

		/// <summary>
		/// The result is null when the owner is not a BootstrapRangeSelector; RefreshValues checks
		/// for this before touching the selection.
		/// </summary>
		protected BootstrapRangeSelector RangeSelector { get { return Owner as BootstrapRangeSelector; } }

		/// <summary>
		/// The source's ValueType is stored before StartValue and EndValue, so the copied values are
		/// converted to the source's type; the later ValueType assignment refreshes the selection.
		/// </summary>
		public override void Assign(PropertiesBase source) {
			base.Assign(source);
			BootstrapRangeSelectorScale src = source as BootstrapRangeSelectorScale;
			if(src != null) {
				SetObjectProperty("ValueType", typeof(object), src.ValueType);
				StartValue = src.StartValue;
				EndValue = src.EndValue;
				RangeIntervalUnit = src.RangeIntervalUnit;
				MaxRange = src.MaxRange;
				MinRange = src.MinRange;
				// Copies into this scale's own lazily created label object rather than sharing the
				// source's instance.
				Label.Assign(src.Label);
				Marker.Assign(src.Marker);
				// The array is cloned so that the two scales never share one array instance.
				Categories = (string[])src.Categories.Clone();
				LogarithmBase = src.LogarithmBase;
				PlaceholderHeight = src.PlaceholderHeight;
				TickIntervalUnit = src.TickIntervalUnit;
				TickInterval = src.TickInterval;
				MinorTickCount = src.MinorTickCount;
				MinorTickVisible = src.MinorTickVisible;
				MinorTickIntervalUnit = src.MinorTickIntervalUnit;
				MinorTickInterval = src.MinorTickInterval;
				Type = src.Type;
				ValueType = src.ValueType;
				SetTicksAtUnitBeginning = src.SetTicksAtUnitBeginning;
				ShowCustomBoundaryTicks = src.ShowCustomBoundaryTicks;
				TickCssClass = src.TickCssClass;
				MinorTickCssClass = src.MinorTickCssClass;
			}
		}
		#region Serializing
		/// <summary>
		/// Every property added here lacks the JsonBasicProperty attribute; each entry gets a
		/// getter lambda, so values are read when the JSON is written, not when this list is built.
		/// </summary>
		public override void CollectCustomProperties(List<JsonPropertyInfo> jsonPropertiesInfo) {
			base.CollectCustomProperties(jsonPropertiesInfo);
			// Example: with RangeIntervalUnit None and MaxRange 5, the entry is "maxRange" with
			// value 5; with any other unit, the 5 sits under the unit-derived key inside
			// "maxRange".
			if(RangeIntervalUnit == VizTimeInterval.None) {
				jsonPropertiesInfo.Add(new JsonPropertyInfo("maxRange", () => MaxRange, 0M));
				jsonPropertiesInfo.Add(new JsonPropertyInfo("minRange", () => MinRange, 0M));
			} else {
				jsonPropertiesInfo.Add(new JsonPropertyInfo("maxRange", new JsonNestedProperties(new List<JsonPropertyInfo> 
					{ new JsonPropertyInfo(JsonPropertyInfo.ToLowerCamelCase(RangeIntervalUnit + "s"), () => MaxRange, 0M) })));
				jsonPropertiesInfo.Add(new JsonPropertyInfo("minRange", new JsonNestedProperties(new List<JsonPropertyInfo>
					{ new JsonPropertyInfo(JsonPropertyInfo.ToLowerCamelCase(RangeIntervalUnit + "s"), () => MinRange, 0M) })));
			}
			// ValueType is sent as the RangeSelectorDataType mapped by GetJsonValueType, with Auto
			// as the default.
			jsonPropertiesInfo.Add(new JsonPropertyInfo("valueType", () => GetJsonValueType(), RangeSelectorDataType.Auto));
			jsonPropertiesInfo.Add(new JsonPropertyInfo("minorTick", new JsonNestedProperties(new List<JsonPropertyInfo>
				{ new JsonPropertyInfo("visible", () => MinorTickVisible, DefaultMinorTickVisible) })));
			if(TickIntervalUnit == VizTimeInterval.None)
				jsonPropertiesInfo.Add(new JsonPropertyInfo("tickInterval", () => TickInterval, DefaultTickInterval));
			else
				jsonPropertiesInfo.Add(new JsonPropertyInfo("tickInterval", new JsonNestedProperties(new List<JsonPropertyInfo>
					{ new JsonPropertyInfo(JsonPropertyInfo.ToLowerCamelCase(TickIntervalUnit + "s"), () => TickInterval, DefaultTickInterval) })));
			if(MinorTickIntervalUnit == VizTimeInterval.None)
				jsonPropertiesInfo.Add(new JsonPropertyInfo("minorTickInterval", () => MinorTickInterval, 0M));
			else
				jsonPropertiesInfo.Add(new JsonPropertyInfo("minorTickInterval", new JsonNestedProperties(new List<JsonPropertyInfo>
					{ new JsonPropertyInfo(JsonPropertyInfo.ToLowerCamelCase(MinorTickIntervalUnit + "s"), () => MinorTickInterval, 0M) })));
		}
		/// <summary>
		/// Label and Marker are merged into the state-managed objects so that their view state is
		/// tracked alongside this scale's own state.
		/// </summary>
		protected override IStateManager[] GetStateManagedObjects() {
			return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), Label, Marker);
		}
		#endregion

		/// <summary>
		/// Validation is skipped when either bound is null. Otherwise the start/end order is
		/// checked by RangeSelector.IsSecureRange, and the range pair is compared only when both
		/// limits are positive. Example: MinRange 10 with MaxRange 0 passes, while MinRange 10 with
		/// MaxRange 5 throws.
		/// </summary>
		protected internal void CheckRestrictions() {
			if (StartValue == null || EndValue == null)
				return; 
			if(!RangeSelector.IsSecureRange(StartValue, EndValue))
				throw new ArgumentException(string.Format("The {0} property's value should not be greater than to the value of the {1} property.", "SettingsScale.StartValue", "SettingsScale.EndValue"));
			if(MinRange > 0 && MaxRange > 0 && MinRange > MaxRange)
				throw new ArgumentException(string.Format("The {0} property's value should not be greater than to the value of the {1} property.", "SettingsScale.MinRange", "SettingsScale.MaxRange"));
		}
		protected internal void ConvertStartValue() {
			if (StartValue == null)
				return; 
			object convertedValue = ConvertValueInternal(StartValue);
			// The value is reassigned only when conversion changes it according to Equals; the
			// reassignment goes through the setter, which converts it again.
			if (!StartValue.Equals(convertedValue))
				StartValue = convertedValue;
		}
		protected internal void ConvertEndValue() {
			if (EndValue == null)
				return; 
			object convertedValue = ConvertValueInternal(EndValue);
			// Mirrors ConvertStartValue for EndValue.
			if (!EndValue.Equals(convertedValue))
				EndValue = convertedValue;
		}
		protected internal object ConvertValueInternal(object value) {
			// When ValueType is not object, conversion is delegated to
			// CommonUtils.GetConvertedArgumentValue, which receives the target type and this
			// class's name.
			if (ValueType != typeof(object))
				return CommonUtils.GetConvertedArgumentValue(value, ValueType, "BootstrapRangeSelectorScale");
			return value;
		}
		protected internal RangeSelectorDataType GetJsonValueType() {
			// int, decimal and double map to Numeric, string maps to String, and DateTime maps to
			// DateTime. Any other type, including the default object, falls through to Auto, for
			// example long or float.
			if(ValueType == typeof(decimal) || ValueType == typeof(int) || ValueType == typeof(double))
				return RangeSelectorDataType.Numeric;
			if(ValueType == typeof(string))
				return RangeSelectorDataType.String;
			if(ValueType == typeof(DateTime))
				return RangeSelectorDataType.DateTime;
			return RangeSelectorDataType.Auto;
		}
		protected virtual void RefreshValues() {
			// The scale's own bounds are converted first, and then the owner's selection start and
			// end, when an owner range selector exists.
			ConvertStartValue();
			ConvertEndValue();
			if(RangeSelector != null) {
				RangeSelector.ConvertSelectionStart();
				RangeSelector.ConvertSelectionEnd();
			}
		}
		protected virtual string[] GetDefaultCategories() {
			// Returns a new empty array on each call, so callers never share a default instance;
			// subclasses may override it.
			return new string[] { };
		}
	}
}
