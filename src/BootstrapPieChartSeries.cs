/*
 * Defines the pie series settings: value field, argument type, minimum segment size and
 * small-value grouping. It also defines three Common subclasses that only hide Name from designers
 * and serialization. Simple settings are stored by key through the base property helpers, each
 * with a default. The grouping settings are created on first access and joined to view-state
 * tracking. Assign copies these settings after the base copy when the source is also a pie series.
 */
namespace DevExpress.Web.Bootstrap {
	using System.ComponentModel;
	using System.Web.UI;

	public class BootstrapPieChartSeries : BootstrapChartCommonSeriesBase {
		/// <summary>
		/// These defaults match the DefaultValue attributes below, which designers compare against
		/// to decide whether a value needs persisting.
		/// </summary>
		internal const string DefaultValueField = "val";
		internal const ChartDataType DefaultArgumentType = ChartDataType.Auto;
		internal static readonly decimal DefaultMinSegmentSize = 0M;

		BootstrapPieChartSmallValuesGroupingSettings smallValuesGrouping;

		public BootstrapPieChartSeries() { }
		public BootstrapPieChartSeries(IDataSourceViewSchemaAccessor owner) : base(owner) { }

		[
		AutoFormatDisable,
		NotifyParentProperty(true),
		Category("Misc"),
		DefaultValue(DefaultArgumentType),
		Localizable(false),
		JsonBasicProperty,
		]
		public ChartDataType ArgumentType {
			get { return (ChartDataType)GetObjectProperty("ArgumentType", DefaultArgumentType); }
			set { SetObjectProperty("ArgumentType", DefaultArgumentType, value); }
		}
		/// <summary>
		/// DefaultValue takes the type and a string because a decimal constant cannot be an
		/// attribute argument.
		/// </summary>
		[
		JsonBasicProperty,
		NotifyParentProperty(true),
		AutoFormatDisable,
		Category("Settings"),
		DefaultValue(typeof(decimal), "0"),
		]
		public decimal MinSegmentSize {
			get { return GetDecimalProperty("MinSegmentSize", DefaultMinSegmentSize); }
			set {
				// The value is converted to double only to pass it to CheckNegativeValue before it
				// is stored.
				Web.Internal.CommonUtils.CheckNegativeValue((double)value, "MinSegmentSize");
				SetDecimalProperty("MinSegmentSize", DefaultMinSegmentSize, value);
			}
		}
		[
		PersistenceMode(PersistenceMode.InnerProperty),
		JsonBasicProperty,
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		AutoFormatEnable,
		NotifyParentProperty(true),
		Category("Layout"),
		]
		public BootstrapPieChartSmallValuesGroupingSettings SmallValuesGrouping {
			get {
				// Created lazily with this series as owner, so every read returns the same
				// instance and Assign and view state work on it.
				if(smallValuesGrouping == null)
					smallValuesGrouping = new BootstrapPieChartSmallValuesGroupingSettings(this);
				return smallValuesGrouping;
			}
		}
		[
		Localizable(false),
		TypeConverter(typeof(System.Web.UI.Design.DataSourceViewSchemaConverter)),
		Category("Data"),
		DefaultValue(DefaultValueField),
		NotifyParentProperty(true), 
		AutoFormatDisable, 
		JsonBasicProperty,
		]
		public string ValueField {
			get { return GetStringProperty("ValueField", DefaultValueField); }
			set { SetStringProperty("ValueField", DefaultValueField, value); }
		}
		/// <summary>
		/// The base settings are copied first. The pie-specific ones are copied only when the
		/// source is a pie series, and otherwise keep their current values.
		/// </summary>
		public override void Assign(CollectionItem source) {
			base.Assign(source);
			BootstrapPieChartSeries pieSeries = source as BootstrapPieChartSeries;
			if(pieSeries != null) {
				ArgumentType = pieSeries.ArgumentType;
				MinSegmentSize = pieSeries.MinSegmentSize;
				// Copies into the existing grouping object instead of replacing the reference, so
				// its owner link stays intact.
				SmallValuesGrouping.Assign(pieSeries.SmallValuesGrouping);
				ValueField = pieSeries.ValueField;
			}
		}
		protected override IStateManager[] GetStateManagedObjects() {
			// Reading SmallValuesGrouping here creates it if needed, so the grouping is always
			// included with the base state-managed objects.
			return Web.Internal.ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), SmallValuesGrouping);
		}
	}
	public class BootstrapChartCommonSeries : BootstrapChartSeries {
		public BootstrapChartCommonSeries() { }
		public BootstrapChartCommonSeries(IDataSourceViewSchemaAccessor owner) : base(owner) { }
		
		[
			EditorBrowsable(EditorBrowsableState.Never),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
			Browsable(false)
		]
		public override string Name {
			get {
				return base.Name;
			}
			set {
				base.Name = value;
			}
		}
	}
	public class BootstrapPolarChartCommonSeries : BootstrapPolarChartSeries {
		public BootstrapPolarChartCommonSeries() { }
		public BootstrapPolarChartCommonSeries(IDataSourceViewSchemaAccessor owner) : base(owner) { }

		[
			EditorBrowsable(EditorBrowsableState.Never),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
			Browsable(false)
		]
		public override string Name {
			get {
				return base.Name;
			}
			set {
				base.Name = value;
			}
		}
	}
	public class BootstrapPieChartCommonSeries : BootstrapPieChartSeries {
		public BootstrapPieChartCommonSeries() { }
		public BootstrapPieChartCommonSeries(IDataSourceViewSchemaAccessor owner) : base(owner) { }

		[
		Browsable(false),
		EditorBrowsable(EditorBrowsableState.Never), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public override string Name { 
			get {
				return base.Name;
			} 
			set {
				base.Name = value;
			} 
		}
	}
}
