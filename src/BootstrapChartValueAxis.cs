/*
 * Describes one value axis of a Bootstrap chart as a collection item. Most settings live in the
 * base property store under their own names and are serialized as basic JSON properties. ValueType
 * forwards to the base AxisValueType and is emitted separately as 'valueType' by
 * CollectCustomProperties. Assign copies every setting declared here from another value axis after
 * the base copy.
 */
using System;
using System.Collections.Generic;
using CultureInfo = System.Globalization.CultureInfo;
using System.Drawing.Design;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.ComponentModel;
using DevExpress.Utils;
using System.Web;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;
namespace DevExpress.Web.Bootstrap {
	public class BootstrapChartValueAxis : BootstrapChartAxisSettings, IValueAxis {
		internal const int DefaultMultipleAxesSpacing = 5;
		/// <summary>
		/// Must match the "-32768" string in SynchronizedValue's DefaultValue attribute, otherwise
		/// the declared default and the store's default differ.
		/// </summary>
		internal const decimal DefaultSynchronizedValue = -32768m;
		public BootstrapChartValueAxis() { }
		[
		AutoFormatDisable,
		DefaultValue(DefaultMultipleAxesSpacing), NotifyParentProperty(true),
		Category("Layout"),
		JsonBasicProperty
		]
		public int MultipleAxesSpacing {
			get { return GetIntProperty("MultipleAxesSpacing", DefaultMultipleAxesSpacing); }
			set {
				// The check runs before SetIntProperty, so the store is written only after
				// validation returns.
				CommonUtils.CheckNegativeOrZeroValue(value, "MultipleAxesSpacing");
				SetIntProperty("MultipleAxesSpacing", DefaultMultipleAxesSpacing, value);
			}
		}
		[
		AutoFormatDisable,
		Category("Misc"), Localizable(false),
		DefaultValue(""), NotifyParentProperty(true),
		JsonBasicProperty
		]
		public string Name {
			get { return GetStringProperty("Name", ""); }
			set { SetStringProperty("Name", "", value); }
		}
		[
		AutoFormatDisable,
		Category("Settings"), Localizable(false),
		DefaultValue(""), NotifyParentProperty(true),
		JsonBasicProperty
		]
		public string Pane {
			get { return GetStringProperty("Pane", ""); }
			set { SetStringProperty("Pane", "", value); }
		}
		[
		AutoFormatDisable,
		Category("Appearance"), Localizable(false),
		DefaultValue(DefaultBoolean.Default), NotifyParentProperty(true),
		JsonBasicProperty
		]
		public DefaultBoolean ShowZero {
			get { return (DefaultBoolean)GetEnumProperty("ShowZero", DefaultBoolean.Default); }
			set { SetEnumProperty("ShowZero", DefaultBoolean.Default, value); }
		}
		[
		AutoFormatDisable,
		Category("Appearance"), NotifyParentProperty(true), 
		DefaultValue(typeof(decimal), "-32768"),
		JsonBasicProperty
		]
		public decimal SynchronizedValue {
			get { return GetDecimalProperty("SynchronizedValue", DefaultSynchronizedValue); }
			set { SetDecimalProperty("SynchronizedValue", DefaultSynchronizedValue, value); }
		}
		[
		AutoFormatDisable, NotifyParentProperty(true),
		DefaultValue(typeof(Object)),
		TypeConverter(typeof(ChartAxisValueTypeTypeConverter))
		]
		public Type ValueType {
			// This property has no JsonBasicProperty attribute; the type reaches the client only
			// through the valueType entry built in CollectCustomProperties.
			get { return AxisValueType; }
			set { AxisValueType = value; }
		}
		[
		DefaultValue(false), NotifyParentProperty(true),
		Category("Behavior"),
		AutoFormatDisable,
		JsonBasicProperty
		]
		public bool EndOnTick {
			get { return GetBoolProperty("EndOnTick", false); }
			set { SetBoolProperty("EndOnTick", false, value); }
		}
		public override void Assign(CollectionItem source) {
			base.Assign(source);
			BootstrapChartValueAxis axis = source as BootstrapChartValueAxis;
			// When the source is not a BootstrapChartValueAxis, only the state copied by
			// base.Assign is taken.
			if(axis != null) {
				this.EndOnTick = axis.EndOnTick;
				this.MultipleAxesSpacing = axis.MultipleAxesSpacing;
				this.Name = axis.Name;
				this.Pane = axis.Pane;
				this.ShowZero = axis.ShowZero;
				this.SynchronizedValue = axis.SynchronizedValue;
				this.ValueType = axis.ValueType;
			}
		}
		public override void CollectCustomProperties(List<JsonPropertyInfo> jsonPropertiesInfo) {
			base.CollectCustomProperties(jsonPropertiesInfo);
			// The lambda defers GetJsonAxisValueType until the entry is evaluated, so it reflects
			// ValueType at that time. ChartDataType.Auto is passed as the third argument.
			jsonPropertiesInfo.Add(new JsonPropertyInfo("valueType", () => GetJsonAxisValueType(), ChartDataType.Auto));
		}
	}
}
