/*
 * Tests BootstrapGridView markup and behaviour against in-memory grids and against a page driven
 * through several requests. GridFixture builds a bound three-product grid, renders any control to
 * a string, raises one callback through ICallbackEventHandler and pulls data-row names out of
 * markup. Its Page constant is a five-product editable page that writes the selected keys ahead of
 * its markup, so state carried between requests can be read back. The tests cover panel and table
 * classes, paging and the pager window, sorting, the grid's state input, empty data, the footer,
 * command buttons, cell events, and the modes and toolbar that end in exceptions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web;
using DevExpress.Web.Bootstrap;
using DevExpress.Web.Internal;
using Xunit;

namespace Tests {
	/// <summary>
	/// Row type shared by the in-memory grids and the page. InStock defaults to false, so on the
	/// page only Apple is in stock.
	/// </summary>
	public class GridProduct {
		public int ID { get; set; }
		public string Name { get; set; }
		public decimal Price { get; set; }
		public bool InStock { get; set; }
	}

	static class GridFixture {
		public static string Render(Control control) {
			var writer = new StringWriter();
			// Renders outside any page request, so the string is the control's own markup only.
			control.RenderControl(new HtmlTextWriter(writer));
			return writer.ToString();
		}
		public static string Callback(Control control, string argument) {
			// RaiseCallbackEvent must run before GetCallbackResult. The result is callback markup,
			// which starts with the table-responsive wrapper rather than the panel div.
			var handler = (ICallbackEventHandler)control;
			handler.RaiseCallbackEvent(argument);
			return handler.GetCallbackResult();
		}
		public static List<GridProduct> Products() {
			return new List<GridProduct> {
				new GridProduct { ID = 1, Name = "Apple", Price = 1.5m },
				new GridProduct { ID = 2, Name = "Pear", Price = 2m },
				new GridProduct { ID = 3, Name = "Quince", Price = 3.25m }
			};
		}
		// A grid with columns ID, Name and Price (right-aligned, with a data cell class).
		public static BootstrapGridView Create(object dataSource) {
			// The grid is bound at once, so Render and Callback see rows without a page lifecycle.
			var grid = Behind.Create<BootstrapGridView>();
			grid.ID = "grid1";
			grid.KeyFieldName = "ID";
			grid.Columns.Add(new BootstrapGridViewDataColumn("ID"));
			grid.Columns.Add(new BootstrapGridViewDataColumn("Name"));
			// Price cells render as 'price-cell text-right'. The render test shows ID cells with
			// text-right alone and Name cells with no class.
			var price = new BootstrapGridViewDataColumn("Price") { HorizontalAlign = HorizontalAlign.Right };
			price.CssClasses.DataCell = "price-cell";
			grid.Columns.Add(price);
			grid.DataSource = dataSource;
			grid.DataBind();
			return grid;
		}
		/// <summary>
		/// The default source is Apple, Pear and Quince with IDs 1 to 3, in that order.
		/// </summary>
		public static BootstrapGridView Create() { return Create(Products()); }
		// A page with a grid of five products bound on every request, two to a page: ID read-only,
		// Name required, Price a spin edit, InStock a check box. It writes the selected keys, and
		// RowUpdating writes the new values and cancels.
		public const string Page = @"<%@ Page Language=""C#"" %>
<%@ Import Namespace=""DevExpress.Web.Bootstrap"" %>
<script runat=""server"">
	BootstrapGridView grid;
	protected void Page_Init(object sender, EventArgs e) {
		grid = Tests.Behind.Create<BootstrapGridView>();
		grid.ID = ""grid1"";
		grid.KeyFieldName = ""ID"";
		grid.Columns.Add(new BootstrapGridViewDataColumn(""ID"") { ReadOnly = true });
		var name = new BootstrapTextBoxProperties();
		name.ValidationSettings.RequiredField.IsRequired = true;
		grid.Columns.Add(new BootstrapGridViewDataColumn(""Name"") { PropertiesEdit = name });
		grid.Columns.Add(new BootstrapGridViewDataColumn(""Price"") { PropertiesEdit = new BootstrapSpinEditProperties() });
		grid.Columns.Add(new BootstrapGridViewDataColumn(""InStock"") { PropertiesEdit = new BootstrapCheckBoxProperties() });
		grid.SettingsPager.PageSize = 2;
		grid.SettingsDataSecurity.AllowEdit = true;
		grid.RowUpdating += (s, a) => {
			foreach(System.Collections.DictionaryEntry value in a.NewValues) Response.Write(""["" + value.Key + ""="" + (value.Value ?? ""null"") + ""]"");
			a.Cancel = true;
		};
		form1.Controls.Add(grid);
	}
	protected void Page_Load(object sender, EventArgs e) {
		grid.DataSource = new[] {
			new Tests.GridProduct { ID = 1, Name = ""Apple"", Price = 1.5m, InStock = true }, new Tests.GridProduct { ID = 2, Name = ""Pear"", Price = 2m },
			new Tests.GridProduct { ID = 3, Name = ""Quince"", Price = 3.25m }, new Tests.GridProduct { ID = 4, Name = ""Fig"", Price = 4m },
			new Tests.GridProduct { ID = 5, Name = ""Lime"", Price = 0.5m } };
		grid.DataBind();
		var selected = new System.Collections.Generic.List<object>();
		for(int i = 0; i < grid.VisibleRowCount; i++)
			if(grid.IsRowSelected(i)) selected.Add(grid.GetRowValues(i, ""ID""));
		Response.Write(""[selected "" + string.Join("","", selected) + ""]"");
	}
</script>
<html><body><form id=""form1"" runat=""server""></form></body></html>";
		// The names of the data rows in their order in the markup.
		public static string RowNames(string html) {
			var names = new List<string>();
			// The match needs a numeric first cell, the ID, before the name cell, so group, empty
			// and detail rows are skipped. It also assumes ID is the first column. [^>]* lets the
			// first td carry its text-right class.
			foreach(Match match in Regex.Matches(html, "<tr id=\"grid1_DXDataRow\\d+\">\\s*<td[^>]*>\\d+</td><td>(\\w+)</td>"))
				names.Add(match.Groups[1].Value);
			return string.Join(",", names);
		}
	}

	public class GridViewTests {
		[Fact]
		public void BoundGridRendersPanelTableWithClassesHeadersRowsAlignedCellsAndClientInit() {
			var grid = GridFixture.Create();
			// Striped and hot-track add table-striped and table-hover to the main table's classes.
			grid.SettingsBootstrap.Striped = true;
			grid.SettingsBehavior.EnableRowHotTrack = true;
			((BootstrapGridViewDataColumn)grid.Columns[1]).HeaderBadge.Text = "new";
			string html = GridFixture.Render(grid);
			Assert.StartsWith("<div class=\"dxbs-gridview panel panel-default\" id=\"grid1\">", html);
			Assert.Contains("<table id=\"grid1_DXMainTable\" class=\"table table-bordered table-condensed table-striped table-hover\">", html);
			Assert.Matches("<th id=\"grid1_col0\" scope=\"col\"><a data-toggle=\"gridview-column-sort\" href=\"javascript:;\">ID</a> </th>" +
				"<th id=\"grid1_col1\" scope=\"col\"><a [^>]*>Name <span class=\"badge\">new</span></a> </th><th id=\"grid1_col2\" [^>]*><a [^>]*>Price</a> </th>", html);
			// The rows keep the source order.
			Assert.Equal("Apple,Pear,Quince", GridFixture.RowNames(html));
			Assert.Matches("<tr id=\"grid1_DXDataRow0\">\\s*<td class=\"text-right\">1</td><td>Apple</td><td class=\"price-cell text-right\">1.5</td>", html);
			Assert.Contains("<td class=\"price-cell text-right\">3.25</td>", html);
			// All three rows render with no bottom pager.
			Assert.DoesNotContain("DXPagerBottom", html);
			Assert.Contains("dx.BootstrapClientGridView.postponeInit('grid1', {\"errorItemHtml\":\"\\u003ctr class=\\\"danger\\\"\\u003e\\n\\t\\u003ctd data-colSpan=\\\"3\\\"\\u003e\\u003c/td\\u003e\\n\\u003c/tr\\u003e\"});", html);
		}

		[Fact]
		public void PageCallbackToTheSecondPageAnswersWithTheThirdRowAndThePagination() {
			var grid = GridFixture.Create();
			grid.SettingsPager.PageSize = 2;
			string first = GridFixture.Render(grid);
			// With page size 2, the first render shows Apple and Pear, with PN0 active.
			Assert.Equal("Apple,Pear", GridFixture.RowNames(first));
			Assert.Contains("<ul class=\"pagination\">", first);
			Assert.Contains("<li class=\"active pn\"><a href=\"javascript:;\" data-args=\"PN0\">1</a></li><li class=\"pn\"><a href=\"javascript:;\" data-args=\"PN1\">2</a></li>", first);

			// PN1 selects page index 1, leaving Quince alone on it.
			string second = GridFixture.Callback(grid, "PAGERONCLICK|PN1");
			Assert.Equal("Quince", GridFixture.RowNames(second));
			Assert.StartsWith("<div class=\"table-responsive\">", second);
			Assert.Contains("<li class=\"active pn\"><a href=\"javascript:;\" data-args=\"PN1\">2</a></li>", second);
			// On the last page the Next link is disabled and taken out of the tab order.
			Assert.Contains("<li class=\"disabled\"><a href=\"javascript:;\" data-args=\"PBN\" tabindex=\"-1\">Next</a></li>", second);
			Assert.Contains("Page 2 of 2 (3 items)", second);
			// The callback also moves the grid's PageIndex on the server side.
			Assert.Equal(1, grid.PageIndex);
		}

		[Fact]
		public void SortCallbackByNameDescendingReordersTheRowsOfATableAndMarksTheHeader() {
			var table = new DataTable();
			table.Columns.Add("ID", typeof(int));
			table.Columns.Add("Name", typeof(string));
			table.Columns.Add("Price", typeof(decimal));
			table.Rows.Add(1, "Apple", 1.5m);
			table.Rows.Add(2, "Quince", 3.25m);
			table.Rows.Add(3, "Pear", 2m);
			// A DataTable source binds too. Unsorted rows keep insertion order Apple, Quince, Pear
			// rather than alphabetical order.
			var grid = GridFixture.Create(table);
			Assert.Equal("Apple,Quince,Pear", GridFixture.RowNames(GridFixture.Render(grid)));

			// DSC sorts descending, and the header gets a down-arrow sort icon.
			string html = GridFixture.Callback(grid, "SORT|Name|DSC");
			Assert.Equal("Quince,Pear,Apple", GridFixture.RowNames(html));
			Assert.Matches("Name</a> <div class=\"h-icons\">\\s*<button [^>]*data-toggle=\"gridview-column-sort\"><span class=\"dxbs-icon dxbs-icon-arrow-down\"></span>", html);
			// SORT with no direction argument gives ascending order after the descending sort.
			Assert.Equal("Apple,Pear,Quince", GridFixture.RowNames(GridFixture.Callback(grid, "SORT|Name")));
		}

		[Fact]
		public void PageSortSelectionAndHeaderFilterOutliveTheirRequestInTheGridsStateInput() {
			const string callback = "__CALLBACKID=grid1&&__CALLBACKPARAM=";
			// The first body posts the grid's own state field: page 0, no sort, keys 2 and 4
			// selected. The later requests carry on from the state of earlier answers.
			List<string> answers = PageSite.Chain(GridFixture.Page,
				"grid1=page=0;sort=;sel=2,4&&" + callback + "PAGERONCLICK|PN1", callback + "PAGERONCLICK|PBN",
				callback + "SORT|Name", callback + "SORT|Name", callback + "PAGERONCLICK|PN1",
				callback + "APPLYHEADERFILTER|Name|Pear|Fig", callback + "PAGERONCLICK|PN0", callback + "FILTERPOPUP|7|Name|F");
			// The selection from the posted state is still reported while paging.
			Assert.StartsWith("[selected 2,4]", answers[1]);
			Assert.Equal("Quince,Fig", GridFixture.RowNames(answers[1]));
			Assert.StartsWith("[selected 2,4]", answers[2]);
			// PBN moves to the next page. Five rows two to a page leave Lime alone on page index
			// 2.
			Assert.Equal("Lime", GridFixture.RowNames(answers[2]));
			// The second SORT on Name reverses it to Quince, Pear, Lime, Fig, Apple. The page
			// index stays 2, which now holds only Apple.
			Assert.Equal("Apple", GridFixture.RowNames(answers[4]));
			// Page index 1 of the descending order holds Lime and Fig.
			Assert.Equal("Lime,Fig", GridFixture.RowNames(answers[5]));
			// The header filter keeps Pear and Fig in descending order on page 0.
			Assert.Equal("Pear,Fig", GridFixture.RowNames(answers[7]));
			// sort=1D records column 1, Name, descending. The filter entry lists the column and
			// its kept values.
			Assert.Contains("</div><input type=\"hidden\" name=\"grid1\" value=\"page=0;sort=1D;sel=2,4;filter=Name,Pear,Fig\" /><script", answers[7]);
			// The filter popup callback answers with the LicenseException text for
			// BootstrapListBox.
			Assert.Contains("LicenseException: No licence is installed for DevExpress.Web.Bootstrap.BootstrapListBox.", answers[8]);
		}

		[Fact]
		public void EmptySourceRendersTheEmptyDataRowWithTheNewLinkAcrossAllColumns() {
			var grid = GridFixture.Create(new List<GridProduct>());
			grid.Columns.Add(new BootstrapGridViewCommandColumn { ShowNewButton = true });
			grid.SettingsText.EmptyDataRow = "Nothing here";
			var buttons = new List<string>();
			// Records each button's type and visible index as the handler fires.
			grid.CommandButtonInitialize += (s, e) => buttons.Add(e.ButtonType + " " + e.VisibleIndex);
			string html = GridFixture.Render(grid);
			// With no rows, the handler fires once, for the New button, with visible index -1.
			Assert.Equal(new[] { "New -1" }, buttons);
			// The empty row's cell spans four columns, the three data columns plus the command
			// column.
			Assert.Matches("<tr id=\"grid1_DXEmptyRow\">\\s*<td colspan=\"4\"><button class=\"btn btn-link dxbs-button\" data-encodeHtml=\"true\" data-toggle=\"gridview-newrow\" " +
				"type=\"button\">New</button><div>\\s*Nothing here\\s*</div></td>", html);
			Assert.DoesNotContain("DXDataRow", html);
		}

		[Fact]
		public void FooterRowHasACellPerColumnThatHtmlFooterCellPreparedCanFill() {
			var grid = GridFixture.Create();
			grid.Settings.ShowFooter = true;
			grid.HtmlFooterCellPrepared += (sender, e) => {
				// Only the total footer cell of the Price column is filled. 6.75 is 1.5 + 2 +
				// 3.25, while the other cells render &nbsp;.
				if(e.IsTotalFooter && ((BootstrapGridViewDataColumn)e.Column).FieldName == "Price")
					e.Cell.Text = "6.75";
			};
			string html = GridFixture.Render(grid);
			Assert.Matches("</tbody><tfoot>\\s*<tr id=\"grid1_DXFooterRow\" class=\"dxbs-footer-row\">\\s*<td class=\"text-right\">&nbsp;</td><td>&nbsp;</td><td class=\"text-right\">6.75</td>\\s*</tr>\\s*</tfoot>", html);
		}

		[Fact]
		public void EndlessPagingIsRefusedAndTheModeStays() {
			var grid = GridFixture.Create();
			grid.SettingsPager.Mode = GridViewPagerMode.ShowAllRecords;
			// The setter throws on EndlessPaging.
			var error = Assert.Throws<NotImplementedException>(() => grid.SettingsPager.Mode = GridViewPagerMode.EndlessPaging);
			Assert.Equal("BootstrapGridView doesn't support the EndlessPaging mode yet", error.Message);
			// The mode set earlier is unchanged after the refused assignment.
			Assert.Equal(GridViewPagerMode.ShowAllRecords, grid.SettingsPager.Mode);
		}

		[Fact]
		public void PagerShowsAWindowOfPagesWithEllipsesToTheFirstAndLastPage() {
			var products = new List<GridProduct>();
			for(int i = 1; i <= 30; i++)
				products.Add(new GridProduct { ID = i, Name = "P" + i });
			var grid = GridFixture.Create(products);
			grid.SettingsPager.PageSize = 1;
			grid.SettingsPager.NumericButtonCount = 3;
			// Thirty one-row pages with PageIndex 14, displayed as page 15. Three numeric buttons
			// give the window 14, 15, 16 around the active page.
			grid.PageIndex = 14;
			string html = GridFixture.Render(grid);
			// Pages 1 and 30 are linked at the ends, and an ellipsis item marks each gap between
			// them and the window.
			Assert.Matches("data-args=\"PN0\">1</a></li><li class=\"disabled ell\"><span>&hellip;</span></li>" +
				"<li class=\"pn\"><a [^>]*data-args=\"PN13\">14</a></li><li class=\"active pn\"><a [^>]*data-args=\"PN14\">15</a></li><li class=\"pn\"><a [^>]*data-args=\"PN15\">16</a></li>" +
				"<li class=\"disabled ell\"><span>&hellip;</span></li><li class=\"pn\"><a [^>]*data-args=\"PN29\">30</a></li>", html);
			Assert.Contains("Page 15 of 30 (30 items)", html);
		}

		[Fact]
		public void CommandColumnButtonsFollowTheColumnAndCommandButtonInitialize() {
			var grid = GridFixture.Create();
			// The command column is added fourth, so its header is col3.
			grid.Columns.Add(new BootstrapGridViewCommandColumn { ShowEditButton = true, ShowDeleteButton = true, ShowNewButtonInHeader = true });
			grid.CommandButtonInitialize += (sender, e) => {
				Assert.IsType<BootstrapGridViewCommandColumn>(e.Column);
				// Delete is hidden only for visible index 1, Pear. Every Edit button is relabelled
				// Change.
				if(e.ButtonType == GridCommandButtonType.Delete && e.VisibleIndex == 1)
					e.Visible = false;
				if(e.ButtonType == GridCommandButtonType.Edit)
					e.Text = "Change";
			};
			string html = GridFixture.Render(grid);
			Assert.Contains("<th id=\"grid1_col3\" scope=\"col\"><button class=\"btn btn-link dxbs-button\" data-encodeHtml=\"true\" data-toggle=\"gridview-newrow\" type=\"button\">New</button></th>", html);
			Assert.Contains("<td class=\"dxbs-cmd-cell\"><button class=\"btn btn-link dxbs-button\" data-encodeHtml=\"true\" data-toggle=\"gridview-datarow-edit\" data-visibleindex=\"0\" type=\"button\">Change</button>" +
				"<button class=\"btn btn-link dxbs-button\" data-encodeHtml=\"true\" data-toggle=\"gridview-datarow-delete\" data-visibleindex=\"0\" type=\"button\">Delete</button></td>", html);
			// Row 1's cell ends right after Change, so its Delete button was dropped.
			Assert.Contains("data-visibleindex=\"1\" type=\"button\">Change</button></td>", html);
		}

		[Fact]
		public void SelectCheckBoxCarriesTheSelectEditorToggle() {
			var grid = GridFixture.Create();
			grid.Columns.Add(new BootstrapGridViewCommandColumn { ShowSelectCheckbox = true });
			// The select checkbox's class includes dxbs-cmd-cb, and its data-toggle is
			// gridview-datarow-selecteditor.
			Assert.Matches("class=\"[^\"]*dxbs-cmd-cb[^\"]*\"[^>]*data-toggle=\"gridview-datarow-selecteditor\"", GridFixture.Render(grid));
		}

		[Fact]
		public void DisplayTextAndDataCellHandlersGetTheBootstrapColumnAndChangeTheCells() {
			var grid = GridFixture.Create();
			// Pear's Price value 2 becomes "$2". The other columns keep their default text.
			grid.CustomColumnDisplayText += (sender, e) => {
				if(e.Column.FieldName == "Price")
					e.DisplayText = "$" + e.Value;
			};
			grid.HtmlDataCellPrepared += (sender, e) => {
				// KeyValue is the ID, so 2 picks Pear's Name cell. Appending to its empty CssClass
				// leaves the leading space seen in the markup.
				if(e.DataColumn.FieldName == "Name" && (int)e.KeyValue == 2)
					e.Cell.CssClass += " picked";
			};
			string html = GridFixture.Render(grid);
			Assert.Contains("<td class=\"price-cell text-right\">$2</td>", html);
			Assert.Contains("<td class=\" picked\">Pear</td>", html);
			// Apple's Name cell is left without a class.
			Assert.Contains("<td>Apple</td>", html);
		}

		[Fact]
		public void ToolbarItemClickCallbackReachesTheHandlerButTheToolbarIsRefusedByTheLicence() {
			var grid = GridFixture.Create();
			var toolbar = new BootstrapGridViewToolbar();
			grid.Toolbars.Add(toolbar);
			toolbar.Items.Add(new BootstrapGridViewToolbarItem { Command = BootstrapGridViewToolbarCommand.Refresh });
			toolbar.Items.Add(new BootstrapGridViewToolbarItem { Name = "export", Text = "Export" });
			string clicked = null;
			grid.ToolbarItemClick += (sender, e) => clicked = e.Item.Name;
			((ICallbackEventHandler)grid).RaiseCallbackEvent("TOOLBAR|0|0");
			// The Refresh item has no Name, so clicked stays null whether or not the handler ran.
			Assert.Null(clicked);
			((ICallbackEventHandler)grid).RaiseCallbackEvent("TOOLBAR|0|1");
			Assert.Equal("export", clicked);
			// The panel builds a BSGridToolbar, whose constructor is the toolbar's checked one.
			Assert.Throws<LicenseException>(() => GridFixture.Render(grid));
		}
	}
}
