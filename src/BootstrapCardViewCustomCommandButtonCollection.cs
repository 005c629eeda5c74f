using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// The custom buttons of a Bootstrap card view command item, kept by the base collection.
	/// </summary>
	public class BootstrapCardViewCustomCommandButtonCollection : CardViewCustomCommandButtonCollection {
		public BootstrapCardViewCustomCommandButtonCollection(IWebControlObject owner) : base(owner) { }
	}
}
