using System;
using System.Collections.Generic;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web;
using DevExpress.Web.Bootstrap;
using Xunit;

namespace Tests {
	public class AccordionTests {
		static string Render(Control control) {
			var writer = new StringWriter();
			control.RenderControl(new HtmlTextWriter(writer));
			return writer.ToString();
		}
		// The markup without the line breaks and indents that the writer puts between tags.
		static string Flat(string html) {
			return System.Text.RegularExpressions.Regex.Replace(html, ">\\s+<", "><");
		}
		static int Count(string html, string part) {
			return html.Split(new[] { part }, StringSplitOptions.None).Length - 1;
		}
		static string Callback(Control control, string argument) {
			((ICallbackEventHandler)control).RaiseCallbackEvent(argument);
			return ((ICallbackEventHandler)control).GetCallbackResult();
		}
		// Hierarchical data: each node becomes a group, its children the group's items.
		class Node : IHierarchyData {
			public string Text { get; set; }
			public string HeaderIconCssClass { get; set; }
			public string IconCssClass { get; set; }
			public string Icon { get; set; }
			public Nodes Children = new Nodes();
			bool IHierarchyData.HasChildren { get { return Children.Count > 0; } }
			string IHierarchyData.Path { get { return Text; } }
			object IHierarchyData.Item { get { return this; } }
			string IHierarchyData.Type { get { return "Node"; } }
			IHierarchicalEnumerable IHierarchyData.GetChildren() { return Children; }
			IHierarchyData IHierarchyData.GetParent() { return null; }
		}
		class Nodes : List<Node>, IHierarchicalEnumerable {
			public IHierarchyData GetHierarchyData(object enumeratedItem) { return (IHierarchyData)enumeratedItem; }
		}
		class Raiser : Control {
			public void Fire(EventArgs args) { RaiseBubbleEvent(this, args); }
		}
		static BootstrapAccordion CreateAccordion() {
			var accordion = Behind.Create<BootstrapAccordion>();
			accordion.ID = "acc1";
			return accordion;
		}

		[Fact]
		public void RendersVisibleGroupsWithHeadersItemsAndClientObject() {
			var accordion = CreateAccordion();
			var first = accordion.Groups.Add("Mail", "mail", "fa fa-open");
			first.HeaderIconCollapsedCssClass = "fa fa-closed";
			first.Expanded = false;
			first.Items.Add("Inbox", "inbox", "fa fa-inbox", "/inbox");
			first.Items.Add("Sent").Badge.Text = "12";
			var second = accordion.Groups.Add("Hidden group");
			second.Items.Add("Hidden item");
			second.Visible = false;

			string html = Flat(Render(accordion));
			Assert.StartsWith("<nav class=\"dxbs-accordion panel-group\" id=\"acc1\">", html);
			Assert.Equal(1, Count(html, "<div class=\"panel panel-default\">"));
			// The collapsed group shows the header with its collapsed icon; the expanded one waits hidden.
			Assert.Contains("<div class=\"panel-heading\" style=\"display:none;\"><a><span class=\"image fa fa-open\"></span><span>Mail</span></a>", html);
			Assert.Contains("<div class=\"panel-heading\"><a><span class=\"image fa fa-closed\"></span><span>Mail</span></a>", html);
			Assert.Contains("<div class=\"panel-collapse collapse\">", html);
			Assert.Contains("<a class=\"list-group-item\" href=\"/inbox\"><span class=\"image fa fa-inbox\"></span><span>Inbox</span></a>", html);
			Assert.Contains("<a class=\"list-group-item\"><span>Sent</span><span class=\"badge\">12</span></a>", html);
			Assert.DoesNotContain("Hidden", html);
			Assert.Contains("var dxo = new dx.BootstrapClientAccordion('acc1');", html);
		}

		[Fact]
		public void CancelledExpandedChangingKeepsTheGroupAsItWas() {
			var accordion = CreateAccordion();
			var group = accordion.Groups.Add("Mail");
			group.Expanded = false;
			var log = new List<string>();
			bool cancel = true;
			accordion.ExpandedChanging += (s, e) => { log.Add("changing " + e.Group.Text); e.Cancel = cancel; };
			accordion.ExpandedChanged += (s, e) => log.Add("changed " + e.Group.Text);
			Callback(accordion, "EXPAND:0");
			Assert.False(group.Expanded);
			Assert.Contains("<div class=\"panel-collapse collapse\">", Render(accordion));
			cancel = false;
			Callback(accordion, "EXPAND:0");
			Assert.True(group.Expanded);
			Assert.Contains("<div class=\"panel-collapse collapse in\">", Render(accordion));
			Assert.Equal(new[] { "changing Mail", "changing Mail", "changed Mail" }, log);
		}

