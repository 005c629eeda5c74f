/*
 * Holds a chart's animation options as named values kept by the JsonProperties base, each read and
 * written through typed getters and setters that pair a string key with a default. Assign runs the
 * base copy first, then copies all four options from another instance of this type.
 */
using System.ComponentModel;
using System.Drawing.Design;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;
using DevExpress.Utils;

namespace DevExpress.Web.Bootstrap {
	public class BootstrapChartAnimationSettings : JsonProperties {
		/// <summary>
		/// Each default constant is given to the DefaultValue attribute, the getter and the setter
		/// alike, so changing one place alone leaves them out of step.
		/// </summary>
		internal const int DefaultDuration = 1000;
		internal const int DefaultMaxPointCountSupported = 300;
		public BootstrapChartAnimationSettings(IPropertiesOwner owner) : base(owner) { }
		[AutoFormatDisable, DefaultValue(DefaultDuration), JsonBasicProperty, NotifyParentProperty(true)]
		public int Duration {
			get { return GetIntProperty("Duration", DefaultDuration); }
			set {
				// The value is passed to CommonUtils.CheckNegativeOrZeroValue before it is stored,
				// and Assign also goes through this setter.
				CommonUtils.CheckNegativeOrZeroValue(value, "Duration");
				SetIntProperty("Duration", DefaultDuration, value);
			}
		}
		[AutoFormatDisable, Localizable(false), DefaultValue(VizAnimationEasing.EaseOutCubic), JsonBasicProperty, NotifyParentProperty(true)]
		public VizAnimationEasing Easing {
			get { return (VizAnimationEasing)GetEnumProperty("Easing", VizAnimationEasing.EaseOutCubic); }
			set { SetEnumProperty("Easing", VizAnimationEasing.EaseOutCubic, value); }
		}
		[AutoFormatDisable, DefaultValue(true), JsonBasicProperty, NotifyParentProperty(true)]
		public bool Enabled {
			get { return GetBoolProperty("Enabled", true); }
			set { SetBoolProperty("Enabled", true, value); }
		}
		[AutoFormatDisable, DefaultValue(DefaultMaxPointCountSupported), JsonBasicProperty, NotifyParentProperty(true)]
		public int MaxPointCountSupported {
			get { return GetIntProperty("MaxPointCountSupported", DefaultMaxPointCountSupported); }
			set {
				CommonUtils.CheckNegativeOrZeroValue(value, "MaxPointCountSupported");
				SetIntProperty("MaxPointCountSupported", DefaultMaxPointCountSupported, value);
			}
		}

		public override void Assign(PropertiesBase source) {
			base.Assign(source);
			// A source of any other type gets only the base copy. Copied values pass through the
			// setters, so Duration and MaxPointCountSupported are checked again.
			BootstrapChartAnimationSettings animationSettings = source as BootstrapChartAnimationSettings;
			if(animationSettings != null) {
				Duration = animationSettings.Duration;
				Easing = animationSettings.Easing;
				Enabled = animationSettings.Enabled;
				MaxPointCountSupported = animationSettings.MaxPointCountSupported;
			}
		}
	}
}
