/*
 * Tests the Bootstrap tab and page controls: markup, activation and click callbacks, icon data
 * binding, per-tab classes and links, command bubbling, and posted values inside a page. Render
 * strips whitespace between tags so whole fragments can be compared as one string. Callback drives
 * a control with arguments such as ACTIVATE:1 or CLICK:1. Raiser bubbles any event up to the
 * control it is added to. The last test hands a full page and its post data to PageSite.Chain and
 * checks the responses it returns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web;
using DevExpress.Web.Bootstrap;
using Xunit;

namespace Tests {
	public class TabControlTests {
		/// <summary>
		/// The pattern removes whitespace only after '&gt;' or before '&lt;', so text inside a
		/// span, such as "first page", keeps its spaces.
		/// </summary>
		static string Render(Control control) {
			var writer = new StringWriter();
			control.RenderControl(new HtmlTextWriter(writer));
			// Without the line breaks and indents that the writer puts around tags.
			return System.Text.RegularExpressions.Regex.Replace(writer.ToString(), "(?<=>)\\s+|\\s+(?=<)", "");
		}
		/// <summary>
		/// Only RaiseCallbackEvent is called and no callback result is requested, so the tests
		/// check the control's state and its events afterwards.
		/// </summary>
		static void Callback(Control control, string argument) {
			((ICallbackEventHandler)control).RaiseCallbackEvent(argument);
		}
		/// <summary>
		/// Text, TabIconCssClass and ActiveTabIconCssClass match the field names the tab control
		/// reads by default, while Icon is read only after the field properties name it.
		/// </summary>
		class Row {
			public string Text { get; set; }
			public string TabIconCssClass { get; set; }
			public string ActiveTabIconCssClass { get; set; }
			public string Icon { get; set; }
		}
		/// <summary>
		/// RaiseBubbleEvent is protected, so this subclass exposes it. Once added to a control's
		/// Controls, Fire sends the event up to that parent.
		/// </summary>
		class Raiser : Control {
			public void Fire(EventArgs args) { RaiseBubbleEvent(this, args); }
		}
		static BootstrapTabControl CreateTabControl() {
			var tabControl = Behind.Create<BootstrapTabControl>();
			tabControl.ID = "tabs1";
			return tabControl;
		}
		static BootstrapPageControl CreatePageControl() {
			var pageControl = Behind.Create<BootstrapPageControl>();
			pageControl.ID = "pages1";
			return pageControl;
		}
		/// <summary>
		/// The literal inside the ContentControl is exactly what appears inside the page's tab-pane
		/// div.
		/// </summary>
		static BootstrapTabPage AddPage(BootstrapPageControl pageControl, string text, string content) {
			BootstrapTabPage page = pageControl.TabPages.Add(text);
			var contentControl = new ContentControl();
			contentControl.Controls.Add(new LiteralControl(content));
			page.ContentCollection.Add(contentControl);
			return page;
		}

		[Fact]
		public void TabControlRendersBootstrapTabsWithTheActiveOneMarked() {
			var tabControl = CreateTabControl();
			tabControl.Tabs.Add("Home", "home", "fa fa-home");
			tabControl.Tabs.Add("Mail").Badge.Text = "4";
			tabControl.Tabs.Add("Help");
			// ActiveTabIndex is zero-based, so 1 marks Mail, whose badge span follows its text
			// span.
			tabControl.ActiveTabIndex = 1;
			string html = Render(tabControl);
			Assert.StartsWith("<div class=\"dxbs-tabs\" id=\"tabs1\"><ul class=\"nav nav-tabs\">"
				+ "<li><a><span class=\"image fa fa-home\"></span><span>Home</span></a></li>"
				+ "<li class=\"active\"><a><span>Mail</span><span class=\"badge\">4</span></a></li>"
				+ "<li><a><span>Help</span></a></li></ul></div>", html);
			// Tabs added without a navigate URL render bare anchors.
			Assert.DoesNotContain("href", html);
			Assert.Contains("var dxo = new dx.BootstrapClientTabControl('tabs1');", html);
			Assert.Contains("dxo.activeTabIndex = 1;", html);
		}

		[Fact]
		public void PageControlRendersEachPageWithTheActiveOneShown() {
			var pageControl = CreatePageControl();
			pageControl.CssClasses.Content = "pages";
			AddPage(pageControl, "First", "first page");
			AddPage(pageControl, "Second", "second page");
			// Every page's content is rendered and only the active one gets the active class. The
			// Content class is appended to tab-content on the wrapper.
			pageControl.ActiveTabIndex = 1;
			string html = Render(pageControl);
			Assert.StartsWith("<div class=\"dxbs-tabs\" id=\"pages1\"><ul class=\"nav nav-tabs\">"
				+ "<li><a><span>First</span></a></li><li class=\"active\"><a><span>Second</span></a></li></ul>"
				+ "<div class=\"tab-content pages\"><div class=\"tab-pane\">first page</div>"
				+ "<div class=\"tab-pane active\">second page</div></div></div>", html);
			Assert.Contains("var dxo = new dx.BootstrapClientPageControl('pages1');", html);
		}

		[Fact]
		public void CancelledActiveTabChangingKeepsTheActiveTab() {
			var tabControl = CreateTabControl();
			tabControl.Tabs.Add("Home");
			tabControl.Tabs.Add("Mail");
			var pageControl = CreatePageControl();
			AddPage(pageControl, "First", "first page");
			AddPage(pageControl, "Second", "second page");
			var log = new List<string>();
			bool cancel = true;
			// The shared cancel flag lets the same handlers refuse the first pair of callbacks and
			// allow the second pair.
			tabControl.ActiveTabChanging += (s, e) => { log.Add("tab changing " + e.Tab.Text); e.Cancel = cancel; };
			tabControl.ActiveTabChanged += (s, e) => log.Add("tab changed " + e.Tab.Text);
			pageControl.ActiveTabChanging += (s, e) => { log.Add("page changing " + e.Tab.Text); e.Cancel = cancel; };
			pageControl.ActiveTabChanged += (s, e) => log.Add("page changed " + e.Tab.Text);
			// While cancel is true, each Changing handler runs but no Changed follows, and both
			// active indexes stay 0.
			Callback(tabControl, "ACTIVATE:1");
			Callback(pageControl, "ACTIVATE:1");
			Assert.Equal(0, tabControl.ActiveTabIndex);
			Assert.Equal(0, pageControl.ActiveTabIndex);
			Assert.Contains("<div class=\"tab-pane active\">first page</div>", Render(pageControl));
			cancel = false;
			Callback(tabControl, "ACTIVATE:1");
			Callback(pageControl, "ACTIVATE:1");
			Assert.Equal(1, tabControl.ActiveTabIndex);
			Assert.Contains("<li class=\"active\"><a><span>Mail</span></a></li>", Render(tabControl));
			Assert.Contains("<div class=\"tab-pane active\">second page</div>", Render(pageControl));
			// Cancelled callbacks logged only Changing entries, and each allowed one logged
			// Changing before Changed.
			Assert.Equal(new[] { "tab changing Mail", "page changing Second", "tab changing Mail", "tab changed Mail", "page changing Second", "page changed Second" }, log);
		}

		[Fact]
		public void BoundTabsReadIconFieldsByTheirDefaultNamesUnlessNamed() {
			var tabControl = CreateTabControl();
			var bound = new List<string>();
			tabControl.TabDataBound += (s, e) => bound.Add(e.Tab.Text + ": " + e.Tab.TabIconCssClass + ", " + e.Tab.ActiveTabIconCssClass);
			tabControl.DataSource = new[] {
				new Row { Text = "Home", TabIconCssClass = "fa fa-home", ActiveTabIconCssClass = "fa fa-home-on", Icon = "fa fa-named" },
				new Row { Text = "Mail", TabIconCssClass = "fa fa-mail" }
			};
			// Mail has no active icon in its row, so the second part of its logged entry is empty.
			tabControl.DataBind();
			Assert.Equal(new[] { "Home: fa fa-home, fa fa-home-on", "Mail: fa fa-mail, " }, bound);
			// The active tab shows its active icon; a tab without one shows its icon when active.
			Assert.Contains("<li class=\"active\"><a><span class=\"image fa fa-home-on\"></span><span>Home</span></a></li>"
				+ "<li><a><span class=\"image fa fa-mail\"></span><span>Mail</span></a></li>", Render(tabControl));
			tabControl.ActiveTabIndex = 1;
			Assert.Contains("<li class=\"active\"><a><span class=\"image fa fa-mail\"></span>", Render(tabControl));

			// Pointing both field properties at Icon and binding again gives the first tab the
			// Icon value for both its icons.
			tabControl.TabIconCssClassField = "Icon";
			tabControl.ActiveTabIconCssClassField = "Icon";
			tabControl.DataBind();
			Assert.Equal("fa fa-named", tabControl.Tabs[0].TabIconCssClass);
			Assert.Equal("fa fa-named", tabControl.Tabs[0].ActiveTabIconCssClass);
		}

		[Fact]
		public void TabsTakeTheirClassesAndLinks() {
			var tabControl = CreateTabControl();
			// The control-wide Tab class comes first, then the tab's own class, then ActiveTab,
			// the tab's active class and the plain active class; a disabled tab adds disabled.
			tabControl.CssClasses.Tab = "t";
			tabControl.CssClasses.ActiveTab = "at";
			// The fourth and fifth arguments become the anchor's href and target; the empty icon
			// class adds no image span.
			BootstrapTab home = tabControl.Tabs.Add("Home", "home", "", "/home", "_blank");
			home.TabCssClass = "own";
			home.ActiveTabCssClass = "own-active";
			home.TextCssClass = "text";
			BootstrapTab mail = tabControl.Tabs.Add("Mail");
			mail.TabCssClass = "own";
			mail.ActiveTabCssClass = "own-active";
			tabControl.Tabs.Add("Off").Enabled = false;
			Assert.Contains("<li class=\"t own at own-active active\"><a href=\"/home\" target=\"_blank\"><span class=\"text\">Home</span></a></li>"
				+ "<li class=\"t own\"><a><span>Mail</span></a></li>"
				+ "<li class=\"t disabled\"><a><span>Off</span></a></li>", Render(tabControl));
		}

		[Fact]
		public void ClicksAndCommandsReachHandlersAsBootstrapArguments() {
			var tabControl = CreateTabControl();
			tabControl.Tabs.Add("Home");
			BootstrapTab mail = tabControl.Tabs.Add("Mail");
			var pageControl = CreatePageControl();
			AddPage(pageControl, "First", "first page");
			BootstrapTabPage second = AddPage(pageControl, "Second", "second page");
			var log = new List<string>();
			// Both click handlers cancel, so the clicks are logged but neither control's active
			// index moves.
			tabControl.TabClick += (s, e) => { log.Add("tab click " + e.Tab.Text); e.Cancel = true; };
			tabControl.TabCommand += (s, e) => log.Add("tab command " + e.Tab.Text + " " + e.CommandName + " " + e.CommandArgument);
			pageControl.TabClick += (s, e) => { log.Add("page click " + e.Tab.Text); e.Cancel = true; };
			pageControl.TabCommand += (s, e) => log.Add("page command " + e.Tab.Text + " " + e.CommandName);
			Callback(tabControl, "CLICK:1");
			Callback(pageControl, "CLICK:1");
			// A cancelled click does not change the active tab.
			Assert.Equal(0, tabControl.ActiveTabIndex);
			Assert.Equal(0, pageControl.ActiveTabIndex);
			var tabRaiser = new Raiser();
			tabControl.Controls.Add(tabRaiser);
			// The command arrives as a bubbled event from a child rather than a callback, and
			// TabCommand receives the tab, name and argument from the wrapped CommandEventArgs.
			tabRaiser.Fire(new TabControlCommandEventArgs(mail, tabRaiser, new CommandEventArgs("Open", "x")));
			var pageRaiser = new Raiser();
			pageControl.Controls.Add(pageRaiser);
			pageRaiser.Fire(new TabControlCommandEventArgs(second, pageRaiser, new CommandEventArgs("Close", null)));
			Assert.Equal(new[] { "tab click Mail", "page click Second", "tab command Mail Open x", "page command Second Close" }, log);
		}

		// Through the page life cycle: a text box in a page control's page and one in a form layout
		// item read their posted values, and a button's command in the page raises TabCommand.
		[Fact]
		public void ContentInsideControlsGetsPostedValuesAndEvents() {
			// The layout item's editor has no ID, so its posted key comes from the name the layout
			// generates, which answers[0] confirms before the post uses it. The required field is
			// given a value, so it reports IsValid as True.
			List<string> answers = PageSite.Chain(@"<%@ Page Language=""C#"" %>
<%@ Import Namespace=""DevExpress.Web.Bootstrap"" %>
<script runat=""server"">
	protected void Page_Init(object sender, EventArgs e) {
		var pageControl = Tests.Behind.Create<BootstrapPageControl>();
		pageControl.ID = ""pc"";
		var content = new DevExpress.Web.ContentControl();
		var name = Tests.Behind.Create<BootstrapTextBox>();
		name.ID = ""name"";
		name.ValueChanged += (s, a) => Response.Write(""[page "" + name.Text + ""]"");
		content.Controls.Add(name);
		content.Controls.Add(new Button { ID = ""save"", CommandName = ""Save"", CommandArgument = ""7"" });
		pageControl.TabPages.Add(""Person"", ""person"").ContentCollection.Add(content);
		pageControl.TabCommand += (s, a) => Response.Write(""[command "" + a.CommandName + "" "" + a.CommandArgument + "" "" + a.Tab.Name + ""]"");
		form1.Controls.Add(pageControl);
		var layout = Tests.Behind.Create<BootstrapFormLayout>();
		layout.ID = ""fl"";
		var item = new BootstrapLayoutItem(""Name"", ""Name"");
		var nested = Tests.Behind.Create<BootstrapTextBox>();
		nested.ValidationSettings.RequiredField.IsRequired = true;
		nested.ValueChanged += (s, a) => Response.Write(""[layout "" + nested.Text + "" "" + nested.IsValid + ""]"");
		item.NestedControlContainer.Controls.Add(nested);
		layout.Items.Add(item);
		form1.Controls.Add(layout);
	}
</script>
<html><body><form id=""form1"" runat=""server""></form></body></html>", "pc$name=Grace&&fl$LI0_E=Ann Lee&&pc$save=x");
			Assert.Contains("name=\"fl$LI0_E\"", answers[0]);
			// Both value changes are written before the button's command, and the tab's Name, not
			// its text, identifies it.
			Assert.StartsWith("[page Grace][layout Ann Lee True][command Save 7 person]", answers[1]);
			Assert.Contains("name=\"pc$name\" value=\"Grace\"", answers[1]);
			Assert.Contains("name=\"fl$LI0_E\" value=\"Ann Lee\"", answers[1]);
		}
	}
}
