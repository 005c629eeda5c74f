/*
 * Adds the min and max values, position and title text to the axis settings, and converts min and
 * max to the axis value type. Min and max can be set directly as objects or from strings through
 * MaxValueString and MinValueString, which parse with the current AxisValueType. When
 * AxisValueType changes, the base RefreshValues converts constant lines and strips, and the
 * override here then converts min and max. The title text is written out as a nested "title"
 * object with a single "text" member.
 */
namespace DevExpress.Web.Bootstrap {
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Web.UI;
    using DevExpress.Utils;
    using DevExpress.Web.Bootstrap.Internal;
    using DevExpress.Web;
    using DevExpress.Web.Internal;

    [
    ControlBuilder(typeof(BootstrapChartAxisBuilder))
    ]
    public abstract class BootstrapChartAxisSettings : BootstrapChartAxisSettingsBase {
        internal const object DefaultMaxValue = null;
        internal const object DefaultMinValue = null;
        internal const string DefaultTitleText = "";
        /// <summary>
        /// This constant only feeds the DefaultValue attribute; the runtime default comes from
        /// GetDefaultPosition, which a derived axis may override.
        /// </summary>
        internal const UIElementPosition DefaultPosition = UIElementPosition.Left;
        public BootstrapChartAxisSettings() { }

        [
        DefaultValue(DefaultMaxValue),
        TypeConverter(typeof(StringToObjectTypeConverter)),
        JsonBasicProperty("max"),
        NotifyParentProperty(true),
        AutoFormatDisable(),
        Category("Settings")
        ]
        public virtual object MaxValue {
            get {
                return GetObjectProperty("MaxValue", DefaultMaxValue);
            }
            set {
                SetObjectProperty("MaxValue", DefaultMaxValue, value);
            }
        }
        [
        AutoFormatDisable(),
        DefaultValue(DefaultMinValue),
        TypeConverter(typeof(StringToObjectTypeConverter)),
        JsonBasicProperty("min"),
        NotifyParentProperty(true),
        Category("Settings")
        ]
        public virtual object MinValue {
            get {
                return GetObjectProperty("MinValue", DefaultMinValue);
            }
            set {
                SetObjectProperty("MinValue", DefaultMinValue, value);
            }
        }
        [DefaultValue(DefaultPosition)]
        [AutoFormatDisable()]
        [JsonBasicProperty()]
        [Category("Layout")]
        [Localizable(false)]
        [NotifyParentProperty(true)]
        public virtual UIElementPosition Position {
            // Both getter and setter use the virtual GetDefaultPosition, so for an argument axis
            // an unset position reads as Bottom.
            get {
                return (UIElementPosition)GetEnumProperty("Position", GetDefaultPosition());
            }
            set {
                SetEnumProperty("Position", GetDefaultPosition(), value);
            }
        }
        [DefaultValue(DefaultTitleText)]
        [Localizable(true)]
        [AutoFormatDisable()]
        [Category("Appearance")]
        [NotifyParentProperty(true)]
        public string TitleText {
            get { return GetStringProperty("TitleText", DefaultTitleText); }
            set { SetStringProperty("TitleText", DefaultTitleText, value); }
        }

        [DefaultValue("")]
        [AutoFormatDisable()]
        [Browsable(false)]
        [NotifyParentProperty(true)]
        [Localizable(false)]
        public string MaxValueString {
            // The getter always returns an empty string. The setter converts the string with the
            // current AxisValueType, so AxisValueType should be set before this value for the
            // result to have the intended type.
            get { return string.Empty; }
            set { MaxValue = CommonUtils.ConvertToType(value, AxisValueType, false);
            }
        }
        [
        DefaultValue(""),
        Localizable(false),
        Browsable(false),
        AutoFormatDisable(),
        NotifyParentProperty(true)
        ]
        public string MinValueString {
            // Same pattern as MaxValueString: the getter always returns an empty string, and the
            // setter stores the converted value into MinValue.
            get { return string.Empty; }
            set { MinValue = CommonUtils.ConvertToType(value, AxisValueType, false);
            }
        }
        /// <summary>
        /// Runs after the base Assign, so the base's AxisValueType is already copied before
        /// MaxValue and MinValue are taken from the source as they are.
        /// </summary>
        public override void Assign(CollectionItem source) {
            base.Assign(source);
            BootstrapChartAxisSettings src = source as BootstrapChartAxisSettings;
            if(src != null) {
                MaxValue = src.MaxValue;
                MinValue = src.MinValue;
                Position = src.Position;
                TitleText = src.TitleText;
            }
        }
        /// <summary>
        /// The result is nested as title: { text: TitleText }, with an empty string as the default
        /// for text.
        /// </summary>
        public override void CollectCustomProperties(List<JsonPropertyInfo> jsonPropertiesInfo) {
            base.CollectCustomProperties(jsonPropertiesInfo);
            jsonPropertiesInfo.Add(
                new JsonPropertyInfo("title", new JsonNestedProperties(new List<JsonPropertyInfo>{
                        new JsonPropertyInfo("text", new JsonPropertyValueGetter(()=> TitleText), "")
                    })));
        }

        protected virtual UIElementPosition GetDefaultPosition() {
            return UIElementPosition.Left;
        }
        /// <summary>
        /// The base converts constant lines and strips first. Min and max are skipped when null,
        /// and also when the type is object, because object means no target type has been chosen.
        /// </summary>
        protected override void RefreshValues() {
            base.RefreshValues();
            if (MaxValue != null && AxisValueType != typeof(object)) {
                MaxValue = CommonUtils.ConvertToType(MaxValue, AxisValueType, false);
            }
            if (MinValue != null && AxisValueType != typeof(object)) {
                MinValue = CommonUtils.ConvertToType(MinValue, AxisValueType, false);
            }
        }
    }
}
