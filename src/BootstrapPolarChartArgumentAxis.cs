/*
 * Describes the argument axis of a polar chart. Scalar settings live in the base property store
 * and go out as basic JSON properties. ArgumentType forwards to the base AxisValueType and is
 * written as 'argumentType' by CollectCustomProperties, while Categories is kept as a string array
 * stored as an object. AxisDivisionFactor is overridden to declare a default of 50, and
 * GetDefaultAxisDivisionFactor returns the same constant. Assign copies the settings declared here
 * and then rebuilds Categories from the source.
 */
using System;
using System.Collections.Generic;
using CultureInfo = System.Globalization.CultureInfo;
using System.Drawing.Printing;
using System.Drawing.Design;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.Utils.Localization;
using DevExpress.Web;
using System.Web;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;
namespace DevExpress.Web.Bootstrap {
	public class BootstrapPolarChartArgumentAxis : BootstrapPolarChartAxisSettingsBase, IArgumentAxis {
		internal const int DefaultArgumentAxisDivisionFactor = 50;
		internal const ArgumentAxisHoverMode DefaultHoverMode = ArgumentAxisHoverMode.None;
		internal const decimal DefaultStartAngle = 0m;
		internal const decimal DefaultPeriod = 0m;
		/// <summary>
		/// Must match the "-32768" string in OriginValue's DefaultValue attribute.
		/// </summary>
		internal const decimal DefaultOriginValue = -32768m;
		public BootstrapPolarChartArgumentAxis() : base() { }
		[
		AutoFormatDisable,
		Category("Misc"),
		DefaultValue(typeof(Object)), NotifyParentProperty(true),
		DevExpressWebBootstrapLocalizedDescription("BootstrapPolarChartArgumentAxisArgumentType"),
		TypeConverter(typeof(ChartAxisValueTypeTypeConverter))
		]
		public Type ArgumentType {
			get { return AxisValueType; }
			set { AxisValueType = value; }
		}
		[
		AutoFormatDisable,
		Category("Layout"), NotifyParentProperty(true),
		DefaultValue(DefaultArgumentAxisDivisionFactor),
		JsonBasicProperty
		]
		public override int AxisDivisionFactor {
			// The getter and setter only forward to the base; the override exists to attach this
			// class's attributes and default.
			get { return base.AxisDivisionFactor; }
			set { base.AxisDivisionFactor = value; }
		}
		[AutoFormatDisable,
		Category("Misc"), Localizable(false),
		NotifyParentProperty(true),
		TypeConverter(typeof(StringListConverter)),
		JsonBasicProperty
		]
		public string[] Categories {
			// When nothing is stored, GetDefaultCategories builds a new empty array, so an unset
			// axis reports zero categories rather than null.
			get { return (string[])GetObjectProperty("Categories", GetDefaultCategories()); }
			set {
				// The store is written only when AreEqualsArrays reports a difference from the
				// current categories, so assigning equal contents leaves it untouched.
				if(!CommonUtils.AreEqualsArrays(Categories, value))
					SetObjectProperty("Categories", GetDefaultCategories(), value);
			}
		}
		[AutoFormatDisable,
		Category("Appearance"), DefaultValue(false), NotifyParentProperty(true),
		JsonBasicProperty
		]
		public bool FirstPointOnStartAngle {
			get { return GetBoolProperty("FirstPointOnStartAngle", false); }
			set { SetBoolProperty("FirstPointOnStartAngle", false, value); }
		}
		[AutoFormatDisable,
		Category("Appearance"), Localizable(false),
		DefaultValue(DefaultHoverMode), NotifyParentProperty(true),
		JsonBasicProperty
		]
		public ArgumentAxisHoverMode HoverMode {
			get { return (ArgumentAxisHoverMode)GetEnumProperty("HoverMode", DefaultHoverMode); }
			set { SetEnumProperty("HoverMode", DefaultHoverMode, value); }
		}
		[
		AutoFormatDisable,
		Category("Layout"), NotifyParentProperty(true),
		DefaultValue(typeof(decimal), "0"),
		JsonBasicProperty
		]
		public decimal StartAngle {
			get { return GetDecimalProperty("StartAngle", DefaultStartAngle); }
			set { SetDecimalProperty("StartAngle", DefaultStartAngle, value); }
		}
		[
		AutoFormatDisable,
		Category("Layout"), NotifyParentProperty(true),
		DefaultValue(typeof(decimal), "0"),
		JsonBasicProperty
		]
		public decimal Period {
			get { return GetDecimalProperty("Period", DefaultPeriod); }
			set {
				// The decimal is converted to double for CheckNegativeValue, so for example -1.5m
				// is checked as -1.5 before SetDecimalProperty runs.
				CommonUtils.CheckNegativeValue((double)value, "Period");
				SetDecimalProperty("Period", DefaultPeriod, value);
			}
		}
		[
		AutoFormatDisable,
		Category("Settings"), NotifyParentProperty(true),
		DefaultValue(typeof(decimal), "-32768"),
		JsonBasicProperty
		]
		public decimal OriginValue {
			get { return GetDecimalProperty("OriginValue", DefaultOriginValue); }
			set { SetDecimalProperty("OriginValue", DefaultOriginValue, value); }
		}
		public override void Assign(CollectionItem source) {
			base.Assign(source);
			BootstrapPolarChartArgumentAxis axis = source as BootstrapPolarChartArgumentAxis;
			if(axis != null) {
				this.ArgumentType = axis.ArgumentType;
				this.FirstPointOnStartAngle = axis.FirstPointOnStartAngle;
				this.HoverMode = axis.HoverMode;
				this.StartAngle = axis.StartAngle;
				this.Period = axis.Period;
				this.OriginValue = axis.OriginValue;
				// A new array of the source's length is assigned first. The source's elements are
				// then copied into the array that the Categories getter returns.
				this.Categories = new string[axis.Categories.Length];
				axis.Categories.CopyTo(this.Categories, 0);
			}
		}
		public override void CollectCustomProperties(List<JsonPropertyInfo> jsonPropertiesInfo) {
			base.CollectCustomProperties(jsonPropertiesInfo);
			// ArgumentType is read only when this entry is evaluated. ChartDataType.Auto is passed
			// as the third argument.
			jsonPropertiesInfo.Add(new JsonPropertyInfo("argumentType", () => {
				return GetJsonAxisValueType();
			}, ChartDataType.Auto));
		}
		protected override int GetDefaultAxisDivisionFactor() {
			// Must equal the 50 in the DefaultValue attribute on AxisDivisionFactor.
			return DefaultArgumentAxisDivisionFactor;
		}
		protected virtual string[] GetDefaultCategories() {
			// Each call returns a fresh empty array.
			return new string[] { };
		}
	}
}
