using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests {
	// Pages driven as a browser does (PageSite): what a control holds comes back after a postback.
	public class PostbackTests {
		const string Head = "<%@ Page Language=\"C#\" %>\n<%@ Import Namespace=\"DevExpress.Web.Bootstrap\" %>\n<script runat=\"server\">\n";
		const string Form = "</script>\n<html><body><form id=\"form1\" runat=\"server\">{0}</form></body></html>";
		internal static string Page(string code, string markup = "") { return Head + code + string.Format(Form, markup); }
		const string Fruits = "new[] { new { Name = \"apple\", Text = \"Apple\" }, new { Name = \"plum\", Text = \"Plum\" } }";

		[Fact]
		public void ItemsBoundOnTheFirstGetOnlyOrByDataSourceIdComeBackAfterAPostback() {
			var answers = PageSite.Chain(Page(@"
	BootstrapMenu menu, siteMenu; BootstrapTabControl tabs; BootstrapListBox list; BootstrapTreeView tree;
	protected void Page_Init(object sender, EventArgs e) {
		menu = Tests.Behind.Create<BootstrapMenu>(); menu.ID = ""menu1""; menu.Items.Add(""A""); menu.Items.Add(""B""); menu.Items.Add(""C"");
		menu.ItemClick += (s, a) => Response.Write(""[menu "" + a.Item.Name + ""]"");
		siteMenu = Tests.Behind.Create<BootstrapMenu>(); siteMenu.ID = ""menu2""; siteMenu.DataSourceID = ""xml1"";
		tabs = Tests.Behind.Create<BootstrapTabControl>(); tabs.ID = ""tabs1"";
		tabs.TabClick += (s, a) => Response.Write(""[tab "" + a.Tab.Name + ""]"");
		list = Tests.Behind.Create<BootstrapListBox>(); list.ID = ""list1""; list.TextField = ""Text""; list.ValueField = ""Name"";
		list.SelectedIndexChanged += (s, a) => Response.Write(""[list "" + list.Value + ""]"");
		tree = Tests.Behind.Create<BootstrapTreeView>(); tree.ID = ""tree1"";
		tree.NodeClick += (s, a) => Response.Write(""[tree "" + a.Node.Name + ""]"");
		foreach(Control control in new Control[] { menu, siteMenu, tabs, list, tree }) form1.Controls.Add(control);
	}
	protected void Page_Load(object sender, EventArgs e) {
		if(IsPostBack) return;
		menu.DataSource = tabs.DataSource = list.DataSource = tree.DataSource = " + Fruits + @";
		menu.DataBind(); tabs.DataBind(); list.DataBind(); tree.DataBind();
	}
", "<asp:XmlDataSource ID=\"xml1\" runat=\"server\" XPath=\"/m/i\"><Data><m><i Text=\"Home\"/><i Text=\"About\"><i Text=\"Team\"/></i></m></Data></asp:XmlDataSource>"),
				"__EVENTTARGET=menu1&&__EVENTARGUMENT=CLICK:1&&list1=plum",
				"__EVENTTARGET=tabs1&&__EVENTARGUMENT=CLICK:1",
				"__EVENTTARGET=tree1&&__EVENTARGUMENT=CLICK:1");
			Assert.Contains("<span>Team</span>", answers[0]);
			Assert.StartsWith("[list plum][menu plum]", answers[1]);
			Assert.Contains("<a class=\"active list-group-item\"><span>Plum</span>", answers[1]);
			Assert.StartsWith("[tab plum]", answers[2]);
			Assert.StartsWith("[tree plum]", answers[3]);
			Assert.Equal(4, Regex.Matches(answers[3], "<span>Plum</span>").Count);
			Assert.Contains("<span>Team</span>", answers[3]);
			Assert.DoesNotContain("<span>C</span>", answers[3]);
		}

		[Fact]
		public void IconsOfItemsBoundOnTheFirstGetOnlyComeBackAfterAPostback() {
			var answers = PageSite.Chain(Page(@"
	BootstrapMenu menu;
	protected void Page_Init(object sender, EventArgs e) {
		menu = Tests.Behind.Create<BootstrapMenu>(); menu.ID = ""menu1"";
		menu.ItemClick += (s, a) => Response.Write(""[menu "" + ((BootstrapMenuItem)a.Item).IconCssClass + ""]"");
		form1.Controls.Add(menu);
	}
	protected void Page_Load(object sender, EventArgs e) {
		if(!IsPostBack) { menu.DataSource = new[] { new { Text = ""Home"", IconCssClass = ""fa fa-home"" }, new { Text = ""User"", IconCssClass = ""fa fa-user"" } }; menu.DataBind(); }
	}
"), "__EVENTTARGET=menu1&&__EVENTARGUMENT=CLICK:1");
			Assert.Contains("<span class=\"image fa fa-user\"></span>", answers[0]);
			Assert.StartsWith("[menu fa fa-user]", answers[1]);
			var icons = new Regex("<span class=\"image [^\"]*\"></span>");
			Assert.Equal(icons.Matches(answers[0]).Cast<Match>().Select(m => m.Value), icons.Matches(answers[1]).Cast<Match>().Select(m => m.Value));
		}

		[Fact]
		public void ComboBoxKeepsAPostedChoiceAndATypedText() {
			var answers = PageSite.Chain(Page(@"
	BootstrapComboBox combo;
	protected void Page_Init(object sender, EventArgs e) {
		combo = Tests.Behind.Create<BootstrapComboBox>(); combo.ID = ""fruit""; combo.TextField = ""Text""; combo.ValueField = ""Name"";
		combo.ValueChanged += (s, a) => Response.Write(""[changed "" + combo.Value + ""]"");
		form1.Controls.Add(combo);
	}
	protected void Page_Load(object sender, EventArgs e) {
		if(!IsPostBack) { combo.DataSource = " + Fruits + @"; combo.DataBind(); }
	}
"), "fruit=Plum", "fruit=Plum", "fruit=Kiwi", "fruit=Kiwi");
			Assert.StartsWith("[changed plum]", answers[1]);
			Assert.DoesNotContain("[changed", answers[2]);
			Assert.Contains("value=\"Plum\"", answers[2]);
			Assert.Contains("<li class=\"active\"><a class=\"active\"><span>Plum</span>", answers[2]);
			Assert.StartsWith("[changed Kiwi]", answers[3]);
			Assert.DoesNotContain("[changed", answers[4]);
			Assert.Contains("value=\"Kiwi\"", answers[4]);
			Assert.Contains("<span>Apple</span>", answers[4]);
		}

		// A setting made in Page_Init stands; an empty required value is invalid on a postback; the
		// grayed state and the tags are held; a tab's "~/" link is resolved.
		[Fact]
		public void EditorsHoldTheirStateAcrossPostbacks() {
			var answers = PageSite.Chain(Page(@"
	BootstrapTextBox name; BootstrapCheckBox check; BootstrapTagBox tags;
	protected void Page_Init(object sender, EventArgs e) {
		name = Tests.Behind.Create<BootstrapTextBox>(); name.ID = ""name"";
		name.Caption = IsPostBack ? ""Again"" : ""First"";
		name.ValidationSettings.RequiredField.IsRequired = true;
		name.ValidationSettings.RequiredField.ErrorText = ""Name is required"";
		check = Tests.Behind.Create<BootstrapCheckBox>(); check.ID = ""check1""; check.AllowGrayed = true;
		tags = Tests.Behind.Create<BootstrapTagBox>(); tags.ID = ""tags1"";
		tags.ValueChanged += (s, a) => Response.Write(""[tags "" + tags.Value + ""]"");
		var tabs = Tests.Behind.Create<BootstrapTabControl>(); tabs.ID = ""tabs1"";
		tabs.Tabs.Add(""Home"").NavigateUrl = ""~/a.aspx"";
		foreach(Control control in new Control[] { name, check, tags, tabs }) form1.Controls.Add(control);
	}
	protected void Page_Load(object sender, EventArgs e) {
		if(!IsPostBack) { check.CheckState = DevExpress.Web.CheckState.Indeterminate; tags.Tags.Add(""Apple""); }
	}
"), "name=&&check1=I", "check1=I&&tags1_TK=[\"Apple\",\"Plum\"]", "check1=I");
			Assert.Contains("data-indeterminate=\"true\"", answers[0]);
			Assert.Contains("<a href=\"a.aspx\"><span>Home</span>", answers[0]);
			Assert.Contains(">Again:<em>*</em></label>", answers[1]);
			Assert.Contains("<span id=\"name_EI\" title=\"Name is required\" class=\"dxbs-edit-error-image\"></span>", answers[1]);
			Assert.Contains("data-indeterminate=\"true\"", answers[1]);
			Assert.DoesNotContain("[tags", answers[1]);
			Assert.StartsWith("[tags Apple,Plum]", answers[2]);
			Assert.DoesNotContain("[tags", answers[3]);
			Assert.Contains("<span>Plum</span>", answers[3]);
		}
	}
}
