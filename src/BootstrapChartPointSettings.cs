/*
 * Holds the point marker settings a chart serializes to JSON: size, symbol, visibility and CSS
 * class. The defaults are 12, Circle, true and an empty string. Values live in the base
 * PropertiesBase storage under their property names. Size is checked with
 * CommonUtils.CheckNegativeValue before it is stored. Assign copies all four settings from another
 * instance of this type.
 */
namespace DevExpress.Web.Bootstrap {
	using System.ComponentModel;
	using DevExpress.Web.Bootstrap.Internal;
	using DevExpress.Web.Internal;

	public class BootstrapChartPointSettings : JsonProperties {
		internal const int DefaultSize = 12;
		internal const ChartPointSymbol DefaultSymbol = ChartPointSymbol.Circle;
		public BootstrapChartPointSettings(IPropertiesOwner owner) : base(owner) { }
		[	AutoFormatDisable(), NotifyParentProperty(true), DefaultValue(DefaultSize), JsonBasicProperty]
		public int Size {
			get { return GetIntProperty("Size", DefaultSize); }
			// The int is widened to double for the shared negative-value check, which runs before
			// anything is stored.
			set { CommonUtils.CheckNegativeValue((double)value, "Size"); SetIntProperty("Size", DefaultSize, value); }
		}
		[	Localizable(false), NotifyParentProperty(true), JsonBasicProperty,
			AutoFormatDisable(), DefaultValue(DefaultSymbol)]
		public ChartPointSymbol Symbol {
			get { return (ChartPointSymbol) GetEnumProperty("Symbol", DefaultSymbol); }
			set { SetEnumProperty("Symbol", DefaultSymbol, value); }
		}
		[	DefaultValue(true), JsonBasicProperty, NotifyParentProperty(true),
			AutoFormatDisable()]
		public bool Visible {
			get { return GetBoolProperty("Visible", true); }
			set { SetBoolProperty("Visible", true, value); }
		}
		[	NotifyParentProperty(true), global::DevExpressWebBootstrapLocalizedDescription("BootstrapChartPointSettingsCssClass"),
			DefaultValue(""), Localizable(false), AutoFormatEnable()]
		public virtual string CssClass {
			get { return GetStringProperty("CssClass", ""); }
			set { SetStringProperty("CssClass", "", value); }
		}
		/// <summary>
		/// Size is copied through its setter, so it passes the same negative check as direct
		/// assignment.
		/// </summary>
		public override void Assign(PropertiesBase source) {
			base.Assign(source);
			BootstrapChartPointSettings item = source as BootstrapChartPointSettings;
			if(item != null) {
				Size = item.Size;
				Symbol = item.Symbol;
				Visible = item.Visible;
				CssClass = item.CssClass;
			}
		}
	}
}
