using System.ComponentModel;
using System.Web.UI.Design;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// The data fields of a bound accordion group. The header icon class is read from
	/// HeaderIconCssClassField, or from the "HeaderIconCssClass" field when none is named, so the
	/// field name used in binding is never null.
	/// </summary>
	public class BootstrapAccordionGroupDataFields : NavBarGroupDataFields {
		public const string DefaultHeaderIconCssClassFieldName = "HeaderIconCssClass";
		public BootstrapAccordionGroupDataFields(BootstrapAccordion accordion) : base(accordion) { }
		[
		DefaultValue(""),
		Localizable(false),
		AutoFormatDisable,
		NotifyParentProperty(true),
		TypeConverter(typeof(DataSourceViewSchemaConverter)),
		DevExpressWebBootstrapLocalizedDescription("BootstrapAccordionGroupDataFieldsHeaderIconCssClassField")
		]
		public string HeaderIconCssClassField {
			get { return GetStringProperty("HeaderIconCssClassField", string.Empty); }
			set {
				SetStringProperty("HeaderIconCssClassField", string.Empty, value);
				Changed();
			}
		}
		protected internal string headerIconCssClassFieldName {
			get { return string.IsNullOrEmpty(HeaderIconCssClassField) ? DefaultHeaderIconCssClassFieldName : HeaderIconCssClassField; }
		}
	}
}
