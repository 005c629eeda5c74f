using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text.RegularExpressions;
using System.Web.UI;
using DevExpress.Web;
using DevExpress.Web.Bootstrap;
using Xunit;

namespace Tests {
	public class CardViewTests {
		public class Person {
			public int ID { get; set; }
			public string Name { get; set; }
			public string City { get; set; }
		}
		static List<Person> People() {
			return new List<Person> {
				new Person { ID = 1, Name = "Ann", City = "Oslo" },
				new Person { ID = 2, Name = "Bob", City = "Rome" },
				new Person { ID = 3, Name = "Cid", City = "Lima" }
			};
		}
		static BootstrapCardView Create(object data) {
			BootstrapCardView cardView = Behind.Create<BootstrapCardView>();
			cardView.ID = "cv";
			cardView.KeyFieldName = "ID";
			cardView.Columns.Add(new BootstrapCardViewColumn("ID"));
			cardView.Columns.Add(new BootstrapCardViewColumn("Name"));
			cardView.Columns.Add(new BootstrapCardViewColumn("City"));
			cardView.DataSource = data;
			return cardView;
		}
		static string Render(Control control) {
			StringWriter writer = new StringWriter();
			control.RenderControl(new HtmlTextWriter(writer));
			return writer.ToString();
		}
		static string Callback(BootstrapCardView cardView, string argument) {
			((ICallbackEventHandler)cardView).RaiseCallbackEvent(argument);
			return ((ICallbackEventHandler)cardView).GetCallbackResult();
		}
		// The card elements (id and classes) in the order they render.
		static List<string> Cards(string html) {
			List<string> cards = new List<string>();
			foreach(Match match in Regex.Matches(html, "<div id=\"cv_(DX\\w*Card\\d*)\" class=\"([^\"]*)\""))
				cards.Add(match.Groups[1].Value + " " + match.Groups[2].Value);
			return cards;
		}
		static List<string> Values(string html) {
			List<string> values = new List<string>();
			foreach(Match match in Regex.Matches(html, "<label class=\"control-label\">(\\w+)</label><div class=\"form-control-static\">\\s*(\\w+)\\s*</div>"))
				values.Add(match.Groups[1].Value + "=" + match.Groups[2].Value);
			return values;
		}

		[Fact]
		public void BoundCardView_RendersOneCardPerRow_WithTheColumnsCaptionsAndValues() {
			string html = Render(Create(People()));
			Assert.StartsWith("<div class=\"dxbs-cardview panel panel-default\" id=\"cv\">", html);
			Assert.Contains("<div id=\"cv_DXMainTable\" class=\"panel\">", html);
			Assert.Contains("<div class=\"panel-body row dxbs-content\">", html);
			Assert.Equal(new[] { "DXDataCard0 col-md-4 col-sm-6", "DXDataCard1 col-md-4 col-sm-6", "DXDataCard2 col-md-4 col-sm-6" }, Cards(html));
			Assert.Equal(3, Regex.Matches(html, "<div class=\"panel dxbs-card\">\\s*<div class=\"panel-body\">").Count);
			Assert.Equal(new[] { "ID=1", "Name=Ann", "City=Oslo", "ID=2", "Name=Bob", "City=Rome", "ID=3", "Name=Cid", "City=Lima" }, Values(html));
			Assert.DoesNotContain("DXPager", html);
			Assert.EndsWith("dx.BootstrapClientCardView.postponeInit('cv', {});\n</script>", html);
		}

		[Fact]
		public void CardColSpans_OnceOneIsSet_OnlyTheSetOnesGiveClasses_AndOutOfRangeIsRefused() {
			BootstrapCardView cardView = Create(People());
			cardView.SettingsLayout.CardColSpanMd = 6;
			Assert.Equal(new[] { "DXDataCard0 col-md-6", "DXDataCard1 col-md-6", "DXDataCard2 col-md-6" }, Cards(Render(cardView)));
			cardView = Create(People());
			cardView.SettingsLayout.CardColSpanXs = 12;
			cardView.SettingsLayout.CardColSpanLg = 3;
			Assert.Equal("DXDataCard0 col-xs-12 col-lg-3", Cards(Render(cardView))[0]);
			Assert.Throws<ArgumentOutOfRangeException>(() => cardView.SettingsLayout.CardColSpanMd = 13);
			Assert.Throws<ArgumentOutOfRangeException>(() => cardView.SettingsLayout.CardColSpanSm = -1);
			Assert.Equal(0, cardView.SettingsLayout.CardColSpanMd);
		}

