using System;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// Description of a Bootstrap property, looked up by its key among the localized Bootstrap
	/// descriptions, as DevExpressWebBootstrapLocalizedDescriptionAttribute does.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	class DXBSWebDescriptionAttribute : DevExpressWebBootstrapLocalizedDescriptionAttribute {
		public DXBSWebDescriptionAttribute(string name) : base(name) { }
	}
}
