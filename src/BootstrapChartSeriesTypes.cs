/*
 * Declares the typed chart series classes, each of which fixes its series kind by appending a
 * constant "type" entry to the JSON after the base class's entries. Two abstract bases, one for
 * line-style and scatter series and one for area series, add a ValueField and lazily created point
 * settings. The plain line, spline, step, scatter and area kinds add value error bar settings on
 * top, while the stacked and full-stacked kinds add only the type. Candle-stick and stock series
 * build on a financial base, and the bubble series stands alone with value and size fields. Every
 * Assign copies base state first, then its own part only when the source is of the same class or
 * derives from it.
 */
using System.Collections.Generic;

using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Web;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using DevExpress.Utils;   
using DevExpress.Web.Bootstrap.Internal;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// Adds nothing but the "type" entry; any data fields come from
	/// BootstrapChartFinancialSeriesBase.
	/// </summary>
	public class BootstrapChartCandleStickSeries : BootstrapChartFinancialSeriesBase {
		/// <summary>
		/// Static, so one delegate serves every instance and yields the same fixed kind whenever
		/// the JSON is built.
		/// </summary>
		static JsonPropertyValueGetter GetJsonTypeProperty = () => SeriesType.CandleStick;
		public BootstrapChartCandleStickSeries() {
		}
		public BootstrapChartCandleStickSeries(IDataSourceViewSchemaAccessor owner) : base(owner) {
		}
		/// <summary>
		/// Base entries are collected first and "type" is appended after them, so the type entry
		/// comes last in the list.
		/// </summary>
		public override void CollectCustomProperties(List<JsonPropertyInfo> jsonPropertiesInfo) {
			base.CollectCustomProperties(jsonPropertiesInfo);
			jsonPropertiesInfo.Add(new JsonPropertyInfo("type", GetJsonTypeProperty));
		}
	}
	/// <summary>
	/// Same shape as the candle-stick series; only the kind returned for "type" differs.
	/// </summary>
	public class BootstrapChartStockSeries : BootstrapChartFinancialSeriesBase {
		static JsonPropertyValueGetter GetJsonTypeProperty = () => SeriesType.Stock;
		public BootstrapChartStockSeries() {
		}
		public BootstrapChartStockSeries(IDataSourceViewSchemaAccessor owner)
			: base(owner) {
		}
		/// <summary>
		/// Appends "type" after the financial base's entries, as in the candle-stick series.
		/// </summary>
		public override void CollectCustomProperties(List<JsonPropertyInfo> jsonPropertiesInfo) {
			base.CollectCustomProperties(jsonPropertiesInfo);
			jsonPropertiesInfo.Add(new JsonPropertyInfo("type", GetJsonTypeProperty));
		}
	}
	/// <summary>
	/// Common base for line-style and scatter series, holding the value field name and point
	/// settings. Being abstract, it adds no "type" entry; each concrete subclass supplies its own.
	/// </summary>
	public abstract class BootstrapChartPointSeriesBase : BootstrapChartSeriesBase, IBootstrapChartPointSeries {
		/// <summary>
		/// Must stay equal to the literal "val" in the DefaultValue attribute on ValueField.
		/// </summary>
		internal const string DefaultValueField = "val";
		BootstrapChartPointSettings pointSettings;
		public BootstrapChartPointSeriesBase() { }
		public BootstrapChartPointSeriesBase(IDataSourceViewSchemaAccessor owner) : base(owner) { }
		[DefaultValue(DefaultValueField), TypeConverter(typeof(DataSourceViewSchemaConverter)), JsonBasicProperty, Category("Data"), NotifyParentProperty(true), Localizable(false), AutoFormatDisable]
		public string ValueField {
			get { return GetStringProperty("ValueField", DefaultValueField); }
			set { SetStringProperty("ValueField", DefaultValueField, value); }
		}
		[Category("Settings"), JsonBasicProperty, NotifyParentProperty(true), AutoFormatEnable(), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), PersistenceMode(PersistenceMode.InnerProperty)]
		public BootstrapChartPointSettings Point {
			// The first read creates the settings owned by this series, and later reads return
			// that same instance.
			get {
				if(pointSettings == null)
					pointSettings = new BootstrapChartPointSettings(this);
				return pointSettings;
			}
		}
		/// <summary>
		/// Concrete subclasses reach this through base.Assign. ValueField and Point are therefore
		/// copied between any two kinds sharing this base; for example, assigning a spline series
		/// to a line series copies both.
		/// </summary>
		public override void Assign(CollectionItem source) {
			base.Assign(source);
			BootstrapChartPointSeriesBase src = source as BootstrapChartPointSeriesBase;
			if(src != null) {
				ValueField = src.ValueField;
				Point.Assign(src.Point);
			}
		}
		/// <summary>
		/// Reading Point here creates it when absent, so it always joins the merged list;
		/// subclasses append their error bar settings after it.
		/// </summary>
		protected override IStateManager[] GetStateManagedObjects() {
			return DevExpress.Web.Internal.ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), Point);
		}
	}
	/// <summary>
	/// Derives directly from BootstrapChartSeriesBase, so it has no Point or error bar settings,
	/// only a value field paired with a size field.
	/// </summary>
	public class BootstrapChartBubbleSeries : BootstrapChartSeriesBase {
		internal const string DefaultValueField = "val";
		internal const string DefaultSizeField = "size";
		static JsonPropertyValueGetter GetJsonTypeProperty = () => SeriesType.Bubble;
		public BootstrapChartBubbleSeries() {
		}
		public BootstrapChartBubbleSeries(IDataSourceViewSchemaAccessor owner) : base(owner) {
		}
		[DefaultValue(DefaultValueField), TypeConverter(typeof(DataSourceViewSchemaConverter)), JsonBasicProperty, Category("Data"), NotifyParentProperty(true), Localizable(false), AutoFormatDisable]
		public string ValueField {
			get { return GetStringProperty("ValueField", DefaultValueField); }
			set { SetStringProperty("ValueField", DefaultValueField, value); }
		}
		/// <summary>
		/// Default "size" must match the DefaultSizeField constant, just as "val" must for
		/// ValueField.
		/// </summary>
		[DefaultValue(DefaultSizeField), TypeConverter(typeof(DataSourceViewSchemaConverter)), JsonBasicProperty, Category("Data"), NotifyParentProperty(true), Localizable(false), AutoFormatDisable]
		public string SizeField {
			get { return GetStringProperty("SizeField", DefaultSizeField); }
			set { SetStringProperty("SizeField", DefaultSizeField, value); }
		}
		/// <summary>
		/// Both field names are copied only from another bubble series; given any other item, only
		/// the base state changes.
		/// </summary>
		public override void Assign(CollectionItem source) {
			base.Assign(source);
			BootstrapChartBubbleSeries src = source as BootstrapChartBubbleSeries;
			if(src != null) {
				ValueField = src.ValueField;
				SizeField = src.SizeField;
			}
		}
		/// <summary>
		/// No nested settings exist here, so the base entries plus "type" make up the whole custom
		/// list.
		/// </summary>
		public override void CollectCustomProperties(List<JsonPropertyInfo> jsonPropertiesInfo) {
			base.CollectCustomProperties(jsonPropertiesInfo);
			jsonPropertiesInfo.Add(new JsonPropertyInfo("type", GetJsonTypeProperty));
		}
	}
	/// <summary>
	/// Adds value error bar settings to the point-series base and implements
	/// IBootstrapChartUncertaintySeries alongside IBootstrapChartPointSeries.
	/// </summary>
	public class BootstrapChartScatterSeries : BootstrapChartPointSeriesBase, IBootstrapChartUncertaintySeries {
		BootstrapChartValueErrorBarSettings valueErrorBarSettings;
		static JsonPropertyValueGetter GetJsonTypeProperty = () => SeriesType.Scatter;
		public BootstrapChartScatterSeries() {
		}
		public BootstrapChartScatterSeries(IDataSourceViewSchemaAccessor owner) : base(owner) {
		}
		[Category("Settings"), JsonBasicProperty, NotifyParentProperty(true), AutoFormatEnable(), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), PersistenceMode(PersistenceMode.InnerProperty)]
		public BootstrapChartValueErrorBarSettings ValueErrorBar {
			// Created on first read with this series as owner, then reused.
			get {
				if(valueErrorBarSettings == null)
					valueErrorBarSettings = new BootstrapChartValueErrorBarSettings(this);
				return valueErrorBarSettings;
			}
		}
		/// <summary>
		/// The class check here is on the scatter type. Assigning from a line series copies
		/// ValueField and Point through the base but leaves ValueErrorBar unchanged, because the
		/// source is not a scatter series.
		/// </summary>
		public override void Assign(CollectionItem source) {
			base.Assign(source);
			BootstrapChartScatterSeries src = source as BootstrapChartScatterSeries;
			if(src != null) {
				ValueErrorBar.Assign(src.ValueErrorBar);
			}
		}
		public override void CollectCustomProperties(List<JsonPropertyInfo> jsonPropertiesInfo) {
			base.CollectCustomProperties(jsonPropertiesInfo);
			jsonPropertiesInfo.Add(new JsonPropertyInfo("type", GetJsonTypeProperty));
		}
		/// <summary>
		/// The base's merged list already holds Point, and ValueErrorBar is appended after it.
		/// </summary>
		protected override IStateManager[] GetStateManagedObjects() {
			return DevExpress.Web.Internal.ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), ValueErrorBar);
		}
	}
	/// <summary>
	/// Same shape as the scatter series; it differs only in the "type" value and in which source
	/// class Assign accepts for the error bar settings.
	/// </summary>
	public class BootstrapChartLineSeries : BootstrapChartPointSeriesBase, IBootstrapChartUncertaintySeries {
		BootstrapChartValueErrorBarSettings valueErrorBarSettings;
		static JsonPropertyValueGetter GetJsonTypeProperty = () => SeriesType.Line;
		public BootstrapChartLineSeries() {
		}
		public BootstrapChartLineSeries(IDataSourceViewSchemaAccessor owner) : base(owner) {
		}
		[Category("Settings"), JsonBasicProperty, NotifyParentProperty(true), AutoFormatEnable(), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), PersistenceMode(PersistenceMode.InnerProperty)]
		public BootstrapChartValueErrorBarSettings ValueErrorBar {
			get {
				if(valueErrorBarSettings == null)
					valueErrorBarSettings = new BootstrapChartValueErrorBarSettings(this);
				return valueErrorBarSettings;
			}
		}
		/// <summary>
		/// Error bar settings are copied only from another line series. A spline source still
		/// passes ValueField and Point through the base, but its ValueErrorBar is ignored.
		/// </summary>
		public override void Assign(CollectionItem source) {
			base.Assign(source);
			BootstrapChartLineSeries src = source as BootstrapChartLineSeries;
			if(src != null) {
				ValueErrorBar.Assign(src.ValueErrorBar);
			}
		}
		public override void CollectCustomProperties(List<JsonPropertyInfo> jsonPropertiesInfo) {
			base.CollectCustomProperties(jsonPropertiesInfo);
			jsonPropertiesInfo.Add(new JsonPropertyInfo("type", GetJsonTypeProperty));
		}
		/// <summary>
		/// Reading ValueErrorBar creates it if needed before it joins the base's list.
		/// </summary>
		protected override IStateManager[] GetStateManagedObjects() {
			return DevExpress.Web.Internal.ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), ValueErrorBar);
		}
	}
	/// <summary>
	/// Spline variant of the line series, with the same members.
	/// </summary>
	public class BootstrapChartSplineSeries : BootstrapChartPointSeriesBase, IBootstrapChartUncertaintySeries {
		BootstrapChartValueErrorBarSettings valueErrorBarSettings;
		static JsonPropertyValueGetter GetJsonTypeProperty = () => SeriesType.Spline;
		public BootstrapChartSplineSeries() {
		}
		public BootstrapChartSplineSeries(IDataSourceViewSchemaAccessor owner) : base(owner) {
		}
		[Category("Settings"), JsonBasicProperty, NotifyParentProperty(true), AutoFormatEnable(), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), PersistenceMode(PersistenceMode.InnerProperty)]
		public BootstrapChartValueErrorBarSettings ValueErrorBar {
			get {
				if(valueErrorBarSettings == null)
					valueErrorBarSettings = new BootstrapChartValueErrorBarSettings(this);
				return valueErrorBarSettings;
			}
		}
		/// <summary>
		/// Only a spline source, or one derived from it, supplies ValueErrorBar; other point series
		/// contribute only what the base copies.
		/// </summary>
		public override void Assign(CollectionItem source) {
			base.Assign(source);
			BootstrapChartSplineSeries src = source as BootstrapChartSplineSeries;
			if(src != null) {
				ValueErrorBar.Assign(src.ValueErrorBar);
			}
		}
		public override void CollectCustomProperties(List<JsonPropertyInfo> jsonPropertiesInfo) {
			base.CollectCustomProperties(jsonPropertiesInfo);
			jsonPropertiesInfo.Add(new JsonPropertyInfo("type", GetJsonTypeProperty));
		}
		protected override IStateManager[] GetStateManagedObjects() {
			return DevExpress.Web.Internal.ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), ValueErrorBar);
		}
	}
	/// <summary>
	/// Step-line variant with the same members as the line series.
	/// </summary>
	public class BootstrapChartStepLineSeries : BootstrapChartPointSeriesBase, IBootstrapChartUncertaintySeries {
		BootstrapChartValueErrorBarSettings valueErrorBarSettings;
		static JsonPropertyValueGetter GetJsonTypeProperty = () => SeriesType.StepLine;
		public BootstrapChartStepLineSeries() {
		}
		public BootstrapChartStepLineSeries(IDataSourceViewSchemaAccessor owner) : base(owner) {
		}
		[Category("Settings"), JsonBasicProperty, NotifyParentProperty(true), AutoFormatEnable(), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), PersistenceMode(PersistenceMode.InnerProperty)]
		public BootstrapChartValueErrorBarSettings ValueErrorBar {
			get {
				if(valueErrorBarSettings == null)
					valueErrorBarSettings = new BootstrapChartValueErrorBarSettings(this);
				return valueErrorBarSettings;
			}
		}
		/// <summary>
		/// As in the other uncertainty series, ValueErrorBar is copied only when the source class
		/// matches.
		/// </summary>
		public override void Assign(CollectionItem source) {
			base.Assign(source);
			BootstrapChartStepLineSeries src = source as BootstrapChartStepLineSeries;
			if(src != null) {
				ValueErrorBar.Assign(src.ValueErrorBar);
			}
		}
		public override void CollectCustomProperties(List<JsonPropertyInfo> jsonPropertiesInfo) {
			base.CollectCustomProperties(jsonPropertiesInfo);
			jsonPropertiesInfo.Add(new JsonPropertyInfo("type", GetJsonTypeProperty));
		}
		protected override IStateManager[] GetStateManagedObjects() {
			return DevExpress.Web.Internal.ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), ValueErrorBar);
		}
	}
	/// <summary>
	/// Stacked kinds carry no error bar settings. This class inherits ValueField and Point and adds
	/// only the "type" entry, so Assign comes entirely from the base.
	/// </summary>
	public class BootstrapChartStackedLineSeries : BootstrapChartPointSeriesBase {
		static JsonPropertyValueGetter GetJsonTypeProperty = () => SeriesType.StackedLine;
		public BootstrapChartStackedLineSeries() {
		}
		public BootstrapChartStackedLineSeries(IDataSourceViewSchemaAccessor owner) : base(owner) {
		}
		public override void CollectCustomProperties(List<JsonPropertyInfo> jsonPropertiesInfo) {
			base.CollectCustomProperties(jsonPropertiesInfo);
			jsonPropertiesInfo.Add(new JsonPropertyInfo("type", GetJsonTypeProperty));
		}
	}
	/// <summary>
	/// Like the stacked line series, it adds nothing beyond its "type" value.
	/// </summary>
	public class BootstrapChartFullStackedLineSeries : BootstrapChartPointSeriesBase {
		static JsonPropertyValueGetter GetJsonTypeProperty = () => SeriesType.FullStackedLine;
		public BootstrapChartFullStackedLineSeries() {
		}
		public BootstrapChartFullStackedLineSeries(IDataSourceViewSchemaAccessor owner) : base(owner) {
		}
		public override void CollectCustomProperties(List<JsonPropertyInfo> jsonPropertiesInfo) {
			base.CollectCustomProperties(jsonPropertiesInfo);
			jsonPropertiesInfo.Add(new JsonPropertyInfo("type", GetJsonTypeProperty));
		}
	}
	/// <summary>
	/// Stacked spline kind, again only a fixed "type" over the point-series base.
	/// </summary>
	public class BootstrapChartStackedSplineSeries : BootstrapChartPointSeriesBase {
		static JsonPropertyValueGetter GetJsonTypeProperty = () => SeriesType.StackedSpline;
		public BootstrapChartStackedSplineSeries() {
		}
		public BootstrapChartStackedSplineSeries(IDataSourceViewSchemaAccessor owner) : base(owner) {
		}
		public override void CollectCustomProperties(List<JsonPropertyInfo> jsonPropertiesInfo) {
			base.CollectCustomProperties(jsonPropertiesInfo);
			jsonPropertiesInfo.Add(new JsonPropertyInfo("type", GetJsonTypeProperty));
		}
	}
	/// <summary>
	/// Full-stacked spline kind, adding nothing beyond its "type" value.
	/// </summary>
	public class BootstrapChartFullStackedSplineSeries : BootstrapChartPointSeriesBase {
		static JsonPropertyValueGetter GetJsonTypeProperty = () => SeriesType.FullStackedSpline;
		internal const string DefaultStack = "default";
		public BootstrapChartFullStackedSplineSeries() {
		}
		public BootstrapChartFullStackedSplineSeries(IDataSourceViewSchemaAccessor owner) : base(owner) {
		}
		public override void CollectCustomProperties(List<JsonPropertyInfo> jsonPropertiesInfo) {
			base.CollectCustomProperties(jsonPropertiesInfo);
			jsonPropertiesInfo.Add(new JsonPropertyInfo("type", GetJsonTypeProperty));
		}
	}
	/// <summary>
	/// Parallels BootstrapChartPointSeriesBase for area kinds but is a separate branch. Assigning
	/// an area series from a line series therefore copies only BootstrapChartSeriesBase state, not
	/// ValueField or Point.
	/// </summary>
	public abstract class BootstrapChartAreaSeriesBase : BootstrapChartSeriesBase, IBootstrapChartPointSeries {
		internal const string DefaultValueField = "val";
		BootstrapChartPointSettings pointSettings;
		public BootstrapChartAreaSeriesBase() { }
		public BootstrapChartAreaSeriesBase(IDataSourceViewSchemaAccessor owner) : base(owner) { }
		/// <summary>
		/// Default "val" must stay equal to the DefaultValueField constant.
		/// </summary>
		[DefaultValue(DefaultValueField), TypeConverter(typeof(DataSourceViewSchemaConverter)), JsonBasicProperty, Category("Data"), NotifyParentProperty(true), Localizable(false), AutoFormatDisable]
		public string ValueField {
			get { return GetStringProperty("ValueField", DefaultValueField); }
			set { SetStringProperty("ValueField", DefaultValueField, value); }
		}
		[Category("Settings"), JsonBasicProperty, NotifyParentProperty(true), AutoFormatEnable(), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), PersistenceMode(PersistenceMode.InnerProperty)]
		public BootstrapChartPointSettings Point {
			// The first read creates point settings owned by this series; later reads reuse them.
			get {
				if(pointSettings == null)
					pointSettings = new BootstrapChartPointSettings(this);
				return pointSettings;
			}
		}
		/// <summary>
		/// ValueField and Point are copied between any two area kinds, such as stacked area to step
		/// area.
		/// </summary>
		public override void Assign(CollectionItem source) {
			base.Assign(source);
			BootstrapChartAreaSeriesBase src = source as BootstrapChartAreaSeriesBase;
			if(src != null) {
				ValueField = src.ValueField;
				Point.Assign(src.Point);
			}
		}
		/// <summary>
		/// Point is created here if absent so that it is always part of the merged state list.
		/// </summary>
		protected override IStateManager[] GetStateManagedObjects() {
			return DevExpress.Web.Internal.ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), Point);
		}
	}
	/// <summary>
	/// Plain area kind, which adds value error bar settings and implements
	/// IBootstrapChartUncertaintySeries.
	/// </summary>
	public class BootstrapChartAreaSeries : BootstrapChartAreaSeriesBase, IBootstrapChartUncertaintySeries {
		BootstrapChartValueErrorBarSettings valueErrorBarSettings;
		static JsonPropertyValueGetter GetJsonTypeProperty = () => SeriesType.Area;
		public BootstrapChartAreaSeries() {
		}
		public BootstrapChartAreaSeries(IDataSourceViewSchemaAccessor owner) : base(owner) {
		}
		[Category("Settings"), JsonBasicProperty, NotifyParentProperty(true), AutoFormatEnable(), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), PersistenceMode(PersistenceMode.InnerProperty)]
		public BootstrapChartValueErrorBarSettings ValueErrorBar {
			get {
				if(valueErrorBarSettings == null)
					valueErrorBarSettings = new BootstrapChartValueErrorBarSettings(this);
				return valueErrorBarSettings;
			}
		}
		/// <summary>
		/// ValueErrorBar is copied only from another area series. A spline-area source still passes
		/// ValueField and Point through the area base.
		/// </summary>
		public override void Assign(CollectionItem source) {
			base.Assign(source);
			BootstrapChartAreaSeries src = source as BootstrapChartAreaSeries;
			if(src != null) {
				ValueErrorBar.Assign(src.ValueErrorBar);
			}
		}
		public override void CollectCustomProperties(List<JsonPropertyInfo> jsonPropertiesInfo) {
			base.CollectCustomProperties(jsonPropertiesInfo);
			jsonPropertiesInfo.Add(new JsonPropertyInfo("type", GetJsonTypeProperty));
		}
		/// <summary>
		/// Appends ValueErrorBar after the area base's list, which already includes Point.
		/// </summary>
		protected override IStateManager[] GetStateManagedObjects() {
			return DevExpress.Web.Internal.ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), ValueErrorBar);
		}
	}
	/// <summary>
	/// Spline-area variant with the same members as the area series.
	/// </summary>
	public class BootstrapChartSplineAreaSeries : BootstrapChartAreaSeriesBase, IBootstrapChartUncertaintySeries {
		BootstrapChartValueErrorBarSettings valueErrorBarSettings;
		static JsonPropertyValueGetter GetJsonTypeProperty = () => SeriesType.SplineArea;
		public BootstrapChartSplineAreaSeries() {
		}
		public BootstrapChartSplineAreaSeries(IDataSourceViewSchemaAccessor owner) : base(owner) {
		}
		[Category("Settings"), JsonBasicProperty, NotifyParentProperty(true), AutoFormatEnable(), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), PersistenceMode(PersistenceMode.InnerProperty)]
		public BootstrapChartValueErrorBarSettings ValueErrorBar {
			get {
				if(valueErrorBarSettings == null)
					valueErrorBarSettings = new BootstrapChartValueErrorBarSettings(this);
				return valueErrorBarSettings;
			}
		}
		/// <summary>
		/// Only a spline-area source, or one derived from it, supplies ValueErrorBar here.
		/// </summary>
		public override void Assign(CollectionItem source) {
			base.Assign(source);
			BootstrapChartSplineAreaSeries src = source as BootstrapChartSplineAreaSeries;
			if(src != null) {
				ValueErrorBar.Assign(src.ValueErrorBar);
			}
		}
		public override void CollectCustomProperties(List<JsonPropertyInfo> jsonPropertiesInfo) {
			base.CollectCustomProperties(jsonPropertiesInfo);
			jsonPropertiesInfo.Add(new JsonPropertyInfo("type", GetJsonTypeProperty));
		}
		protected override IStateManager[] GetStateManagedObjects() {
			return DevExpress.Web.Internal.ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), ValueErrorBar);
		}
	}
	/// <summary>
	/// Step-area variant with the same members as the area series.
	/// </summary>
	public class BootstrapChartStepAreaSeries : BootstrapChartAreaSeriesBase, IBootstrapChartUncertaintySeries {
		BootstrapChartValueErrorBarSettings valueErrorBarSettings;
		static JsonPropertyValueGetter GetJsonTypeProperty = () => SeriesType.StepArea;
		public BootstrapChartStepAreaSeries() {
		}
		public BootstrapChartStepAreaSeries(IDataSourceViewSchemaAccessor owner) : base(owner) {
		}
		[Category("Settings"), JsonBasicProperty, NotifyParentProperty(true), AutoFormatEnable(), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), PersistenceMode(PersistenceMode.InnerProperty)]
		public BootstrapChartValueErrorBarSettings ValueErrorBar {
			get {
				if(valueErrorBarSettings == null)
					valueErrorBarSettings = new BootstrapChartValueErrorBarSettings(this);
				return valueErrorBarSettings;
			}
		}
		/// <summary>
		/// As in the other area kinds, ValueErrorBar is copied only when the source class matches.
		/// </summary>
		public override void Assign(CollectionItem source) {
			base.Assign(source);
			BootstrapChartStepAreaSeries src = source as BootstrapChartStepAreaSeries;
			if(src != null) {
				ValueErrorBar.Assign(src.ValueErrorBar);
			}
		}
		public override void CollectCustomProperties(List<JsonPropertyInfo> jsonPropertiesInfo) {
			base.CollectCustomProperties(jsonPropertiesInfo);
			jsonPropertiesInfo.Add(new JsonPropertyInfo("type", GetJsonTypeProperty));
		}
		protected override IStateManager[] GetStateManagedObjects() {
			return DevExpress.Web.Internal.ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), ValueErrorBar);
		}
	}
	/// <summary>
	/// Stacked area kind, with no error bar settings, only its fixed "type" over the area base.
	/// </summary>
	public class BootstrapChartStackedAreaSeries : BootstrapChartAreaSeriesBase {
		static JsonPropertyValueGetter GetJsonTypeProperty = () => SeriesType.StackedArea;
		public BootstrapChartStackedAreaSeries() {
		}
		public BootstrapChartStackedAreaSeries(IDataSourceViewSchemaAccessor owner) : base(owner) {
		}
		public override void CollectCustomProperties(List<JsonPropertyInfo> jsonPropertiesInfo) {
			base.CollectCustomProperties(jsonPropertiesInfo);
			jsonPropertiesInfo.Add(new JsonPropertyInfo("type", GetJsonTypeProperty));
		}
	}
	/// <summary>
	/// Full-stacked area kind; like the stacked area series, it adds nothing beyond its "type"
	/// value.
	/// </summary>
	public class BootstrapChartFullStackedAreaSeries : BootstrapChartAreaSeriesBase {
		static JsonPropertyValueGetter GetJsonTypeProperty = () => SeriesType.FullStackedArea;
		public BootstrapChartFullStackedAreaSeries() {
		}
		public BootstrapChartFullStackedAreaSeries(IDataSourceViewSchemaAccessor owner) : base(owner) {
		}
		public override void CollectCustomProperties(List<JsonPropertyInfo> jsonPropertiesInfo) {
			base.CollectCustomProperties(jsonPropertiesInfo);
			jsonPropertiesInfo.Add(new JsonPropertyInfo("type", GetJsonTypeProperty));
		}
	}
}
