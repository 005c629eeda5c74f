/*
 * Describes one constant line on a chart axis: a value, label text and visibility, and a CSS
 * class, each kept through the base class's named property getters and setters. Value is converted
 * to the owning axis's value type through ConvertValueInternal, both when set and again when the
 * line is inserted into a BootstrapChartConstantLineCollection. Until the line is in such a
 * collection, values are stored unchanged. In markup, BootstrapChartConstantLineBuilder renames
 * the Value attribute to ValueString, whose setter forwards to Value. The label fields are emitted
 * as a nested "label" JSON object.
 */
namespace DevExpress.Web.Bootstrap {
	using System;
	using System.Collections.Generic;
	using System.Web.UI;
	using System.ComponentModel;
	using DevExpress.Web;
	using DevExpress.Web.Bootstrap.Internal;
	using DevExpress.Web.Internal;
	using System.Web.UI.WebControls;
	
	[ControlBuilder(typeof(BootstrapChartConstantLineBuilder))]
	public class BootstrapChartConstantLine : JsonCollectionItem {
		internal const object DefaultValue = null;
		internal const string DefaultLabelText = "";
		internal const bool DefaultLabelVisible = true;
		public BootstrapChartConstantLine() {}
		public BootstrapChartConstantLine(object value) {
			Value = value;
		}
		public BootstrapChartConstantLine(object value, string labelText)
			: this(value) {
			LabelText = labelText;
		}
		[
		 TypeConverter(typeof(StringToObjectTypeConverter)), AutoFormatDisable(),
		 JsonBasicProperty,
		 DefaultValue(null),
		 NotifyParentProperty(true),
		 ]
		public virtual object Value {
			get { return GetObjectProperty("Value", DefaultValue); }
			// The value is converted before it is stored; a line not yet in a collection keeps the
			// raw value until OnAddedToCollection converts it.
			set { SetObjectProperty("Value", DefaultValue, ConvertValueInternal(value)); }
		}
		[
		AutoFormatDisable(), NotifyParentProperty(true),
		Localizable(true),
		DefaultValue(DefaultLabelText)]
		public virtual string LabelText {
			get { return GetStringProperty("LabelText", DefaultLabelText); }
			set { SetStringProperty("LabelText", DefaultLabelText, value); }
		}
		[
		AutoFormatDisable(), NotifyParentProperty(true),
		DefaultValue(DefaultLabelVisible)]
		public virtual bool LabelVisible {
			get { return GetBoolProperty("LabelVisible", DefaultLabelVisible); }
			set { SetBoolProperty("LabelVisible", DefaultLabelVisible, value); }
		}
		[
		Localizable(false), AutoFormatEnable(), DefaultValue(""),
		NotifyParentProperty(true)]
		public string CssClass {
			get { return GetStringProperty("CssClass", ""); }
			set { SetStringProperty("CssClass", "", value); }
		}
		[AutoFormatDisable(), Localizable(false), DefaultValue(""), NotifyParentProperty(true), Browsable(false)]
		public string ValueString {
			get { return String.Empty; }
			set { Value = value; }
		}
		/// <summary>
		/// Other properties are copied only from another constant line; Value passes through the
		/// setter, so it is reconverted to this line's axis type.
		/// </summary>
		public override void Assign(CollectionItem source) {
			base.Assign(source);
			BootstrapChartConstantLine item = source as BootstrapChartConstantLine;
			if(item != null) {
				Value = item.Value;
				LabelText = item.LabelText;
				LabelVisible = item.LabelVisible;
				CssClass = item.CssClass;
			}
		}
		/// <summary>
		/// Falls back to the type name, "BootstrapChartConstantLine", when LabelText is empty.
		/// </summary>
		public override string ToString() {
			if(LabelText != "")
				return LabelText;
			else
				return GetType().Name;
		}
		/// <summary>
		/// LabelText and LabelVisible become the "text" and "visible" members of a nested "label"
		/// object, each paired with its default.
		/// </summary>
		public override void CollectCustomProperties(List<JsonPropertyInfo> jsonPropertiesInfo) {
			base.CollectCustomProperties(jsonPropertiesInfo);
			jsonPropertiesInfo.Add(new JsonPropertyInfo("label", new JsonNestedProperties(new List<JsonPropertyInfo>{
				new JsonPropertyInfo("text", () => { return LabelText; }, DefaultLabelText),
				new JsonPropertyInfo("visible", () => { return LabelVisible; }, DefaultLabelVisible)
			})));
		}
		protected internal virtual void OnAddedToCollection() {
			ConvertValue();
		}
		/// <summary>
		/// Null values are skipped, and Value is reassigned only when conversion yields a value
		/// that is not Equal to the stored one.
		/// </summary>
		protected internal void ConvertValue() {
			if(Value == null)
				return;
			object convertedValue = ConvertValueInternal(Value);
			if(!Value.Equals(convertedValue))
				Value = convertedValue;
		}
		/// <summary>
		/// The owning collection's InnerOwner is read as BootstrapChartAxisSettingsBase; its
		/// AxisValueType of object means no conversion, and any other type goes to
		/// CommonUtils.GetConvertedArgumentValue.
		/// </summary>
		protected internal object ConvertValueInternal(object value) {
			BootstrapChartConstantLineCollection collection = Collection as BootstrapChartConstantLineCollection;
			if(collection == null)
				return value;
			Type valueType = ((BootstrapChartAxisSettingsBase)collection.InnerOwner).AxisValueType;
			if(valueType != typeof(object))
				return CommonUtils.GetConvertedArgumentValue(value, valueType, "BootstrapChartConstantLine");
			return value;
		}
	}
}
