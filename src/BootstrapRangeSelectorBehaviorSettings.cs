/*
 * Holds the interaction options of a Bootstrap range selector: slider swapping, animation, when
 * the value-changed call happens, manual range selection, moving the range by click and snapping
 * to ticks. Each property stores a keyed value through the JsonProperties helpers. Each getter and
 * setter passes the same default as its DefaultValue attribute. All six carry JsonBasicProperty,
 * and there is no CollectCustomProperties override, so no extra JSON entries are built here.
 * Assign copies the six values from another instance of the same type.
 */
namespace DevExpress.Web.Bootstrap {
    using DevExpress.Web.Bootstrap.Internal;
    using DevExpress.Web.Internal;
    using System.ComponentModel;
    using System.Web.UI;

    public class BootstrapRangeSelectorBehaviorSettings : JsonProperties {
        /// <summary>
        /// Equals the OnMovingComplete literal in CallValueChanged and in its DefaultValue
        /// attribute; nothing ties them together, so all three must change at once.
        /// </summary>
        internal const RangeSelectorCallValueChanged DefaultCallValueChanged = RangeSelectorCallValueChanged.OnMovingComplete;
        public BootstrapRangeSelectorBehaviorSettings(IPropertiesOwner owner) : base(owner) { }
        [
        AutoFormatDisable,
        DefaultValue(true),
        JsonBasicProperty,
        NotifyParentProperty(true),
        ]
        public bool AllowSlidersSwap {
            get { return GetBoolProperty("AllowSlidersSwap", true); }
            set { SetBoolProperty("AllowSlidersSwap", true, value); }
        }
        [
        AutoFormatDisable,
        DefaultValue(true),
        JsonBasicProperty,
        NotifyParentProperty(true),
        ]
        public bool AnimationEnabled {
            get { return GetBoolProperty("AnimationEnabled", true); }
            set { SetBoolProperty("AnimationEnabled", true, value); }
        }
        [
        AutoFormatDisable,
        DefaultValue(RangeSelectorCallValueChanged.OnMovingComplete),
        JsonBasicProperty,
        Localizable(false),
        NotifyParentProperty(true),
        ]
        public RangeSelectorCallValueChanged CallValueChanged {
            // GetEnumProperty is given OnMovingComplete as the default, and its result is cast
            // back to the enum type.
            get { return (RangeSelectorCallValueChanged)GetEnumProperty("CallValueChanged", RangeSelectorCallValueChanged.OnMovingComplete); }
            set { SetEnumProperty("CallValueChanged", RangeSelectorCallValueChanged.OnMovingComplete, value); }
        }
        [
        AutoFormatDisable,
        DefaultValue(true),
        JsonBasicProperty,
        NotifyParentProperty(true),
        ]
        public bool ManualRangeSelectionEnabled {
            get { return GetBoolProperty("ManualRangeSelectionEnabled", true); }
            set { SetBoolProperty("ManualRangeSelectionEnabled", true, value); }
        }
        [
        AutoFormatDisable,
        DefaultValue(true),
        JsonBasicProperty,
        NotifyParentProperty(true),
        ]
        public bool MoveSelectedRangeByClick {
            get { return GetBoolProperty("MoveSelectedRangeByClick", true); }
            set { SetBoolProperty("MoveSelectedRangeByClick", true, value); }
        }
        [
        AutoFormatDisable,
        DefaultValue(true),
        JsonBasicProperty,
        NotifyParentProperty(true),
        ]
        public bool SnapToTicks {
            get { return GetBoolProperty("SnapToTicks", true); }
            set { SetBoolProperty("SnapToTicks", true, value); }
        }

        /// <summary>
        /// Base state is copied first, then each value through its setter; a source of another type
        /// leaves these six properties untouched.
        /// </summary>
        public override void Assign(PropertiesBase source) {
            base.Assign(source);
            var src = source as BootstrapRangeSelectorBehaviorSettings;
			if(src != null) {
				AllowSlidersSwap = src.AllowSlidersSwap;
				AnimationEnabled = src.AnimationEnabled;
				CallValueChanged = src.CallValueChanged;
				ManualRangeSelectionEnabled = src.ManualRangeSelectionEnabled;
				MoveSelectedRangeByClick = src.MoveSelectedRangeByClick;
				SnapToTicks = src.SnapToTicks;
			}
        }
    }
}
