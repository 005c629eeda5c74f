/*
 * Tag collection with the same constructors as the token collection it extends: empty, from
 * strings, or bound to tag box properties.
 */
namespace DevExpress.Web.Bootstrap {
	public class BootstrapTagCollection : TokenCollection {
		public BootstrapTagCollection() { }
		public BootstrapTagCollection(string[] items) : base(items) { }
		public BootstrapTagCollection(BootstrapTagBoxProperties properties) : base(properties) { }
	}
}
