using System;
using System.IO;
using System.Reflection;
using System.Web.UI;
using DevExpress.Web.Bootstrap;
using DevExpress.Web.Bootstrap.Internal;
using Xunit;

namespace Tests {
	[CollectionDefinition("Bootstrap 4", DisableParallelization = true)]
	public class Bootstrap4Collection { }

	// Renders in Bootstrap 4: the configuration is global, so these tests run alone and put the
	// web.config configuration back when they end.
	[Collection("Bootstrap 4")]
	public class Bootstrap4Tests : IDisposable {
		class Bootstrap4 : IBootstrapConfiguration {
			public BootstrapMode BootstrapMode { get { return BootstrapMode.Bootstrap4; } }
			public BootstrapIconSet BootstrapIconSet { get { return BootstrapIconSet.Embedded; } }
		}
		static readonly PropertyInfo configuration = typeof(BootstrapConfigurationSettings).GetProperty("Configuration", BindingFlags.Static | BindingFlags.NonPublic);
		readonly object saved;
		public Bootstrap4Tests() {
			saved = configuration.GetValue(null);
			configuration.SetValue(null, new Bootstrap4());
		}
		public void Dispose() { configuration.SetValue(null, saved); }
		static string Render(Control control) {
			var writer = new StringWriter();
			control.RenderControl(new HtmlTextWriter(writer));
			return writer.ToString();
		}

		[Fact]
		public void NestedMenuItemsAreDropDownItems() {
			var menu = Behind.Create<BootstrapMenu>();
			menu.ID = "menu1";
			menu.Items.Add("Products").Items.Add("Phones");
			string html = Render(menu);
			Assert.Contains("<li><a class=\"dropdown-item\"><span>Phones</span></a></li>", html);
		}

		[Fact]
		public void InvalidTextBoxMarksItsInputAndFeedback() {
			var textBox = Behind.Create<BootstrapTextBox>();
			textBox.ID = "tb";
			textBox.ValidationSettings.RequiredField.IsRequired = true;
			Assert.False(textBox.Validate());
			string html = Render(textBox);
			Assert.Contains("is-invalid", html);
			Assert.Contains("invalid-feedback", html);
			Assert.DoesNotContain("has-error", html);
		}
	}
}
