/*
 * Drives a BootstrapGridView through rendered pages and chains of callbacks to check grouping,
 * search highlighting, fixed groups, filter-row conditions, detail, preview and edit-form
 * templates, template replacements and adaptivity. Page builds page source that binds the same
 * five fruits on every request, with each test's settings spliced into Page_Init. PageSite.Chain
 * replays a sequence of request bodies against that page. The assertions read answers[0] as the
 * page before any callback and answers[n] as the reply to the n-th body. Rows flattens an answer
 * into a comma-joined list of group texts and row names, so a whole ordering compares in one
 * assertion. Other tests build a grid in memory through GridFixture and render it, or raise one
 * callback directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Web.UI;
using DevExpress.Web;
using DevExpress.Web.Bootstrap;
using Xunit;

namespace Tests {
	// A grid template that adds the controls made for its container.
	public class GridTemplate : ITemplate {
		/// <summary>
		/// Called on every InstantiateIn with the container. The lambdas in these tests build new
		/// controls on each call and may read the container's data item, as the detail-row test
		/// does through DataBinder.Eval.
		/// </summary>
		readonly Func<Control, Control[]> create;
		public GridTemplate(Func<Control, Control[]> create) { this.create = create; }
		public void InstantiateIn(Control container) {
			// Controls join the container in the order of the returned array.
			foreach(Control control in create(container)) container.Controls.Add(control);
		}
	}

	public class GridViewRowsTests {
		/// <summary>
		/// The grid command and its arguments follow the final '='. Extra form fields go in front,
		/// joined with '&amp;&amp;', as in the fixed-groups test.
		/// </summary>
		const string Callback = "__CALLBACKID=grid1&&__CALLBACKPARAM=";
		// A page with a grid of five fruits (Name, City, Price; Name the key) bound on every request;
		// settings may use grid and city (the City column).
		static string Page(string settings) {
			// The settings text is pasted verbatim after the three columns are added and before
			// the grid joins the form. This lets it refer to grid and city. Binding happens in
			// Page_Load, so every chained request re-binds the same five rows.
			return @"<%@ Page Language=""C#"" %>
<%@ Import Namespace=""DevExpress.Web.Bootstrap"" %>
<script runat=""server"">
	BootstrapGridView grid;
	protected void Page_Init(object sender, EventArgs e) {
		grid = Tests.Behind.Create<BootstrapGridView>();
		grid.ID = ""grid1"";
		grid.KeyFieldName = ""Name"";
		grid.Columns.Add(new BootstrapGridViewDataColumn(""Name""));
		var city = new BootstrapGridViewDataColumn(""City"");
		grid.Columns.Add(city);
		grid.Columns.Add(new BootstrapGridViewDataColumn(""Price""));
		" + settings + @"
		form1.Controls.Add(grid);
	}
	protected void Page_Load(object sender, EventArgs e) {
		grid.DataSource = new[] {
			new { Name = ""Apple"", City = ""Paris"", Price = 1.5m }, new { Name = ""Banana"", City = ""Rome"", Price = 0.5m },
			new { Name = ""Cherry"", City = ""Milan"", Price = 3m }, new { Name = ""Mango"", City = ""Paris"", Price = 2.25m },
			new { Name = ""Pear"", City = ""Rome"", Price = 2m } };
		grid.DataBind();
	}
</script>
<html><body><form id=""form1"" runat=""server""></form></body></html>";
		}
		// The group rows' texts and the data rows' names in their order in the markup.
		static string Rows(string html) {
			var rows = new List<string>();
			// The first alternative captures a data row's first cell and skips the indent cell
			// that rows carry when grouped. The second captures a group row's spanning cell that
			// starts with 'City: '. Only one capture group succeeds per match, so the check on
			// Groups[1] picks whichever did.
			string pattern = "DXDataRow\\d+\">\\s*(?:<td class=\"dxbs-indent-cell\">&nbsp;</td>)?<td>(\\w+)</td>|<td colspan=\"\\d+\">(City: [^<]*)</td>";
			// Search highlighting splits words with mark tags. For example, Banana becomes
			// B<mark>an</mark>ana, which \w+ would cut short. Stripping the tags keeps highlighted
			// rows readable by name.
			foreach(Match match in Regex.Matches(html.Replace("<mark>", "").Replace("</mark>", ""), pattern))
				rows.Add(match.Groups[1].Success ? match.Groups[1].Value : match.Groups[2].Value);
			// With no rows or group rows this yields an empty string.
			return string.Join(",", rows);
		}

		[Fact]
		public void CityGroupedGivesAGroupRowPerCityWithItsCountBeforeItsRowsAndACollapsedGroupStaysCollapsed() {
			// Rows are sorted by city into Milan, Paris and Rome groups. Visible indices are Milan
			// 0, Cherry 1, Paris 2, so COLLAPSEROW|2 collapses Paris. The later pager click
			// re-renders page 0 to check the collapse persists.
			List<string> answers = PageSite.Chain(Page("city.GroupIndex = 0; grid.Settings.ShowGroupPanel = true; grid.SettingsBehavior.AutoExpandAllGroups = true;"),
				Callback + "COLLAPSEROW|2", Callback + "PAGERONCLICK|PN0");
			// groupcol1 is the City column, index 1, shown in the group panel.
			Assert.Contains("<div id=\"grid1_groupcol1\" class=\"btn\">", answers[0]);
			// Each group row precedes its rows and shows its row count, e.g. Paris holds Apple and
			// Mango, so Count=2.
			Assert.Equal("City: Milan (Count=1),Cherry,City: Paris (Count=2),Apple,Mango,City: Rome (Count=2),Banana,Pear", Rows(answers[0]));
			// The Paris group row, visible index 2, carries the expand/collapse toggle button.
			Assert.Matches("<tr id=\"grid1_DXGroupRow2\" class=\"dxbs-group-row\">\\s*<td><button [^>]*data-toggle=\"gridview-grouprow-rows\"", answers[0]);
			// After collapsing, only Apple and Mango disappear; the Paris group row and its count
			// remain.
			Assert.Equal("City: Milan (Count=1),Cherry,City: Paris (Count=2),City: Rome (Count=2),Banana,Pear", Rows(answers[1]));
			Assert.Equal(Rows(answers[1]), Rows(answers[2]));
		}

		[Fact]
		public void SearchTextLeavesTheRowsWithItInAVisibleColumnMarkedUntilItIsCleared() {
			// Searching 'an' is followed by a page change and then an empty search argument.
			List<string> answers = PageSite.Chain(Page("grid.SettingsSearchPanel.Visible = true;"),
				Callback + "APPLYSEARCHPANELFILTER|an", Callback + "PAGERONCLICK|PN0", Callback + "APPLYSEARCHPANELFILTER|");
			// Banana and Mango match by name, and Cherry matches only through its city Milan.
			// Apple and Pear, with Paris and Rome, do not match.
			Assert.Equal("Banana,Cherry,Mango", Rows(answers[1]));
			// Only the matched substring inside the city cell is wrapped.
			Assert.Contains("<td>Cherry</td><td>Mil<mark>an</mark></td>", answers[1]);
			// The search editor keeps 'an' in a later response, so the filter outlives the request
			// that set it.
			Assert.Contains("name=\"grid1$DXSE\" value=\"an\" />", answers[2]);
			Assert.Equal("Banana,Cherry,Mango", Rows(answers[2]));
			// An empty search argument clears the filter and restores all five rows.
			Assert.Equal("Apple,Banana,Cherry,Mango,Pear", Rows(answers[3]));
		}

		[Fact]
		public void SearchMarksTheRawTextAndEncodesEachPiece() {
			var grid = GridFixture.Create(new List<GridProduct> { new GridProduct { ID = 1, Name = "War & Peace" } });
			// The ampersand becomes &amp; while the mark tags stay raw, and the 'a' inside &amp;
			// is not marked. This shows the raw text is split at matches before each piece is
			// encoded.
			Assert.Contains("<td>W<mark>a</mark>r &amp; Pe<mark>a</mark>ce</td>", GridFixture.Callback(grid, "APPLYSEARCHPANELFILTER|a"));
		}

		[Fact]
		public void FixedGroupsRepeatTheGroupRowOfAPageThatBeginsInsideTheGroup() {
			// AllowFixedGroups is on only when the body posts a 'fixed' field, so only the first
			// request has it. The expanded visible rows run Milan, Cherry, Paris, Apple, Mango,
			// Rome, Banana, Pear. With three rows a page, page 1 starts at Apple, inside Paris.
			List<string> answers = PageSite.Chain(Page("city.GroupIndex = 0; grid.SettingsBehavior.AutoExpandAllGroups = true; grid.SettingsPager.PageSize = 3;" +
				" grid.SettingsBehavior.AllowFixedGroups = Request.Form[\"fixed\"] != null;"),
				"fixed=1&&" + Callback + "PAGERONCLICK|PN1", Callback + "PAGERONCLICK|PN1");
			// The Paris group row is repeated above Apple because the page begins inside that
			// group.
			Assert.Equal("City: Paris (Count=2),Apple,Mango,City: Rome (Count=2)", Rows(answers[1]));
			// Without the field, the same page starts straight at Apple.
			Assert.Equal("Apple,Mango,City: Rome (Count=2)", Rows(answers[2]));
		}

		[Fact]
		public void FilterRowValuesLeaveTheMatchingRowsByTheConditionTheMenuSets() {
			// APPLYCOLUMNFILTER sets a column's value, and FILTERROWMENU sets that column's
			// condition, passed as the AutoFilterCondition's integer value.
			List<string> answers = PageSite.Chain(Page("grid.Settings.ShowFilterRow = true; grid.Settings.ShowFilterRowMenu = true;"),
				Callback + "APPLYCOLUMNFILTER|Name|p", Callback + "FILTERROWMENU|Name|" + (int)AutoFilterCondition.Contains,
				Callback + "FILTERROWMENU|Price|" + (int)AutoFilterCondition.Less, Callback + "APPLYCOLUMNFILTER|Price|10");
			// The filter row menu is present from the first render.
			Assert.Contains("<ul class=\"dxbs-popup-menu dropdown-menu\" id=\"grid1_DXFilterRowMenu\">", answers[0]);
			// Text begins with the value unless the menu says otherwise; numbers compare as numbers.
			Assert.Equal("Pear", Rows(answers[1]));
			// The filter row editor for column 0, Name, keeps the typed value.
			Assert.Contains("name=\"grid1$DXFREditorcol0\" value=\"p\" />", answers[1]);
			// Under Contains, Apple now matches 'p' as well as Pear.
			Assert.Equal("Apple,Pear", Rows(answers[2]));
			// Price Less than 10 keeps both Apple (1.5) and Pear (2). A text comparison would put
			// "2" after "10" and drop Pear.
			Assert.Equal("Apple,Pear", Rows(answers[4]));
		}

		[Fact]
		public void DetailButtonCommandShowsTheTemplateUnderItsRowInLaterRequestsToo() {
			// Page size 2 puts Apple and Banana on page 0. SHOWDETAILROW|1 expands Banana. Paging
			// to page 1 and back checks the expansion is remembered.
			List<string> answers = PageSite.Chain(Page("grid.SettingsPager.PageSize = 2; grid.Templates.DetailRow = " +
				"new Tests.GridTemplate(c => new Control[] { new LiteralControl(\"Detail of \" + DataBinder.Eval(c, \"DataItem.Name\")) });"),
				Callback + "SHOWDETAILROW|1", Callback + "PAGERONCLICK|PN1", Callback + "PAGERONCLICK|PN0");
			// Apple, the unexpanded row 0, still shows the plus icon.
			Assert.Matches("<tr id=\"grid1_DXDataRow0\">\\s*<td class=\"dxbs-md-btn-cell\"><button [^>]*data-toggle=\"gridview-datarow-details\" type=\"button\"><span class=\"image dxbs-icon dxbs-icon-plus\">", answers[1]);
			// Banana's button switches to minus. Its detail row DXDRow1 follows it with an indent
			// cell and a cell spanning the three data columns, filled by the template from
			// Banana's Name.
			Assert.Matches("<span class=\"image dxbs-icon dxbs-icon-minus\"></span></button></td><td>Banana</td><td>Rome</td><td class=\"text-right\">0.5</td>\\s*</tr>" +
				"<tr id=\"grid1_DXDRow1\" class=\"dxbs-details-row\">\\s*<td class=\"dxbs-indent-cell\">&nbsp;</td><td colspan=\"3\">Detail of Banana</td>", answers[1]);
			// Only the expanded row gets a detail row.
			Assert.DoesNotContain("DXDRow0", answers[1]);
			// The reply for page 0 again contains Banana's detail.
			Assert.Contains("<td colspan=\"3\">Detail of Banana</td>", answers[3]);
		}

		[Fact]
		public void PreviewRowShowsEachRowsPreviewFieldUnderIt() {
			var grid = GridFixture.Create();
			grid.Settings.ShowPreview = true;
			grid.PreviewFieldName = "Name";
			// The preview row for visible index 1, Pear, directly follows its data row, spans the
			// three columns and shows the Name field.
			Assert.Matches("<td>Pear</td><td class=\"price-cell text-right\">2</td>\\s*</tr><tr id=\"grid1_DXPRow1\">\\s*<td colspan=\"3\">Pear</td>", GridFixture.Render(grid));
		}

		[Fact]
		public void EditFormTemplateLabelsPointAtTheirInputsAndACellEditorReplacementEditsItsColumn() {
			// The edit form template holds the general editors replacement and a single City
			// editor with ID 'city'. STARTEDIT|1 edits visible index 1, which is Banana.
			List<string> answers = PageSite.Chain(Page("grid.SettingsDataSecurity.AllowEdit = true; grid.Templates.EditForm = new Tests.GridTemplate(c => new Control[] {" +
				" new BootstrapGridViewTemplateReplacement { ReplacementType = DevExpress.Web.GridViewTemplateReplacementType.EditFormEditors }," +
				" new BootstrapGridViewTemplateReplacement { ReplacementType = DevExpress.Web.GridViewTemplateReplacementType.EditFormCellEditor, ColumnID = \"City\", ID = \"city\" } });"),
				Callback + "STARTEDIT|1");
			// Every label's for attribute must name an input present in the same answer.
			MatchCollection labels = Regex.Matches(answers[1], "<label [^>]*for=\"([^\"]*)\"");
			Assert.Equal(3, labels.Count);
			foreach(Match label in labels)
				Assert.Contains("<input id=\"" + label.Groups[1].Value + "\"", answers[1]);
			// The City editor's id and name nest under EditFormTemplate and the replacement ID
			// 'city', and it is prefilled with Banana's city Rome.
			Assert.Contains("<input id=\"grid1_EditFormTemplate_city_DXEditor1_I\" class=\"form-control\" type=\"text\" name=\"grid1$EditFormTemplate$city$DXEditor1\" value=\"Rome\" />", answers[1]);
		}

		[Fact]
		public void PagerReplacementInThePagerBarTemplateRendersThePager() {
			var grid = GridFixture.Create();
			grid.SettingsPager.PageSize = 2;
			// Three products at two a page give two pages. The replacement with ID 'bar' goes in
			// the pager bar template.
			grid.Templates.PagerBar = new GridTemplate(c => new Control[] { new BootstrapGridViewTemplateReplacement { ID = "bar", ReplacementType = GridViewTemplateReplacementType.Pager } });
			string html = GridFixture.Render(grid);
			// The pager's client id is built from DXPagerBottomTemplate and the replacement's ID
			// 'bar'.
			Assert.Matches("<div id=\"grid1_DXPagerBottomTemplate_bar_DXPager\" class=\"dxbs-pager panel-footer\">\\s*<ul class=\"pagination\">", html);
			// The summary counts all three items, not only the two on the page.
			Assert.Contains("Page 1 of 2 (3 items)", html);
		}

		[Fact]
		public void TitlePanelTemplateTakesThePlaceOfTheTitleText() {
			var grid = GridFixture.Create();
			grid.Settings.ShowTitlePanel = true;
			grid.SettingsText.Title = "Products";
			grid.Templates.TitlePanel = new GridTemplate(c => new Control[] { new LiteralControl("<b>Fruit</b>") });
			// The heading holds the template's markup in place of the 'Products' title text.
			Assert.Matches("<div id=\"grid1_DXTitle\" class=\"panel-heading\">\\s*<b>Fruit</b>\\s*</div>", GridFixture.Render(grid));
		}

		[Fact]
		public void AdaptivityBuildsTheRowsDetailButtonCellsAndTheAdaptiveDetailRowWhoseFormLayoutIsRefusedByTheLicence() {
			var grid = GridFixture.Create();
			grid.SettingsAdaptivity.AdaptivityMode = GridViewAdaptivityMode.HideDataCells;
			string html = GridFixture.Render(grid);
			// The hidden adaptive detail row is the first row of tbody, with one empty cell
			// spanning the three columns.
			Assert.Matches("<tbody>\\s*<tr id=\"grid1_DXADRow\" class=\"dxbs-details-row dxgvADR\" style=\"display:none;\">\\s*<td colspan=\"3\"></td>", html);
			// With no command column first, each data row ends with the adaptive detail button cell.
			// Its buttons show the theme's icons.
			Assert.Matches("<td class=\"price-cell text-right\">2</td><td class=\"dxgvAIC\"><button [^>]*data-toggle=\"gridview-datarow-showadaptivedetails\" data-visibleindex=\"1\" type=\"button\"><span class=\"image dxbs-icon dxbs-icon-ellipsis\"></span></button>" +
				"<button [^>]*data-toggle=\"gridview-datarow-hideadaptivedetails\" data-visibleindex=\"1\" type=\"button\"><span class=\"image dxbs-icon dxbs-icon-remove\"></span></button></td>", html);

			// A second grid checks the window-limit mode with a form layout item for Price.
			grid = GridFixture.Create();
			grid.SettingsAdaptivity.AdaptivityMode = GridViewAdaptivityMode.HideDataCellsWindowLimit;
			grid.SettingsAdaptivity.HideDataCellsAtWindowInnerWidth = 768;
			// Adding a layout item gives the adaptive detail row a form layout to build when
			// rendering.
			grid.SettingsAdaptivity.AdaptiveDetailLayoutProperties.Items.Add(new BootstrapGridViewColumnLayoutItem { ColumnName = "Price" });
			// The row's layout is the first commit's new BootstrapFormLayout(), the checked constructor.
			var error = Assert.Throws<LicenseException>(() => GridFixture.Render(grid));
			Assert.Contains("BootstrapFormLayout", error.Message);
		}
	}
}
