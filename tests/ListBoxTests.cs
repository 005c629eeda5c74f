/*
 * Checks how the Bootstrap list box renders and how it reads posted data. Each test builds a box
 * through Create and sets its properties. It then either renders the box with Render and matches
 * markup and client-script fragments, or passes a NameValueCollection to the box's post-data
 * handler. Render keeps all whitespace, so patterns that span lines must include it. The last test
 * covers the rule that ties the callback page size to the visible row count.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using System.Web.UI;
using DevExpress.Web;
using DevExpress.Web.Bootstrap;
using Xunit;

namespace Tests {
	public class ListBoxTests {
		/// <summary>
		/// Writes the control and its whole subtree into one string, leaving whitespace untouched;
		/// the tests search that text with Contains and regular expressions.
		/// </summary>
		static string Render(Control control) {
			var writer = new StringWriter();
			control.RenderControl(new HtmlTextWriter(writer));
			return writer.ToString();
		}
		/// <summary>
		/// Counts non-overlapping regex matches, so "&lt;li" also matches "&lt;li class=..."&gt;;
		/// the tests use this to count rendered rows.
		/// </summary>
		static int Count(string markup, string pattern) { return Regex.Matches(markup, pattern).Count; }
		/// <summary>
		/// Every box gets the ID "lb", which the tests expect as the element id, the client object
		/// name and the post key. Items are added in argument order, so an item's index equals its
		/// argument position; with no arguments the box starts empty, ready for data binding.
		/// </summary>
		static BootstrapListBox Create(params string[] texts) {
			var listBox = Behind.Create<BootstrapListBox>();
			listBox.ID = "lb";
			foreach(string text in texts) listBox.Items.Add(text);
			return listBox;
		}

		[Fact]
		public void RendersItemsAsListGroupWithFillerRowsSelectionIconBadgeAndClientObject() {
			var listBox = Create("A", "B", "C");
			// Rows = 5 with three items gives five rows: three real rows and two filler rows
			// marked dxbs-extra-row. That is why five "<li" and two filler matches are expected.
			listBox.Rows = 5;
			listBox.Caption = "Letters";
			listBox.Items[1].Selected = true;
			listBox.Items[0].IconCssClass = "icon-a";
			listBox.Items[2].Badge.Text = "7";
			// The item class is applied to real and filler rows alike, and it is sent to the
			// client under the key "lbi".
			listBox.CssClasses.Item = "my-item";
			string html = Render(listBox);
			Assert.Matches("<label class=\"control-label\">Letters:</label><ul class=\"form-control list-group\" id=\"lb\"", html);
			Assert.Equal(5, Count(html, "<li"));
			Assert.Equal(2, Count(html, "<li class=\"my-item dxbs-extra-row\"><a [^>]*><span class=\"image\"></span><span>&nbsp;</span>"));
			Assert.Contains("<a class=\"active list-group-item my-item\"><span class=\"image\"></span><span>B</span>", html);
			Assert.Contains("<a class=\"list-group-item my-item\"><span class=\"icon-a\"></span><span>A</span>", html);
			Assert.Matches("<span>C</span>.*<span class=\"badge\">7</span>", html);
			Assert.Contains("new dx.BootstrapClientListBox('lb')", html);
			Assert.Contains("dxo.rows = 5;", html);
			Assert.Contains("dxo.cssClasses = {\"lbi\":\"my-item\"};", html);
			// Selected indices are zero-based, so selecting Items[1] is reported as [1].
			Assert.Contains("dxo.selectedIndices = [1];", html);
		}

		[Fact]
		public void ItemsPastTheRowsAreHiddenAndNoFillerIsAdded() {
			var listBox = Create("A", "B", "C");
			// Rows = 2 with three items: the third item (C) is still rendered but is marked
			// dxbs-hidden-row, and no filler row is added because the items already fill the rows.
			listBox.Rows = 2;
			string html = Render(listBox);
			Assert.Equal(1, Count(html, "dxbs-hidden-row"));
			Assert.Matches("<li class=\"dxbs-hidden-row\"><a class=\"list-group-item\"><span>C</span>", html);
			Assert.DoesNotContain("dxbs-extra-row", html);
		}

		[Fact]
		public void CheckColumnModeRendersACheckedBoxForEachSelectedItem() {
			var listBox = Create("A", "B");
			// Rows = 0 keeps filler and hidden rows out of the counts. Each of the two items gets
			// a checkbox input, and only the selected one is checked.
			listBox.Rows = 0;
			listBox.SelectionMode = ListEditSelectionMode.CheckColumn;
			listBox.Items[1].Selected = true;
			string html = Render(listBox);
			Assert.Equal(2, Count(html, "<input [^>]*type=\"checkbox\""));
			Assert.Equal(1, Count(html, "checked=\"checked\""));
			Assert.Contains("<div class=\"active list-group-item checkbox\">\n\t\t<label><input type=\"checkbox\" checked=\"checked\" /><span>B</span>", html);
			Assert.Contains("dxo.selectionMode = \"CheckColumn\";", html);
		}

		[Fact]
		public void InvalidListShowsTheErrorFrameAndFeedback() {
			var listBox = Create("A");
			// Validate runs before rendering, so the failed state is already set when the markup
			// is written; the error frame then wraps the whole box and carries the id "lb".
			listBox.ValidationSettings.RequiredField.IsRequired = true;
			Assert.False(listBox.Validate());
			string html = Render(listBox);
			Assert.StartsWith("<div class=\"dxbs-edit-error-frame has-feedback has-error\" id=\"lb\">", html);
			Assert.Contains("form-control-feedback", html);
			Assert.Contains("The field is required.", html);
		}

		[Fact]
		public void ItemsAndIconsComeFromADataSource() {
			var table = new DataTable();
			table.Columns.Add("Name");
			table.Columns.Add("Id", typeof(int));
			table.Columns.Add("Icon");
			table.Rows.Add("One", 1, "icon-one");
			table.Rows.Add("Two", 2, "icon-two");
			var listBox = Create();
			listBox.TextField = "Name";
			listBox.ValueField = "Id";
			listBox.IconCssClassField = "Icon";
			listBox.DataSource = table;
			// DataBind turns each table row into an item: text from Name, value from Id and icon
			// class from Icon. Items[1].Value is therefore the int 2, not the string "2".
			listBox.DataBind();
			Assert.Equal(2, listBox.Items[1].Value);
			Assert.Equal("icon-two", listBox.Items[1].IconCssClass);
			string html = Render(listBox);
			Assert.Matches("<span class=\"icon-two\"[^>]*></span><span>Two</span>", html);
		}

		[Fact]
		public void APostedValueSelectsItsItem() {
			var listBox = Create("A", "B", "C");
			var posted = new NameValueCollection { { "lb", "C" } };
			// The posted value is looked up under the box's key. "C" matches the third item, so
			// Value is "C", SelectedIndex is 2, and the call returns true to report a change.
			Assert.True(((IPostBackDataHandler)listBox).LoadPostData("lb", posted));
			Assert.Equal("C", listBox.Value);
			Assert.Equal(2, listBox.SelectedIndex);
		}

		[Fact]
		public void OnlyAllowedCustomValuesPassAPostedUnknownValue() {
			var listBox = Create("A");
			var posted = new NameValueCollection { { "lb", "Z" } };
			// "Z" matches no item, so without custom values the post is refused and the call
			// returns false. With custom values allowed, the same post is accepted; because no
			// item matches, the selection set to 0 is cleared to -1.
			Assert.False(((IPostBackDataHandler)listBox).LoadPostData("lb", posted));
			listBox.AllowCustomValues = true;
			listBox.SelectedIndex = 0;
			Assert.True(((IPostBackDataHandler)listBox).LoadPostData("lb", posted));
			Assert.Equal(-1, listBox.SelectedIndex);
		}

		[Fact]
		public void CallbackPageSizeSmallerThanRowsIsRefused() {
			var listBox = Create("A");
			listBox.Rows = 5;
			listBox.EnableCallbackMode = true;
			listBox.CallbackPageSize = 3;
			// With callback mode on, a page size of 3 against Rows = 5 throws and names
			// CallbackPageSize. A size equal to Rows passes, and with callback mode off even a
			// size of 1 passes.
			var error = Assert.Throws<ArgumentOutOfRangeException>(() => listBox.ValidateProperties());
			Assert.Equal("CallbackPageSize", error.ParamName);
			listBox.CallbackPageSize = 5;
			listBox.ValidateProperties();
			listBox.EnableCallbackMode = false;
			listBox.CallbackPageSize = 1;
			listBox.ValidateProperties();
		}
	}
}