		[Fact]
		public void ItemsPerPage_PagesTheCards_AndAPageCallbackAnswersWithTheNextPage() {
			BootstrapCardView cardView = Create(People());
			cardView.SettingsPager.ItemsPerPage = 2;
			string html = Render(cardView);
			Assert.Equal(new[] { "DXDataCard0 col-md-4 col-sm-6", "DXDataCard1 col-md-4 col-sm-6" }, Cards(html));
			Assert.Contains("<div id=\"cv_DXPagerBottom\" class=\"dxbs-pager panel-footer\">", html);
			Assert.Contains("data-args=\"PN1\">2</a>", html);
			Assert.Contains("Page 1 of 2 (3 items)", html);
			string result = Callback(cardView, "PAGERONCLICK|PN1");
			Assert.Equal(new[] { "DXDataCard2 col-md-4 col-sm-6" }, Cards(result));
			Assert.Equal(new[] { "ID=3", "Name=Cid", "City=Lima" }, Values(result));
			Assert.Contains("Page 2 of 2 (3 items)", result);
			Assert.Contains("dx.BootstrapClientCardView.postponeInit('cv', {});", result);
		}

		[Fact]
		public void ItemsPerPage_DefaultsToSix_AndIsThePagerPageSize() {
			BootstrapCardView cardView = Create(People());
			Assert.Equal(6, cardView.SettingsPager.ItemsPerPage);
			cardView.SettingsPager.PageSizeItemSettings.Visible = true;
			((ICallbackEventHandler)cardView).RaiseCallbackEvent("PAGERONCLICK|PSP1");
			Assert.Equal(1, cardView.SettingsPager.ItemsPerPage);
			Assert.Equal(1, cardView.SettingsPager.SettingsFlowLayout.ItemsPerPage);
			Assert.Throws<NotImplementedException>(() => cardView.SettingsPager.Mode = GridViewPagerMode.EndlessPaging);
		}

		[Fact]
		public void NoRows_GiveOneFullWidthEmptyCard_WithTheEmptyDataText() {
			BootstrapCardView cardView = Create(new List<Person>());
			cardView.SettingsLayout.CardColSpanMd = 6;
			cardView.SettingsText.EmptyDataRow = "Nobody";
			string html = Render(cardView);
			Assert.Equal(new[] { "DXEmptyCard col-md-12" }, Cards(html));
			Assert.Matches("<div class=\"panel dxbs-card\">\\s*<div class=\"panel-body\">\\s*<div class=\"dxcvFECW\">\\s*Nobody\\s*</div>", html);
			Assert.Empty(Values(html));
		}

		[Fact]
		public void CardLayout_PlacesItsItems_AndTheCommandItemGivesTheCardButtonsTheirToggles() {
			BootstrapCardView cardView = Create(People());
			cardView.SettingsDataSecurity.AllowEdit = true;
			cardView.CardLayoutProperties.Items.Add(new BootstrapCardViewColumnLayoutItem { ColumnName = "Name", ColSpanMd = 6 });
			cardView.CardLayoutProperties.Items.Add(new BootstrapCardViewColumnLayoutItem { ColumnName = "City", BeginRow = true });
			var command = new BootstrapCardViewCommandLayoutItem { ShowEditButton = true, ShowDeleteButton = true };
			command.CustomButtons.Add(new CardViewCustomCommandButton { ID = "Mail" });
			cardView.CardLayoutProperties.Items.Add(command);
			List<string> buttons = new List<string>();
			cardView.CommandButtonInitialize += (s, e) => buttons.Add(e.ButtonType + " " + e.VisibleIndex);
			cardView.CustomButtonInitialize += (s, e) => e.CssClass = "mail";
			string html = Render(cardView);
			Assert.Equal(new[] { "Name=Ann", "City=Oslo", "Name=Bob", "City=Rome", "Name=Cid", "City=Lima" }, Values(html));
			Assert.Matches("<div class=\"row\">\\s*<div class=\"col-md-6 form-group\">\\s*<label class=\"control-label\">Name</label>", html);
			Assert.Matches("<div class=\"row\">\\s*<div class=\"col-md-12 form-group\">\\s*<label class=\"control-label\">City</label>[^$]*?</div>\\s*</div><div class=\"col-md-12 form-group dxbs-cmd-item\">", html);
			Assert.Equal(new[] { "Edit 0", "Edit 1", "Edit 2" }, buttons);
			Assert.Contains("data-toggle=\"cardview-card-edit\"", html);
			Assert.Matches("class=\"[^\"]*mail[^\"]*\"[^>]*data-toggle=\"cardview-card-custom\" data-args=\"Mail\"", html);
			Assert.DoesNotContain("cardview-card-delete", html);
			Assert.DoesNotContain("gridview", html);
		}