		[Fact]
		public void ExpandedHeaderTakesHeaderClassesAndFallsBackToTheExpandedIcon() {
			var accordion = CreateAccordion();
			accordion.CssClasses.Header = "h";
			accordion.CssClasses.Content = "c";
			accordion.CssClasses.Item = "i";
			var group = accordion.Groups.Add("Mail", "mail", "fa fa-open");
			group.HeaderCssClass = "gh";
			group.HeaderCssClassCollapsed = "ghc";
			group.ContentCssClass = "gc";
			group.ItemCssClass = "gi";
			group.HeaderBadge.Text = "3";
			group.Items.Add("Inbox").CssClass = "own";
			string html = Flat(Render(accordion));
			// Both headers show the expanded icon when no collapsed icon is set; only the collapsed
			// one takes the collapsed header class.
			Assert.Contains("<div class=\"panel-heading h gh\"><a><span class=\"image fa fa-open\"></span><span>Mail</span><span class=\"badge\">3</span></a></div>", html);
			Assert.Contains("<div class=\"panel-heading h gh ghc\" style=\"display:none;\"><a><span class=\"image fa fa-open\"></span>", html);
			Assert.Contains("<div class=\"panel-collapse collapse in c gc\">", html);
			Assert.Contains("<a class=\"list-group-item i gi own\"><span>Inbox</span></a>", html);
		}

		[Fact]
		public void BoundGroupsAndItemsReadIconFieldsByTheirDefaultNamesUnlessNamed() {
			var data = new Nodes {
				new Node { Text = "Mail", HeaderIconCssClass = "fa fa-mail", Children = {
					new Node { Text = "Inbox", IconCssClass = "fa fa-default", Icon = "fa fa-named" } } }
			};
			var accordion = CreateAccordion();
			var log = new List<string>();
			accordion.GroupDataBound += (s, e) => log.Add("group " + e.Group.Text + " " + e.Group.HeaderIconCssClass);
			accordion.ItemDataBound += (s, e) => log.Add("item " + e.Item.Text + " " + e.Item.IconCssClass);
			accordion.DataSource = data;
			accordion.DataBind();
			Assert.Equal(new[] { "item Inbox fa fa-default", "group Mail fa fa-mail" }, log);
			string html = Render(accordion);
			Assert.Contains("<span class=\"image fa fa-mail\"></span><span>Mail</span>", html);
			Assert.Contains("<span class=\"image fa fa-default\"></span><span>Inbox</span>", html);

			accordion.ItemDataFields.IconCssClassField = "Icon";
			accordion.DataBind();
			Assert.Equal("fa fa-named", accordion.Groups[0].Items[0].IconCssClass);
		}

		[Fact]
		public void ClicksAndCommandsReachHandlersAsBootstrapArguments() {
			var accordion = CreateAccordion();
			var group = accordion.Groups.Add("Mail");
			var item = group.Items.Add("Inbox");
			var log = new List<string>();
			accordion.ItemClick += (s, e) => log.Add("click " + e.Item.Text);
			accordion.HeaderClick += (s, e) => { log.Add("header " + e.Group.Text); e.Cancel = true; };
			accordion.ItemCommand += (s, e) => log.Add("item command " + e.Item.Text + " " + e.CommandName + " " + e.CommandArgument);
			accordion.GroupCommand += (s, e) => log.Add("group command " + e.Group.Text + " " + e.CommandName);
			Callback(accordion, "CLICK:0;0");
			Callback(accordion, "HEADERCLICK:0");
			// A cancelled header click leaves the group expanded.
			Assert.True(group.Expanded);
			var raiser = new Raiser();
			accordion.Controls.Add(raiser);
			raiser.Fire(new NavBarItemCommandEventArgs(item, raiser, new CommandEventArgs("Open", "x")));
			raiser.Fire(new NavBarGroupCommandEventArgs(group, raiser, new CommandEventArgs("Fold", null)));
			Assert.Equal(new[] { "click Inbox", "header Mail", "item command Inbox Open x", "group command Mail Fold" }, log);
		}
	}
}
