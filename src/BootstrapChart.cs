/*
 * A chart server control that keeps its simple settings in a property store, each with a default,
 * and exposes nested axis, scroll bar, series and CSS class objects. When options are gathered for
 * the client widget, CollectCustomProperties adds the crosshair, pane and per-axis CSS class
 * entries to the JSON tree after the base class has filled it. Factory overrides create the
 * chart-specific series collection, common series settings, CSS classes and client events, and the
 * `new` properties cast them back. The value axis collection and scroll bar settings are created
 * on first access and are joined to view-state tracking through GetStateManagedObjects.
 */
namespace DevExpress.Web.Bootstrap {
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Web.UI;
	using System.ComponentModel;
	using DevExpress.Utils;
	using DevExpress.Web.Internal;
	using System.Drawing;
	using DevExpress.Web.Bootstrap.Internal;

	[ToolboxBitmap(typeof(BootstrapToolboxBitmapAccess), "Bitmaps256.BootstrapChart.bmp")]
	[LicenseProvider(typeof(BootstrapLicenseProvider))]
	[DXWebToolboxItem(true)]
	[ToolboxTabName("DX.17.2: Bootstrap Controls")]
	[Designer("DevExpress.Web.Bootstrap.Design.BootstrapChartDesigner, DevExpress.Web.Bootstrap.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
	public class BootstrapChart : BootstrapCoordinateSystemChart {
		/// <summary>
		/// The same constants feed the DefaultValue attributes and the property accessors, so the
		/// designer's default and the runtime default stay equal.
		/// </summary>
		internal const bool DefaultCrosshairEnabled = false;
		internal const bool DefaultCrosshairLabelVisible = false;
		internal const ChartPointerType DefaultScrollingMode = ChartPointerType.None;
		internal const ChartPointerType DefaultZoomingMode = ChartPointerType.None;
		internal const string DesignTimeIconName = "BootstrapChartDesignTimeIcon";
		/// <summary>
		/// Concatenation gives
		/// "DevExpress.Web.Bootstrap.Charts.Images.BootstrapChartDesignTimeIcon.png", so renaming
		/// the short icon name also changes the resource path.
		/// </summary>
		internal const string DesignTimeIconFullName = "DevExpress.Web.Bootstrap.Charts.Images." + DesignTimeIconName + ".png";
		/// <summary>
		/// A decimal can't be an attribute argument, so the DefaultValue attributes on
		/// MinBubbleSize and MaxBubbleSize repeat these numbers as strings ("12" and "0.2"); change
		/// both places together.
		/// </summary>
		internal static readonly decimal DefaultMinBubbleSize = 12m;
		internal static readonly decimal DefaultMaxBubbleSize = 0.2m;

		/// <summary>
		/// The argument axis is created with the control, unlike the value axes and scroll bar
		/// settings, which are created on first read and given this chart as owner.
		/// </summary>
		private BootstrapChartArgumentAxis argumentAxis = new BootstrapChartArgumentAxis();
		private BootstrapChartValueAxisCollection valueAxisCollection;
		private BootstrapChartScrollBarSettings scrollBarSettings;

		public BootstrapChart() {
			// The license check runs on every construction, before any property is touched.
			LicenseUtils.ValidateLicense(typeof(BootstrapChart));
		}
		protected override Type GetLicenseType() {
			return typeof(BootstrapChart);
		}

		[Category("Appearance")]
		[DevExpressWebBootstrapLocalizedDescription("BootstrapChartCssClasses")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[AutoFormatEnable]
		public new BootstrapChartCssClasses CssClasses { get { return (BootstrapChartCssClasses)base.CssClasses; } }
		[AutoFormatDisable]
		[Category("Appearance")]
		[DefaultValue(DefaultCrosshairEnabled)]
		[DevExpressWebBootstrapLocalizedDescription("BootstrapChartCrosshairEnabled")]
		public bool CrosshairEnabled {
			// GetBoolProperty falls back to the given default when nothing has been stored under
			// the key.
			get { return GetBoolProperty("CrosshairEnabled", DefaultCrosshairEnabled); }
			set { SetBoolProperty("CrosshairEnabled", DefaultCrosshairEnabled, value); }
		}
		[Category("Appearance")]
		[DefaultValue(DefaultCrosshairLabelVisible)]
		[AutoFormatDisable]
		public bool CrosshairLabelVisible {
			get { return GetBoolProperty("CrosshairLabelVisible", DefaultCrosshairLabelVisible); }
			set { SetBoolProperty("CrosshairLabelVisible", DefaultCrosshairLabelVisible, value); }
		}
		[AutoFormatDisable]
		[DefaultValue(DefaultScrollingMode)]
		[Localizable(false)]
		[JsonBasicProperty]
		[Category("Behavior")]
		public ChartPointerType ScrollingMode {
			get { return (ChartPointerType)GetEnumProperty("ScrollingMode", DefaultScrollingMode); }
			set { SetEnumProperty("ScrollingMode", DefaultScrollingMode, value); }
		}
		[AutoFormatDisable]
		[DefaultValue(DefaultZoomingMode)]
		[Localizable(false)]
		[JsonBasicProperty]
		[Category("Behavior")]
		public ChartPointerType ZoomingMode {
			get { return (ChartPointerType)GetEnumProperty("ZoomingMode", DefaultZoomingMode); }
			set { SetEnumProperty("ZoomingMode", DefaultZoomingMode, value); }
		}

		[DefaultValue(false)]
		[Category("Layout")]
		[DevExpressWebBootstrapLocalizedDescription("BootstrapChartRotated")]
		[JsonBasicProperty]
		[AutoFormatDisable]
		public bool Rotated {
			get { return GetBoolProperty("Rotated", false); }
			set { SetBoolProperty("Rotated", false, value); }
		}
		[JsonBasicProperty]
		[AutoFormatDisable]
		[Category("Layout")]
		[DefaultValue(true)]
		public bool SynchronizeMultiAxes {
			get { return GetBoolProperty("SynchronizeMultiAxes", true); }
			set { SetBoolProperty("SynchronizeMultiAxes", true, value); }
		}
		[TypeConverter(typeof(StringListConverter))]
		[DevExpressWebBootstrapLocalizedDescription("BootstrapChartPanes")]
		[AutoFormatDisable]
		[NotifyParentProperty(true)]
		[Localizable(false)]
		[Category("Layout")]
		public string[] Panes {
			// Each read with nothing stored returns a fresh array from GetDefaultPanes, which in
			// this class is empty.
			get { return (string[])GetObjectProperty("Panes", GetDefaultPanes()); }
			set {
				// An element-wise comparison skips the store when nothing changes, e.g. assigning
				// {"a","b"} while Panes already holds {"a","b"} leaves the stored state untouched.
				if(!CommonUtils.AreEqualsArrays(Panes, value))
					SetObjectProperty("Panes", GetDefaultPanes(), value);
			}
		}
		[DevExpressWebBootstrapLocalizedDescription("BootstrapChartDefaultPane")]
		[Category("Layout")]
		[DefaultValue("")]
		[Localizable(false)]
		[JsonBasicProperty]
		[AutoFormatDisable]
		public string DefaultPane {
			get { return GetStringProperty("DefaultPane", ""); }
			set { SetStringProperty("DefaultPane", "", value); }
		}

		[MergableProperty(false)]
		[Category("Misc")]
		[JsonBasicProperty]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DevExpressWebBootstrapLocalizedDescription("BootstrapChartArgumentAxis")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[AutoFormatEnable]
		public BootstrapChartArgumentAxis ArgumentAxis { get { return argumentAxis; } }
		[Category("Misc")]
		[AutoFormatEnable]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[MergableProperty(false), JsonBasicProperty("valueAxis")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[DevExpressWebBootstrapLocalizedDescription("BootstrapChartValueAxisCollection")]
		public BootstrapChartValueAxisCollection ValueAxisCollection {
			get {
				// The collection is built lazily with this chart as owner; GetStateManagedObjects
				// and CollectCustomProperties both read this getter, so either one creates it if
				// it doesn't exist yet.
				if(valueAxisCollection == null)
					valueAxisCollection = new BootstrapChartValueAxisCollection(this);
				return valueAxisCollection;
			}
		}
		[AutoFormatEnable]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[MergableProperty(false), JsonBasicProperty("series")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Category("Misc")]
		public new BootstrapChartSeriesCollection SeriesCollection {
			// The cast relies on CreateSeriesCollection returning a
			// BootstrapChartSeriesCollection; a subclass factory that returns another type makes
			// this getter throw InvalidCastException.
			get { return (BootstrapChartSeriesCollection)base.SeriesCollection; }
		}

		[DevExpressWebBootstrapLocalizedDescription("BootstrapChartMaxBubbleSize")]
		[AutoFormatDisable]
		[DefaultValue(typeof(decimal), "0.2")]
		[JsonBasicProperty]
		[Category("Settings")]
		public decimal MaxBubbleSize {
			get { return GetDecimalProperty("MaxBubbleSize", DefaultMaxBubbleSize); }
			set { SetDecimalProperty("MaxBubbleSize", DefaultMaxBubbleSize, value); }
		}
		[DevExpressWebBootstrapLocalizedDescription("BootstrapChartMinBubbleSize")]
		[Category("Settings")]
		[DefaultValue(typeof(decimal), "12")]
		[JsonBasicProperty]
		[AutoFormatDisable]
		public decimal MinBubbleSize {
			get { return GetDecimalProperty("MinBubbleSize", DefaultMinBubbleSize); }
			set { SetDecimalProperty("MinBubbleSize", DefaultMinBubbleSize, value); }
		}
		[Category("Settings")]
		[DefaultValue(false)]
		[JsonBasicProperty]
		[AutoFormatDisable]
		public bool UseAggregation {
			get { return GetBoolProperty("UseAggregation", false); }
			set { SetBoolProperty("UseAggregation", false, value); }
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Category("Settings")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[JsonBasicProperty("scrollBar")]
		[DevExpressWebBootstrapLocalizedDescription("BootstrapChartSettingsScrollBar")]
		[AutoFormatEnable]
		public BootstrapChartScrollBarSettings SettingsScrollBar {
			get {
				if(scrollBarSettings == null)
					scrollBarSettings = new BootstrapChartScrollBarSettings(this);
				return scrollBarSettings;
			}
		}
		[Category("Settings")]
		[AutoFormatEnable]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[JsonBasicProperty("commonSeriesSettings")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[DevExpressWebBootstrapLocalizedDescription("BootstrapChartSettingsCommonSeries")]
		public new BootstrapChartCommonSeries SettingsCommonSeries {
			get { return (BootstrapChartCommonSeries)base.SettingsCommonSeries; }
		}

		[DevExpressWebBootstrapLocalizedDescription("BootstrapChartClientSideEvents")]
		[Category("Client-Side")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[MergableProperty(false)]
		[AutoFormatDisable]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public new BootstrapChartClientSideEvents ClientSideEvents { get { return (BootstrapChartClientSideEvents)base.ClientSideEvents; } }

		/// <summary>
		/// Base options are added first, because the CSS class additions below look up the
		/// "cssClasses" entry the base call is expected to create.
		/// </summary>
		public override void CollectCustomProperties(List<JsonPropertyInfo> jsonPropertiesInfo) {
			base.CollectCustomProperties(jsonPropertiesInfo);
			// This builds {crosshair: {enabled, label: {visible}}}; each value is read through a
			// lambda when the JSON is written, and false is passed as the entry's default.
			jsonPropertiesInfo.Add(new JsonPropertyInfo("crosshair"
				, new JsonNestedProperties(
					new List<JsonPropertyInfo>() {
						new JsonPropertyInfo("enabled", () => CrosshairEnabled, false),
						new JsonPropertyInfo("label"
							, new JsonNestedProperties(
								new List<JsonPropertyInfo>() {
									new JsonPropertyInfo("visible", () => CrosshairLabelVisible, false)
								}
							)
						)
					}
				)
			));
			// The panes entry is added only for a non-empty array; each name becomes an object, so
			// Panes {"top","bottom"} yields [{"name":"top"},{"name":"bottom"}].
			if(Panes != null && Panes.Length > 0) {
					var panes = new List<Dictionary<string, string>>();
					foreach(string pane in Panes) {
						panes.Add(new Dictionary<string, string>() { { "name", pane } });
					}
					// The list is built now and captured, so the JSON shows the pane names as they
					// were when this method ran, not at a later write.
					jsonPropertiesInfo.Add(new JsonPropertyInfo("panes", () => panes));
				}
			// Find returns null when the base call added no "cssClasses" entry, and the next
			// statement then throws NullReferenceException; overrides of the base collection must
			// keep that entry.
			var cssClasses = jsonPropertiesInfo.Find((JsonPropertyInfo p) => p.Name == "cssClasses");
			// The crosshair and scroll bar class names are resolved through lambdas with an
			// empty-string default, so they are read from the current CssClasses when the JSON is
			// written.
			cssClasses.NestedProperties.PropertiesInfo.AddRange(new List<JsonPropertyInfo>() {
						new JsonPropertyInfo("scrollBar", () => CssClasses.GetCssClassForRender("ScrollBar"), String.Empty),
						new JsonPropertyInfo("crossHairLine", () => CssClasses.GetCssClassForRender("CrossHairLine"), String.Empty),
						new JsonPropertyInfo("crossHairCircle", () => CssClasses.GetCssClassForRender("CrossHairCircle"), String.Empty),
						new JsonPropertyInfo("crossHairLabelText", () => CssClasses.GetCssClassForRender("CrossHairLabelText"), String.Empty),
						new JsonPropertyInfo("crossHairLabelRect", () => CssClasses.GetCssClassForRender("CrossHairLabelRect"), String.Empty)
					});
			// The strip and constant-line class lists are added only when the matching collection
			// has items, and are passed as method groups so they are evaluated later.
			if(ArgumentAxis.StripCollection.Count > 0)
				cssClasses.NestedProperties.PropertiesInfo.Add(new JsonPropertyInfo("argumentAxisStripCollection", ArgumentAxis.StripCollection.GetCustomizedCssClasses));
			if(ArgumentAxis.ConstantLineCollection.Count > 0)
				cssClasses.NestedProperties.PropertiesInfo.Add(new JsonPropertyInfo("argumentAxisConstantLineCollection", ArgumentAxis.ConstantLineCollection.GetCustomizedCssClasses));
			// Count with a predicate greater than zero means at least one value axis has strips;
			// the whole list for all axes is then produced by GetValueAxesStripClasses.
			if(ValueAxisCollection.Count(a => a.StripCollection.Count > 0) > 0)
				cssClasses.NestedProperties.PropertiesInfo.Add(new JsonPropertyInfo("valueAxisStripCollection", GetValueAxesStripClasses));
			if(ValueAxisCollection.Count(a => a.ConstantLineCollection.Count > 0) > 0)
				cssClasses.NestedProperties.PropertiesInfo.Add(new JsonPropertyInfo("valueAxisConstantLineCollection", GetValueAxesConstantLineClasses));
		}
		/// <summary>
		/// The class lists of every value axis are concatenated in axis order, e.g. an axis giving
		/// [a,b] followed by one giving [c] produces [a,b,c]; each axis adds whatever its
		/// GetCustomizedCssClasses returns, even if its collection is empty.
		/// </summary>
		protected List<string> GetValueAxesStripClasses() {
			List<string> lines = new List<string>();
			List<BootstrapChartStripCollection> axisStripCollections = ValueAxisCollection.Select(a => a.StripCollection).ToList();
			foreach(BootstrapChartStripCollection collection in axisStripCollections) {
				lines.AddRange(collection.GetCustomizedCssClasses());
			}
			return lines;
		}
		/// <summary>
		/// Works like GetValueAxesStripClasses but over each axis's constant lines; it is called
		/// only when at least one axis has a constant line.
		/// </summary>
		protected List<string> GetValueAxesConstantLineClasses() {
			List<string> lines = new List<string>();
			List<BootstrapChartConstantLineCollection> axisConstantLineCollections = ValueAxisCollection.Select(a => a.ConstantLineCollection).ToList();
			foreach(BootstrapChartConstantLineCollection collection in axisConstantLineCollections) {
				lines.AddRange(collection.GetCustomizedCssClasses());
			}
			return lines;
		}

		protected override string GetClientObjectClassName() {
			// This name selects the client-side class that is created for the control, so it must
			// stay in step with the script.
			return "dx.BootstrapClientChart";
		}
		protected override ClientSideEventsBase CreateClientSideEvents() {
			return new BootstrapChartClientSideEvents();
		}
		protected override IStateManager[] GetStateManagedObjects() {
			// The argument axis, value axes and scroll bar settings are merged with the base
			// objects so their state is saved and restored; reading the lazy getters here forces
			// them to exist.
			return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), new IStateManager[] { ArgumentAxis, ValueAxisCollection, SettingsScrollBar });
		}
		/// <summary>
		/// Virtual so a subclass can supply default panes; the same result is also the default
		/// passed to SetObjectProperty in the Panes setter.
		/// </summary>
		protected virtual string[] GetDefaultPanes() { return new string[0]; }

		/// <summary>
		/// The base class calls this factory; SeriesCollection casts its result back to the
		/// chart-specific type.
		/// </summary>
		protected override BootstrapChartSeriesCollectionBase CreateSeriesCollection() {
			return new BootstrapChartSeriesCollection(this);
		}
		/// <summary>
		/// Its result is what SettingsCommonSeries casts to BootstrapChartCommonSeries.
		/// </summary>
		protected override BootstrapChartCommonSeriesBase CreateSettingsCommonSeries() {
			return new BootstrapChartCommonSeries(this);
		}
		/// <summary>
		/// The returned object backs the CssClasses property and is what GetCssClassForRender is
		/// called on when the class names are written to JSON.
		/// </summary>
		protected override BootstrapUIWidgetCssClasses GetCssClasses() {
			return new BootstrapChartCssClasses(this);
		}

	}
}
