/*
 * Settings for grouping small pie slices into one named group: group name "others", mode None, a
 * decimal threshold and a top count. Each is kept in PropertiesBase storage under its name and
 * serialized to JSON. The defaults are the Int16 extremes, so with no change they impose no
 * practical limit. TopCount rejects negatives, and Assign copies all four settings from another
 * instance.
 */
namespace DevExpress.Web.Bootstrap {
	using System;
	using System.ComponentModel;
	using DevExpress.Web.Bootstrap.Internal;
	using DevExpress.Web.Internal;

	public class BootstrapPieChartSmallValuesGroupingSettings : JsonProperties {
		/// <summary>
		/// Int16.MaxValue, 32767 slices, is large enough that counting alone groups nothing by
		/// default.
		/// </summary>
		internal const int DefaultTopCount = Int16.MaxValue;
		internal const string DefaultGroupName = "others";
		/// <summary>
		/// Int16.MinValue, -32768; the Threshold attribute repeats it as the string "-32768"
		/// because attributes cannot take decimal arguments.
		/// </summary>
		internal const decimal DefaultThreshold = Int16.MinValue;
		internal const SmallValuesGroupingMode DefaultMode = SmallValuesGroupingMode.None;
		public BootstrapPieChartSmallValuesGroupingSettings(IPropertiesOwner owner) : base(owner) { }
		[AutoFormatDisable(), DefaultValue(DefaultGroupName), Localizable(false), NotifyParentProperty(true), JsonBasicProperty]
		public string GroupName {
			get { return GetStringProperty("GroupName", DefaultGroupName); }
			set { SetStringProperty("GroupName", DefaultGroupName, value); }
		}
		[AutoFormatDisable(), DefaultValue(DefaultMode), Localizable(false), NotifyParentProperty(true), JsonBasicProperty]
		public SmallValuesGroupingMode Mode {
			get { return (SmallValuesGroupingMode) GetEnumProperty("Mode", DefaultMode); }
			set { SetEnumProperty("Mode", DefaultMode, value); }
		}
		[AutoFormatDisable(), NotifyParentProperty(true), DefaultValue(typeof(decimal), "-32768"), JsonBasicProperty]
		public decimal Threshold {
			get { return GetDecimalProperty("Threshold", DefaultThreshold); }
			set { SetDecimalProperty("Threshold", DefaultThreshold, value); }
		}
		[AutoFormatDisable(), NotifyParentProperty(true), DefaultValue(DefaultTopCount), JsonBasicProperty]
		public int TopCount {
			get { return GetIntProperty("TopCount", DefaultTopCount); }
			// Negative counts are rejected before storage.
			set { CommonUtils.CheckNegativeValue((double)value, "TopCount"); SetIntProperty("TopCount", DefaultTopCount, value); }
		}
		public override void Assign(PropertiesBase source) {
			base.Assign(source);
			BootstrapPieChartSmallValuesGroupingSettings item = source as BootstrapPieChartSmallValuesGroupingSettings;
			if(item != null) {
				GroupName = item.GroupName;
				Mode = item.Mode;
				Threshold = item.Threshold;
				TopCount = item.TopCount;
			}
		}
	}
}
