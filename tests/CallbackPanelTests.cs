using System.IO;
using System.Text.RegularExpressions;
using System.Web.UI;
using DevExpress.Web;
using DevExpress.Web.Bootstrap;
using Xunit;

namespace Tests {
	public class CallbackPanelTests {
		static string Render(Control control) {
			var writer = new StringWriter();
			control.RenderControl(new HtmlTextWriter(writer));
			return Regex.Replace(writer.ToString(), @"\s*\n\s*", "");
		}
		static BootstrapCallbackPanel Create(LiteralControl literal) {
			var panel = Behind.Create<BootstrapCallbackPanel>();
			panel.ID = "panel1";
			var content = new ContentControl();
			content.Controls.Add(literal);
			panel.ContentCollection.Add(content);
			return panel;
		}

		[Fact]
		public void CallbackReturnsTheContentTheHandlerChanged() {
			var literal = new LiteralControl("Before");
			var panel = Create(literal);
			string parameter = null;
			panel.Callback += (s, e) => {
				parameter = e.Parameter;
				literal.Text = "Hello, " + e.Parameter;
			};
			var handler = (ICallbackEventHandler)panel;
			handler.RaiseCallbackEvent("Ann");
			Assert.Equal("Ann", parameter);
			Assert.Equal("Hello, Ann", handler.GetCallbackResult());
		}

		[Fact]
		public void RendersContentInADivWithTheClientObject() {
			var panel = Create(new LiteralControl("Text"));
			string html = Render(panel);
			Assert.StartsWith("<div id=\"panel1\">Text</div><script", html);
			Assert.Contains("var dxo = new dx.BootstrapClientCallbackPanel('panel1');", html);
			Assert.Contains("dxo.hideContentOnCallback = false;", html);
		}

		[Fact]
		public void HiddenPanelKeepsItsContentAndHideContentOnCallbackIsLeftToTheClient() {
			var panel = Create(new LiteralControl("Text"));
			panel.ClientVisible = false;
			panel.HideContentOnCallback = true;
			string html = Render(panel);
			Assert.Contains("style=\"display:none;\">Text</div>", html);
			Assert.DoesNotContain("hideContentOnCallback", html);
		}
	}
}
