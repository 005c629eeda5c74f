/*
 * Tests of editing in the Bootstrap grid view. Most tests start from GridFixture's grid, drive it
 * with callback commands such as STARTEDIT|1 or UPDATEEDIT|Name=Peach, and check the markup and
 * the NewValues and Keys that the editing events receive. The ThroughAPage tests run a whole page
 * through PageSite.Chain, where each step is one request's post data with fields joined by &&.
 * Those tests depend on what the grid's hidden state field and the posted control values carry
 * from one request to the next. Edit, insert and delete are refused until SettingsDataSecurity
 * allows them; CreateEditable allows editing only.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web.UI;
using DevExpress.Web;
using DevExpress.Web.Bootstrap;
using Xunit;

namespace Tests {
	public class GridViewEditingTests {
		// The grid of GridFixture with a text box for Name, a spin edit for Price and an Edit
		// button, editing allowed.
		static BootstrapGridView CreateEditable() {
			var grid = GridFixture.Create();
			((BootstrapGridViewDataColumn)grid.Columns[1]).PropertiesEdit = new BootstrapTextBoxProperties();
			((BootstrapGridViewDataColumn)grid.Columns[2]).PropertiesEdit = new BootstrapSpinEditProperties();
			// The command column is added last, after ID, Name and Price, so there are four
			// columns and the edit form spans four.
			grid.Columns.Add(new BootstrapGridViewCommandColumn { ShowEditButton = true });
			grid.SettingsDataSecurity.AllowEdit = true;
			return grid;
		}
		/// <summary>
		/// Heading, then the grid's editors, then only the Update button, so a form built from this
		/// template shows no Cancel button.
		/// </summary>
		class EditFormTemplate : ITemplate {
			public void InstantiateIn(Control container) {
				container.Controls.Add(new LiteralControl("<h4>Product</h4>"));
				container.Controls.Add(new BootstrapGridViewTemplateReplacement { ReplacementType = GridViewTemplateReplacementType.EditFormEditors });
				container.Controls.Add(new BootstrapGridViewTemplateReplacement { ReplacementType = GridViewTemplateReplacementType.EditFormUpdateButton });
			}
		}

		[Fact]
		public void EditCallbackRendersTheEditFormAndUpdatePostsTheChangedNameToRowUpdating() {
			var grid = CreateEditable();
			var initialized = new List<string>();
			// The handler runs for every data column's editor with the edited row's key. ID gets a
			// text box as well.
			grid.CellEditorInitialize += (sender, e) => initialized.Add(e.Column.FieldName + ":" + e.Editor.GetType().Name + ":" + e.KeyValue);
			// STARTEDIT|1 edits the second row, whose key is 2.
			string html = GridFixture.Callback(grid, "STARTEDIT|1");
			Assert.Matches("<tr id=\"grid1_DXEditingRow\">\\s*<td class=\"dxbs-editform\" colspan=\"4\"><div class=\"dxbs-editform-layout\">\\s*<div class=\"row\">\\s*<div class=\"col-md-6 form-group\">", html);
			Assert.Matches("<label class=\"control-label\" for=\"grid1_DXEditor1_I\">Name</label><div id=\"grid1_DXEditor1\">\\s*<div>\\s*<input id=\"grid1_DXEditor1_I\" class=\"form-control\" type=\"text\" name=\"grid1\\$DXEditor1\" value=\"Pear\" />", html);
			Assert.Contains("new dx.BootstrapClientSpinEdit('grid1_DXEditor2');", html);
			Assert.Matches("<input id=\"grid1_DXEditor2_I\" [^>]*value=\"2\" />", html);
			Assert.Matches("<div id=\"grid1_DXEFB\" class=\"dxbs-uc-buttons text-right\">\\s*<button [^>]*>Update</button><button [^>]*>Cancel</button>", html);
			Assert.Equal(new[] { "ID:BootstrapTextBox:2", "Name:BootstrapTextBox:2", "Price:BootstrapSpinEdit:2" }, initialized);

			System.Collections.Specialized.OrderedDictionary newValues = null, keys = null;
			grid.RowUpdating += (sender, e) => { newValues = e.NewValues; keys = e.Keys; };
			// Price arrives as the decimal 2.75, and the key comes from the edited row. The grid
			// then leaves edit mode and lists the changed name.
			html = GridFixture.Callback(grid, "UPDATEEDIT|Name=Peach|Price=2.75");
			Assert.Equal("Peach", newValues["Name"]);
			Assert.Equal(2.75m, newValues["Price"]);
			Assert.Equal(2, keys["ID"]);
			Assert.DoesNotContain("DXEditingRow", html);
			Assert.Equal("Apple,Peach,Quince", GridFixture.RowNames(html));
		}

		[Fact]
		public void EditThenUpdateInTheNextRequestPassesEachEditorsValueToRowUpdatingAndLeavesEditMode() {
			// Step 1 edits the first row; step 2 posts each editor under its unique name, then
			// updates.
			List<string> answers = PageSite.Chain(GridFixture.Page, "__CALLBACKID=grid1&&__CALLBACKPARAM=STARTEDIT|0",
				"grid1$DXEditor0=9&&grid1$DXEditor1=Peach&&grid1$DXEditor2=&&__CALLBACKID=grid1&&__CALLBACKPARAM=UPDATEEDIT");
			Assert.Contains("name=\"grid1$DXEditor0\" value=\"1\" readonly=\"readonly\" />", answers[1]);
			Assert.Contains("checked=\"checked\" name=\"grid1$DXEditor3\" value=\"C\" />", answers[1]);
			// The hidden state holds edit=1, the key of the first row.
			Assert.Contains("<input type=\"hidden\" name=\"grid1\" value=\"page=0;sort=;edit=1;sel=\" />", answers[1]);
			// The empty Price reaches RowUpdating as null.
			Assert.StartsWith("[selected ][Name=Peach][Price=null][InStock=False]0|", answers[2]);
			Assert.DoesNotContain("DXEditingRow", answers[2]);
		}

		[Fact]
		public void ThroughAPage_TypedTextOutlivesAPostbackByAnotherButton_EachRowsTemplateBoxPostsItsOwnValue_AndAButtonTextSetOnTheFirstGetStays() {
			const string page = @"<%@ Page Language=""C#"" %>
<%@ Import Namespace=""DevExpress.Web.Bootstrap"" %>
<script runat=""server"">
	BootstrapGridView grid;
	protected void Page_Init(object sender, EventArgs e) {
		grid = Tests.Behind.Create<BootstrapGridView>();
		grid.ID = ""grid1"";
		grid.KeyFieldName = ""ID"";
		grid.Columns.Add(new BootstrapGridViewDataColumn(""Name"") { PropertiesEdit = new BootstrapTextBoxProperties() });
		grid.Columns.Add(new BootstrapGridViewDataColumn(""Price"") { DataItemTemplate = new Tests.GridTemplate(c => {
			var box = new TextBox { ID = ""q"" };
			box.TextChanged += (s, a) => Response.Write(""["" + box.UniqueID + ""="" + box.Text + ""]"");
			return new Control[] { box };
		}) });
		grid.Columns.Add(new BootstrapGridViewCommandColumn { ShowEditButton = true });
		grid.SettingsDataSecurity.AllowEdit = true;
		grid.RowUpdating += (s, a) => { Response.Write(""[Name="" + a.NewValues[""Name""] + ""]""); a.Cancel = true; };
		form1.Controls.Add(grid);
		form1.Controls.Add(new Button { ID = ""other"" });
	}
	protected void Page_Load(object sender, EventArgs e) {
		grid.DataSource = new[] { new Tests.GridProduct { ID = 1, Name = ""Apple"" }, new Tests.GridProduct { ID = 2, Name = ""Pear"" } };
		grid.DataBind();
		if(!IsPostBack) grid.SettingsCommandButton.EditButton.Text = ""Change"";
	}
</script>
<html><body><form id=""form1"" runat=""server""></form></body></html>";
			// Step 1 types into each row's template box and presses the other button. Step 2
			// starts editing. Step 3 posts Peach with the other button, and step 4 updates by
			// callback.
			List<string> answers = PageSite.Chain(page, "grid1$DataItemTemplate0_1$q=a&&grid1$DataItemTemplate1_1$q=b&&other=",
				"__CALLBACKID=grid1&&__CALLBACKPARAM=STARTEDIT|0", "grid1$DXEditor0=Peach&&other=", "__CALLBACKID=grid1&&__CALLBACKPARAM=UPDATEEDIT");
			// Each row's box raises TextChanged under its own row-based unique name, in row order.
			Assert.StartsWith("[grid1$DataItemTemplate0_1$q=a][grid1$DataItemTemplate1_1$q=b]", answers[1]);
			// The text set only on the first request still shows on a postback, so it is kept
			// across requests.
			Assert.Contains("type=\"button\">Change</button>", answers[1]);
			Assert.Contains("name=\"grid1$DXEditor0\" value=\"Peach\" />", answers[3]);
			// The typed Peach outlived the postback and is what RowUpdating reads; the handler
			// cancels, so the data stays as it was.
			Assert.StartsWith("[Name=Peach]", answers[4]);
		}

		// Text typed in the edit form and a box unchecked or checked there, by the grid's editors and by
		// the page's own controls of its template (its box drawn checked by the edit callback), outlive a
		// sort callback and another button's postback, and are what Update saves; the template's own
		// button reads its box unchecked in a form a callback drew, and what its Click sets there stands
		// and is saved; search text set in a Click filters that answer from the first page.
		[Fact]
		public void ThroughAPage_TypedTextAndBoxesOfTheEditFormAndItsTemplateOutliveASortCallbackAndAPostbackAndUpdateSavesThem_AndSearchTextSetInAClickFiltersFromTheFirstPage() {
			// Swaps the line that adds the grid for new code, so the title panel's find button,
			// the edit form template, the RowUpdating writer and an extra button are all set up
			// before the grid joins the form.
			string page = GridFixture.Page.Replace("form1.Controls.Add(grid);", @"grid.Settings.ShowTitlePanel = true;
		grid.Templates.TitlePanel = new Tests.GridTemplate(c => {
			var find = new Button { ID = ""find"" };
			find.Click += (s, a) => grid.SettingsSearchPanel.Text = "".5"";
			return new Control[] { find };
		});
		TextBox remark = null;
		CheckBox gift = null;
		grid.Templates.EditForm = new Tests.GridTemplate(c => {
			var suggest = new Button { ID = ""suggest"" };
			suggest.Click += (s, a) => { Response.Write(""[gift "" + gift.Checked + ""]""); remark.Text = ""suggested for "" + grid.GetRowValues(grid.EditingRowVisibleIndex, ""Name""); gift.Checked = true; };
			return new Control[] { new BootstrapGridViewTemplateReplacement { ID = ""e"", ReplacementType = DevExpress.Web.GridViewTemplateReplacementType.EditFormEditors },
				remark = new TextBox { ID = ""remark"" }, gift = new CheckBox { ID = ""gift"", Checked = true }, suggest };
		});
		grid.RowUpdating += (s, a) => Response.Write(""[remark "" + remark.Text + ""][gift "" + gift.Checked + ""]"");
		form1.Controls.Add(grid);
		form1.Controls.Add(new Button { ID = ""other"" });");
			// box is the posted field that checks the grid's check box editor inside replacement
			// e; steps that should keep that editor checked start with it.
			const string callback = "__CALLBACKID=grid1&&__CALLBACKPARAM=", form = "grid1$EditFormTemplate$", box = form + "e$DXEditor3=C&&";
			// Steps: 1 edit, 2 type name and remark then sort, 3 postback by the other button, 4
			// update, 5 pager click, 6 find, 7 edit again, 8 sort descending with the box checked,
			// 9 suggest, 10 check gift and update.
			List<string> answers = PageSite.Chain(page, callback + "STARTEDIT|0", form + "e$DXEditor1=Peach&&" + form + "remark=signed copy&&" + callback + "SORT|2|ASC",
				"other=", callback + "UPDATEEDIT", callback + "PAGERONCLICK|PBN", "grid1$TitlePanelTemplate$find=Find",
				callback + "STARTEDIT|0", box + callback + "SORT|2|DSC", box + form + "suggest=", box + form + "gift=on&&" + callback + "UPDATEEDIT");
			// A box that posts nothing is unchecked; the page posts only the boxes a step names.
			foreach(int i in new[] { 2, 3 }) {
				// Answers 2 and 3 come from the sort callback and the postback: the typed text
				// stays, and both boxes, which no step posted, render unchecked.
				Assert.Contains("name=\"grid1$EditFormTemplate$e$DXEditor1\" value=\"Peach\" />", answers[i]);
				Assert.Contains("id=\"grid1_EditFormTemplate_e_DXEditor3_I\" name=\"grid1$EditFormTemplate$e$DXEditor3\"", answers[i]);
				Assert.Contains("value=\"signed copy\" name=\"grid1$EditFormTemplate$remark\"", answers[i]);
				Assert.Contains("name=\"grid1$EditFormTemplate$gift\" />", answers[i]);
			}
			// Update saves the typed text and the unchecked boxes, so InStock and gift are both
			// false.
			Assert.StartsWith("[selected ][Name=Peach][Price=1.5][InStock=False][remark signed copy][gift False]", answers[4]);
			Assert.Equal("Lime,Apple", GridFixture.RowNames(answers[6]));
			// The find click sets the search text .5, which leaves Lime and Apple, still in the
			// ascending sort of column 2, with the page reset to 0 after the pager step.
			Assert.Contains("value=\"page=0;sort=2A;sel=;search=.5\"", answers[6]);
			// Step 8 posted the box, so the edit form of step 9 draws it checked.
			Assert.Contains("checked=\"checked\" name=\"grid1$EditFormTemplate$e$DXEditor3\"", answers[9]);
			// suggest reads gift unchecked even though the edit callback drew it checked, because
			// step 9 posts no gift field.
			Assert.StartsWith("[selected ][gift False]", answers[9]);
			// The Click's changes stand in the same answer: the remark built from the editing
			// row's name, and gift checked.
			Assert.Contains("value=\"suggested for Lime\" name=\"grid1$EditFormTemplate$remark\"", answers[9]);
			Assert.Contains("name=\"grid1$EditFormTemplate$gift\" checked=\"checked\"", answers[9]);
			// The final step posts both boxes, so both save as true, along with the remark that
			// suggest set.
			Assert.StartsWith("[selected ][Name=Lime][Price=0.5][InStock=True][remark suggested for Lime][gift True]", answers[10]);
		}

		// The page's own controls of columns' edit item templates, a text box and a box that starts
		// checked from the row, keep what was typed and the box unchecked over a sort and a page callback,
		// and are what Update reads, in the edit form and in the row, by callback or in a page button's
		// Click after the edit callback.
		[Theory]
		[InlineData("EditForm")]
		[InlineData("Inline")]
		public void ThroughAPage_TypedTextAndAnUncheckedBoxOfEditItemTemplatesOutliveASortAndAPageCallbackAndUpdateReadsThem(string mode) {
			// Gives the spin edit's column and the check box's column edit item templates made of
			// page controls. The text box starts as "worn", and the box starts checked from the
			// row's InStock. Each Replace must find its exact text in GridFixture's page.
			string page = GridFixture.Page.Replace("BootstrapGridView grid;", "BootstrapGridView grid; TextBox tb; CheckBox cb;")
				.Replace("PropertiesEdit = new BootstrapSpinEditProperties()", @"EditItemTemplate = new Tests.GridTemplate(c => new Control[] { tb = new TextBox { ID = ""tb"", Text = ""worn"" } })")
				.Replace("PropertiesEdit = new BootstrapCheckBoxProperties()", @"EditItemTemplate = new Tests.GridTemplate(c => new Control[] {
			cb = new CheckBox { ID = ""cb"", Checked = (bool)DataBinder.Eval(((DevExpress.Web.Rendering.GridTemplateContainer)c).DataItem, ""InStock"") } })")
				.Replace("form1.Controls.Add(grid);", "grid.SettingsEditing.Mode = DevExpress.Web.GridViewEditingMode." + mode + @";
		grid.RowUpdating += (s, a) => Response.Write(""[tb "" + tb.Text + ""][cb "" + cb.Checked + ""]"");
		form1.Controls.Add(grid);
		var save = new Button { ID = ""save"" };
		save.Click += (s, a) => grid.UpdateEdit();
		form1.Controls.Add(save);");
			const string callback = "__CALLBACKID=grid1&&__CALLBACKPARAM=";
			// The page posts a box only when a step names it: the box is unchecked from the first callback on.
			List<string> answers = PageSite.Chain(page, callback + "STARTEDIT|0", "grid1$DXEditor1=Peach&&grid1$EditItemTemplate2$tb=signed&&" + callback + "SORT|1|ASC",
				"grid1$EditItemTemplate2$tb=signed copy&&" + callback + "PAGERONCLICK|PN0", callback + "UPDATEEDIT", callback + "STARTEDIT|0", "save=");
			// The edit callback draws the box checked from the row.
			Assert.Contains("name=\"grid1$EditItemTemplate3$cb\" checked=\"checked\"", answers[1]);
			Assert.Contains("value=\"signed\" name=\"grid1$EditItemTemplate2$tb\"", answers[2]);
			// The sort callback keeps the typed tb text and, with no box posted, draws the box
			// unchecked.
			Assert.Contains("name=\"grid1$EditItemTemplate3$cb\" />", answers[2]);
			// Update reads the last typed text and the unchecked box; Name is Peach, posted in the
			// sort step.
			Assert.StartsWith("[selected ][Name=Peach][Price=1.5][InStock=True][tb signed copy][cb False]", answers[4]);
			// The second edit opens Apple, first in the sort by column 1. With tb not posted it
			// reads "worn" again, and the box, also not posted, reads false.
			Assert.StartsWith("[selected ][Name=Apple][Price=1.5][InStock=True][tb worn][cb False]", answers[6]);
		}

		[Fact]
		public void UpdateWithARequiredEditorLeftEmptyStaysInEditModeWithTheErrorAndThePostedValues() {
			List<string> answers = PageSite.Chain(GridFixture.Page, "__CALLBACKID=grid1&&__CALLBACKPARAM=STARTEDIT|1",
				"grid1$DXEditor1=&&grid1$DXEditor2=7&&__CALLBACKID=grid1&&__CALLBACKPARAM=UPDATEEDIT");
			// The empty required Name fails validation, so RowUpdating writes nothing and only the
			// page's own marker precedes the callback result.
			Assert.StartsWith("[selected ]0|", answers[2]);
			Assert.Matches("<div class=\"has-error\" id=\"grid1_DXEditor1\">\\s*<div>\\s*<input [^>]*name=\"grid1\\$DXEditor1\" /><span class=\"form-control-feedback\"><span id=\"grid1_DXEditor1_EI\" title=\"The field is required.\"", answers[2]);
			Assert.Contains("name=\"grid1$DXEditor2\" value=\"7\" />", answers[2]);
			// The row keeps editing: edit=2 is the key of row 1, and the posted 7 renders back.
			Assert.Contains("value=\"page=0;sort=;edit=2;sel=\"", answers[2]);
		}

		[Fact]
		public void AnUpdateThatEmptiesANumberWritesNoDBNullIntoTheRow() {
			var products = GridFixture.Products();
			var grid = GridFixture.Create(products);
			grid.Columns.Add(new BootstrapGridViewCommandColumn { ShowEditButton = true });
			((BootstrapGridViewDataColumn)grid.Columns[2]).PropertiesEdit = new BootstrapSpinEditProperties();
			grid.SettingsDataSecurity.AllowEdit = true;
			GridFixture.Callback(grid, "STARTEDIT|0");
			// Emptying Price puts 0 into the row's decimal rather than DBNull, and no error row
			// appears.
			string html = GridFixture.Callback(grid, "UPDATEEDIT|Price=");
			Assert.DoesNotContain("DXEditingErrorItem", html);
			Assert.Equal(0m, products[0].Price);
		}

		[Fact]
		public void CustomButtonsFollowCustomButtonInitializeAndTheirCallbackReachesTheHandler() {
			var grid = GridFixture.Create();
			var column = new BootstrapGridViewCommandColumn();
			column.CustomButtons.Add(new BootstrapGridViewCommandColumnCustomButton { ID = "copy", Text = "Copy", CssClass = "copy-btn" });
			grid.Columns.Add(column);
			// The handler runs once per row for the custom button. It hides the button on row 1,
			// whose cell then holds only a non-breaking space, and renames the button on row 2.
			grid.CustomButtonInitialize += (sender, e) => {
				Assert.Same(column, e.Column);
				if(e.VisibleIndex == 1)
					e.Visible = DevExpress.Utils.DefaultBoolean.False;
				if(e.VisibleIndex == 2)
					e.Text = "Duplicate";
			};
			string html = GridFixture.Render(grid);
			Assert.Contains("<td class=\"dxbs-cmd-cell\"><button class=\"copy-btn btn btn-link dxbs-button\" data-encodeHtml=\"true\" data-toggle=\"gridview-datarow-custom\" data-args=\"copy\" data-visibleindex=\"0\" type=\"button\">Copy</button></td>", html);
			Assert.Matches("<td class=\"dxbs-cmd-cell\">&nbsp;</td>\\s*</tr><tr id=\"grid1_DXDataRow2\">", html);
			Assert.Contains("data-visibleindex=\"2\" type=\"button\">Duplicate</button>", html);

			string clicked = null;
			grid.CustomButtonCallback += (sender, e) => clicked = e.ButtonID + "@" + e.VisibleIndex;
			// The button ID and the visible index in the command reach CustomButtonCallback,
			// giving copy@2.
			GridFixture.Callback(grid, "CUSTOMBUTTON|copy|2");
			Assert.Equal("copy@2", clicked);
		}

		[Fact]
		public void EditingIsRefusedUntilTheDataSecuritySettingsAllowIt() {
			var grid = GridFixture.Create();
			Assert.False(grid.SettingsDataSecurity.AllowEdit || grid.SettingsDataSecurity.AllowInsert || grid.SettingsDataSecurity.AllowDelete);
			// Each command callback throws while its setting is false, and the grid never enters
			// edit mode.
			Assert.Throws<InvalidOperationException>(() => GridFixture.Callback(grid, "STARTEDIT|0"));
			Assert.Throws<InvalidOperationException>(() => GridFixture.Callback(grid, "ADDNEWROW"));
			Assert.Throws<InvalidOperationException>(() => GridFixture.Callback(grid, "DELETEROW|0"));
			Assert.False(grid.IsEditing);
		}

		[Fact]
		public void InlineEditingPutsTheEditorsAndUpdateCancelButtonsInTheRowAndCancelLeavesIt() {
			var grid = CreateEditable();
			grid.SettingsEditing.Mode = GridViewEditingMode.Inline;
			// Inline mode puts editors into the edited row itself, so RowNames lists only the
			// other two rows.
			string html = GridFixture.Callback(grid, "STARTEDIT|0");
			Assert.Matches("<tr id=\"grid1_DXEditingRow\" class=\"dxbs-edit-row\">\\s*<td class=\"text-right\"><div id=\"grid1_DXEditor0\">", html);
			Assert.Matches("<td><div id=\"grid1_DXEditor1\">\\s*<div>\\s*<input [^>]*value=\"Apple\" />", html);
			Assert.Matches("<td class=\"dxbs-cmd-cell\"><button [^>]*data-visibleindex=\"0\" type=\"button\">Update</button><button [^>]*data-visibleindex=\"0\" type=\"button\">Cancel</button></td>", html);
			Assert.Equal("Pear,Quince", GridFixture.RowNames(html));

			// CANCELEDIT brings Apple back among the rows.
			html = GridFixture.Callback(grid, "CANCELEDIT");
			Assert.DoesNotContain("DXEditingRow", html);
			Assert.Equal("Apple,Pear,Quince", GridFixture.RowNames(html));
		}

		[Fact]
		public void NewRowIsEditedAboveTheRowsAndInsertedThroughRowInsertingAndDeleteReachesRowDeleting() {
			var grid = CreateEditable();
			grid.SettingsDataSecurity.AllowInsert = true;
			grid.SettingsDataSecurity.AllowDelete = true;
			// InitNewRow seeds the new row's Name, which the edit form above the data rows shows.
			grid.InitNewRow += (sender, e) => e.NewValues["Name"] = "Fig";
			string html = GridFixture.Callback(grid, "ADDNEWROW");
			Assert.Matches("<tbody>\\s*<tr id=\"grid1_DXEditingRow\">\\s*<td class=\"dxbs-editform\"", html);
			Assert.Matches("<input id=\"grid1_DXEditor1_I\" [^>]*value=\"Fig\" />", html);

			System.Collections.Specialized.OrderedDictionary inserted = null, deleted = null;
			// Cancelling keeps the new row out of the data; the test needs only NewValues.
			grid.RowInserting += (sender, e) => { inserted = e.NewValues; e.Cancel = true; };
			GridFixture.Callback(grid, "UPDATEEDIT|Price=4");
			Assert.Equal("Fig", inserted["Name"]);
			Assert.Equal(4m, inserted["Price"]);

			grid.RowDeleting += (sender, e) => deleted = e.Keys;
			// DELETEROW|2 targets the third row, whose key is 3.
			GridFixture.Callback(grid, "DELETEROW|2");
			Assert.Equal(3, deleted["ID"]);
		}

		[Fact]
		public void AnUpdateHandlersErrorShowsInTheErrorRowAndTheRowStaysInEditing() {
			var grid = CreateEditable();
			// The thrown message shows HTML-encoded in an error row spanning all four columns. The
			// row stays in edit mode, so only the other rows are listed.
			grid.RowUpdating += (sender, e) => { throw new InvalidOperationException("Name <taken>"); };
			GridFixture.Callback(grid, "STARTEDIT|0");
			string html = GridFixture.Callback(grid, "UPDATEEDIT|Name=Pear");
			Assert.Matches("<tr id=\"grid1_DXEditingErrorItem\" class=\"danger\">\\s*<td colspan=\"4\">Name &lt;taken&gt;</td>", html);
			Assert.Contains("id=\"grid1_DXEditingRow\"", html);
			Assert.Equal("Pear,Quince", GridFixture.RowNames(html));
		}

		[Fact]
		public void EditFormItemsTakeTheColumnSpanThenTheGridSpanCappedAtTwelve() {
			var grid = CreateEditable();
			((BootstrapGridViewDataColumn)grid.Columns[1]).SettingsEditForm.ColumnSpan = 12;
			grid.SettingsEditing.EditFormColumnSpan = 4;
			// Name's own ColumnSpan of 12 wins over the grid setting, while ID and Price take the
			// grid's EditFormColumnSpan of 4.
			string html = GridFixture.Callback(grid, "STARTEDIT|0");
			Assert.Matches("<div class=\"col-md-4 form-group\">\\s*<label [^>]*>ID</label>", html);
			Assert.Matches("<div class=\"col-md-12 form-group\">\\s*<label [^>]*>Name</label>", html);
			Assert.Matches("<div class=\"col-md-4 form-group\">\\s*<label [^>]*>Price</label>", html);
		}

		[Fact]
		public void TemplateReplacementRendersTheEditorsAndTheUpdateButtonInsideTheEditFormTemplate() {
			var grid = CreateEditable();
			grid.Templates.EditForm = new EditFormTemplate();
			// STARTEDIT|2 edits Quince. The editors' posted names gain the template container and
			// ctl00, the automatic ID of the replacement, which was given none.
			string html = GridFixture.Callback(grid, "STARTEDIT|2");
			Assert.Matches("<h4>Product</h4><div class=\"dxbs-editform-layout\">", html);
			Assert.Contains("name=\"grid1$EditFormTemplate$ctl00$DXEditor1\" value=\"Quince\" />", html);
			Assert.Contains("new dx.BootstrapClientSpinEdit(", html);
			Assert.Matches("</div>\\s*</div><button class=\"btn btn-link dxbs-button\" data-encodeHtml=\"true\" data-toggle=\"gridview-savechanges\" type=\"button\">Update</button></td>", html);
			Assert.Equal(1, Regex.Matches(html, ">Update</button>").Count);
			Assert.DoesNotContain(">Cancel</button>", html);
			var outside = new BootstrapGridViewTemplateReplacement { ID = "r" };
			// A replacement rendered outside any grid template throws.
			var error = Assert.Throws<InvalidOperationException>(() => GridFixture.Render(outside));
			Assert.StartsWith("A control of type 'BootstrapGridViewTemplateReplacement' can only be placed inside a BootstrapGridView template.", error.Message);
		}

		[Fact]
		public void HeaderFilterRequestNeedsThreeArgumentsAndAKnownColumnAndItsListBoxIsRefusedByTheLicence() {
			var grid = GridFixture.Create();
			// A filter popup request returns empty output unless it has exactly three arguments
			// after the command and names a known column; Colour names none.
			Assert.Equal(string.Empty, GridFixture.Callback(grid, "FILTERPOPUP|7|Name"));
			Assert.Equal(string.Empty, GridFixture.Callback(grid, "FILTERPOPUP|7|Name|F|x"));
			Assert.Equal(string.Empty, GridFixture.Callback(grid, "FILTERPOPUP|7|Colour|F"));
			// Three arguments build the select-all check box and the list box with their checked constructors.
			Assert.Throws<LicenseException>(() => GridFixture.Callback(grid, "FILTERPOPUP|7|Name|F"));
		}

		[Fact]
		public void HeaderFilterValuesComeFromTheDataThroughTheBootstrapFillItemsEvents() {
			var grid = GridFixture.Create();
			var column = (BootstrapGridViewDataColumn)grid.Columns[1];
			BootstrapGridViewDataColumn before = null;
			// BeforeHeaderFilterFillItems sees the column first. The values come from the rows'
			// names, and the HeaderFilterFillItems handler adds one more value, which is listed
			// last.
			grid.BeforeHeaderFilterFillItems += (sender, e) => before = e.Column;
			grid.HeaderFilterFillItems += (sender, e) => e.AddValue("(Blanks)", string.Empty);
			var values = grid.GetHeaderFilterItems(column);
			Assert.Same(column, before);
			Assert.Equal(new[] { "Apple", "Pear", "Quince", "(Blanks)" }, values.Select(v => v.DisplayText));
		}

		[Fact]
		public void ApplyingAHeaderFilterValueLeavesOnlyItsRow() {
			var grid = GridFixture.Create();
			// Filtering Name to Pear leaves one row, and CLEARFILTER restores all three.
			string html = GridFixture.Callback(grid, "APPLYHEADERFILTER|Name|Pear");
			Assert.Equal("Pear", GridFixture.RowNames(html));
			Assert.Equal("Apple,Pear,Quince", GridFixture.RowNames(GridFixture.Callback(grid, "CLEARFILTER")));
		}
	}
}
