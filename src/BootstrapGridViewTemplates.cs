/*
 * Gives the Bootstrap grid its own templates type; it adds nothing to GridViewTemplates.
 */
using DevExpress.Web;

namespace DevExpress.Web.Bootstrap {
	public class BootstrapGridViewTemplates : GridViewTemplates {
		public BootstrapGridViewTemplates(IPropertiesOwner owner)
			: base(owner) {
		}
	}
}
