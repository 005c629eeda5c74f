/*
 * Adds the four price fields and the reduction level to the chart series base. Each property lives
 * in the base's property store under its own name, together with its default. Assign copies all
 * five after the base's own fields when the source is also a financial series. The four fields are
 * marked for plain JSON output, while the reduction level is written through
 * CollectCustomProperties as a nested object.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.Design;
using DevExpress.Web.Bootstrap.Internal;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// Base of the financial series (candlestick and stock): the open, high, low and close value
	/// fields, and the price that decides whether a point is drawn as a reduction (a fall against
	/// the previous point). The defaults match those of BootstrapChartSeries.
	/// </summary>
	public abstract class BootstrapChartFinancialSeriesBase : BootstrapChartSeriesBase {
		/// <summary>
		/// The default names of the data fields each price is read from. A data source whose
		/// columns are named open, high, low and close needs no field settings.
		/// </summary>
		internal const string DefaultOpenValueField = "open";
		internal const string DefaultHighValueField = "high";
		internal const string DefaultLowValueField = "low";
		internal const string DefaultCloseValueField = "close";
		internal const FinancialChartReductionLevel DefaultReductionLevel = FinancialChartReductionLevel.Close;

		public BootstrapChartFinancialSeriesBase() { }
		public BootstrapChartFinancialSeriesBase(IDataSourceViewSchemaAccessor owner) : base(owner) { }

		/// <summary>
		/// The type converter offers the field names of the owner's data source schema in the
		/// designer.
		/// </summary>
		[JsonBasicProperty]
		[AutoFormatDisable, NotifyParentProperty(true), Category("Data"), DefaultValue(DefaultOpenValueField), Localizable(false)]
		[TypeConverter(typeof(DataSourceViewSchemaConverter))]
		public string OpenValueField {
			// The same default is given to DefaultValue, GetStringProperty and SetStringProperty,
			// so all three must change together.
			get { return GetStringProperty("OpenValueField", DefaultOpenValueField); }
			set { SetStringProperty("OpenValueField", DefaultOpenValueField, value); }
		}
		[JsonBasicProperty]
		[AutoFormatDisable, NotifyParentProperty(true), Category("Data"), DefaultValue(DefaultHighValueField), Localizable(false)]
		[TypeConverter(typeof(DataSourceViewSchemaConverter))]
		public string HighValueField {
			get { return GetStringProperty("HighValueField", DefaultHighValueField); }
			set { SetStringProperty("HighValueField", DefaultHighValueField, value); }
		}
		[JsonBasicProperty]
		[AutoFormatDisable, NotifyParentProperty(true), Category("Data"), DefaultValue(DefaultLowValueField), Localizable(false)]
		[TypeConverter(typeof(DataSourceViewSchemaConverter))]
		public string LowValueField {
			get { return GetStringProperty("LowValueField", DefaultLowValueField); }
			set { SetStringProperty("LowValueField", DefaultLowValueField, value); }
		}
		[JsonBasicProperty]
		[AutoFormatDisable, NotifyParentProperty(true), Category("Data"), DefaultValue(DefaultCloseValueField), Localizable(false)]
		[TypeConverter(typeof(DataSourceViewSchemaConverter))]
		public string CloseValueField {
			get { return GetStringProperty("CloseValueField", DefaultCloseValueField); }
			set { SetStringProperty("CloseValueField", DefaultCloseValueField, value); }
		}
		/// <summary>
		/// Not a JsonBasicProperty: it is sent as reduction.level, with Close as the default.
		/// </summary>
		[DefaultValue(DefaultReductionLevel)]
		[AutoFormatDisable, NotifyParentProperty(true), Category("Layout"), Localizable(false)]
		public FinancialChartReductionLevel ReductionLevel {
			// The store returns an untyped enum value, hence the cast back to
			// FinancialChartReductionLevel.
			get { return (FinancialChartReductionLevel)GetEnumProperty("ReductionLevel", DefaultReductionLevel); }
			set { SetEnumProperty("ReductionLevel", DefaultReductionLevel, value); }
		}

		/// <summary>
		/// Copies the base's fields first, then the financial ones.
		/// </summary>
		public override void Assign(CollectionItem source) {
			base.Assign(source);
			BootstrapChartFinancialSeriesBase series = source as BootstrapChartFinancialSeriesBase;
			// A source of another series type copies only the base's fields, and these five keep
			// their current values.
			if(series != null) {
				OpenValueField = series.OpenValueField;
				HighValueField = series.HighValueField;
				LowValueField = series.LowValueField;
				CloseValueField = series.CloseValueField;
				ReductionLevel = series.ReductionLevel;
			}
		}
		/// <summary>
		/// Adds an entry named reduction that holds one nested entry, level. The lambda reads
		/// ReductionLevel when the entry is evaluated, not when it is added, and the entry carries
		/// Close as its default.
		/// </summary>
		public override void CollectCustomProperties(List<JsonPropertyInfo> jsonPropertiesInfo) {
			base.CollectCustomProperties(jsonPropertiesInfo);
			jsonPropertiesInfo.Add(new JsonPropertyInfo("reduction", new JsonNestedProperties(new List<JsonPropertyInfo> {
				new JsonPropertyInfo("level", () => ReductionLevel, DefaultReductionLevel)
			})));
		}
	}
}