		[Fact]
		public void BootstrapTypedEvents_ReachTheirHandlers() {
			BootstrapCardView cardView = Create(People());
			cardView.CustomColumnDisplayText += (s, e) => {
				if(e.Column.FieldName == "City")
					e.DisplayText = e.Column.GetType().Name + e.VisibleIndex;
			};
			List<int> prepared = new List<int>();
			cardView.HtmlCardPrepared += (s, e) => prepared.Add(e.VisibleIndex);
			Assert.Contains("City=BootstrapCardViewColumn2", Values(Render(cardView)));
			Assert.Equal(new[] { 0, 1, 2 }, prepared);
			BootstrapCardViewToolbarItemBase clicked = null;
			cardView.Toolbars.Add().Items.Add("Go", "go");
			cardView.ToolbarItemClick += (s, e) => clicked = e.Item;
			((ICallbackEventHandler)cardView).RaiseCallbackEvent("TOOLBAR|0|0");
			Assert.Equal("go", clicked.Name);
		}

		[Fact]
		public void EditCallback_PutsTheCardInEditMode_WithTheColumnsEditorsAndTheUpdateAndCancelButtons() {
			BootstrapCardView cardView = Create(People());
			cardView.SettingsDataSecurity.AllowEdit = true;
			List<string> editors = new List<string>();
			cardView.CellEditorInitialize += (s, e) => editors.Add(e.Column.FieldName + " " + e.VisibleIndex + " " + e.Editor.GetType().Name);
			string html = Callback(cardView, "STARTEDIT|1");
			Assert.Equal(3, editors.Count);
			Assert.Contains("Name 1 BootstrapTextBox", editors);
			Assert.Equal(new[] { "ID=1", "Name=Ann", "City=Oslo", "ID=3", "Name=Cid", "City=Lima" }, Values(html));
			Assert.Matches("<label class=\"control-label\" for=\"cv_DXEditor1_I\">Name</label><div id=\"cv_DXEditor1\">\\s*<div>\\s*<input id=\"cv_DXEditor1_I\" class=\"form-control\" type=\"text\" name=\"cv\\$DXEditor1\" value=\"Bob\" />", html);
			Assert.Matches("<div class=\"col-md-12 form-group dxbs-cmd-item\">\\s*<button [^>]*data-toggle=\"cardview-card-update\"[^>]*>Update</button><button [^>]*data-toggle=\"cardview-card-cancel\"[^>]*>Cancel</button>", html);
			cardView.RowUpdating += (s, e) => { throw new InvalidOperationException("taken"); };
			html = Callback(cardView, "UPDATEEDIT|Name=Zed");
			Assert.Single(Regex.Matches(html, "alert-danger"));
			Assert.Matches("<div id=\"cv_DXDataCard1\" class=\"col-md-4 col-sm-6\">\\s*<div class=\"panel dxbs-card\">\\s*<div class=\"alert alert-danger\">\\s*[^<]+</div><div class=\"panel-body\">\\s*<div>\\s*<div class=\"row\">\\s*<div class=\"col-md-12 form-group\">\\s*<label class=\"control-label\" for=\"cv_DXEditor0_I\">", html);
		}

