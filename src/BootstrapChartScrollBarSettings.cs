/*
 * Stores a chart scroll bar's offset, position and visibility in the property store, each marked
 * as a basic JSON property. Their defaults are 5, Top and hidden. Assign copies all three from
 * another scroll-bar settings object after the base copy.
 */
using CultureInfo = System.Globalization.CultureInfo;
using System.Web.UI.WebControls;
using System.ComponentModel;
using DevExpress.Utils;
using System.Web.UI;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;
namespace DevExpress.Web.Bootstrap {
	public class BootstrapChartScrollBarSettings : JsonProperties {
		/// <summary>
		/// These constants feed both the DefaultValue attributes and the getters and setters, so
		/// the declared and stored defaults stay in step.
		/// </summary>
		internal const int DefaultOffset = 5;
		internal const UIElementPosition DefaultPosition = UIElementPosition.Top;
		public BootstrapChartScrollBarSettings(IPropertiesOwner owner) : base(owner) { }
		[
		AutoFormatDisable,
		DefaultValue(DefaultOffset), NotifyParentProperty(true),
		JsonBasicProperty
		]
		public int Offset {
			get { return GetIntProperty("Offset", DefaultOffset); }
			set {
				// The value passes through CheckNegativeValue before SetIntProperty writes it.
				CommonUtils.CheckNegativeValue(value, "Offset");
				SetIntProperty("Offset", DefaultOffset, value);
			}
		}
		[
		AutoFormatDisable,
		Localizable(false),
		DefaultValue(DefaultPosition), NotifyParentProperty(true),
		JsonBasicProperty
		]
		public UIElementPosition Position {
			get { return (UIElementPosition)GetEnumProperty("DiscreteAxisDivisionMode", DefaultPosition); }
			set { SetEnumProperty("DiscreteAxisDivisionMode", DefaultPosition, value); }
		}
		[
		AutoFormatDisable,
		DefaultValue(false), NotifyParentProperty(true),
		JsonBasicProperty
		]
		public bool Visible {
			get { return GetBoolProperty("Visible", false); }
			set { SetBoolProperty("Visible", false, value); }
		}
		public override void Assign(PropertiesBase source) {
			base.Assign(source);
			BootstrapChartScrollBarSettings scrollBar = source as BootstrapChartScrollBarSettings;
			// Copying goes through the setters, so the copied Offset is checked again.
			if(scrollBar != null) {
				this.Offset = scrollBar.Offset;
				this.Position = scrollBar.Position;
				this.Visible = scrollBar.Visible;
			}
		}
	}
}
