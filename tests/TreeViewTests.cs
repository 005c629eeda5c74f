/*
 * Checks how the Bootstrap tree view renders nodes, binds data, builds children on demand in
 * virtual mode, and answers expand, collapse and click requests. Most tests build a control in
 * memory, render it with whitespace between tags removed, and compare the result against literal
 * HTML. State changes are driven by passing a "COMMAND:index" string straight to the control's
 * callback handler. The two page tests instead run a whole page source through PageSite.Chain with
 * a series of form posts and inspect each answer. In those answers, text the handlers write to the
 * response comes before the control's output.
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
	public class TreeViewTests {
		/// <summary>
		/// Renders into a string and compacts it, so the expected markup can be written on one
		/// line.
		/// </summary>
		static string Render(Control control) {
			var writer = new StringWriter();
			control.RenderControl(new HtmlTextWriter(writer));
			return Compact(writer.ToString());
		}
		// Without the line breaks and indents that the writer puts around tags.
		static string Compact(string html) { return System.Text.RegularExpressions.Regex.Replace(html, "(?<=>)\\s+|\\s+(?=<)", ""); }
		/// <summary>
		/// Calls the callback handler directly with an argument such as "EXPAND:0" or "CLICK:1",
		/// where the number is the node's position; no reply is read, so tests render afterwards to
		/// see the effect.
		/// </summary>
		static void Callback(Control control, string argument) {
			((ICallbackEventHandler)control).RaiseCallbackEvent(argument);
		}
		/// <summary>
		/// Data item for binding: Text and IconCssClass are picked up by the tree's default field
		/// names, while Icon is read only once IconCssClassField names it.
		/// </summary>
		class Row {
			public string Text { get; set; }
			public string IconCssClass { get; set; }
			public string Icon { get; set; }
		}
		/// <summary>
		/// Exposes the protected RaiseBubbleEvent so a test can send an event up from a child
		/// control to the tree view holding it.
		/// </summary>
		class Raiser : Control {
			public void Fire(EventArgs args) { RaiseBubbleEvent(this, args); }
		}
		static BootstrapTreeView CreateTreeView() {
			var treeView = Behind.Create<BootstrapTreeView>();
			treeView.ID = "tree1";
			return treeView;
		}
		/// <summary>
		/// Markup of a visible node with no children, icon, badge, link or extra classes; {0} takes
		/// the node text.
		/// </summary>
		const string Leaf = "<li class=\"dxbs-tree-node\"><a><span>{0}</span></a></li>";

		[Fact]
		public void RendersNestedNodesWithTheExpandedNodesChildrenShown() {
			var treeView = CreateTreeView();
			BootstrapTreeViewNode docs = treeView.Nodes.Add("Docs");
			docs.Nodes.Add("Letters");
			docs.Nodes.Add("Bills");
			// Only an expanded node shows its child list, with an angle-down toggle; nodes without
			// children get no toggle.
			docs.Expanded = true;
			treeView.Nodes.Add("Mail").Badge.Text = "9";
			// The third argument is the icon class, rendered as a span with the image class ahead
			// of the text.
			treeView.Nodes.Add("Photos", "photos", "fa fa-image");
			string html = Render(treeView);
			Assert.StartsWith("<div class=\"dxbs-treeview\" id=\"tree1\"><ul class=\"list-unstyled dxbs-tree-nodes\">"
				+ "<li class=\"dxbs-tree-node expanded\"><span class=\"dxbs-tree-toggle dxbs-icon dxbs-icon-angle-down\"></span><a><span>Docs</span></a>"
				+ "<ul class=\"list-unstyled dxbs-tree-nodes\">" + string.Format(Leaf, "Letters") + string.Format(Leaf, "Bills") + "</ul></li>"
				+ "<li class=\"dxbs-tree-node\"><a><span>Mail</span><span class=\"badge\">9</span></a></li>"
				+ "<li class=\"dxbs-tree-node\"><a><span class=\"image fa fa-image\"></span><span>Photos</span></a></li></ul></div>", html);
			Assert.Contains("var dxo = new dx.BootstrapClientTreeView('tree1');", html);
		}

		[Fact]
		public void ChildrenOfACollapsedNodeWaitHiddenBehindTheExpandButton() {
			var treeView = CreateTreeView();
			// CssClasses apply to every node and text span, and a node's own classes are appended
			// after them, giving "n own" and "nt text".
			treeView.CssClasses.Node = "n";
			treeView.CssClasses.NodeText = "nt";
			BootstrapTreeViewNode docs = treeView.Nodes.Add("Docs", "docs", "", "/docs");
			docs.CssClass = "own";
			docs.TextCssClass = "text";
			// The invisible child is left out of the markup, so only Bills remains; the collapsed
			// parent's list is still written but hidden with display:none behind an angle-right
			// toggle, and the fourth argument to Add becomes the link's href.
			docs.Nodes.Add("Letters").Visible = false;
			docs.Nodes.Add("Bills");
			Assert.StartsWith("<div class=\"dxbs-treeview\" id=\"tree1\"><ul class=\"list-unstyled dxbs-tree-nodes\">"
				+ "<li class=\"dxbs-tree-node n own\"><span class=\"dxbs-tree-toggle dxbs-icon dxbs-icon-angle-right\"></span><a href=\"/docs\"><span class=\"nt text\">Docs</span></a>"
				+ "<ul class=\"list-unstyled dxbs-tree-nodes\" style=\"display:none;\"><li class=\"dxbs-tree-node n\"><a><span class=\"nt\">Bills</span></a></li></ul></li></ul></div>", Render(treeView));
		}

		[Fact]
		public void BoundNodesCarryTheIconClassOfTheirDefaultOrNamedField() {
			var treeView = CreateTreeView();
			var bound = new List<string>();
			// Mail's row has no icon class, hence nothing after its colon.
			treeView.NodeDataBound += (s, e) => bound.Add(e.Node.Text + ": " + ((BootstrapTreeViewNode)e.Node).IconCssClass);
			treeView.DataSource = new[] { new Row { Text = "Docs", IconCssClass = "fa fa-folder", Icon = "fa fa-named" }, new Row { Text = "Mail" } };
			treeView.DataBind();
			Assert.Equal(new[] { "Docs: fa fa-folder", "Mail: " }, bound);
			Assert.Contains("<a><span class=\"image fa fa-folder\"></span><span>Docs</span></a>", Render(treeView));
			// Binding again after switching the field rebuilds the nodes, so the first node now
			// takes its class from Icon.
			treeView.IconCssClassField = "Icon";
			treeView.DataBind();
			Assert.Equal("fa fa-named", treeView.Nodes[0].IconCssClass);
		}

		[Fact]
		public void VirtualModeShowsTheHandlersChildrenAndAsksForMoreOnExpanding() {
			var treeView = CreateTreeView();
			var log = new List<string>();
			treeView.VirtualModeCreateChildren += (s, e) => {
				log.Add("children of '" + e.NodeName + "'");
				// An empty NodeName asks for the roots; any other value is the name of the node
				// being expanded.
				if(e.NodeName == "") {
					e.Children.Add(new BootstrapTreeViewVirtualNode("docs", "Docs"));
					e.Children.Add(new BootstrapTreeViewVirtualNode("mail", "Mail") { IsLeaf = true });
				} else
					e.Children.Add(new BootstrapTreeViewVirtualNode(e.NodeName + "-1", "Letters") { IsLeaf = true });
			};
			// A collapsed node's children are not asked for before it is expanded.
			Assert.Contains("<ul class=\"list-unstyled dxbs-tree-nodes\"><li class=\"dxbs-tree-node\"><span class=\"dxbs-tree-toggle dxbs-icon dxbs-icon-angle-right\"></span><a><span>Docs</span></a></li>"
				+ string.Format(Leaf, "Mail") + "</ul>", Render(treeView));
			// Only the roots were asked for; Docs, not marked IsLeaf, still got a toggle although
			// its children are unknown, while Mail got none.
			Assert.Equal(new[] { "children of ''" }, log);
			// Expanding index 0 asks for the children of "docs", which then render as Docs' child
			// list.
			Callback(treeView, "EXPAND:0");
			Assert.Equal(new[] { "children of ''", "children of 'docs'" }, log);
			Assert.Contains("<a><span>Docs</span></a><ul class=\"list-unstyled dxbs-tree-nodes\">" + string.Format(Leaf, "Letters") + "</ul>", Render(treeView));
		}

		[Fact]
		public void ExpandingRaisesTheExpandedEventsAsBootstrapArguments() {
			var treeView = CreateTreeView();
			BootstrapTreeViewNode docs = treeView.Nodes.Add("Docs");
			docs.Nodes.Add("Letters");
			var log = new List<string>();
			treeView.ExpandedChanging += (s, e) => log.Add("changing " + e.Node.Text + " " + e.Node.Expanded);
			treeView.ExpandedChanged += (s, e) => log.Add("changed " + e.Node.Text + " " + e.Node.Expanded);
			Callback(treeView, "EXPAND:0");
			// ExpandedChanging runs before the change and sees False; ExpandedChanged runs after
			// it and sees True.
			Assert.Equal(new[] { "changing Docs False", "changed Docs True" }, log);
			Assert.Contains("<a><span>Docs</span></a><ul class=\"list-unstyled dxbs-tree-nodes\">" + string.Format(Leaf, "Letters") + "</ul>", Render(treeView));
		}

		[Fact]
		public void ACancelInExpandedChangingKeepsTheNodeAsItWas() {
			var treeView = CreateTreeView();
			BootstrapTreeViewNode docs = treeView.Nodes.Add("Docs");
			docs.Nodes.Add("Letters");
			docs.Expanded = true;
			treeView.ExpandedChanging += (s, e) => e.Cancel = true;
			// Cancel set in ExpandedChanging stops the collapse, so the node stays expanded.
			Callback(treeView, "COLLAPSE:0");
			Assert.True(docs.Expanded);
		}

		[Fact]
		public void VirtualModeAsksForTheRootsOnAPostbackAndAnExpandCallbackAnswersWithTheChildren() {
			// After the page source come a postback with an empty event target and an expand
			// callback for node 0; answers[1] and answers[2] are checked against those two in
			// order.
			List<string> answers = PageSite.Chain(@"<%@ Page Language=""C#"" %>
<%@ Import Namespace=""DevExpress.Web.Bootstrap"" %>
<script runat=""server"">
	protected void Page_Init(object sender, EventArgs e) {
		var tree = Tests.Behind.Create<BootstrapTreeView>();
		tree.ID = ""tree1"";
		tree.VirtualModeCreateChildren += (s, a) => {
			Response.Write(""[children of '"" + a.NodeName + ""']"");
			if(a.NodeName == """") {
				a.Children.Add(new BootstrapTreeViewVirtualNode(""docs"", ""Docs""));
				a.Children.Add(new BootstrapTreeViewVirtualNode(""mail"", ""Mail""));
			} else if(a.NodeName == ""docs"") {
				a.Children.Add(new BootstrapTreeViewVirtualNode(""letters"", ""Letters"") { IsLeaf = true });
				a.Children.Add(new BootstrapTreeViewVirtualNode(""bills"", ""Bills"") { IsLeaf = true });
			}
		};
		form1.Controls.Add(tree);
	}
</script>
<html><body><form id=""form1"" runat=""server""></form></body></html>", "__EVENTTARGET=&&__EVENTARGUMENT=", "__CALLBACKID=tree1&&__CALLBACKPARAM=EXPAND:0");
			const string Toggle = "<span class=\"dxbs-tree-toggle dxbs-icon dxbs-icon-angle-right\"></span>";
			// The handler's output precedes the markup, so the roots were asked for during the
			// postback; both roots get toggles because neither is a leaf.
			Assert.StartsWith("[children of '']", answers[1]);
			Assert.Contains("<ul class=\"list-unstyled dxbs-tree-nodes\"><li class=\"dxbs-tree-node\">" + Toggle + "<a><span>Docs</span></a></li>"
				+ "<li class=\"dxbs-tree-node\">" + Toggle + "<a><span>Mail</span></a></li></ul>", Compact(answers[1]));
			// The callback asks for the roots again before Docs' children, and its reply is the
			// node index, a bar, then the child list.
			Assert.Equal("[children of ''][children of 'docs']0|<ul class=\"list-unstyled dxbs-tree-nodes\">" + string.Format(Leaf, "Letters") + string.Format(Leaf, "Bills") + "</ul>", Compact(answers[2]));
		}

		[Fact]
		public void AVirtualTreesHandlersGetTheNodeTheyActOn() {
			// The posts are a click postback on node 1, an expand callback and an expand postback
			// on node 0, then a collapse postback with cancel=1, which makes the changing handler
			// cancel.
			List<string> answers = PageSite.Chain(@"<%@ Page Language=""C#"" %>
<%@ Import Namespace=""DevExpress.Web.Bootstrap"" %>
<script runat=""server"">
	protected void Page_Init(object sender, EventArgs e) {
		var tree = Tests.Behind.Create<BootstrapTreeView>();
		tree.ID = ""tree1"";
		tree.AllowSelectNode = true;
		tree.VirtualModeCreateChildren += (s, a) => {
			if(a.NodeName == """") {
				a.Children.Add(new BootstrapTreeViewVirtualNode(""docs"", ""Docs""));
				a.Children.Add(new BootstrapTreeViewVirtualNode(""mail"", ""Mail"") { IsLeaf = true });
			} else
				a.Children.Add(new BootstrapTreeViewVirtualNode(""letters"", ""Letters"") { IsLeaf = true });
		};
		tree.NodeClick += (s, a) => Response.Write(""[click "" + a.Node.Name + "" "" + a.Node.Text + ""]"");
		tree.ExpandedChanging += (s, a) => { Response.Write(""[changing "" + a.Node.Name + ""]""); a.Cancel = Request.Form[""cancel""] == ""1""; };
		tree.ExpandedChanged += (s, a) => Response.Write(""[changed "" + a.Node.Text + "" "" + a.Node.Expanded + ""]"");
		form1.Controls.Add(tree);
	}
</script>
<html><body><form id=""form1"" runat=""server""></form></body></html>", "__EVENTTARGET=tree1&&__EVENTARGUMENT=CLICK:1", "__CALLBACKID=tree1&&__CALLBACKPARAM=EXPAND:0",
				"__EVENTTARGET=tree1&&__EVENTARGUMENT=EXPAND:0", "__EVENTTARGET=tree1&&__EVENTARGUMENT=COLLAPSE:0&&cancel=1");
			// With AllowSelectNode on, the click raises NodeClick with the virtual node's name and
			// text and marks Mail active.
			Assert.StartsWith("[click mail Mail]", answers[1]);
			Assert.Contains("<a class=\"active\"><span>Mail</span></a>", answers[1]);
			Assert.Equal("[changing docs][changed Docs True]0|<ul class=\"list-unstyled dxbs-tree-nodes\">" + string.Format(Leaf, "Letters") + "</ul>", Compact(answers[2]));
			Assert.StartsWith("[changing docs][changed Docs True]", answers[3]);
			// Only the changing handler ran, and Docs still renders its child list without
			// display:none, so the cancelled collapse left it expanded.
			Assert.StartsWith("[changing docs]<", Compact(answers[4]));
			Assert.Contains("<a><span>Docs</span></a><ul class=\"list-unstyled dxbs-tree-nodes\">", Compact(answers[4]));
		}

		[Fact]
		public void AllowSelectNodeTurnsOnTheClientApiAndClicksSelect() {
			var treeView = CreateTreeView();
			treeView.Nodes.Add("Docs");
			BootstrapTreeViewNode mail = treeView.Nodes.Add("Mail");
			var log = new List<string>();
			treeView.NodeClick += (s, e) => log.Add("click " + e.Node.Text);
			treeView.NodeCommand += (s, e) => log.Add("command " + e.Node.Text + " " + e.CommandName + " " + e.CommandArgument);
			// The client API stays off until node selection is allowed.
			Assert.False(treeView.IsClientSideAPIEnabled());
			treeView.AllowSelectNode = true;
			Assert.True(treeView.IsClientSideAPIEnabled());
			// Clicking index 1 selects Mail and raises NodeClick.
			Callback(treeView, "CLICK:1");
			Assert.Same(mail, treeView.SelectedNode);
			Assert.Contains("<li class=\"dxbs-tree-node\"><a class=\"active\"><span>Mail</span></a></li>", Render(treeView));
			var raiser = new Raiser();
			treeView.Controls.Add(raiser);
			// The node command bubbled from a child comes out as NodeCommand with its command name
			// and argument, logged after the earlier click.
			raiser.Fire(new TreeViewNodeCommandEventArgs(mail, raiser, new CommandEventArgs("Open", "x")));
			Assert.Equal(new[] { "click Mail", "command Mail Open x" }, log);
		}
	}
}
