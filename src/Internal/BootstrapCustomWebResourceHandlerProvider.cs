/*
 * Registers two named string-to-string handlers: one returns the current BootstrapMode member
 * name, and the other reports whether checks of references to external scripts are enabled.
 */
using System.Collections.Generic;
using DevExpress.Utils;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap.Internal {
	public sealed class BootstrapCustomWebResourceHandlerProvider : ICustomWebResourceHandlerProvider {
		void ICustomWebResourceHandlerProvider.RegisterCustomWebResourceHandlers(Dictionary<string, Function<string, string>> handlers) {
			// Dictionary.Add throws if either key is already present, so each dictionary can take
			// these handlers only once.
			handlers.Add("BootstrapMode", GetBootstrapModeResourceDelegate());
			handlers.Add("CheckReferences", GetCheckReferencesResourceDelegate());
		}
		static Function<string, string> GetBootstrapModeResourceDelegate() {
			return (p) => BootstrapRenderUtils.BootstrapMode.ToString();
		}
		static Function<string, string> GetCheckReferencesResourceDelegate() {
			// Returns "true" if either setting is on and an empty string otherwise. The parameter
			// p is ignored.
			return (p) => ConfigurationSettings.CheckReferencesToExternalScripts || ASPxWebControl.GlobalCheckReferencesToExternalScripts ? "true" : "";
		}
	}
}
