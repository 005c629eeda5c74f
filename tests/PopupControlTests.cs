/*
 * Checks the Bootstrap popup's modal markup, its client-script settings and how it routes
 * callbacks and commands. Create puts literal text into one content control of a popup with ID
 * "popup1". Render removes every newline together with its surrounding whitespace, so the nested
 * dialog divs compare as one line. Event tests call the callback handler directly, or fire a
 * command from a button inside the content after rendering.
 */
using System.IO;
using System.Text.RegularExpressions;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web;
using DevExpress.Web.Bootstrap;
using Xunit;

namespace Tests {
	public class PopupControlTests {
		static string Render(Control control) {
			var writer = new StringWriter();
			control.RenderControl(new HtmlTextWriter(writer));
			// Only whitespace runs that contain a newline are removed; spaces within a line, such
			// as between attributes, stay.
			return Regex.Replace(writer.ToString(), @"\s*\n\s*", "");
		}
		static BootstrapPopupControl Create(string content) {
			var popup = Behind.Create<BootstrapPopupControl>();
			popup.ID = "popup1";
			var contentControl = new ContentControl();
			contentControl.Controls.Add(new LiteralControl(content));
			popup.ContentCollection.Add(contentControl);
			return popup;
		}
		/// <summary>
		/// Exposes the protected OnCommand so a test can raise a command without a real postback.
		/// </summary>
		class CommandButton : Button {
			public void Fire() { OnCommand(new CommandEventArgs("Save", "42")); }
		}

		[Fact]
		public void ModalPopupRendersBootstrapDialogAndClientObject() {
			var popup = Create("Body text");
			popup.HeaderText = "Title";
			popup.ShowFooter = true;
			popup.FooterText = "Footer text";
			popup.Modal = true;
			popup.PopupElementCssSelector = "#show .btn";
			// Large sizing adds modal-lg to the dialog. The ModalBackground class is not rendered;
			// it reaches the client as the overlay's cssClass.
			popup.SettingsBootstrap.Sizing = BootstrapPopupControlSizing.Large;
			popup.CssClasses.ModalBackground = "my-overlay";
			string html = Render(popup);
			Assert.Contains("<div class=\"modal dxbs-popup\" id=\"popup1\" role=\"dialog\" tabindex=\"-1\">", html);
			Assert.Contains("<div class=\"modal-dialog modal-lg\"><div class=\"modal-content\"><div class=\"modal-header\">", html);
			Assert.Contains("<button class=\"close\" type=\"button\" aria-label=\"Close\"><span aria-hidden=\"true\">&times;</span></button>", html);
			Assert.Contains("<h4 class=\"modal-title\">Title</h4>", html);
			Assert.Contains("<div class=\"modal-body\">Body text</div><div class=\"modal-footer\">Footer text</div></div></div></div>", html);
			Assert.Contains("var dxo = new dx.BootstrapClientPopupControl('popup1');", html);
			Assert.Contains("dxo.popupElementID = \"#show .btn\";", html);
			Assert.Contains("dxo.overlay = {\"cssClass\":\"my-overlay\"};", html);
			Assert.Contains("dxo.width = null;", html);
		}

		[Fact]
		public void WidthGoesToTheDialogAndTheClientWhenSet() {
			var popup = Create("x");
			// With default settings the dialog has no size class or inline width, and the client
			// script omits both width and overlay.
			string html = Render(popup);
			Assert.Contains("<div class=\"modal-dialog\">", html);
			Assert.DoesNotContain("dxo.width", html);
			Assert.DoesNotContain("dxo.overlay", html);

			popup = Create("x");
			// A width of 500 pixels goes inline on the dialog, after the modal-sm sizing class,
			// and also reaches the client as the string "500px".
			popup.Width = Unit.Pixel(500);
			popup.SettingsBootstrap.Sizing = BootstrapPopupControlSizing.Small;
			html = Render(popup);
			Assert.Contains("<div class=\"modal-dialog modal-sm\" style=\"width:500px;\">", html);
			Assert.Contains("dxo.width = \"500px\";", html);
		}

		[Fact]
		public void AdaptivePopupGetsOverlayWithoutModal() {
			var popup = Create("x");
			// Adaptive mode Always gives the client an empty overlay object even though Modal is
			// off.
			popup.SettingsAdaptivity.Mode = PopupControlAdaptivityMode.Always;
			Assert.Contains("dxo.overlay = {};", Render(popup));
		}

		[Fact]
		public void HeaderIsEncodedAndItsPartsFollowTheSettings() {
			var popup = Create("x");
			// The header text is encoded, and each CssClasses entry is appended after the built-in
			// class of its part. No footer is rendered because ShowFooter is left off.
			popup.HeaderText = "<b>Title</b>";
			popup.CssClasses.Header = "hdr";
			popup.CssClasses.CloseButton = "cls";
			popup.CssClasses.Content = "cnt";
			popup.CssClasses.Dialog = "dlg";
			string html = Render(popup);
			Assert.Contains("<div class=\"modal-dialog dlg\">", html);
			Assert.Contains("<div class=\"modal-header hdr\">", html);
			Assert.Contains("class=\"close cls\"", html);
			Assert.Contains("&lt;b&gt;Title&lt;/b&gt;", html);
			Assert.Contains("<div class=\"modal-body cnt\">x</div>", html);
			Assert.DoesNotContain("modal-footer", html);

			popup = Create("x");
			popup.ShowCloseButton = false;
			// The whole markup is searched for "close", so no other part of the default popup may
			// contain that word.
			Assert.DoesNotContain("close", Render(popup));
			popup = Create("x");
			popup.ShowHeader = false;
			Assert.DoesNotContain("modal-header", Render(popup));
		}

		[Fact]
		public void CallbackReachesTheCallbackHandlerWithItsParameter() {
			var popup = Create("x");
			string parameter = null;
			// The whole argument, colon and all, reaches the handler as Parameter.
			popup.Callback += (s, e) => parameter = e.Parameter;
			((ICallbackEventHandler)popup).RaiseCallbackEvent("refresh:7");
			Assert.Equal("refresh:7", parameter);
		}

		[Fact]
		public void CommandInsideTheContentReachesPopupCommand() {
			var popup = Create("x");
			var button = new CommandButton { ID = "save" };
			popup.ContentCollection[0].Controls.Add(button);
			// Rendering attaches the content tree under the popup before the command fires, so the
			// command can bubble up to PopupCommand. The handler is attached after rendering.
			Render(popup);
			BootstrapPopupControlCommandEventArgs args = null;
			popup.PopupCommand += (s, e) => args = e;
			button.Fire();
			Assert.Equal("Save", args.CommandName);
			Assert.Equal("42", args.CommandArgument);
			Assert.Same(button, args.CommandSource);
		}
	}
}