		[Fact]
		public void ThroughAPage_TheSortOfTheGeneratedColumnsThePageAndTheEditCardOutliveTheirRequest_AndUpdateReachesRowUpdating() {
			const string page = @"<%@ Page Language=""C#"" %>
<%@ Import Namespace=""DevExpress.Web.Bootstrap"" %>
<script runat=""server"">
	BootstrapCardView cardView;
	protected void Page_Init(object sender, EventArgs e) {
		cardView = Tests.Behind.Create<BootstrapCardView>();
		cardView.ID = ""cv"";
		cardView.KeyFieldName = ""ID"";
		cardView.SettingsPager.ItemsPerPage = 2;
		cardView.SettingsDataSecurity.AllowEdit = true;
		cardView.RowUpdating += (s, a) => { Response.Write(""["" + a.Keys[""ID""] + "" "" + a.NewValues[""Name""] + ""]""); a.Cancel = true; };
		form1.Controls.Add(cardView);
	}
	protected void Page_Load(object sender, EventArgs e) {
		cardView.DataSource = new[] { new Tests.CardViewTests.Person { ID = 1, Name = ""Ann"" }, new Tests.CardViewTests.Person { ID = 2, Name = ""Bob"" },
			new Tests.CardViewTests.Person { ID = 3, Name = ""Cid"" }, new Tests.CardViewTests.Person { ID = 4, Name = ""Dan"" }, new Tests.CardViewTests.Person { ID = 5, Name = ""Eve"" } };
		cardView.DataBind();
	}
</script>
<html><body><form id=""form1"" runat=""server""></form></body></html>";
			const string callback = "__CALLBACKID=cv&&__CALLBACKPARAM=";
			List<string> answers = PageSite.Chain(page, callback + "SORT|Name", callback + "SORT|Name", callback + "PAGERONCLICK|PN1",
				callback + "STARTEDIT|2", "cv$DXEditor1=Cyd&&" + callback + "UPDATEEDIT");
			Assert.Equal(new[] { "ID=3", "Name=Cid", "ID=2", "Name=Bob" }, Values(answers[3]));
			Assert.Contains("name=\"cv$DXEditor1\" value=\"Cid\" />", answers[4]);
			Assert.StartsWith("[3 Cyd]", answers[5]);
			Assert.Equal(new[] { "ID=3", "Name=Cid", "ID=2", "Name=Bob" }, Values(answers[5]));
		}

		[Fact]
		public void ThroughAPage_TheCardUnderEditStaysThatCard_OverASortADeletedRowAndPostbacks() {
			const string page = @"<%@ Page Language=""C#"" %>
<%@ Import Namespace=""DevExpress.Web.Bootstrap"" %>
<script runat=""server"">
	BootstrapCardView cardView;
	protected void Page_Init(object sender, EventArgs e) {
		cardView = Tests.Behind.Create<BootstrapCardView>();
		cardView.ID = ""cv"";
		cardView.KeyFieldName = ""ID"";
		cardView.SettingsDataSecurity.AllowEdit = true;
		cardView.RowUpdating += (s, a) => { Response.Write(""["" + a.Keys[""ID""] + "" "" + a.NewValues[""Name""] + ""]""); a.Cancel = true; };
		form1.Controls.Add(cardView);
		form1.Controls.Add(new Button { ID = ""go"" });
		var people = new System.Collections.Generic.List<Tests.CardViewTests.Person> {
			new Tests.CardViewTests.Person { ID = 21, Name = ""Harbour Lights"", City = ""Oslo"" }, new Tests.CardViewTests.Person { ID = 22, Name = ""Ann"", City = ""Lima"" },
			new Tests.CardViewTests.Person { ID = 23, Name = ""Bob"", City = ""Paris"" }, new Tests.CardViewTests.Person { ID = 24, Name = ""Cid"", City = ""Bergen"" } };
		// Bound as the page is built, so ASP.NET loads the view state into the cards; someone else
		// deletes Ann once the form posts drop.
		if(Request.Form[""drop""] != null) people.RemoveAt(1);
		cardView.DataSource = people;
		cardView.DataBind();
	}
</script>
<html><body><form id=""form1"" runat=""server""></form></body></html>";
			const string callback = "__CALLBACKID=cv&&__CALLBACKPARAM=";
			List<string> answers = PageSite.Chain(page, callback + "STARTEDIT|0", callback + "SORT|City", "drop=1&&go=Go", "drop=1&&go=Go",
				"drop=1&&cv$DXEditor1=Harbour&&" + callback + "UPDATEEDIT", "drop=1&&" + callback + "STARTEDIT|99", "drop=1&&" + callback + "UPDATEEDIT");
			// Sorted by city the card is the third, the second once Ann is gone; its editors stay its own.
			Assert.Contains("name=\"cv$DXEditor1\" value=\"Harbour Lights\" />", answers[2]);
			Assert.Contains("name=\"cv$DXEditor1\" value=\"Harbour Lights\" />", answers[4]);
			Assert.StartsWith("[21 Harbour]0|", answers[5]);
			// A visible index that holds no card puts none in edit, and an update then updates none.
			Assert.StartsWith("0|", answers[6]);
			Assert.DoesNotContain("cv$DXEditor1", answers[6]);
			Assert.StartsWith("0|", answers[7]);
		}

