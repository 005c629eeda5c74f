/*
 * Tests BootstrapCssClasses holders in three areas: copying keys between them with Assign,
 * building the class string for a rendered element, and building the client-side class map. The
 * render and client methods are non-public and are reached through reflection. Renaming one or
 * changing its parameters therefore fails these tests at run time, not at compile time.
 */
using System.Collections.Generic;
using System.Reflection;
using DevExpress.Web;
using DevExpress.Web.Bootstrap;
using Xunit;

namespace Tests {
	public class CssClassesTests {
		static string ForRender(BootstrapCssClasses classes, string key, bool useControl, bool useWithDefault) {
			// Passing the exact parameter types picks the (string, bool, bool) overload. If no
			// method matches, GetMethod returns null and Invoke then throws.
			MethodInfo method = typeof(BootstrapCssClasses).GetMethod("GetCssClassForRender", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(string), typeof(bool), typeof(bool) }, null);
			return (string)method.Invoke(classes, new object[] { key, useControl, useWithDefault });
		}

		[Fact]
		public void AssignCopiesTheDeclaredKeysAndTheControlClass() {
			var owner = new ASPxWebControl();
			var source = new BootstrapButtonCssClasses(owner) { Icon = "i", Text = "t", Control = "c" };
			var target = new BootstrapButtonCssClasses(new ASPxWebControl());
			// The target takes the source's Icon, Text and Control values.
			target.Assign(source);
			Assert.Equal(new[] { "i", "t", "c" }, new[] { target.Icon, target.Text, target.Control });
			// A holder that declares other keys leaves its own as they were.
			var pager = new BootstrapPagerCssClasses(new ASPxWebControl()) { Summary = "s" };
			pager.Assign(source);
			Assert.Equal("s", pager.Summary);
		}

		[Fact]
		public void RenderClassCombinesDefaultCustomAndControlClasses() {
			var owner = new ASPxWebControl { CssClass = "own" };
			var pager = new BootstrapPagerCssClasses(owner) { Summary = "mine" };
			// The parts are joined in this order: the system class, the custom class, and then,
			// when useControl is true, the owner's CssClass.
			Assert.Equal(BootstrapPagerCssClasses.PagerSummarySystemCssClass + " mine", ForRender(pager, "Summary", false, true));
			Assert.Equal(BootstrapPagerCssClasses.PagerSummarySystemCssClass + " mine own", ForRender(pager, "Summary", true, true));
			// Without the default, a custom class replaces it; an empty one falls back to it.
			Assert.Equal("mine", ForRender(pager, "Summary", false, false));
			Assert.Equal(BootstrapPagerCssClasses.PagerEllipsisSystemCssClass, ForRender(pager, "Ellipsis", false, false));
		}

		[Fact]
		public void ClientClassesLeaveOutEmptyEntries() {
			var listEdit = new BootstrapListEditCssClasses(new ASPxWebControl());
			// The map holds only keys that have a non-empty class. Item appears under the key
			// "lbi".
			MethodInfo method = typeof(BootstrapCssClasses).GetMethod("GetClientCssClasses", BindingFlags.Instance | BindingFlags.NonPublic);
			Assert.Empty((IDictionary<string, string>)method.Invoke(listEdit, null));
			listEdit.Item = "row";
			Assert.Equal("row", ((IDictionary<string, string>)method.Invoke(listEdit, null))["lbi"]);
		}
	}
}
