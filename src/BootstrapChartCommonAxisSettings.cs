/*
 * Holds one axis's settings as a collection item whose values live in the base property store
 * under string keys. Most options carry the JsonBasicProperty mark. The tick and grid options
 * carry no such mark, and CollectCustomProperties adds them instead as nested entries named grid,
 * minorGrid, tick and minorTick, each with a visible key and, for ticks, a length key. Assign
 * copies every property from another instance of this type through the public setters.
 */
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	public class BootstrapChartCommonAxisSettings : JsonCollectionItem {
		/// <summary>
		/// One length default serves both TickLength and MinorTickLength in their attributes,
		/// getters, setters and nested entries, so changing it moves both.
		/// </summary>
		internal const int DefaultTickLength = 8;
		/// <summary>
		/// DefaultBoolean has a Default member besides True and False, and all four visibility
		/// options start at it.
		/// </summary>
		internal const DefaultBoolean DefaultGridVisible = DefaultBoolean.Default;
		internal const DefaultBoolean DefaultMinorGridVisible = DefaultBoolean.Default;
		internal const DefaultBoolean DefaultTickVisible = DefaultBoolean.Default;
		internal const DefaultBoolean DefaultMinorTickVisible = DefaultBoolean.Default;

		public BootstrapChartCommonAxisSettings() { }

		[AutoFormatDisable, JsonBasicProperty, Category("Layout"), DefaultValue(DiscreteAxisDivisionMode.BetweenLabels), NotifyParentProperty(true)]
		public DiscreteAxisDivisionMode DiscreteAxisDivisionMode {
			get { return (DiscreteAxisDivisionMode)GetEnumProperty("DiscreteAxisDivisionMode", DiscreteAxisDivisionMode.BetweenLabels); }
			set { SetEnumProperty("DiscreteAxisDivisionMode", DiscreteAxisDivisionMode.BetweenLabels, value); }
		}
		[AutoFormatDisable, JsonBasicProperty, Category("Layout"), DefaultValue(false), NotifyParentProperty(true)]
		public bool Inverted {
			get { return GetBoolProperty("Inverted", false); }
			set { SetBoolProperty("Inverted", false, value); }
		}
		[AutoFormatDisable, JsonBasicProperty, Category("Appearance"), DefaultValue(true), NotifyParentProperty(true)]
		public bool SetTicksAtUnitBeginning {
			get { return GetBoolProperty("SetTicksAtUnitBeginning", true); }
			set { SetBoolProperty("SetTicksAtUnitBeginning", true, value); }
		}
		
		/// <summary>
		/// Unlike the flags above, this has no JsonBasicProperty mark; its value is added as the
		/// length entry of tick in CollectCustomProperties.
		/// </summary>
		[AutoFormatDisable, Category("Appearance"), DefaultValue(DefaultTickLength), NotifyParentProperty(true)]
		public int TickLength {
			get { return GetIntProperty("TickLength", DefaultTickLength); }
			set {
				// The value is passed to CommonUtils.CheckNegativeOrZeroValue before it is stored;
				// MinorTickLength follows the same rule.
				CommonUtils.CheckNegativeOrZeroValue(value, "TickLength");
				SetIntProperty("TickLength", DefaultTickLength, value);
			}
		}
		[AutoFormatDisable, Category("Appearance"), DefaultValue(DefaultTickLength), NotifyParentProperty(true)]
		public int MinorTickLength {
			get { return GetIntProperty("MinorTickLength", DefaultTickLength); }
			set {
				CommonUtils.CheckNegativeOrZeroValue(value, "MinorTickLength");
				SetIntProperty("MinorTickLength", DefaultTickLength, value);
			}
		}


		[AutoFormatDisable, Category("Appearance"), DefaultValue(DefaultBoolean.Default), NotifyParentProperty(true)]
		public DefaultBoolean TickVisible {
			get { return GetDefaultBooleanProperty("TickVisible", DefaultTickVisible); }
			set { SetDefaultBooleanProperty("TickVisible", DefaultTickVisible, value); }
		}
		[AutoFormatDisable, Category("Appearance"), DefaultValue(DefaultBoolean.Default), NotifyParentProperty(true)]
		public DefaultBoolean MinorTickVisible {
			get { return GetDefaultBooleanProperty("MinorTickVisible", DefaultMinorTickVisible); }
			set { SetDefaultBooleanProperty("MinorTickVisible", DefaultMinorTickVisible, value); }
		}
		[AutoFormatDisable, Category("Appearance"), DefaultValue(DefaultBoolean.Default), NotifyParentProperty(true)]
		public DefaultBoolean GridVisible {
			get { return GetDefaultBooleanProperty("GridVisible", DefaultGridVisible); }
			set { SetDefaultBooleanProperty("GridVisible", DefaultGridVisible, value); }
		}
		[AutoFormatDisable, Category("Appearance"), DefaultValue(DefaultBoolean.Default), NotifyParentProperty(true)]
		public DefaultBoolean MinorGridVisible {
			get { return GetDefaultBooleanProperty("MinorGridVisible", DefaultMinorGridVisible); }
			set { SetDefaultBooleanProperty("MinorGridVisible", DefaultMinorGridVisible, value); }
		}

		[AutoFormatDisable, JsonBasicProperty, Category("Appearance"), DefaultValue(true), NotifyParentProperty(true)]
		public bool ValueMarginsEnabled {
			get { return GetBoolProperty("ValueMarginsEnabled", true); }
			set { SetBoolProperty("ValueMarginsEnabled", true, value); }
		}

		[AutoFormatDisable, JsonBasicProperty, Category("Misc"), DefaultValue(false), NotifyParentProperty(true)]
		public bool Visible {
			get { return GetBoolProperty("Visible", false); }
			set { SetBoolProperty("Visible", false, value); }
		}
		/// <summary>
		/// Copies only when the source is a BootstrapChartCommonAxisSettings. Any other source,
		/// including null, leaves this item as it was, since no base Assign is called here. Values
		/// go through the setters, so both tick lengths are checked on the way in.
		/// </summary>
		public override void Assign(CollectionItem source) {
			BootstrapChartCommonAxisSettings axisSettings = source as BootstrapChartCommonAxisSettings;
			if(axisSettings != null) {
				DiscreteAxisDivisionMode = axisSettings.DiscreteAxisDivisionMode;
				GridVisible = axisSettings.GridVisible;
				MinorGridVisible = axisSettings.MinorGridVisible;
				Inverted = axisSettings.Inverted;
				SetTicksAtUnitBeginning = axisSettings.SetTicksAtUnitBeginning;
				TickLength = axisSettings.TickLength;
				MinorTickLength = axisSettings.MinorTickLength;
				TickVisible = axisSettings.TickVisible;
				MinorTickVisible = axisSettings.MinorTickVisible;
				ValueMarginsEnabled = axisSettings.ValueMarginsEnabled;
				Visible = axisSettings.Visible;
			}
		}
		/// <summary>
		/// Appends four nested entries after the base entries are collected. Each lambda reads its
		/// property when invoked, not when the entry is built, so the values reflect the settings
		/// at that later moment. For example, with TickVisible set to True and TickLength 12, the
		/// tick entry yields visible True against default Default and length 12 against default 8.
		/// </summary>
		public override void CollectCustomProperties(List<JsonPropertyInfo> jsonPropertiesInfo) {
			base.CollectCustomProperties(jsonPropertiesInfo);
			jsonPropertiesInfo.Add(new JsonPropertyInfo("grid", new JsonNestedProperties(new List<JsonPropertyInfo> {
				new JsonPropertyInfo("visible", () => GridVisible, DefaultGridVisible)
			})));
			jsonPropertiesInfo.Add(new JsonPropertyInfo("minorGrid", new JsonNestedProperties(new List<JsonPropertyInfo> {
				new JsonPropertyInfo("visible", () => MinorGridVisible, DefaultMinorGridVisible)
			})));
			jsonPropertiesInfo.Add(new JsonPropertyInfo("tick", new JsonNestedProperties(new List<JsonPropertyInfo> {
				new JsonPropertyInfo("visible", () => TickVisible, DefaultTickVisible),
				new JsonPropertyInfo("length", () => TickLength, DefaultTickLength)
			})));

			// minorTick mirrors tick, but its length is paired with the shared default 8 rather
			// than a minor-tick default of its own.
			jsonPropertiesInfo.Add(new JsonPropertyInfo("minorTick", new JsonNestedProperties(new List<JsonPropertyInfo> {
				new JsonPropertyInfo("visible", () => MinorTickVisible, DefaultMinorTickVisible),
				new JsonPropertyInfo("length", () => MinorTickLength, DefaultTickLength)
			})));
		}
	}
}