		[Fact]
		public void ThroughAPage_CardHeaderFooterAndEditItemTemplatesOutliveEditASortUpdateAndPostbacks_AndTheirButtonsAndUpdateReadTheTypedText() {
			const string page = @"<%@ Page Language=""C#"" %>
<%@ Import Namespace=""DevExpress.Web.Bootstrap"" %>
<script runat=""server"">
	BootstrapCardView cardView;
	Tests.GridTemplate Part(string name) {
		return new Tests.GridTemplate(c => {
			var box = new TextBox { ID = ""t"" };
			var button = new Button { ID = ""b"" };
			button.Click += (s, a) => Response.Write(""["" + name + "" "" + box.Text + ""]"");
			return new Control[] { box, button };
		});
	}
	protected void Page_Init(object sender, EventArgs e) {
		cardView = Tests.Behind.Create<BootstrapCardView>();
		cardView.ID = ""cv"";
		cardView.KeyFieldName = ""ID"";
		cardView.Settings.ShowCardHeader = true;
		cardView.Settings.ShowCardFooter = true;
		cardView.Templates.CardHeader = Part(""header"");
		cardView.Templates.CardFooter = Part(""footer"");
		cardView.Columns.Add(new BootstrapCardViewColumn(""Name""));
		cardView.Columns.Add(new BootstrapCardViewColumn(""City"") { EditItemTemplate = Part(""city"") });
		cardView.Columns.Add(new BootstrapCardViewColumn(""ID"") { EditItemTemplate = new Tests.GridTemplate(c => new Control[] { new CheckBox { ID = ""ringed"", Checked = true } }) });
		cardView.SettingsDataSecurity.AllowEdit = true;
		cardView.RowUpdating += (s, a) => { Response.Write(""["" + a.NewValues[""Name""] + "" "" + ((TextBox)cardView.FindControl(""EditItemTemplate1$t"")).Text +
			"" "" + ((CheckBox)cardView.FindControl(""EditItemTemplate2$ringed"")).Checked + ""]""); a.Cancel = true; };
		form1.Controls.Add(cardView);
		var save = new Button { ID = ""save"" };
		save.Click += (s, a) => cardView.UpdateEdit();
		form1.Controls.Add(save);
		// Bound as the page is built, so the templates' controls are there for the first posted field.
		cardView.DataSource = new[] { new Tests.CardViewTests.Person { ID = 1, Name = ""Ann"" }, new Tests.CardViewTests.Person { ID = 2, Name = ""Bob"" } };
		cardView.DataBind();
	}
	// Page code upper-cases the city of the card in edit.
	protected void Page_Load(object sender, EventArgs e) {
		var city = cardView.FindControl(""EditItemTemplate1$t"") as TextBox;
		if(city != null) city.Text = city.Text.ToUpper();
	}
</script>
<html><body><form id=""form1"" runat=""server""></form></body></html>";
			const string callback = "__CALLBACKID=cv&&__CALLBACKPARAM=";
			List<string> answers = PageSite.Chain(page, callback + "STARTEDIT|1", "cv$DXEditor0=Bo&&cv$EditItemTemplate1$t=Rome&&" + callback + "SORT|Name",
				callback + "UPDATEEDIT", "cv$CardHeaderTemplate0$t=hi&&cv$CardHeaderTemplate0$b=", "cv$CardFooterTemplate1$t=ft&&cv$CardFooterTemplate1$b=",
				callback + "STARTEDIT|1", "save=", callback + "STARTEDIT|1", "cv$EditItemTemplate1$t=lower case&&cv$EditItemTemplate1$b=", callback + "UPDATEEDIT");
			Assert.Contains("name=\"cv$CardFooterTemplate1$b\"", answers[1]);
			Assert.StartsWith("[Bo ROME False]", answers[3]);
			Assert.StartsWith("[header hi]", answers[4]);
			Assert.Contains("value=\"hi\" name=\"cv$CardHeaderTemplate0$t\"", answers[4]);
			Assert.StartsWith("[footer ft]", answers[5]);
			// The box of the edit card a callback drew, left unchecked, reads unchecked in a page button's Click.
			Assert.StartsWith("[Bob  False]", answers[7]);
			// What Page_Load sets in the template is shown and read by the next update.
			Assert.Contains("value=\"LOWER CASE\" name=\"cv$EditItemTemplate1$t\"", answers[9]);
			Assert.StartsWith("[Bob LOWER CASE False]", answers[10]);
		}

