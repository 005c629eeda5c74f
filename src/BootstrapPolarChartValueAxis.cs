/*
 * Describes the value axis of a polar chart. ShowZero is a three-state setting stored in the base
 * property store and sent as a basic JSON property. ValueType forwards to the base AxisValueType
 * and reaches the client as 'valueType' through CollectCustomProperties. Assign copies both from
 * another polar value axis after the base copy.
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
using System.Web;
using DevExpress.Web.Bootstrap.Internal;
namespace DevExpress.Web.Bootstrap {
	public class BootstrapPolarChartValueAxis : BootstrapPolarChartAxisSettingsBase, IValueAxis {
		public BootstrapPolarChartValueAxis() : base() { }
		[
		AutoFormatDisable,
		Category("Appearance"), Localizable(false),
		DefaultValue(DefaultBoolean.Default), NotifyParentProperty(true),
		JsonBasicProperty
		]
		public DefaultBoolean ShowZero {
			// DefaultBoolean.Default is the unset state, distinct from an explicit True or False.
			get { return (DefaultBoolean)GetEnumProperty("ShowZero", DefaultBoolean.Default); }
			set { SetEnumProperty("ShowZero", DefaultBoolean.Default, value); }
		}
		[
		AutoFormatDisable,
		Category("Misc"),
		DevExpressWebBootstrapLocalizedDescription("BootstrapPolarChartValueAxisValueType"),
		DefaultValue(typeof(Object)), NotifyParentProperty(true),
		TypeConverter(typeof(ChartAxisValueTypeTypeConverter))
		]
		public Type ValueType {
			// This property has no JsonBasicProperty attribute, so it is sent only through the
			// custom entry added in CollectCustomProperties.
			get { return AxisValueType; }
			set { AxisValueType = value; }
		}
		public override void Assign(CollectionItem source) {
			base.Assign(source);
			BootstrapPolarChartValueAxis axis = source as BootstrapPolarChartValueAxis;
			// A source of any other type contributes only what base.Assign copied.
			if(axis != null) {
				this.ShowZero = axis.ShowZero;
				this.ValueType = axis.ValueType;
			}
		}
		public override void CollectCustomProperties(List<JsonPropertyInfo> jsonPropertiesInfo) {
			base.CollectCustomProperties(jsonPropertiesInfo);
			// The lambda reads ValueType when the entry is evaluated, not when it is added;
			// ChartDataType.Auto is the third argument.
			jsonPropertiesInfo.Add(new JsonPropertyInfo("valueType", () => {
				return GetJsonAxisValueType();
			}, ChartDataType.Auto));
		}
	}
}
