/*
 * Defines the shared base for Bootstrap charts drawn on argument and value axes. It holds bar
 * sizing, series selection and negative-value options in the control's property store, and exposes
 * three nested settings objects. Properties marked with JsonBasicProperty carry these values into
 * the client JSON. CollectCustomProperties adds per-axis and per-series CSS class entries to the
 * base's "cssClasses" JSON entry. The factory overrides at the end build the derived CSS class,
 * series collection and client-event objects, and the `new` properties cast back to those types.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Web.UI;
using DevExpress.Web.Bootstrap.HtmlClasses;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// Abstract, so a concrete chart type must derive from it; the three factory overrides below
	/// are sealed choices that every derived chart inherits unless it overrides them again.
	/// </summary>
	public abstract class BootstrapCoordinateSystemChart : BootstrapChartBase {
		internal const decimal DefaultMinBarWidth = 0;
		/// <summary>
		/// Created lazily by SettingsDataPrepare and stays null until that getter runs.
		/// </summary>
		BootstrapChartDataPrepareSettings dataPrepareSettings;
		/// <summary>
		/// Created lazily by SettingsSeriesTemplate, with the same null-until-read rule as
		/// dataPrepareSettings.
		/// </summary>
		BootstrapChartSeriesTemplateSettings seriesTemplateSettings;
		/// <summary>
		/// Unlike the two fields above, this one is built with the chart and gets no owner
		/// reference, so SettingsCommonAxis never returns null.
		/// </summary>
		BootstrapChartCommonAxisSettings commonAxisSettings = new BootstrapChartCommonAxisSettings();
		[DevExpressWebBootstrapLocalizedDescription("BootstrapCoordinateSystemChartCssClasses")]
		[Category("Appearance")]
		[AutoFormatEnable]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new BootstrapCoordinateSystemChartCssClasses CssClasses {
			// The cast holds only while the base builds its CSS class object through the
			// GetCssClasses override at the end of this class.
			get { return (BootstrapCoordinateSystemChartCssClasses)base.CssClasses; }
		}
		[DefaultValue(ChartElementSelectionMode.Single)]
		[Category("Behavior")]
		[AutoFormatDisable]
		[Localizable(false)]
		[JsonBasicProperty]
		[DevExpressWebBootstrapLocalizedDescription("BootstrapCoordinateSystemChartSeriesSelectionMode")]
		public ChartElementSelectionMode SeriesSelectionMode {
			// The value is kept in the base property store under the key "SeriesSelectionMode",
			// and Single is returned when nothing has been stored.
			get { return (ChartElementSelectionMode)GetEnumProperty("SeriesSelectionMode", ChartElementSelectionMode.Single); }
			set { SetEnumProperty("SeriesSelectionMode", ChartElementSelectionMode.Single, value); }
		}
		[DefaultValue(typeof(Decimal), "0")]
		[Category("Settings")]
		[DevExpressWebBootstrapLocalizedDescription("BootstrapCoordinateSystemChartBarWidth")]
		[Range(typeof(Decimal), "0", "1")]
		[JsonBasicProperty]
		[AutoFormatDisable]
		public virtual decimal BarWidth {
			// The getter's fallback of 0 matches the DefaultValue attribute. Designers compare
			// against that attribute, so changing one without the other makes an unset value look
			// customized.
			get { return GetDecimalProperty("BarWidth", 0); }
			set { SetDecimalProperty("BarWidth", 0, value); }
		}
		[DevExpressWebBootstrapLocalizedDescription("BootstrapCoordinateSystemChartEqualBarWidth")]
		[AutoFormatDisable]
		[DefaultValue(true)]
		[JsonBasicProperty]
		[Category("Settings")]
		public virtual bool EqualBarWidth {
			// The fallback of true matches the DefaultValue(true) attribute above, so both must
			// change together.
			get { return GetBoolProperty("EqualBarWidth", true); }
			set { SetBoolProperty("EqualBarWidth", true, value); }
		}
		[JsonBasicProperty]
		[AutoFormatDisable]
		[DefaultValue(false)]
		[DevExpressWebBootstrapLocalizedDescription("BootstrapCoordinateSystemChartNegativesAsZeroes")]
		[Category("Settings")]
		public bool NegativesAsZeroes {
			// The value is stored under the key "NegativesAsZeroes", and false is returned when
			// nothing has been stored.
			get { return GetBoolProperty("NegativesAsZeroes", false); }
			set { SetBoolProperty("NegativesAsZeroes", false, value); }
		}
		[Category("Settings")]
		[AutoFormatEnable]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[JsonBasicProperty("dataPrepareSettings")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[DevExpressWebBootstrapLocalizedDescription("BootstrapCoordinateSystemChartSettingsDataPrepare")]
		public virtual BootstrapChartDataPrepareSettings SettingsDataPrepare {
			get {
				// On first access the settings object is created with this chart as its owner, and
				// the same instance is returned afterwards.
				if(dataPrepareSettings == null)
					dataPrepareSettings = new BootstrapChartDataPrepareSettings(this);
				return dataPrepareSettings;
			}
		}
		[Category("Settings")]
		[DevExpressWebBootstrapLocalizedDescription("BootstrapCoordinateSystemChartSettingsCommonAxis")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[JsonBasicProperty("commonAxisSettings")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[AutoFormatEnable]
		public BootstrapChartCommonAxisSettings SettingsCommonAxis {
			get {
				// Returns the instance created in the field initializer, so there is no lazy step
				// here.
				return commonAxisSettings;
			}
		}
		[Category("Settings")]
		[AutoFormatDisable]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[JsonBasicProperty("seriesTemplate")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[DevExpressWebBootstrapLocalizedDescription("BootstrapCoordinateSystemChartSettingsSeriesTemplate")]
		public BootstrapChartSeriesTemplateSettings SettingsSeriesTemplate {
			get {
				// This follows the same lazy pattern as SettingsDataPrepare: the object is created
				// with this chart as owner on first read and reused afterwards.
				if(seriesTemplateSettings == null)
					seriesTemplateSettings = new BootstrapChartSeriesTemplateSettings(this);
				return seriesTemplateSettings;
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[AutoFormatEnable]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[MergableProperty(false)]
		[Category("Misc")]
		[JsonBasicProperty("series")]
		public new BootstrapCoordinateSystemChartSeriesCollection SeriesCollection {
			// The cast relies on CreateSeriesCollection returning a
			// BootstrapCoordinateSystemChartSeriesCollection.
			get { return (BootstrapCoordinateSystemChartSeriesCollection)base.SeriesCollection; }
		}
		[Category("Client-Side")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[MergableProperty(false)]
		[AutoFormatDisable]
		[DevExpressWebBootstrapLocalizedDescription("BootstrapCoordinateSystemChartClientSideEvents")]
		public new BootstrapCoordinateSystemChartClientSideEvents ClientSideEvents {
			get {
				return (BootstrapCoordinateSystemChartClientSideEvents)base.ClientSideEvents;
			}
		}
		/// <summary>
		/// The base must run first, because this method looks up the "cssClasses" entry that the
		/// base adds. If no entry has that name, Find returns null and the AddRange call throws.
		/// </summary>
		public override void CollectCustomProperties(List<JsonPropertyInfo> jsonPropertiesInfo) {
			base.CollectCustomProperties(jsonPropertiesInfo);
			// Only the first entry named "cssClasses" is extended. Any later entry with the same
			// name is left unchanged.
			JsonPropertyInfo curPropertyInfo = jsonPropertiesInfo.Find((p) => p.Name == "cssClasses");
			// Adds 33 nested entries: ten each for the common, argument and value axes, plus three
			// series-level ones. Each axis entry maps a camelCase JSON name to a PascalCase key in
			// CssClasses. The lambdas defer GetCssClassForRender until the JSON value is read, so
			// class names set after this call are still picked up. The last three entries pass
			// SeriesCollection method groups, which gather the marker and error-bar classes
			// customized on individual series.
			curPropertyInfo.NestedProperties.PropertiesInfo.AddRange(new List<JsonPropertyInfo>() {
				new JsonPropertyInfo("commonAxis", () => { return CssClasses.GetCssClassForRender("CommonAxis"); }, string.Empty),
				new JsonPropertyInfo("commonAxisGrid", () => { return CssClasses.GetCssClassForRender("CommonAxisGrid"); }, string.Empty),
				new JsonPropertyInfo("commonAxisMinorGrid", () => { return CssClasses.GetCssClassForRender("CommonAxisMinorGrid"); }, string.Empty),
				new JsonPropertyInfo("commonAxisTitle", () => { return CssClasses.GetCssClassForRender("CommonAxisTitle"); }, string.Empty),
				new JsonPropertyInfo("commonAxisLabel", () => { return CssClasses.GetCssClassForRender("CommonAxisLabel"); }, string.Empty),
				new JsonPropertyInfo("commonAxisMinorLabel", () => { return CssClasses.GetCssClassForRender("CommonAxisMinorLabel"); }, string.Empty),
				new JsonPropertyInfo("commonAxisConstantLine", () => { return CssClasses.GetCssClassForRender("CommonAxisConstantLine"); }, string.Empty),
				new JsonPropertyInfo("commonAxisConstantLineLabel", () => { return CssClasses.GetCssClassForRender("CommonAxisConstantLineLabel"); }, string.Empty),
				new JsonPropertyInfo("commonAxisStrip", () => { return CssClasses.GetCssClassForRender("CommonAxisStrip"); }, string.Empty),
				new JsonPropertyInfo("commonAxisStripLabel", () => { return CssClasses.GetCssClassForRender("CommonAxisStripLabel"); }, string.Empty),
				new JsonPropertyInfo("argumentAxis", () => { return CssClasses.GetCssClassForRender("ArgumentAxis"); }, string.Empty),
				new JsonPropertyInfo("argumentAxisGrid", () => { return CssClasses.GetCssClassForRender("ArgumentAxisGrid"); }, string.Empty),
				new JsonPropertyInfo("argumentAxisMinorGrid", () => { return CssClasses.GetCssClassForRender("ArgumentAxisMinorGrid"); }, string.Empty),
				new JsonPropertyInfo("argumentAxisTitle", () => { return CssClasses.GetCssClassForRender("ArgumentAxisTitle"); }, string.Empty),
				new JsonPropertyInfo("argumentAxisLabel", () => { return CssClasses.GetCssClassForRender("ArgumentAxisLabel"); }, string.Empty),
				new JsonPropertyInfo("argumentAxisMinorLabel", () => { return CssClasses.GetCssClassForRender("ArgumentAxisMinorLabel"); }, string.Empty),
				new JsonPropertyInfo("argumentAxisConstantLine", () => { return CssClasses.GetCssClassForRender("ArgumentAxisConstantLine"); }, string.Empty),
				new JsonPropertyInfo("argumentAxisConstantLineLabel", () => { return CssClasses.GetCssClassForRender("ArgumentAxisConstantLineLabel"); }, string.Empty),
				new JsonPropertyInfo("argumentAxisStrip", () => { return CssClasses.GetCssClassForRender("ArgumentAxisStrip"); }, string.Empty),
				new JsonPropertyInfo("argumentAxisStripLabel", () => { return CssClasses.GetCssClassForRender("ArgumentAxisStripLabel"); }, string.Empty),
				new JsonPropertyInfo("valueAxis", () => { return CssClasses.GetCssClassForRender("ValueAxis"); }, string.Empty),
				new JsonPropertyInfo("valueAxisGrid", () => { return CssClasses.GetCssClassForRender("ValueAxisGrid"); }, string.Empty),
				new JsonPropertyInfo("valueAxisMinorGrid", () => { return CssClasses.GetCssClassForRender("ValueAxisMinorGrid"); }, string.Empty),
				new JsonPropertyInfo("valueAxisTitle", () => { return CssClasses.GetCssClassForRender("ValueAxisTitle"); }, string.Empty),
				new JsonPropertyInfo("valueAxisLabel", () => { return CssClasses.GetCssClassForRender("ValueAxisLabel"); }, string.Empty),
				new JsonPropertyInfo("valueAxisMinorLabel", () => { return CssClasses.GetCssClassForRender("ValueAxisMinorLabel"); }, string.Empty),
				new JsonPropertyInfo("valueAxisConstantLine", () => { return CssClasses.GetCssClassForRender("ValueAxisConstantLine"); }, string.Empty),
				new JsonPropertyInfo("valueAxisConstantLineLabel", () => { return CssClasses.GetCssClassForRender("ValueAxisConstantLineLabel"); }, string.Empty),
				new JsonPropertyInfo("valueAxisStrip", () => { return CssClasses.GetCssClassForRender("ValueAxisStrip"); }, string.Empty),
				new JsonPropertyInfo("valueAxisStripLabel", () => { return CssClasses.GetCssClassForRender("ValueAxisStripLabel"); }, string.Empty),
				new JsonPropertyInfo("legendMarkers", SeriesCollection.GetCustomizedLegendMarkersCssClasses),
				new JsonPropertyInfo("seriesMarkers", SeriesCollection.GetCustomizedPointsCssClasses),
				new JsonPropertyInfo("seriesErrorBars", SeriesCollection.GetCustomizedValueErrorBarsCssClasses),
			});
		}
		/// <summary>
		/// Adds the three nested settings objects to the base's state-managed list so their view
		/// state is tracked and saved with the chart. Reading SettingsDataPrepare and
		/// SettingsSeriesTemplate here also forces their lazy creation.
		/// </summary>
		protected override IStateManager[] GetStateManagedObjects() {
			return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), SettingsDataPrepare, SettingsCommonAxis, SettingsSeriesTemplate);
		}
		/// <summary>
		/// The base calls this factory, and the ClientSideEvents property above casts its result,
		/// so the two types must stay the same.
		/// </summary>
		protected override ClientSideEventsBase CreateClientSideEvents() {
			return new BootstrapCoordinateSystemChartClientSideEvents();
		}
		/// <summary>
		/// Passes this chart as owner, and the SeriesCollection property casts the result back to
		/// this type.
		/// </summary>
		protected override BootstrapChartSeriesCollectionBase CreateSeriesCollection() {
			return new BootstrapCoordinateSystemChartSeriesCollection(this);
		}
		/// <summary>
		/// The returned type must match the cast in the CssClasses property.
		/// CollectCustomProperties also depends on it, through the keys it resolves with
		/// GetCssClassForRender.
		/// </summary>
		protected override BootstrapUIWidgetCssClasses GetCssClasses() {
			return new BootstrapCoordinateSystemChartCssClasses(this);
		}
	}
}