		[Fact]
		public void HeaderFilterRequest_AnswersNullForAWrongRequest_AndItsListIsRefusedByTheLicence() {
			BootstrapCardView cardView = Create(People());
			List<string> events = new List<string>();
			cardView.BeforeHeaderFilterFillItems += (s, e) => events.Add("before " + e.Column.FieldName);
			cardView.HeaderFilterFillItems += (s, e) => events.Add("fill " + e.Column.FieldName + " " + e.Values.Count);
			Assert.Equal(3, cardView.GetHeaderFilterItems(cardView.Columns["City"]).Count);
			Assert.Equal(new[] { "before City", "fill City 3" }, events);
			Assert.IsType<string>(Callback(cardView, "FILTERPOPUP|t|Name"));
			Assert.IsType<string>(Callback(cardView, "FILTERPOPUP|t|Nobody|F"));
			Assert.Throws<LicenseException>(() => ((ICallbackEventHandler)cardView).RaiseCallbackEvent("FILTERPOPUP|t|Name|F"));
		}

		[Fact]
		public void HeaderPanel_HoldsAHeaderPerVisibleColumn_AndASortCallbackReordersTheCards() {
			BootstrapCardView cardView = Create(People());
			cardView.Settings.ShowHeaderPanel = true;
			cardView.Columns["City"].Visible = false;
			BootstrapCardViewColumn name = (BootstrapCardViewColumn)cardView.Columns["Name"];
			name.HeaderBadge.Text = "new";
			name.CssClasses.Header = "name-header";
			string html = Render(cardView);
			Assert.Matches("<div id=\"cv_DXHeaderPanel\" class=\"panel-heading dxbs-header-panel\">\\s*<div id=\"cv_col0\">\\s*<a data-toggle=\"cardview-column-sort\" href=\"javascript:;\">ID</a> \\s*</div><div id=\"cv_col1\" class=\"name-header\">\\s*<a data-toggle=\"cardview-column-sort\" href=\"javascript:;\">Name</a> <span[^>]*>new</span>\\s*</div>\\s*</div>", html);
			Assert.Equal(new[] { "ID=1", "Name=Ann", "ID=2", "Name=Bob", "ID=3", "Name=Cid" }, Values(html));
			html = Callback(cardView, "SORT|Name|DSC");
			Assert.Equal(new[] { "ID=3", "Name=Cid", "ID=2", "Name=Bob", "ID=1", "Name=Ann" }, Values(html));
			Assert.Contains("<div id=\"cv_DXDataCard0\"", html);
		}
	}
}
