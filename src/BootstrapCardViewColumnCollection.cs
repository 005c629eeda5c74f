using System;

using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// Column collection of the Bootstrap card view; only Bootstrap card view columns are known
	/// types.
	/// </summary>
	public class BootstrapCardViewColumnCollection : CardViewColumnCollection {
		public BootstrapCardViewColumnCollection(IWebControlObject webControlObject) : base(webControlObject) { }
		protected override Type GetKnownType() {
			return typeof(BootstrapCardViewColumn);
		}
	}
}
