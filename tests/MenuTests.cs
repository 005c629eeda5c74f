/*
 * Checks the rendering, events and data binding of the Bootstrap menu and toolbar. Controls come
 * from CreateMenu or CreateToolbar and are rendered with Render, which drops whitespace between
 * tags so that whole fragments can be compared exactly. Event tests either go through the callback
 * handler with Click or bubble a command up from a templated control. A template creates its
 * controls only when the menu builds its tree, so those tests must render before searching for the
 * control. Binding tests use plain Row objects or site map nodes.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web;
using DevExpress.Web.Bootstrap;
using Xunit;

namespace Tests {
	public class MenuTests {
		static string Render(Control control) {
			var writer = new StringWriter();
			control.RenderControl(new HtmlTextWriter(writer));
			// Removes whitespace only between a '>' and the next '<', so "<ul>\n\t<li>" compares
			// as "<ul><li>"; whitespace inside text is kept.
			return Regex.Replace(writer.ToString(), @">\s+<", "><");
		}
		/// <summary>
		/// Sends "CLICK:" plus an index path as the callback argument. Going by the item each test
		/// expects, "1i0" means child 0 of top-level item 1.
		/// </summary>
		static void Click(Control control, string indexPath) {
			((ICallbackEventHandler)control).RaiseCallbackEvent("CLICK:" + indexPath);
		}
		/// <summary>
		/// The ID "menu1" becomes the nav element id and the name of the client object.
		/// </summary>
		static BootstrapMenu CreateMenu() {
			var menu = Behind.Create<BootstrapMenu>();
			menu.ID = "menu1";
			return menu;
		}
		static BootstrapToolbar CreateToolbar() {
			var toolbar = Behind.Create<BootstrapToolbar>();
			toolbar.ID = "toolbar1";
			return toolbar;
		}

		[Fact]
		public void MenuRendersIconBadgeDropDownAndGroupSeparator() {
			var menu = CreateMenu();
			// The third Add argument becomes the icon, rendered as "image fa fa-home". The badge
			// span follows the text span inside the same link.
			menu.Items.Add("Home", "home", "fa fa-home").Badge.Text = "4";
			var products = menu.Items.Add("Products");
			products.Items.Add("Phones");
			products.Items.Add("Tablets");
			// The fourth Add argument becomes the href. BeginGroup on a top-level item inserts a
			// disabled separator li before it.
			menu.Items.Add("About", "about", "", "about.aspx").BeginGroup = true;
			string html = Render(menu);
			Assert.StartsWith("<nav class=\"dxbs-menu clearfix\" id=\"menu1\"><ul class=\"nav nav-pills\">" +
				"<li><a><span class=\"image fa fa-home\"></span><span>Home</span><span class=\"badge\">4</span></a></li>" +
				"<li><a class=\"dropdown-toggle\"><span>Products</span><span class=\"popout caret\"></span></a>" +
				"<ul class=\"dropdown-menu\"><li><a><span>Phones</span></a></li><li><a><span>Tablets</span></a></li></ul></li>" +
				"<li class=\"separator disabled\"><a>&nbsp;</a></li>" +
				"<li><a href=\"about.aspx\"><span>About</span></a></li></ul></nav>", html);
			Assert.Contains("var dxo = new dx.BootstrapClientMenu('menu1');", html);
		}

		[Fact]
		public void GroupSeparatorsSkipTheFirstItemAndAreDividersInDropDowns() {
			var menu = CreateMenu();
			// BeginGroup is ignored on the first item of the top list and on the first item of a
			// drop-down (A), because nothing precedes either one. B gets a divider li inside the
			// drop-down, not the disabled nav separator. The invisible item renders nothing, and
			// Second gets no separator.
			var first = menu.Items.Add("First");
			first.BeginGroup = true;
			first.Items.Add("A").BeginGroup = true;
			first.Items.Add("B").BeginGroup = true;
			menu.Items.Add("Hidden").Visible = false;
			menu.Items.Add("Second");
			string html = Render(menu);
			Assert.Contains("<ul class=\"nav nav-pills\"><li><a class=\"dropdown-toggle\">", html);
			Assert.Contains("<ul class=\"dropdown-menu\"><li><a><span>A</span></a></li><li class=\"separator divider\"></li><li><a><span>B</span></a></li></ul>", html);
			Assert.Contains("</ul></li><li><a><span>Second</span></a></li></ul>", html);
			Assert.DoesNotContain("Hidden", html);
		}

		[Fact]
		public void MenuLayoutFollowsNavbarModeOrientationAndAutoWidth() {
			var menu = CreateMenu();
			menu.Items.Add("A");
			// Each switch changes only the list classes. Vertical adds nav-stacked and drops
			// clearfix. Navbar mode uses navbar-nav and restores clearfix. Horizontal with
			// ItemAutoWidth gives nav-justified without clearfix.
			menu.Orientation = Orientation.Vertical;
			Assert.StartsWith("<nav class=\"dxbs-menu\" id=\"menu1\"><ul class=\"nav nav-pills nav-stacked\">", Render(menu));
			menu.SettingsBootstrap.NavbarMode = true;
			Assert.StartsWith("<nav class=\"dxbs-menu clearfix\" id=\"menu1\"><ul class=\"nav navbar-nav\">", Render(menu));
			menu.SettingsBootstrap.NavbarMode = false;
			menu.Orientation = Orientation.Horizontal;
			menu.ItemAutoWidth = true;
			Assert.StartsWith("<nav class=\"dxbs-menu\" id=\"menu1\"><ul class=\"nav nav-pills nav-justified\">", Render(menu));
		}

		[Fact]
		public void CssClassesGoToTheMenuItsListAndItsItems() {
			var menu = CreateMenu();
			menu.CssClasses.Control = "my-menu";
			menu.CssClasses.Menu = "my-list";
			menu.CssClasses.MenuItem = "my-item";
			menu.CssClasses.SubMenuItem = "my-sub";
			// The chained Add returns the sub item B, so "own" follows the SubMenuItem class on B,
			// while A gets the MenuItem class.
			menu.Items.Add("A").Items.Add("B").CssClass = "own";
			string html = Render(menu);
			Assert.StartsWith("<nav class=\"my-menu dxbs-menu clearfix\" id=\"menu1\"><ul class=\"my-list nav nav-pills\"><li class=\"my-item\">", html);
			Assert.Contains("<li class=\"my-sub own\"><a><span>B</span></a></li>", html);
		}

		[Fact]
		public void MenuEncodesTextAndBadgeAndMarksDisabledAndSelectedPaths() {
			var menu = CreateMenu();
			// Text and badge are HTML-encoded: "R&D" renders as "R&amp;D" and "<b>" as
			// "&lt;b&gt;".
			menu.Items.Add("R&D", "", "", "rd.aspx").Badge.Text = "<b>";
			var parent = menu.Items.Add("Parent");
			parent.Items.Add("Off", "", "", "off.aspx").Enabled = false;
			// Selecting a child also marks its parent li active. The disabled item renders its
			// link without an href even though a URL was given.
			parent.Items.Add("Chosen").Selected = true;
			string html = Render(menu);
			Assert.Contains("<li><a href=\"rd.aspx\"><span>R&amp;D</span><span class=\"badge\">&lt;b&gt;</span></a></li>", html);
			Assert.Contains("<li class=\"active\"><a class=\"dropdown-toggle\"><span>Parent</span>", html);
			Assert.Contains("<li class=\"disabled\"><a><span>Off</span></a></li><li class=\"active\"><a><span>Chosen</span></a></li>", html);
		}

		[Fact]
		public void ItemClickReachesItsHandlerWithTheBootstrapItem() {
			var menu = CreateMenu();
			menu.Items.Add("Home");
			var child = menu.Items.Add("Products").Items.Add("Phones");
			var clicked = new List<BootstrapMenuItem>();
			menu.ItemClick += (sender, e) => clicked.Add(e.Item);
			// Products has index 1 and Phones is its child 0, so only that child reaches the
			// handler, as the same object that was added.
			Click(menu, "1i0");
			Assert.Equal(new[] { child }, clicked);
		}

		/// <summary>
		/// Raises a bubble event carrying CommandEventArgs, as a button would, so the command
		/// travels up through the item's container to the menu.
		/// </summary>
		class CommandSource : Control {
			public void Raise() { RaiseBubbleEvent(this, new CommandEventArgs("Buy", "42")); }
		}
		class CommandTemplate : ITemplate {
			public void InstantiateIn(Control container) { container.Controls.Add(new CommandSource()); }
		}
		/// <summary>
		/// Depth-first search that checks the control itself before its children; returns the first
		/// control of type T, or null when there is none.
		/// </summary>
		static T FindControl<T>(Control control) where T : Control {
			if(control is T) return (T)control;
			foreach(Control child in control.Controls) {
				T found = FindControl<T>(child);
				if(found != null) return found;
			}
			return null;
		}

		[Fact]
		public void ItemCommandOfATemplateReachesItsHandlerWithTheBootstrapItem() {
			var menu = CreateMenu();
			var item = menu.Items.Add("Cart");
			item.Template = new CommandTemplate();
			BootstrapMenuItemCommandEventArgs args = null;
			menu.ItemCommand += (sender, e) => args = e;
			// Rendering instantiates the template and so creates the CommandSource; before this
			// step FindControl would return null.
			Render(menu);
			FindControl<CommandSource>(menu).Raise();
			// The event carries the templated item together with the command name and argument set
			// by CommandSource.
			Assert.Same(item, args.Item);
			Assert.Equal("Buy", args.CommandName);
			Assert.Equal("42", args.CommandArgument);
		}

		/// <summary>
		/// Plain object for binding. The tests map Title to text, Icon to the icon class and Group
		/// to BeginGroup through the menu's field names.
		/// </summary>
		public class Row {
			public string Title { get; set; }
			public string Icon { get; set; }
			public bool Group { get; set; }
		}

		[Fact]
		public void DataBindingFillsTheIconAndBeginGroupFieldsAndRaisesItemDataBound() {
			var menu = CreateMenu();
			menu.TextField = "Title";
			menu.IconCssClassField = "Icon";
			menu.BeginGroupField = "Group";
			// The declared item is replaced on DataBind: only the two bound items raise
			// ItemDataBound and are rendered.
			menu.Items.Add("Declared");
			var bound = new List<string>();
			// When ItemDataBound fires, the item already holds its bound text and icon. Exit has a
			// null Icon, which gives "Exit:".
			menu.ItemDataBound += (sender, e) => bound.Add(e.Item.Text + ":" + e.Item.IconCssClass);
			menu.DataSource = new[] { new Row { Title = "Mail", Icon = "fa fa-envelope" }, new Row { Title = "Exit", Group = true } };
			menu.DataBind();
			Assert.Equal(new[] { "Mail:fa fa-envelope", "Exit:" }, bound);
			// Group = true on Exit places a separator before it, just as a declared BeginGroup
			// does.
			Assert.Equal("<ul class=\"nav nav-pills\"><li><a><span class=\"image fa fa-envelope\"></span><span>Mail</span></a></li>" +
				"<li class=\"separator disabled\"><a>&nbsp;</a></li><li><a><span>Exit</span></a></li></ul>",
				Regex.Match(Render(menu), "<ul.*</ul>").Value);
		}

		/// <summary>
		/// Provider that reports no child nodes, so each bound node renders as a plain link without
		/// a drop-down; every lookup returns null.
		/// </summary>
		class NoChildrenProvider : SiteMapProvider {
			public override SiteMapNode FindSiteMapNode(string rawUrl) { return null; }
			public override SiteMapNodeCollection GetChildNodes(SiteMapNode node) { return new SiteMapNodeCollection(); }
			public override SiteMapNode GetParentNode(SiteMapNode node) { return null; }
			protected override SiteMapNode GetRootNodeCore() { return null; }
		}

		[Fact]
		public void SiteMapNodesBindTheirIconAndBeginGroupAttributes() {
			var provider = new NoChildrenProvider();
			// The node attributes are read by the names "IconCssClass" and "BeginGroup". "true"
			// inserts the separator before About, and each node's URL becomes its href.
			var attributes = new NameValueCollection { { "IconCssClass", "fa fa-info" }, { "BeginGroup", "true" } };
			var nodes = new SiteMapNodeCollection(new[] {
				new SiteMapNode(provider, "home", "home.aspx", "Home"),
				new SiteMapNode(provider, "about", "about.aspx", "About", "", null, attributes, null, null)
			});
			var menu = CreateMenu();
			menu.DataSource = nodes;
			menu.DataBind();
			Assert.Contains("<li><a href=\"home.aspx\"><span>Home</span></a></li><li class=\"separator disabled\"><a>&nbsp;</a></li>" +
				"<li><a href=\"about.aspx\"><span class=\"image fa fa-info\"></span><span>About</span></a></li>", Render(menu));
		}

		[Fact]
		public void ToolbarRendersButtonsALinkAndASplitDropDown() {
			var toolbar = CreateToolbar();
			toolbar.Items.Add("Bold", "bold", "fa fa-bold");
			// An item with a NavigateUrl renders as an anchor styled as a button; the others
			// render as button elements.
			toolbar.Items.Add("Help").NavigateUrl = "help.aspx";
			var more = toolbar.Items.Add("More");
			// DropDownMode splits the item into a main button and a separate caret toggle, both
			// inside a nested btn-group marked toolbar-dropdownmode.
			more.DropDownMode = true;
			more.Items.Add("First");
			more.Items.Add("Second");
			string html = Render(toolbar);
			Assert.StartsWith("<div class=\"dxbs-toolbar btn-toolbar\" id=\"toolbar1\"><div class=\"btn-group\">" +
				"<button class=\"btn btn-default\" type=\"button\"><span class=\"image fa fa-bold\"></span><span>Bold</span></button>" +
				"<a class=\"btn btn-default\" href=\"help.aspx\"><span>Help</span></a>" +
				"<div class=\"btn-group\" data-toggle=\"toolbar-dropdownmode\">" +
				"<button class=\"btn btn-default\" type=\"button\"><span>More</span></button>" +
				"<button class=\"dropdown-toggle btn btn-default\" type=\"button\"><span class=\"popout caret\"></span></button>" +
				"<ul class=\"dropdown-menu\"><li><a><span>First</span></a></li><li><a><span>Second</span></a></li></ul>" +
				"</div></div></div>", html);
			Assert.Contains("var dxo = new dx.BootstrapClientToolbar('toolbar1');", html);
		}

		[Fact]
		public void ToolbarGroupsBeginAtBeginGroupItemsAndSubItemsWithoutDropDownModeMakeOneToggle() {
			var toolbar = CreateToolbar();
			// BeginGroup on the first toolbar item opens no extra group, while on C it closes A
			// and B's btn-group and starts another. C has a sub item but no DropDownMode, so one
			// dropdown-toggle button holds both text and caret. The Primary render option replaces
			// btn-default with btn-primary.
			toolbar.Items.Add("A").BeginGroup = true;
			toolbar.Items.Add("B");
			var c = toolbar.Items.Add("C");
			c.BeginGroup = true;
			c.SettingsBootstrap.RenderOption = BootstrapRenderOption.Primary;
			c.Items.Add("D");
			string html = Render(toolbar);
			Assert.StartsWith("<div class=\"dxbs-toolbar btn-toolbar\" id=\"toolbar1\"><div class=\"btn-group\"><button class=\"btn btn-default\" type=\"button\"><span>A</span>", html);
			Assert.Contains("<span>B</span></button></div><div class=\"btn-group\"><div class=\"btn-group\">" +
				"<button class=\"dropdown-toggle btn btn-primary\" type=\"button\"><span>C</span><span class=\"popout caret\"></span></button>" +
				"<ul class=\"dropdown-menu\"><li><a><span>D</span></a></li></ul></div></div></div>", html);
		}

		[Fact]
		public void ToolbarItemEventsReachTheirHandlersWithToolbarItems() {
			var toolbar = CreateToolbar();
			toolbar.IconCssClassField = "Icon";
			toolbar.TextField = "Title";
			var bound = new List<BootstrapToolbarItemBase>();
			toolbar.ItemDataBound += (sender, e) => bound.Add(e.Item);
			toolbar.DataSource = new[] { new Row { Title = "Save", Icon = "fa fa-save" } };
			toolbar.DataBind();
			// The sub item is added after binding so that binding does not replace it. The click
			// path "0i0" reaches it, while ItemDataBound saw only the bound top item.
			var sub = toolbar.Items[0].Items.Add("Save as");
			var clicked = new List<BootstrapToolbarItemBase>();
			toolbar.ItemClick += (sender, e) => clicked.Add(e.Item);
			Click(toolbar, "0i0");
			Assert.Equal(new BootstrapToolbarItemBase[] { toolbar.Items[0] }, bound);
			Assert.Equal("fa fa-save", toolbar.Items[0].IconCssClass);
			Assert.Equal(new BootstrapToolbarItemBase[] { sub }, clicked);
		}
	}
}
