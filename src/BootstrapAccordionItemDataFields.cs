using System.ComponentModel;
using System.Web.UI.Design;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// The data fields of a bound accordion item. The icon class is read from IconCssClassField,
	/// or from the "IconCssClass" field when none is named, so the field name used in binding is
	/// never null.
	/// </summary>
	public class BootstrapAccordionItemDataFields : NavBarItemDataFields {
		public const string DefaultIconCssClassFieldName = "IconCssClass";
		public BootstrapAccordionItemDataFields(BootstrapAccordion accordion) : base(accordion) { }
		[
		DefaultValue(""),
		Localizable(false),
		AutoFormatDisable,
		NotifyParentProperty(true),
		TypeConverter(typeof(DataSourceViewSchemaConverter)),
		DevExpressWebBootstrapLocalizedDescription("BootstrapAccordionItemDataFieldsIconCssClassField")
		]
		public string IconCssClassField {
			get { return GetStringProperty("IconCssClassField", string.Empty); }
			set {
				SetStringProperty("IconCssClassField", string.Empty, value);
				Changed();
			}
		}
		protected internal string iconCssClassFieldName {
			get { return string.IsNullOrEmpty(IconCssClassField) ? DefaultIconCssClassFieldName : IconCssClassField; }
		}
	}
}
