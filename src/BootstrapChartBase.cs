/*
 * Shared base for chart widgets whose options are kept in state-backed properties and settings
 * objects and sent to a client-side chart script as JSON. Subclasses choose the concrete series
 * collection and common-series settings through two abstract factories, which the lazily created
 * properties call on first read. When the JSON is gathered, CollectCustomProperties adds the two
 * customization handlers as script values and adds CSS class entries to the nested cssClasses
 * entry. CreateControlHierarchy adds the chart control at runtime or resizes the existing one in
 * the designer, and RegisterIncludeScripts adds the charts script after the base scripts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using DevExpress.Utils;
using DevExpress.Web;
using DevExpress.Web.Internal;
using DevExpress.Web.Rendering;
using DevExpress.Web.Data;
using DevExpress.Web.Bootstrap;
using DevExpress.Web.Bootstrap.Internal;

namespace DevExpress.Web.Bootstrap {
	public abstract class BootstrapChartBase : BootstrapWebClientUIWidget, IClientCustomModifier {
		#region Constants
		/// <summary>
		/// Embedded script resource name, registered with typeof(BootstrapChartBase) so it is
		/// looked up in this type's assembly.
		/// </summary>
		protected internal const string BSChartsScriptResourceName = "DevExpress.Web.Bootstrap.Scripts.DevExtreme.Charts.js";
		internal const string DefaultCustomizeLabel = "";
		internal const string DefaultCustomizePoint = "";
		/// <summary>
		/// Default for PointSelectionMode; it must match that property's DefaultValue attribute, or
		/// the designer and state storage will disagree on whether the value was changed.
		/// </summary>
		internal const ChartElementSelectionMode DefaultSelectionMode = ChartElementSelectionMode.Single;
		internal const ChartResolveLabelOverlapping DefaultResolveLabelOverlapping = ChartResolveLabelOverlapping.None;
		internal const string ImagesResourcePath = "DevExpress.Web.Bootstrap.Charts.Images.";
		internal const string DesignTimeContentResources = "DevExpress.Web.Bootstrap.Charts.DesignTime.ContentResources";
		#endregion

		/// <summary>
		/// Each backing field stays null until its property getter first runs;
		/// GetStateManagedObjects reads all four properties, so all four exist once view state is
		/// handled.
		/// </summary>
		private BootstrapChartAnimationSettings animationSettings;
		private BootstrapChartLegendSettings legendSettings;
		private BootstrapChartSeriesCollectionBase series;
		private BootstrapChartCommonSeriesBase commonSeriesSettings;

		/// <summary>
		/// Called only from the SeriesCollection getter, and its result is cached, so the subclass
		/// decides the concrete series type once per instance.
		/// </summary>
		protected abstract BootstrapChartSeriesCollectionBase CreateSeriesCollection();
		protected abstract BootstrapChartCommonSeriesBase CreateSettingsCommonSeries();

		#region Properties
		[
		Category("Appearance"),
		PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty),
		AutoFormatEnable,
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		DevExpressWebBootstrapLocalizedDescription("BootstrapChartBaseCssClasses")
		]
		public new BootstrapChartCssClassesBase CssClasses {
			// The cast holds because GetCssClasses below returns a BootstrapChartCssClassesBase;
			// an override of GetCssClasses must keep returning that type or one derived from it.
			get { return (BootstrapChartCssClassesBase)base.CssClasses; }
		}

		[
		JsonBasicProperty,
		Category("Appearance"),
		DefaultValue(ChartResolveLabelOverlapping.None),
		AutoFormatDisable
		]
		public ChartResolveLabelOverlapping ResolveLabelOverlapping {
			// Read and written under the state key "ResolveLabelOverlapping", with None as the
			// fallback when nothing is stored.
			get { return (ChartResolveLabelOverlapping)GetEnumProperty("ResolveLabelOverlapping", ChartResolveLabelOverlapping.None); }
			set { SetEnumProperty("ResolveLabelOverlapping", ChartResolveLabelOverlapping.None, value); }
		}

		[
		Category("Appearance"),
		DefaultValue(""),
		Editor("DevExpress.Web.Bootstrap.Design.ClientSideCustomizationEventEditor, DevExpress.Web.Bootstrap.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(System.Drawing.Design.UITypeEditor)),
		NotifyParentProperty(true),
		Localizable(false),
		AutoFormatDisable
		]
		public string OnClientCustomizeLabel {
			// Holds client script text; CollectCustomProperties wraps it in a JSONScriptValue
			// under customizeLabel, so it is emitted as script rather than as a quoted string.
			get { return GetStringProperty("OnClientCustomizeLabel", DefaultCustomizeLabel); }
			set { SetStringProperty("OnClientCustomizeLabel", DefaultCustomizeLabel, value); }
		}

		[
		Category("Appearance"),
		DefaultValue(""),
		Editor("DevExpress.Web.Bootstrap.Design.ClientSideCustomizationEventEditor, DevExpress.Web.Bootstrap.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(System.Drawing.Design.UITypeEditor)),
		NotifyParentProperty(true),
		Localizable(false),
		AutoFormatDisable
		]
		public string OnClientCustomizePoint {
			get { return GetStringProperty("OnClientCustomizePoint", DefaultCustomizePoint); }
			set { SetStringProperty("OnClientCustomizePoint", DefaultCustomizePoint, value); }
		}

		[
		Category("Behavior"),
		DefaultValue(ChartElementSelectionMode.Single),
		JsonBasicProperty,
		AutoFormatDisable,
		Localizable(false)
		]
		public ChartElementSelectionMode PointSelectionMode {
			get { return (ChartElementSelectionMode)GetEnumProperty("PointSelectionMode", DefaultSelectionMode); }
			set { SetEnumProperty("PointSelectionMode", DefaultSelectionMode, value); }
		}

		[
		Category("Settings"),
		PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty),
		AutoFormatEnable,
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		JsonBasicProperty("commonSeriesSettings"),
		DevExpressWebBootstrapLocalizedDescription("BootstrapChartBaseSettingsCommonSeries")
		]
		public BootstrapChartCommonSeriesBase SettingsCommonSeries {
			get {
				// Created lazily through the abstract factory, so the object exists only after
				// first access.
				if(commonSeriesSettings == null)
					commonSeriesSettings = CreateSettingsCommonSeries();
				return commonSeriesSettings;
			}
		}
		
		[
		Category("Settings"),
		PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty),
		AutoFormatEnable,
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		JsonBasicProperty("animation"),
		DevExpressWebBootstrapLocalizedDescription("BootstrapChartBaseSettingsAnimation")
		]
		public virtual BootstrapChartAnimationSettings SettingsAnimation {
			get {
				if(animationSettings == null)
					animationSettings = new BootstrapChartAnimationSettings(this);
				return animationSettings;
			}
		}
		
		[
		Category("Settings"),
		PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty),
		AutoFormatEnable,
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		JsonBasicProperty("legend"),
		DevExpressWebBootstrapLocalizedDescription("BootstrapChartBaseSettingsLegend")
		]
		public virtual BootstrapChartLegendSettings SettingsLegend {
			get {
				if(legendSettings == null)
					legendSettings = new BootstrapChartLegendSettings(this);
				return legendSettings;
			}
		}

		[
		Category("Settings"),
		PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty),
		AutoFormatEnable,
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		DevExpressWebBootstrapLocalizedDescription("BootstrapChartBaseSettingsToolTip")
		]
		public virtual new BootstrapChartTooltipSettings SettingsToolTip {
			get {
				// The cast relies on CreateTooltipSettings below returning a
				// BootstrapChartTooltipSettings.
				return (BootstrapChartTooltipSettings)SettingsToolTipInternal;
			}
		}

		[
		Category("Misc"),
		PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty),
		AutoFormatEnable,
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		MergableProperty(false),
		JsonBasicProperty("series")
		]
		public BootstrapChartSeriesCollectionBase SeriesCollection {
			get {
				if(series == null) 
					series = CreateSeriesCollection();
				return series;
			}
		}

		[
		Category("Client-Side"),
		Localizable(false),
		DefaultValue(""),
		AutoFormatDisable,
		DevExpressWebBootstrapLocalizedDescription("BootstrapChartBaseClientInstanceName")
		]
		public string ClientInstanceName {
			// Stored by the base class, so the client instance name is shared with its other uses.
			get { return ClientInstanceNameInternal; }
			set { ClientInstanceNameInternal = value; }
		}

		[
		Category("Client-Side"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		MergableProperty(false),
		PersistenceMode(PersistenceMode.InnerProperty),
		AutoFormatDisable,
		DevExpressWebBootstrapLocalizedDescription("BootstrapChartBaseClientSideEvents")
		]
		public new BootstrapChartClientSideEventsBase ClientSideEvents {
			get {
				// The cast relies on CreateClientSideEvents below returning a
				// BootstrapChartClientSideEventsBase.
				return (BootstrapChartClientSideEventsBase)ClientSideEventsInternal;
			}
		}
		#endregion

		public override void CollectCustomProperties(List<JsonPropertyInfo> jsonPropertiesInfo) {
			// The base runs first so that its entries, including the one named cssClasses, are
			// present before this method extends them.
			base.CollectCustomProperties(jsonPropertiesInfo);

			// The lambdas read the handler properties only when the collector evaluates them; the
			// third argument is the default from the virtual methods below, which subclasses can
			// override.
			jsonPropertiesInfo.Add(new JsonPropertyInfo("customizeLabel", () => new JSONScriptValue(this.OnClientCustomizeLabel), GetDefaultCustomizeLabelScript()));
			jsonPropertiesInfo.Add(new JsonPropertyInfo("customizePoint", () => new JSONScriptValue(this.OnClientCustomizePoint), GetDefaultCustomizePointScript()));

			// Find returns null when no entry has that name, so the following line depends on the
			// base having added "cssClasses".
			JsonPropertyInfo cssClassesProperty = jsonPropertiesInfo.Find(p => p.Name == "cssClasses");
			// The series entries pass method groups of SeriesCollection, so the per-series classes
			// are computed when the collector calls them rather than now.
			cssClassesProperty.NestedProperties.PropertiesInfo.AddRange(new List<JsonPropertyInfo>() {
				new JsonPropertyInfo("legendText", () => this.CssClasses.GetCssClassForRender("LegendText"), string.Empty),
				new JsonPropertyInfo("legendRect", () => this.CssClasses.GetCssClassForRender("LegendRect"), string.Empty),
				new JsonPropertyInfo("seriesElements", this.SeriesCollection.GetCustomizedCssClasses),
				new JsonPropertyInfo("seriesLabelTexts", this.SeriesCollection.GetCustomizedLabelsTextCssClasses),
				new JsonPropertyInfo("seriesLabelRects", this.SeriesCollection.GetCustomizedLabelsRectCssClasses),
				new JsonPropertyInfo("seriesLabelConnectors", this.SeriesCollection.GetCustomizedLabelsConnectorCssClasses)
			});
		}
		/// <summary>
		/// Overridable default for customizeLabel; the base version wraps DefaultCustomizeLabel.
		/// </summary>
		protected virtual JSONScriptValue GetDefaultCustomizeLabelScript() {
			return new JSONScriptValue(DefaultCustomizeLabel); 
		}
		protected virtual JSONScriptValue GetDefaultCustomizePointScript() { 
			return new JSONScriptValue(DefaultCustomizePoint);
		}
        protected override BootstrapUIWidgetCssClasses GetCssClasses() {
			return new BootstrapChartCssClassesBase(this);
		}

		protected override IStateManager[] GetStateManagedObjects() {
			// Reading these four properties here creates any that are still null, so each one
			// takes part in view-state tracking together with the base objects.
			return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), new IStateManager[] { SettingsAnimation, SettingsLegend, SettingsCommonSeries, SeriesCollection });
		}
		protected internal override bool AreNecessaryPropertiesSet() {
			// A chart counts as configured if it has at least one series or if any common-series
			// property has been collected.
			bool isSet = SeriesCollection.Count > 0 || SettingsCommonSeries.JsonCollector.PropertiesCount > 0;
			// The count is read before this reset, and the reset leaves the common-series
			// collector without its collected property info for later callers.
			SettingsCommonSeries.JsonCollector.ResetPropertiesInfo();
			// Because of short-circuiting, the base check runs only when isSet is true.
			return isSet && base.AreNecessaryPropertiesSet();
		}

		protected override void CreateControlHierarchy() {
			base.CreateControlHierarchy();
			// In the designer the first existing child is given a fixed 800×540 pixel size; if
			// there are no children, nothing is added or changed.
			if(DesignMode && Controls.Count > 0) {
				WebControl chart = (WebControl)Controls[0];
				chart.Height = new Unit(540, UnitType.Pixel);
				chart.Width = new Unit(800, UnitType.Pixel);
			}
			else if(!DesignMode)
				Controls.Add(new BootstrapChartControl(this));
		}
		protected override void RegisterIncludeScripts() {
			base.RegisterIncludeScripts();
			// Registered after the base scripts, so the charts script comes after whatever the
			// base registers.
			this.RegisterIncludeScript(typeof(BootstrapChartBase), BSChartsScriptResourceName);
		}
		protected override BootstrapUIWidgetTooltipSettings CreateTooltipSettings() {
			return new BootstrapChartTooltipSettings(this);
		}
		protected override ClientSideEventsBase CreateClientSideEvents() {
			return new BootstrapChartClientSideEventsBase();
		}
		string IClientCustomModifier.GetClientHandlerArgumentName(string eventName) {
			// The comparison is exact and case-sensitive: only "OnClientCustomizeLabel" gets
			// labelInfo, and any other name, including "OnClientCustomizePoint", gets pointInfo.
			if(eventName.Equals("OnClientCustomizeLabel"))
				return "labelInfo";
			return "pointInfo";
		}
	}
}
