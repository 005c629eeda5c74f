/*
 * Holds the client-side chart axis label options and the markup-parsing helpers for chart axes.
 * Each label option is stored in the base property store under its own name and default, and is
 * written to the client widget's JSON: the ones marked JsonBasicProperty directly, the two
 * customize callbacks as script values through CollectCustomProperties. Format lives in its own
 * lazily created object, so Assign and the view-state hooks treat it separately. The polar
 * subclass swaps the overlapping-behavior enum and hides two inherited options from designers. The
 * two control builders rename selected markup attributes before the base ControlBuilder reads
 * them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;
using System.Web;
using System.Web.UI;
using DevExpress.Web;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	public class BootstrapChartAxisLabelSettings : JsonProperties, IClientCustomModifier {
		/// <summary>
		/// Default for both client callbacks; GetDefaultCustomizeFunctionScript wraps it as the
		/// default script value used when the callbacks are collected for JSON.
		/// </summary>
		const string DefaultCustomizeFunction = "";
		internal const decimal DefaultRotationAngle = 90;
		internal const int DefaultIndentFromAxis = 10;
		internal const int DefaultStaggeringSpacing = 5;
		internal const OverlappingBehavior DefaultOverlappingBehavior = OverlappingBehavior.EnlargeTickInterval;
		internal const AxisLabelDisplayMode DefaultDisplayMode = AxisLabelDisplayMode.Standard;
		/// <summary>
		/// Backing field for Format, kept outside the property store, which is why Assign and
		/// GetStateManagedObjects handle it explicitly.
		/// </summary>
		BootstrapUIWidgetFormat format;
		public BootstrapChartAxisLabelSettings(IPropertiesOwner owner)
			: base(owner) {
		}
		[DefaultValue(DefaultCustomizeFunction), AutoFormatDisable, LocalizableAttribute(false), NotifyParentProperty(true)]
		[Editor("DevExpress.Web.Bootstrap.Design.ClientSideCustomizationEventEditor, DevExpress.Web.Bootstrap.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
		public string OnClientCustomizeHint {
			get { return GetStringProperty("OnClientCustomizeHint", DefaultCustomizeFunction); }
			set { SetStringProperty("OnClientCustomizeHint", DefaultCustomizeFunction, value); }
		}
		[DefaultValue(DefaultCustomizeFunction), AutoFormatDisable, LocalizableAttribute(false), NotifyParentProperty(true)]
		[Editor("DevExpress.Web.Bootstrap.Design.ClientSideCustomizationEventEditor, DevExpress.Web.Bootstrap.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
		public string OnClientCustomizeText {
			get { return GetStringProperty("OnClientCustomizeText", DefaultCustomizeFunction); }
			set { SetStringProperty("OnClientCustomizeText", DefaultCustomizeFunction, value); }
		}
		[NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), AutoFormatEnable, JsonBasicProperty]
		public BootstrapUIWidgetFormat Format {
			get {
				// Created on first read, so Format never returns null; reading it in Assign or
				// GetStateManagedObjects is enough to create it.
				if(format == null)
					format = new BootstrapUIWidgetFormat();
				return format;
			}
		}
		[DefaultValue(DefaultIndentFromAxis), JsonBasicProperty, NotifyParentProperty(true), DevExpressWebBootstrapLocalizedDescription("BootstrapChartAxisLabelSettingsIndentFromAxis"), AutoFormatDisable]
		public int IndentFromAxis {
			get { return GetIntProperty("IndentFromAxis", DefaultIndentFromAxis); }
			set {
				// The value goes through CommonUtils.CheckNegativeValue before it is stored.
				CommonUtils.CheckNegativeValue(value, "IndentFromAxis");
				SetIntProperty("IndentFromAxis", DefaultIndentFromAxis, value);
			}
		}
		[DefaultValue(AxisLabelDisplayMode.Standard), JsonBasicProperty, NotifyParentProperty(true), AutoFormatDisable]
		public AxisLabelDisplayMode DisplayMode {
			// GetEnumProperty does not return AxisLabelDisplayMode itself, so the result is cast
			// back.
			get { return (AxisLabelDisplayMode)GetEnumProperty("DisplayMode", AxisLabelDisplayMode.Standard); }
			set { SetEnumProperty("DisplayMode", AxisLabelDisplayMode.Standard, value); }
		}
		[DefaultValue(OverlappingBehavior.EnlargeTickInterval), JsonBasicProperty, NotifyParentProperty(true), AutoFormatDisable, DevExpressWebBootstrapLocalizedDescription("BootstrapChartAxisLabelSettingsOverlappingBehavior")]
		public OverlappingBehavior OverlappingBehavior {
			get { return (OverlappingBehavior)GetEnumProperty("OverlappingBehavior", OverlappingBehavior.EnlargeTickInterval); }
			set { SetEnumProperty("OverlappingBehavior", OverlappingBehavior.EnlargeTickInterval, value); }
		}
		/// <summary>
		/// The default is given as a type plus string because decimal cannot be an attribute
		/// constant argument in C#; it must match DefaultRotationAngle (90).
		/// </summary>
		[DefaultValue(typeof(decimal), "90"), NotifyParentProperty(true), JsonBasicProperty, DevExpressWebBootstrapLocalizedDescription("BootstrapChartAxisLabelSettingsRotationAngle"), AutoFormatDisable]
		public virtual decimal RotationAngle {
			get { return GetDecimalProperty("RotationAngle", DefaultRotationAngle); }
			set { SetDecimalProperty("RotationAngle", DefaultRotationAngle, value); }
		}
		[DefaultValue(DefaultStaggeringSpacing), JsonBasicProperty, NotifyParentProperty(true), DevExpressWebBootstrapLocalizedDescription("BootstrapChartAxisLabelSettingsStaggeringSpacing"), AutoFormatDisable]
		public virtual int StaggeringSpacing {
			get { return GetIntProperty("StaggeringSpacing", DefaultStaggeringSpacing); }
			set {
				// Same check as IndentFromAxis, applied before storing.
				CommonUtils.CheckNegativeValue(value, "StaggeringSpacing");
				SetIntProperty("StaggeringSpacing", DefaultStaggeringSpacing, value);
			}
		}
		[DefaultValue(true), NotifyParentProperty(true), JsonBasicProperty, DevExpressWebBootstrapLocalizedDescription("BootstrapChartAxisLabelSettingsVisible"), AutoFormatDisable]
		public bool Visible {
			get { return GetBoolProperty("Visible", true); }
			set { SetBoolProperty("Visible", true, value); }
		}
		/// <summary>
		/// Base state is copied first, then each label option through its public setter, so the
		/// checked values pass CommonUtils.CheckNegativeValue again. If the source is not label
		/// settings, only the base part is copied. Format is copied member-wise through its own
		/// Assign, and its reference is not shared.
		/// </summary>
		public override void Assign(PropertiesBase source) {
			base.Assign(source);
			BootstrapChartAxisLabelSettings sourceSettings = source as BootstrapChartAxisLabelSettings;
			if(sourceSettings != null) {
				this.OnClientCustomizeHint = sourceSettings.OnClientCustomizeHint;
				this.OnClientCustomizeText = sourceSettings.OnClientCustomizeText;
				this.Format.Assign(sourceSettings.Format);
				this.IndentFromAxis = sourceSettings.IndentFromAxis;
				this.DisplayMode = sourceSettings.DisplayMode;
				this.OverlappingBehavior = sourceSettings.OverlappingBehavior;
				this.RotationAngle = sourceSettings.RotationAngle;
				this.StaggeringSpacing = sourceSettings.StaggeringSpacing;
				this.Visible = sourceSettings.Visible;
			}
		}
		/// <summary>
		/// The callbacks are added as script values keyed customizeHint and customizeText, each
		/// paired with the default script from GetDefaultCustomizeFunctionScript. The lambdas read
		/// the properties only when the list is evaluated, so later changes to the handlers are
		/// still picked up.
		/// </summary>
		public override void CollectCustomProperties(List<JsonPropertyInfo> jsonPropertiesInfo) {
			base.CollectCustomProperties(jsonPropertiesInfo);
			jsonPropertiesInfo.Add(new JsonPropertyInfo("customizeHint", () => new JSONScriptValue(OnClientCustomizeHint), GetDefaultCustomizeFunctionScript()));
			jsonPropertiesInfo.Add(new JsonPropertyInfo("customizeText", () => new JSONScriptValue(OnClientCustomizeText), GetDefaultCustomizeFunctionScript()));
		}
		/// <summary>
		/// Virtual so a subclass can supply a different default script for both callbacks.
		/// </summary>
		protected virtual JSONScriptValue GetDefaultCustomizeFunctionScript() {
			return new JSONScriptValue(DefaultCustomizeFunction);
		}
		protected override System.Web.UI.IStateManager[] GetStateManagedObjects() {
			// Format is merged into the base state-managed objects so that its state is tracked
			// and restored together with the settings.
			return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), Format);
		}
		string IClientCustomModifier.GetClientHandlerArgumentName(string eventName) {
			// Client handlers get the same argument name, "arg", for every event.
			return "arg";
		}
	}
	/// <summary>
	/// Label settings for polar chart axes: overlapping behavior uses the polar enum, and rotation
	/// and staggering are hidden from designers.
	/// </summary>
	public class BootstrapPolarChartAxisLabelSettings : BootstrapChartAxisLabelSettings {
		internal const PolarChartOverlappingBehavior DefaultPolarOverlappingBehavior = PolarChartOverlappingBehavior.EnlargeTickInterval;
		public BootstrapPolarChartAxisLabelSettings(IPropertiesOwner owner)
			: base(owner) {
		}
		[DefaultValue(PolarChartOverlappingBehavior.EnlargeTickInterval), NotifyParentProperty(true), AutoFormatDisable, JsonBasicProperty]
		public new PolarChartOverlappingBehavior OverlappingBehavior {
			get { return (PolarChartOverlappingBehavior)GetEnumProperty("OverlappingBehavior", PolarChartOverlappingBehavior.EnlargeTickInterval); }
			set { SetEnumProperty("OverlappingBehavior", PolarChartOverlappingBehavior.EnlargeTickInterval, value); }
		}
		/// <summary>
		/// Only the designer attributes change: the option is hidden from IntelliSense and the
		/// property grid and is not serialized. Get and set delegate to the base.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override decimal RotationAngle {
			get { return base.RotationAngle; }
			set { base.RotationAngle = value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override int StaggeringSpacing {
			get { return base.StaggeringSpacing; }
			set { base.StaggeringSpacing = value; }
		}
		public override void Assign(PropertiesBase source) {
			// base.Assign has already copied the base-typed OverlappingBehavior; copying the polar
			// one afterwards writes the same key with the polar value.
			base.Assign(source);
			BootstrapPolarChartAxisLabelSettings sourceSettings = source as BootstrapPolarChartAxisLabelSettings;
			if(sourceSettings != null) {
				this.OverlappingBehavior = sourceSettings.OverlappingBehavior;
			}
		}
	}
}

namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// Limits the types offered for an axis value type to object, int, double, decimal, string and
	/// DateTime.
	/// </summary>
	public class ChartAxisValueTypeTypeConverter : TypeTypeConverter {
		protected override Type[] GetSupportedTypes() {
			return new Type[] { typeof(object), typeof(int), typeof(double), typeof(decimal), typeof(string), typeof(DateTime) };
		}
	}

	public class BootstrapChartAxisBuilder : ControlBuilder {
		/// <summary>
		/// Moves MaxValue and MinValue to the keys MaxValueString and MinValueString, so a tag with
		/// MaxValue="100" reaches the parser as MaxValueString="100". Attributes that are absent
		/// are left alone.
		/// </summary>
		void InitializeProperties(Type type, System.Collections.IDictionary attribs) {
			Object valueString = attribs["MaxValue"];
			if(valueString != null)
			{
				attribs["MaxValueString"] = valueString;
				attribs.Remove("MaxValue");
			}
			valueString = attribs["MinValue"];
			if(valueString != null)
			{
				attribs["MinValueString"] = valueString;
				attribs.Remove("MinValue");
			}
		}
		public override void Init(TemplateParser parser, ControlBuilder parentBuilder, Type type, string tagName, string id, System.Collections.IDictionary attribs)
		{
			// The rename has to happen before base.Init, because base.Init reads attribs.
			InitializeProperties(type, attribs);
			base.Init(parser, parentBuilder, type, tagName, id, attribs);
		}
	}
	public class BootstrapChartDataPrepareBuilder : ControlBuilder {
		/// <summary>
		/// Same pattern as the axis builder: SortingMethod is moved to the key SortingMethodString,
		/// and the original key is removed.
		/// </summary>
		void InitializeProperties(Type type, System.Collections.IDictionary attribs) {
			Object valueString = attribs["SortingMethod"];
			if(valueString != null)
			{
				attribs["SortingMethodString"] = valueString;
				attribs.Remove("SortingMethod");
			}
		}
		public override void Init(TemplateParser parser, ControlBuilder parentBuilder, Type type, string tagName, string id, System.Collections.IDictionary attribs)
		{
			// The attributes are renamed before base.Init reads them.
			InitializeProperties(type, attribs);
			base.Init(parser, parentBuilder, type, tagName, id, attribs);
		}
	}
}
