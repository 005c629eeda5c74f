using System;
using System.Collections.Specialized;
using System.IO;
using System.Web.UI;
using DevExpress.Web.Bootstrap;
using Xunit;

namespace Tests {
	public class BinaryImageTests {
		static readonly byte[] Png = { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A, 0, 0, 0, 0x0D, 0x49, 0x48, 0x44, 0x52 };
		static string Render(Control control) {
			var writer = new StringWriter();
			control.RenderControl(new HtmlTextWriter(writer));
			return writer.ToString();
		}
		static BootstrapBinaryImage Create() {
			var image = Behind.Create<BootstrapBinaryImage>();
			image.ID = "bi";
			return image;
		}

		[Fact]
		public void ShowsTheBoundBytesAsAnImageWithTheEditButtonsAndUploadControl() {
			var image = Create();
			image.EditingSettings.Enabled = true;
			image.AlternateText = "Logo";
			image.DataBinding += (sender, e) => image.Value = Png;
			image.DataBind();
			string html = Render(image);
			string base64 = Convert.ToBase64String(Png);
			Assert.Contains("<img class=\"img\" src=\"data:image/png;base64," + base64 + "\" alt=\"Logo\" />", html);
			Assert.Contains("<button class=\"btn btn-default\" type=\"button\"><span class=\"dxbs-icon dxbs-icon-folder-open\"></span></button>", html);
			Assert.Contains("<button class=\"btn btn-default\" type=\"button\"><span class=\"dxbs-icon dxbs-icon-remove\"></span></button>", html);
			Assert.Contains("<div id=\"bi_UC\" style=\"display:none;\">\n\t\t<input class=\"form-control\" type=\"file\" name=\"bi\" accept=\".jpg,.jpeg,.jpe,.gif,.png,.bmp\" />", html);
			Assert.Contains("<input type=\"hidden\" name=\"bi\" value=\"" + base64 + "\" />", html);
			Assert.Contains("var dxo = new dx.BootstrapClientBinaryImage('bi');", html);
		}

		[Fact]
		public void WithoutAnImageShowsTheEmptyImageOrElseTheEmptyText() {
			var image = Create();
			image.EmptyImageUrl = "empty.png";
			image.EditingSettings.Enabled = true;
			string html = Render(image);
			Assert.Contains("<img class=\"img\" src=\"empty.png\" alt=\"\" />", html);
			Assert.DoesNotContain("dxbs-icon-remove", html);
			var text = Create();
			text.EditingSettings.EmptyValueText = "No logo";
			html = Render(text);
			Assert.Contains("<span>No logo</span>", html);
			Assert.DoesNotContain("<img", html);
			Assert.DoesNotContain("type=\"file\"", html);
		}

		[Fact]
		public void APostedValueReplacesOrDeletesTheImage() {
			var image = Create();
			var handler = (IPostBackDataHandler)image;
			Assert.True(handler.LoadPostData("bi", new NameValueCollection { { "bi", Convert.ToBase64String(Png) } }));
			Assert.Equal(Png, image.ContentBytes);
			Assert.False(handler.LoadPostData("bi", new NameValueCollection { { "bi", Convert.ToBase64String(Png) } }));
			Assert.True(handler.LoadPostData("bi", new NameValueCollection { { "bi", "" } }));
			Assert.Null(image.ContentBytes);
		}

		// Through a page: a posted delete shows the empty text without the delete button, and an
		// upload to the empty image shows the image and its delete button, each in that answer.
		[Fact]
		public void APostedChangeShowsInTheSameAnswer() {
			string base64 = Convert.ToBase64String(Png);
			var answers = PageSite.Chain(@"<%@ Page Language=""C#"" %>
<%@ Import Namespace=""DevExpress.Web.Bootstrap"" %>
<script runat=""server"">
	BootstrapBinaryImage image;
	protected void Page_Init(object sender, EventArgs e) {
		image = Tests.Behind.Create<BootstrapBinaryImage>(); image.ID = ""bi1"";
		image.EditingSettings.Enabled = true; image.EditingSettings.EmptyValueText = ""No photo"";
		form1.Controls.Add(image);
	}
	protected void Page_Load(object sender, EventArgs e) {
		if(!IsPostBack) image.ContentBytes = Convert.FromBase64String(""" + base64 + @""");
	}
</script>
<html><body><form id=""form1"" runat=""server""></form></body></html>", "bi1=", "bi1=" + base64);
			Assert.Contains("<span>No photo</span>", answers[1]);
			Assert.DoesNotContain("<img", answers[1]);
			Assert.DoesNotContain("dxbs-icon-remove", answers[1]);
			Assert.Contains("<img class=\"img\" src=\"data:image/png;base64," + base64 + "\"", answers[2]);
			Assert.Contains("dxbs-icon-remove", answers[2]);
		}
	}
}
