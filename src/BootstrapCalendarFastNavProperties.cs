/*
 * Sets up calendar fast-navigation settings for Bootstrap, with the in-place month list as the
 * default display mode. It also hides EnablePopupAnimation from the property grid, IntelliSense
 * and designer serialization, while still passing it through to the base.
 */
using System.ComponentModel;

namespace DevExpress.Web.Bootstrap {
	public class BootstrapCalendarFastNavProperties : CalendarFastNavProperties {
		public BootstrapCalendarFastNavProperties()
			: base() {
		}
		public BootstrapCalendarFastNavProperties(IPropertiesOwner owner)
			: base(owner) {
		}
		[DevExpressWebBootstrapLocalizedDescription("BootstrapCalendarFastNavPropertiesDisplayMode"), AutoFormatEnable, DefaultValue(FastNavigationDisplayMode.InplaceMonthList), NotifyParentProperty(true)]
		public override FastNavigationDisplayMode DisplayMode {
			get { return base.DisplayMode; }
			set { base.DisplayMode = value; }
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public bool EnablePopupAnimation {
			get { return base.EnablePopupAnimation; }
			set { base.EnablePopupAnimation = value; }
		}
		/// <summary>
		/// Returns the same mode named in the DefaultValue attribute on DisplayMode, so an
		/// unchanged value is seen as the default and is not serialized.
		/// </summary>
		protected override FastNavigationDisplayMode GetDefaultDisplayMode() {
			return FastNavigationDisplayMode.InplaceMonthList;
		}
	}
}
