/*
 * Runs whole pages through PageSite.Chain. Page builds the page source from server code and
 * optional form markup. Chain takes that source plus post bodies and returns the answers: index 0
 * for the first GET, then one per post in order. Post bodies are name=value pairs joined by "&&",
 * with clicks given as __EVENTTARGET and __EVENTARGUMENT and callbacks as __CALLBACKID and
 * __CALLBACKPARAM. Handlers write bracketed markers with Response.Write, so a marker at the start
 * of an answer shows which events fired and in what order.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests {
	// Pages driven as a browser does (PageSite): what a control holds comes back after a postback.
	public class PostbackTests {
		/// <summary>
		/// Opens the page directive, imports the Bootstrap namespace and opens a server script
		/// block; the code passed to Page goes inside that block.
		/// </summary>
		const string Head = "<%@ Page Language=\"C#\" %>\n<%@ Import Namespace=\"DevExpress.Web.Bootstrap\" %>\n<script runat=\"server\">\n";
		/// <summary>
		/// Closes the script block. {0} places the markup inside the server form form1, which page
		/// code fills through form1.Controls.
		/// </summary>
		const string Form = "</script>\n<html><body><form id=\"form1\" runat=\"server\">{0}</form></body></html>";
		internal static string Page(string code, string markup = "") { return Head + code + string.Format(Form, markup); }
		/// <summary>
		/// C# source text for two anonymous items, spliced into page code. Name supplies item
		/// values and names (apple, plum), and Text supplies the shown text.
		/// </summary>
		const string Fruits = "new[] { new { Name = \"apple\", Text = \"Apple\" }, new { Name = \"plum\", Text = \"Plum\" } }";

		[Fact]
		public void ItemsBoundOnTheFirstGetOnlyOrByDataSourceIdComeBackAfterAPostback() {
			// Menu, tabs, list and tree get a data source only on the first GET, so every postback
			// must bring their items back without rebinding. menu2 binds by DataSourceID to the
			// XML source and gets its nodes again on each request. The posts click menu item 1
			// while posting list1=plum, then click tab 1, then click tree node 1.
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
			// The list's change fires before the menu click. Item 1 of each bound control carries
			// the name "plum" from the Name field, and the list renders Plum as active.
			Assert.StartsWith("[list plum][menu plum]", answers[1]);
			Assert.Contains("<a class=\"active list-group-item\"><span>Plum</span>", answers[1]);
			Assert.StartsWith("[tab plum]", answers[2]);
			Assert.StartsWith("[tree plum]", answers[3]);
			// Four "<span>Plum</span>" come from the bound menu, tabs, list and tree. The XML menu
			// still shows Team, and the declared item C was replaced by binding and does not
			// return.
			Assert.Equal(4, Regex.Matches(answers[3], "<span>Plum</span>").Count);
			Assert.Contains("<span>Team</span>", answers[3]);
			Assert.DoesNotContain("<span>C</span>", answers[3]);
		}

		[Fact]
		public void IconsOfItemsBoundOnTheFirstGetOnlyComeBackAfterAPostback() {
			// The icon field binds by its default name IconCssClass on the first GET only.
			// Clicking item 1 after a postback reports fa fa-user, and the icon spans rendered
			// after the postback equal those of the first GET, in the same order.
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
			// The combo posts the shown text. "Plum" selects the item and changes the value to
			// "plum", while posting Plum again fires nothing. "Kiwi" matches no item, so the typed
			// text itself becomes the value and fires a change once; a repeat fires nothing, and
			// the bound items such as Apple are still rendered.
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
			// The first post sends an empty name and check1=I, the second posts the tags as a JSON
			// array under tags1_TK, and the third sends only check1. Page_Init reads IsPostBack,
			// so the caption is "Again" on every postback. The tags change fires only on the post
			// that sends Apple and Plum; the later post omits tags1_TK, fires nothing and still
			// shows Plum.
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

		// Content in a page control, popup, callback panel or form layout, whether Page_Init adds the
		// control to the form before or after its content, nests it in another or Page_Load adds it
		// (before or after its content, one content or two), keeps what the first GET gave it and its
		// names, raises no change on an untouched postback and posts what is typed; the tab keeps its
		// icon and badge; Page_Load reads and sets the content of one it adds, in a form layout too, also
		// when the content joins a layout item after the layout or follows a tab's Text change; a hidden
		// tab page's or layout item's content is not validated and keeps its state until a Click shows
		// it; an unnamed editor beside a tab hidden on the first GET or a hidden layout item, and one
		// added after a tab's Text set on the first GET only, keep their names; a callback panel keeps
		// the content Page_Load gives it.
		[Fact]
		public void ContentKeepsWhatTheFirstGetGaveItInAnyOrderNestedOrAddedInPageLoad() {
			// Box records every editor in boxes in creation order. Page_Init creates a, s, b, an
			// unnamed box, c, d, e, another unnamed box and i (indices 0 to 8); Page_Load creates
			// f, g, h and l (9 to 12). boxes[2] is therefore b and boxes[11] is h. The first post
			// types into the unnamed text boxes of joinsFirst and of pc1's third tab. The second
			// types into b, pc2's unnamed box and the layout's unnamed box, then clicks go. The
			// third clicks show, and the fourth clicks the menu item added only on the first GET.
			var answers = PageSite.Chain(Page(@"
	System.Collections.Generic.List<BootstrapTextBox> boxes = new System.Collections.Generic.List<BootstrapTextBox>(); Label label, lateLabel = new Label(), itemLabel = new Label(), panelLabel = new Label(); BootstrapTabPage page; BootstrapTextBox lateBox; BootstrapPageControl first; BootstrapCallbackPanel loadPanel;
	BootstrapTextBox Box(string id) {
		var box = Tests.Behind.Create<BootstrapTextBox>(); box.ID = id; boxes.Add(box);
		box.ValueChanged += (s, a) => Response.Write(""[changed "" + id + ""]"");
		return box;
	}
	DevExpress.Web.ContentControl Content(string id) { var content = new DevExpress.Web.ContentControl(); content.Controls.Add(Box(id)); return content; }
	protected void Page_Init(object sender, EventArgs e) {
		var formFirst = Tests.Behind.Create<BootstrapPageControl>(); formFirst.ID = ""pc1""; form1.Controls.Add(formFirst);
		formFirst.TabPages.Add(""One"").ContentCollection.Add(Content(""a""));
		var hidden = formFirst.TabPages.Add(""Hidden""); hidden.Visible = false; var secret = new DevExpress.Web.ContentControl(); hidden.ContentCollection.Add(secret);
		var check = new RequiredFieldValidator(); check.ControlToValidate = ""secret""; secret.Controls.Add(new TextBox { ID = ""secret"" }); secret.Controls.Add(check); secret.Controls.Add(Box(""s""));
		first = formFirst; formFirst.TabPages.Add(""Three"");
		var show = new Button { ID = ""show"" }; show.Click += (s, a) => hidden.Visible = true; form1.Controls.Add(show);
		var contentFirst = Tests.Behind.Create<BootstrapPageControl>(); contentFirst.ID = ""pc2"";
		page = contentFirst.TabPages.Add(""Two"");
		var content = Content(""b""); content.Controls.Add(Box(null)); page.ContentCollection.Add(content);
		label = new Label(); label.ID = ""label""; content.Controls.Add(label);
		var button = new Button(); button.ID = ""go""; content.Controls.Add(button);
		button.Click += (s, a) => Response.Write(""[click "" + boxes[2].Text + "" "" + IsValid + ""]"");
		var three = contentFirst.TabPages.Add(""Three""); form1.Controls.Add(contentFirst); if(!IsPostBack) three.Visible = false;
		var popup = Tests.Behind.Create<BootstrapPopupControl>(); popup.ID = ""popup""; popup.ContentCollection.Add(Content(""c"")); form1.Controls.Add(popup);
		var panel = Tests.Behind.Create<BootstrapCallbackPanel>(); panel.ID = ""panel""; panel.ContentCollection.Add(Content(""d"")); form1.Controls.Add(panel);
		var layout = Tests.Behind.Create<BootstrapFormLayout>(); layout.ID = ""layout""; content.Controls.Add(layout);
		var item = new BootstrapLayoutItem(""E"", ""E""); layout.Items.Add(item); item.NestedControlContainer.Controls.Add(Box(""e""));
		var hid = new BootstrapLayoutItem(""H"", ""H""); hid.Visible = false; layout.Items.Add(hid); show.Click += (s, a) => hid.Visible = true; item.NestedControlContainer.Controls.Add(Box(null));
		hid.NestedControlContainer.Controls.Add(Box(""i"")); hid.NestedControlContainer.Controls.Add(new TextBox { ID = ""empty"" }); hid.NestedControlContainer.Controls.Add(new RequiredFieldValidator { ControlToValidate = ""empty"" });
		loadPanel = Tests.Behind.Create<BootstrapCallbackPanel>(); loadPanel.ID = ""loadPanel""; form1.Controls.Add(loadPanel);
	}
	protected void Page_Load(object sender, EventArgs e) {
		var late = Tests.Behind.Create<BootstrapPopupControl>(); late.ID = ""late""; late.ContentCollection.Add(Content(""f"")); form1.Controls.Add(late);
		var joinsFirst = Tests.Behind.Create<BootstrapCallbackPanel>(); joinsFirst.ID = ""joinsFirst""; form1.Controls.Add(joinsFirst); joinsFirst.ContentCollection.Add(Content(""g""));
		var unnamed = new TextBox(); unnamed.TextChanged += (s, a) => Response.Write(""[typed "" + unnamed.Text + ""]""); joinsFirst.ContentCollection[0].Controls.Add(unnamed);
		if(!IsPostBack) first.TabPages[0].Text = ""Uno"";
		var three = new DevExpress.Web.ContentControl(); var thirdBox = new TextBox(); thirdBox.TextChanged += (s, a) => Response.Write(""[typed "" + thirdBox.Text + ""]""); three.Controls.Add(thirdBox); first.TabPages[2].ContentCollection.Add(three);
		loadPanel.ContentCollection.Add(new DevExpress.Web.ContentControl()); loadPanel.ContentCollection[0].Controls.Add(panelLabel);
		var pages = Tests.Behind.Create<BootstrapPageControl>(); pages.ID = ""pages""; form1.Controls.Add(pages);
		if(!IsPostBack) { pages.TabPages.Add(""One""); pages.TabPages.Add(""Two""); }
		pages.TabPages[0].ContentCollection.Add(new DevExpress.Web.ContentControl()); pages.TabPages[0].Text = ""One""; pages.TabPages[1].ContentCollection.Add(Content(""h""));
		var layout = Tests.Behind.Create<BootstrapFormLayout>(); layout.ID = ""lateLayout""; var item = new BootstrapLayoutItem(""L"", ""L""); layout.Items.Add(item);
		lateBox = Box(""l""); item.NestedControlContainer.Controls.Add(lateBox); item.NestedControlContainer.Controls.Add(lateLabel); late.ContentCollection[0].Controls.Add(layout);
		var joinedLayout = Tests.Behind.Create<BootstrapFormLayout>(); joinedLayout.ID = ""joinedLayout""; var joinedItem = new BootstrapLayoutItem(""J"", ""J""); joinedLayout.Items.Add(joinedItem); form1.Controls.Add(joinedLayout);
		var menu = Tests.Behind.Create<BootstrapMenu>(); menu.ID = ""menu""; menu.ItemClick += (s, a) => Response.Write(""[clicked "" + a.Item.Name + ""]""); var itemBox = new TextBox(); itemBox.TextChanged += (s, a) => Response.Write(""[changed itemBox]"");
		foreach(Control control in new Control[] { itemLabel, itemBox, menu }) joinedItem.NestedControlContainer.Controls.Add(control);
		if(IsPostBack) {
			Response.Write(""[read "" + boxes[11].Text + "" "" + lateBox.Text + "" "" + lateLabel.Text + "" "" + itemLabel.Text + itemBox.Text + "" "" + panelLabel.Text + ""]""); lateLabel.Text = ""Later"";
			return;
		}
		foreach(BootstrapTextBox box in boxes) box.Text = ""Ann"";
		label.Text = ""Set""; lateLabel.Text = ""First""; panelLabel.Text = ""Panel""; itemLabel.Text = ""Item""; itemBox.Text = ""!""; menu.Items.Add(""Home"", ""home""); page.TabIconCssClass = ""fa fa-user""; page.Badge.Text = ""7"";
	}
"), "joinsFirst$ctl01=x&&pc1$ctl04=y", "pc2$b=Bob&&pc2$ctl01=Zed&&pc2$layout$ctl01=Yo&&pc2$go=Go", "show=Show", "__EVENTTARGET=joinedLayout$menu&&__EVENTARGUMENT=CLICK:0");
			// Unnamed controls still get stable generated names such as joinsFirst$ctl01, which is
			// how the later posts can address them.
			Assert.Contains("name=\"joinsFirst$ctl01\"", answers[0]);
			Assert.Contains("name=\"pc2$layout$ctl01\"", answers[0]);
			// The read marker shows h and l back as "Ann", the labels' first-GET text, and the
			// layout text box's "!". The two typed boxes then report what was posted, and "Later"
			// set during this postback is what renders.
			Assert.StartsWith("[read Ann Ann First Item! Panel][typed y][typed x]", answers[1]);
			Assert.Contains("<span>Later</span>", answers[1]);
			Assert.DoesNotContain("[changed", answers[1]);
			foreach(string name in new[] { "pc1$a", "pc2$b", "popup$c", "panel$d", "pc2$layout$e", "late$f", "joinsFirst$g", "pages$h", "late$lateLayout$l" })
				Assert.Contains("name=\"" + name + "\" value=\"Ann\"", answers[1]);
			Assert.Contains("<span id=\"pc2_label\">Set</span>", answers[1]);
			Assert.Contains("<span class=\"image fa fa-user\"></span><span>Two</span><span class=\"badge\">7</span>", answers[1]);
			// b reports its change with its id, and the two unnamed boxes report with an empty id.
			// The click then sees b's posted "Bob", and IsValid is True because the required
			// validators in the hidden tab page and the hidden layout item are not checked.
			Assert.Contains("[changed b][changed ][changed ][click Bob True]", answers[2]);
			Assert.DoesNotContain("secret", answers[2]);
			Assert.DoesNotContain("pc2$layout$i", answers[2]);
			// After show makes the tab page and layout item visible, s and i render with the "Ann"
			// they were given on the first GET.
			Assert.Contains("name=\"pc1$s\" value=\"Ann\"", answers[3]);
			Assert.Contains("name=\"pc2$layout$i\" value=\"Ann\"", answers[3]);
			Assert.Contains("[clicked home]", answers[4]);
		}

		// A validator in a page control's page, a popup, a callback panel or a layout item checks on
		// every postback while Page_Load changes the control that holds it (also content put in a layout
		// item in Page_Load before or after a caption change, which keeps what Page_Load gave it, or into
		// a panel's or a popup's Controls, which render it in place and answer it on a callback), and
		// the page's ids stay unique.
		[Fact]
		public void AValidatorInHeldContentChecksOnEveryPostbackWhileItsHolderChanges() {
			// Checks gives each holder a text box, a required validator for it and an unnamed
			// label, which makes eight validators in total (a, b, c, e, m, n, p, q). The empty
			// post leaves all eight invalid, and the second post fills all eight. The third post
			// is a callback to inPanel with parameter 5 and posts p as "x".
			var answers = PageSite.Chain(Page(@"
	BootstrapPageControl pages; BootstrapPopupControl popup, inPopup; BootstrapCallbackPanel panel, inPanel; BootstrapLayoutItem item; BootstrapFormLayout late;
	void Checks(Control content, string id) {
		var box = new TextBox(); box.ID = id; content.Controls.Add(box);
		var check = new RequiredFieldValidator(); check.ControlToValidate = id; content.Controls.Add(check);
		content.Controls.Add(new Label { Text = ""unnamed"" });
	}
	DevExpress.Web.ContentControl Content(string id) { var content = new DevExpress.Web.ContentControl(); Checks(content, id); return content; }
	protected void Page_Init(object sender, EventArgs e) {
		pages = Tests.Behind.Create<BootstrapPageControl>(); pages.ID = ""pages""; pages.TabPages.Add(""One"").ContentCollection.Add(Content(""a"")); pages.TabPages.Add(""Two"");
		popup = Tests.Behind.Create<BootstrapPopupControl>(); popup.ID = ""popup""; popup.ContentCollection.Add(Content(""b""));
		panel = Tests.Behind.Create<BootstrapCallbackPanel>(); panel.ID = ""panel""; panel.ContentCollection.Add(Content(""c""));
		var layout = Tests.Behind.Create<BootstrapFormLayout>(); layout.ID = ""layout""; item = new BootstrapLayoutItem(""E"", ""E""); layout.Items.Add(item); Checks(item.NestedControlContainer, ""e"");
		late = Tests.Behind.Create<BootstrapFormLayout>(); late.ID = ""late""; late.Items.Add(new BootstrapLayoutItem(""M"", ""M"")); late.Items.Add(new BootstrapLayoutItem(""N"", ""N""));
		inPanel = Tests.Behind.Create<BootstrapCallbackPanel>(); inPanel.ID = ""inPanel""; Checks(inPanel, ""p"");
		inPanel.Callback += (s, a) => ((Label)inPanel.Controls[2]).Text = ""got "" + a.Parameter + ((TextBox)inPanel.Controls[0]).Text;
		inPopup = Tests.Behind.Create<BootstrapPopupControl>(); inPopup.ID = ""inPopup""; Checks(inPopup, ""q"");
		foreach(Control control in new Control[] { pages, popup, panel, layout, late, inPanel, inPopup }) form1.Controls.Add(control);
	}
	protected void Page_Load(object sender, EventArgs e) {
		pages.ActiveTabIndex = 0; pages.TabPages[0].Text = ""First""; ((BootstrapTabPage)pages.TabPages[0]).TabIconCssClass = ""fa fa-user"";
		popup.HeaderText = inPopup.HeaderText = ""Head""; panel.SettingsLoadingPanel.Text = inPanel.SettingsLoadingPanel.Text = ""Wait""; item.Caption = ""Eee"";
		late.Items[0].Caption = ""Mmm""; var m = ((BootstrapLayoutItem)late.Items[0]).NestedControlContainer; Checks(m, ""m"");
		var said = new Label(); said.ID = ""said""; m.Controls.Add(said); said.Text += IsPostBack ? "" post"" : ""get"";
		Checks(((BootstrapLayoutItem)late.Items[1]).NestedControlContainer, ""n""); late.Items[1].Caption = ""Nnn"";
	}
	protected void Page_LoadComplete(object sender, EventArgs e) {
		if(!IsPostBack) return;
		Validate();
		int invalid = 0;
		foreach(IValidator check in Validators) if(!check.IsValid) invalid++;
		Response.Write(""["" + IsValid + "", "" + invalid + "" of "" + Validators.Count + "" invalid]"");
	}
"), "", "pages$a=1&&popup$b=2&&panel$c=3&&layout$e=4&&late$m=5&&late$n=6&&inPanel$p=7&&inPopup$q=8", "__CALLBACKID=inPanel&&__CALLBACKPARAM=5&&inPanel$p=x");
			Assert.Contains("<span>unnamed</span>", answers[0]);
			Assert.StartsWith("[False, 8 of 8 invalid]", answers[1]);
			// said is added to the layout item before its Text is appended to. The "get" from the
			// first GET is back by then, so the postback renders "get post".
			Assert.Contains("<span id=\"late_said\">get post</span>", answers[1]);
			Assert.StartsWith("[True, 0 of 8 invalid]", answers[2]);
			// inPanel and inPopup render their Controls in place, inside the panel div and the
			// modal body, with the values posted for them.
			Assert.Contains("<div id=\"inPanel\">\r\n\t<input type=\"text\" value=\"7\" name=\"inPanel$p\"", answers[2]);
			Assert.Contains("<div class=\"modal-body\">\r\n\t\t\t\t<input type=\"text\" value=\"8\" name=\"inPopup$q\"", answers[2]);
			// The callback handler writes "got " plus the parameter plus p's posted text: "got " +
			// "5" + "x" gives "got 5x".
			Assert.Contains("<span>got 5x</span>", answers[3]);
		}

		// A tab's class set as it is bound and a list box's item icon, set on the first GET only,
		// stay after a postback.
		[Fact]
		public void ClassesAndIconsSetOnTheFirstGetOnlyStay() {
			// TabDataBound gives each tab the class "tab-" plus its text, and the list's ItemImage
			// sprite class becomes the icon of every item. Both are set only on the first GET; the
			// single post has an empty body, and the answer must still show the classes, the first
			// tab active and the star icon.
			var answers = PageSite.Chain(Page(@"
	BootstrapTabControl tabs; BootstrapListBox list;
	protected void Page_Init(object sender, EventArgs e) {
		tabs = Tests.Behind.Create<BootstrapTabControl>(); tabs.ID = ""tabs"";
		tabs.TabDataBound += (s, a) => ((BootstrapTab)a.Tab).TabCssClass = ""tab-"" + a.Tab.Text;
		list = Tests.Behind.Create<BootstrapListBox>(); list.ID = ""list"";
		form1.Controls.Add(tabs); form1.Controls.Add(list);
	}
	protected void Page_Load(object sender, EventArgs e) {
		if(IsPostBack) return;
		tabs.DataSource = new[] { new { Text = ""Home"" }, new { Text = ""News"" } }; tabs.DataBind();
		list.Items.Add(""One""); list.ItemImage.SpriteProperties.CssClass = ""fa fa-star"";
	}
"), "");
			Assert.Contains("<li class=\"tab-Home active\">", answers[1]);
			Assert.Contains("<li class=\"tab-News\">", answers[1]);
			Assert.Contains("<span class=\"image fa fa-star\"></span><span>One</span>", answers[1]);
		}
	}
}
