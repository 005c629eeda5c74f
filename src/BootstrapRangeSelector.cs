/*
 * Server-side Web Forms control for a range selector. It holds the selected start and end values,
 * scale, chart, slider marker, background and behavior settings, and serializes them to JSON for
 * the client object. Post data is read back on postback as a comma-separated start,end pair. The
 * pair is typed by the scale's ValueType and checked against the scale bounds and the minimum and
 * maximum range before it is applied. A change raises ValueChanged. A matching control builder
 * routes the SelectionStart and SelectionEnd markup attributes through string properties, so the
 * values are converted during parsing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Web;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	[
	ControlBuilder(typeof(BootstrapRangeSelectorBuilder)),
	ToolboxBitmap(typeof(BootstrapToolboxBitmapAccess), "Bitmaps256.BootstrapRangeSelector.bmp"),
	LicenseProvider(typeof(BootstrapLicenseProvider)),
	DXWebToolboxItem(true),
	ToolboxTabName("DX.17.2: Bootstrap Controls"),
	Designer("DevExpress.Web.Bootstrap.Design.BootstrapRangeSelectorDesigner, DevExpress.Web.Bootstrap.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")
	]
	public class BootstrapRangeSelector : BootstrapWebClientUIWidget {
		/// <summary>
		/// Resource name of the client script that RegisterIncludeScripts adds on top of the base
		/// widget scripts.
		/// </summary>
		protected internal const string BSRangeSelectorScriptResourceName = "DevExpress.Web.Bootstrap.Scripts.DevExtreme.RangeSelector.js";
		internal const string DefaultDataSourceField = "arg";
		internal const int DefaultIndent = 3;
		internal static Tuple<object, object> DefaultValue = Tuple.Create((object)null, (object)null);
		internal const object DefaultSelectionStart = null;
		internal const object DefaultSelectionEnd = null;
		internal const string ImagesResourcePath = "DevExpress.Web.Bootstrap.RangeSelector.Images.";
		internal const string DesignTimeContentResources = "DevExpress.Web.Bootstrap.RangeSelector.DesignTime.ContentResources";
		internal const string DesignTimeIconName = "BootstrapRangeSelectorDesignTimeIcon";
		internal const string DesignTimeIconFullName = "DevExpress.Web.Bootstrap.RangeSelector.Images.BootstrapRangeSelectorDesignTimeIcon.png";
		private BootstrapRangeSelectorBehaviorSettings behaviorSettings;
		private BootstrapRangeSelectorSliderMarker sliderMarkerSettings;
		private BootstrapRangeSelectorBackgroundSettings backgroundSettings;
		private BootstrapRangeSelectorScale scaleSettings;
		private BootstrapRangeSelectorChart chartSettings;
		/// <summary>
		/// Key object under which ValueChanged handlers are stored in the control's Events list.
		/// </summary>
		private static readonly object EventValueChanged = new object();
		public BootstrapRangeSelector() {
			LicenseUtils.ValidateLicense(typeof(BootstrapRangeSelector));
		}
		protected override Type GetLicenseType() {
			return typeof(BootstrapRangeSelector);
		}
		#region Properties

		[
		Category("Misc"),
		DefaultValue(DefaultSelectionStart),
		TypeConverter(typeof(StringToObjectTypeConverter)),
		AutoFormatDisable,
		NotifyParentProperty(true)
		]
		public virtual object SelectionStart {
			get { return GetObjectProperty("SelectionStart", DefaultSelectionStart); }
			// The value is converted to SettingsScale.ValueType before it is stored, so a string
			// from markup or code becomes a typed value when the scale declares a type other than
			// object.
			set { SetObjectProperty("SelectionStart", DefaultSelectionStart, ConvertTrackValueInternal(value, "Start")); }
		}
		[
		Category("Misc"),
		DefaultValue(DefaultSelectionEnd),
		TypeConverter(typeof(StringToObjectTypeConverter)),
		AutoFormatDisable,
		NotifyParentProperty(true)
		]
		public virtual object SelectionEnd {
			get { return GetObjectProperty("SelectionEnd", DefaultSelectionEnd); }
			set { SetObjectProperty("SelectionEnd", DefaultSelectionEnd, ConvertTrackValueInternal(value, "End")); }
		}
		[
		TypeConverter(typeof(StringToObjectTypeConverter)),
		AutoFormatDisable,
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)
		]
		public virtual Tuple<object, object> Value {
			// Built on every read from the two selection properties, so changing the returned
			// tuple does not change the control.
			get { return Tuple.Create(SelectionStart, SelectionEnd); }
			set {
				// Both items are converted here, and each property setter then runs its own
				// conversion on the assigned item.
				Tuple<object, object> converted = ConvertValueInternal(value);
				SelectionStart = converted.Item1;
				SelectionEnd = converted.Item2;
			}
		}
		[
		Category("Appearance"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty),
		AutoFormatEnable,
		JsonBasicProperty("background")
		]
		public BootstrapRangeSelectorBackgroundSettings SettingsBackground {
			get {
				// Each settings object is created lazily with this control as its owner;
				// GetStateManagedObjects reads all five getters, so they exist once view state is
				// handled.
				if(backgroundSettings == null) {
					backgroundSettings = new BootstrapRangeSelectorBackgroundSettings(this);
				}
				return backgroundSettings;
			}
		}
		[
		Category("Appearance"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty),
		AutoFormatEnable
		]
		public new BootstrapRangeSelectorCssClasses CssClasses {
			get { return (BootstrapRangeSelectorCssClasses)base.CssClasses; }
		}
		[
		Category("Behavior"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty),
		AutoFormatEnable,
		JsonBasicProperty("behavior")
		]
		public BootstrapRangeSelectorBehaviorSettings SettingsBehavior {
			get {
				if(behaviorSettings == null) {
					behaviorSettings = new BootstrapRangeSelectorBehaviorSettings(this);
				}
				return behaviorSettings;
			}
		}
		[
		AutoFormatDisable,
		Category("Data"),
		JsonBasicProperty,
		DefaultValue(DefaultDataSourceField),
		TypeConverter("System.Web.UI.Design.DataSourceViewSchemaConverter"),
		Localizable(false)
		]
		public string DataSourceField {
			get { return GetStringProperty("DataSourceField", DefaultDataSourceField); }
			set {
				SetStringProperty("DataSourceField", DefaultDataSourceField, value);
				// Changing the bound field affects how data is laid out, so the control is flagged
				// for a layout refresh.
				LayoutChanged();
			}
		}
		[
		Category("Layout"),
		AutoFormatDisable,
		DefaultValue(DefaultIndent)
		]
		public int LeftIndent {
			get { return GetIntProperty("LeftIndent", DefaultIndent); }
			set {
				// Negative indents are rejected before being stored; zero is allowed.
				CommonUtils.CheckNegativeValue(value, "LeftIndent");
				SetIntProperty("LeftIndent", DefaultIndent, value);
			}
		}
		[
		Category("Layout"),
		AutoFormatDisable,
		DefaultValue(DefaultIndent)
		]
		public int RightIndent {
			get { return GetIntProperty("RightIndent", DefaultIndent); }
			set {
				CommonUtils.CheckNegativeValue(value, "RightIndent");
				SetIntProperty("RightIndent", DefaultIndent, value);
			}
		}
		[
		Category("Settings"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty),
		AutoFormatEnable,
		JsonBasicProperty("sliderMarker")
		]
		public BootstrapRangeSelectorSliderMarker SettingsSliderMarker {
			get {
				if(sliderMarkerSettings == null) {
					sliderMarkerSettings = new BootstrapRangeSelectorSliderMarker(this);
				}
				return sliderMarkerSettings;
			}
		}
		[
		Category("Settings"),
		JsonBasicProperty("scale"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty),
		AutoFormatEnable
		]
		public BootstrapRangeSelectorScale SettingsScale {
			get {
				if(scaleSettings == null) {
					scaleSettings = new BootstrapRangeSelectorScale(this);
				}
				return scaleSettings;
			}
		}
		[
		Category("Settings"),
		JsonBasicProperty,
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty),
		AutoFormatEnable
		]
		public BootstrapRangeSelectorChart Chart {
			get {
				if(chartSettings == null) {
					chartSettings = new BootstrapRangeSelectorChart(this);
				}
				return chartSettings;
			}
		}
		[Category("Action")]
		public event EventHandler ValueChanged {
			// Handlers live in the shared Events list rather than in a delegate field;
			// OnValueChanged looks them up by the same key.
			add { Events.AddHandler(EventValueChanged, value); }
			remove { Events.RemoveHandler(EventValueChanged, value); }
		}
		#region WebForms Client API
		[
		Category("Client-Side"),
		DefaultValue(""),
		AutoFormatDisable,
		Localizable(false)
		]
		public string ClientInstanceName {
			get { return ClientInstanceNameInternal; }
			set { ClientInstanceNameInternal = value; }
		}
		[
		Category("Client-Side"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty),
		AutoFormatDisable,
		MergableProperty(false)
		]
		public new BootstrapRangeSelectorClientSideEvents ClientSideEvents {
			get { return (BootstrapRangeSelectorClientSideEvents)base.ClientSideEventsInternal; }
		}
		#endregion
		[
		Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)
		]
		public override VizPalette Palette {
			// Overridden only to hide the palette from the property grid, designer serialization
			// and IntelliSense; get and set pass straight to the base.
			get { return base.Palette; }
			set { base.Palette = value; }
		}
		[
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never),
		]
		public override Color[] CustomPalette {
			get { return base.CustomPalette; }
			set { base.CustomPalette = value; }
		}
		[
		AutoFormatDisable,
		Browsable(false),
		Localizable(false),
		DefaultValue(""),
		NotifyParentProperty(true)
		]
		public string SelectionStartString {
			// Always returns an empty string, which matches its DefaultValue, so the designer
			// never writes this property back; it exists only as a write target for markup values
			// moved here by the builder.
			get { return ""; }
			// The string is passed to the SelectionStart setter, which converts it by the scale's
			// value type.
			set { SelectionStart = (value); }
		}
		[
		AutoFormatDisable,
		Browsable(false),
		Localizable(false),
		DefaultValue(""),
		NotifyParentProperty(true)
		]
		public string SelectionEndString {
			get { return ""; }
			set { SelectionEnd = (value); }
		}
		#endregion
		public override void CollectCustomProperties(List<JsonPropertyInfo> jsonPropertiesInfo) {
			base.CollectCustomProperties(jsonPropertiesInfo);
			// Left and right indents go out as a nested "indent" object; each entry carries
			// DefaultIndent as its default value.
			jsonPropertiesInfo.Add(
				new JsonPropertyInfo("indent", new JsonNestedProperties(
					new List<JsonPropertyInfo>{
						new JsonPropertyInfo("left", () => LeftIndent, DefaultIndent),
						new JsonPropertyInfo("right", () => RightIndent, DefaultIndent)
				})));
			// The selection goes to the client as a two-element array [start, end]; either slot
			// may be null.
			jsonPropertiesInfo.Add(
				new JsonPropertyInfo("value", () => new object[] { SelectionStart, SelectionEnd })					
			);

			// Relies on the base having already added a "cssClasses" entry; the range-selector
			// specific classes are appended to its nested list.
			var cssClassesInfo = jsonPropertiesInfo.Find(p => p.Name == "cssClasses");
			cssClassesInfo.NestedProperties.PropertiesInfo.AddRange(new List<JsonPropertyInfo>() {
				new JsonPropertyInfo("shutter", () => CssClasses.GetCssClassForRender("Shutter"), String.Empty),
				new JsonPropertyInfo("sliderHandle", () => CssClasses.GetCssClassForRender("SliderHandle"), String.Empty),
				new JsonPropertyInfo("selectedRange", () => CssClasses.GetCssClassForRender("SelectedRange"), String.Empty),
				new JsonPropertyInfo("background", () => SettingsBackground.CssClass, String.Empty),
				new JsonPropertyInfo("sliderMarkerPolygon", () => SettingsSliderMarker.PolygonCssClass, String.Empty),
				new JsonPropertyInfo("sliderMarkerText", () => SettingsSliderMarker.TextCssClass, String.Empty),
				new JsonPropertyInfo("scaleTick", () => SettingsScale.TickCssClass, String.Empty),
				new JsonPropertyInfo("scaleMinorTick", () => SettingsScale.MinorTickCssClass, String.Empty),
				new JsonPropertyInfo("scaleLabel", () => SettingsScale.Label.CssClass, String.Empty),
				new JsonPropertyInfo("seriesElements", Chart.SeriesCollection.GetCustomizedCssClasses),
				new JsonPropertyInfo("seriesLabelTexts", Chart.SeriesCollection.GetCustomizedLabelsTextCssClasses),
				new JsonPropertyInfo("seriesLabelRects", Chart.SeriesCollection.GetCustomizedLabelsRectCssClasses),
				new JsonPropertyInfo("seriesLabelConnectors", Chart.SeriesCollection.GetCustomizedLabelsConnectorCssClasses),
				new JsonPropertyInfo("seriesErrorBars", Chart.SeriesCollection.GetCustomizedValueErrorBarsCssClasses)
			});

		}
		protected internal Tuple<object, object> ConvertValueInternal(Tuple<object, object> value) {
			// When ValueType is object, the tuple is returned unchanged; otherwise both items are
			// converted, and errors are reported under the name "Value".
			return SettingsScale.ValueType != typeof(object) ? Tuple.Create(CommonUtils.GetConvertedArgumentValue(value.Item1, SettingsScale.ValueType, "Value"), CommonUtils.GetConvertedArgumentValue(value.Item2, SettingsScale.ValueType, "Value")) : value;
		}
		protected internal void ConvertSelectionStart() {
			// A null selection is left alone, meaning no selection on that side.
			if(SelectionStart == null) return;
			object start = ConvertTrackValueInternal(SelectionStart, "Start");
			// Reassigns only when conversion produced a value that is not Equal to the stored one,
			// for example after SettingsScale.ValueType changed from object to a numeric type
			// while a string was stored.
			if(!SelectionStart.Equals(start))
				SelectionStart = start;
		}
		protected internal void ConvertSelectionEnd() {
			if(SelectionEnd == null) return;
			object end = ConvertTrackValueInternal(SelectionEnd, "End");
			if(!SelectionEnd.Equals(end))
				SelectionEnd = end;
		}
		protected internal object ConvertTrackValueInternal(object value, string trackName) {
			// Error messages name the property as "SelectionStart" or "SelectionEnd", built from
			// the track name.
			return SettingsScale.ValueType != typeof(object) ? CommonUtils.GetConvertedArgumentValue(value, SettingsScale.ValueType, string.Format("Selection{0}", trackName)) : value;
		}
		protected override BootstrapUIWidgetCssClasses GetCssClasses() {
			return new BootstrapRangeSelectorCssClasses(this);
		}
		protected override IStateManager[] GetStateManagedObjects() {
			// Merges the five settings objects into the base list so their state is tracked, saved
			// and loaded with the control's view state.
			return ViewStateUtils.GetMergedStateManagedObjects(
				base.GetStateManagedObjects(),
				SettingsBackground,
				SettingsBehavior,
				SettingsSliderMarker,
				SettingsScale,
				Chart);
		}
		protected internal override bool AreNecessaryPropertiesSet() {
			// Because && binds tighter than ||, this is true when the base requirements are met,
			// or when both the scale start and end values are set.
			return base.AreNecessaryPropertiesSet()
				|| SettingsScale.StartValue != null
				&& SettingsScale.EndValue != null;
		}
		protected override void CreateControlHierarchy() {
			base.CreateControlHierarchy();
			// At design time the first child rendered by the base gets a fixed 800-pixel width; at
			// run time the real range selector control is added instead.
			if (DesignMode && Controls.Count > 0) {
				WebControl control = (WebControl)Controls[0];
				control.Width = new Unit(800, UnitType.Pixel);
			} else if (!DesignMode) {
				Controls.Add(new BootstrapRangeSelectorControl(this));
			}
		}
		protected override void RegisterIncludeScripts() {
			base.RegisterIncludeScripts();
			RegisterIncludeScript(typeof(BootstrapRangeSelector), BSRangeSelectorScriptResourceName);
		}
		#region Secure
		protected override void EnsurePreRender() {
			// Validation throws ArgumentException for inconsistent selection or scale bounds; it
			// is skipped in the designer so editing markup does not fail.
			if(!DesignMode)
			ValidateProperties();
			base.EnsurePreRender();
		}
		protected internal void ValidateProperties() {
			SettingsScale.CheckRestrictions();
			CheckRestrictions();
		}
		protected override bool LoadPostData(NameValueCollection postCollection) {
			// A disabled control ignores posted data and reports no change.
			if(!IsEnabled()) return false;
			// Previous values are captured before assignment so the return value can tell whether
			// either side changed.
			var selectionStart = SelectionStart;
			var selectionEnd = SelectionEnd;
			object[] value = GetPostBackValue(UniqueID, postCollection);
			// An unacceptable posted pair is dropped whole; the current selection is kept and no
			// change is reported.
			if(!IsValueSecure(value[0], value[1]))
				return false;
			SelectionStart = value[0];
			SelectionEnd = value[1];
			// Returning true makes the page call RaisePostDataChangedEvent, which raises
			// ValueChanged.
			return !CommonUtils.AreEqual(selectionStart, SelectionStart, true) || !CommonUtils.AreEqual(selectionEnd, SelectionEnd, true);
		}
		protected virtual object[] GetPostBackValue(string controlName, NameValueCollection postCollection) {
			// A missing or empty post field yields { null, null }, meaning no selection.
			var postback = postCollection[controlName];
			var value = new object[2];
			if(!string.IsNullOrEmpty(postback)) {
				// With a typed scale, the first two tokens are converted by type; with ValueType
				// object, the raw string tokens are used as they are.
				var text = postback.Split(',');
				if(SettingsScale.ValueType != typeof(object)) {
					value[0] = CommonUtils.GetConvertedArgumentValue(text[0], SettingsScale.ValueType, "SelectionStart");
					value[1] = CommonUtils.GetConvertedArgumentValue(text[1], SettingsScale.ValueType, "SelectionEnd");
				} else
					value = text;
			}
			return value;
		}
		protected virtual bool IsValueSecure(object selectionStart, object selectionEnd) {
			// The start must not exceed the end, the scale start must not exceed the start, and
			// the end must not exceed the scale end; any null bound passes its check.
			var isSecure =
				   IsSecureRange(selectionStart, selectionEnd)
				&& IsSecureRange(SettingsScale.StartValue, selectionStart)
				&& IsSecureRange(selectionEnd, SettingsScale.EndValue);
			if(selectionStart != null && selectionEnd != null) {
				var type = SettingsScale.GetJsonValueType();
				if(type == RangeSelectorDataType.Numeric) {
					// Numeric example: start 10 and end 25 give a range of 15; MinRange 5 passes,
					// while MaxRange 10 fails. A MinRange or MaxRange of zero or less disables
					// that check.
					var range = Convert.ToDecimal(selectionEnd) - Convert.ToDecimal(selectionStart);
					if(SettingsScale.MinRange > 0) isSecure &= SettingsScale.MinRange <= range;
					if(SettingsScale.MaxRange > 0) isSecure &= range <= SettingsScale.MaxRange;
				} else if(type == RangeSelectorDataType.DateTime) {
					// For dates, the range is measured in RangeIntervalUnit by
					// IsComplyRestrictionsDateTimeRange; false checks against the minimum and true
					// against the maximum.
					if(SettingsScale.MinRange > 0) isSecure &= IsComplyRestrictionsDateTimeRange(
						(double)SettingsScale.MinRange,
						SettingsScale.RangeIntervalUnit,
						(DateTime)selectionStart,
						(DateTime)selectionEnd,
						false);
					if(SettingsScale.MaxRange > 0) isSecure &= IsComplyRestrictionsDateTimeRange(
						(double)SettingsScale.MaxRange,
						SettingsScale.RangeIntervalUnit,
						(DateTime)selectionStart,
						(DateTime)selectionEnd,
						true);
				}
			}
			return isSecure;
		}
		/// <summary>
		/// Same ordering checks as IsValueSecure but on the stored properties, and they throw
		/// instead of returning false; range-length limits are not checked here.
		/// </summary>
		protected virtual void CheckRestrictions() {
			#region #eqror
			if(!IsSecureRange(SelectionStart, SelectionEnd))
				throw new ArgumentException(string.Format("The {0} property's value should not be greater than to the value of the {1} property.", "SelectionStart", "SelectionEnd"));
			if(!IsSecureRange(SettingsScale.StartValue, SelectionStart))
				throw new ArgumentException(string.Format("The {0} property's value should not be greater than to the value of the {1} property.", "SettingsScale.StartValue", "SelectionStart"));
			if(!IsSecureRange(SelectionEnd, SettingsScale.EndValue))
				throw new ArgumentException(string.Format("The {0} property's value should not be greater than to the value of the {1} property.", "SelectionEnd", "SettingsScale.EndValue"));
			#endregion
		}
		protected internal virtual bool IsSecureRange(object start, object end) {
			// A missing bound on either side is treated as acceptable.
			if(start == null || end == null)
				return true;
			bool correct = false;
			// Only numeric and date scales are compared; any other value type passes.
			if(SettingsScale.GetJsonValueType() == RangeSelectorDataType.Numeric)
				correct = Convert.ToDouble(end) >= Convert.ToDouble(start);
			else if(SettingsScale.GetJsonValueType() == RangeSelectorDataType.DateTime)
				correct = Convert.ToDateTime(end) >= Convert.ToDateTime(start);
			else
				correct = true;
			return correct;
		}
		#endregion
		#region PostbackEvents
		protected override void RaisePostDataChangedEvent() {
			RaiseValueChanged();
		}
		protected virtual void RaiseValueChanged() {
			OnValueChanged(EventArgs.Empty);
		}
		#endregion
		#region events
		protected void OnValueChanged(EventArgs e) {
			// Reads the handler stored under EventValueChanged; with no subscribers, nothing
			// happens.
			var handler = Events[EventValueChanged] as EventHandler;
			if(handler != null) handler(this, e);
		}
		#endregion
		protected override ClientSideEventsBase CreateClientSideEvents() {
			return new BootstrapRangeSelectorClientSideEvents();
		}
		protected override string GetClientObjectClassName() {
			// Name of the client-side class that the JSON settings are handed to.
			return "dx.BootstrapClientRangeSelector";
		}
		protected virtual bool IsComplyRestrictionsDateTimeRange(double range, VizTimeInterval unit, DateTime start, DateTime end, bool isMaxRange) {
			// Sub-day units use the exact TimeSpan; Month, Quarter and Year use calendar fields
			// instead.
			TimeSpan tsRange = end - start;
			double diff = 0;
			switch(unit) {
				case VizTimeInterval.Millisecond:
					diff = tsRange.TotalMilliseconds;
					break;
				case VizTimeInterval.Second:
					diff = tsRange.TotalSeconds;
					break;
				case VizTimeInterval.Minute:
					diff = tsRange.TotalMinutes;
					break;
				case VizTimeInterval.Hour:
					diff = tsRange.TotalHours;
					break;
				case VizTimeInterval.Day:
					diff = tsRange.TotalDays;
					break;
				case VizTimeInterval.Week:
					diff = tsRange.TotalDays / (double)7;
					break;
				case VizTimeInterval.Month:
					// Counts whole calendar months and ignores days: Jan 31, 2020 to Mar 1, 2021
					// gives |1 - 3 + 12 × (2020 - 2021)| = 14.
					diff = Math.Abs(start.Month - end.Month + 12 * (start.Year - end.Year));
					break;
				case VizTimeInterval.Quarter:
					// The integer division runs before the result is assigned to the double, so 14
					// months becomes 4 quarters.
					diff = Math.Abs(start.Month - end.Month + 12 * (start.Year - end.Year)) / 3;
					break;
				case VizTimeInterval.Year:
					// Only the year numbers are compared, so Dec 2020 to Jan 2021 counts as 1.
					diff = (end.Year - start.Year);
					break;
				default:
					diff = tsRange.TotalDays;
					break;
			}
			// For the maximum, the span must not exceed the range; for the minimum, it must reach
			// it. An equal span passes in both cases.
			return isMaxRange ? diff <= range : diff >= range;
		}
	}
}
namespace DevExpress.Web.Bootstrap.Internal {
 	/// <summary>
 	/// Rewrites the tag attributes before the base builder sees them, so SelectionStart and
 	/// SelectionEnd written in markup are set through the string properties.
 	/// </summary>
 	public class BootstrapRangeSelectorBuilder : ControlBuilder {
		void InitializeProperties(Type type, IDictionary attribs) {
			object attribute = attribs["SelectionStart"];
			if(attribute != null) {
				// The attribute value moves to SelectionStartString, whose setter forwards it to
				// SelectionStart for type conversion; the original key is removed so it is not set
				// twice.
				attribs["SelectionStartString"] = attribute;
				attribs.Remove("SelectionStart");
			}
			attribute = attribs["SelectionEnd"];
			if(attribute != null) {
				attribs["SelectionEndString"] = attribute;
				attribs.Remove("SelectionEnd");
			}
		}
		public override void Init(TemplateParser parser, ControlBuilder parentBuilder, Type type, string tagName, string id, IDictionary attribs) {
			// The rewrite must run before base.Init, which consumes the attribute dictionary.
			InitializeProperties(type, attribs);
			base.Init(parser, parentBuilder, type, tagName, id, attribs);
		}
	}
}
