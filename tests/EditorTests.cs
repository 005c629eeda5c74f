/*
 * Unit tests for the Bootstrap editors. Most tests make an editor through Create, render it to a
 * string with Render, check exact fragments of its markup and client start-up script, then feed a
 * postback through Post and check the value the editor keeps. Two tests run a whole page through
 * PageSite.Chain, where answers[i] is the answer to the i-th posted step. The last tests make
 * editors from their properties objects with a factory, once with an owner control and once
 * without. Render and Post share no state, so a test can render, post and render again in any
 * order.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Text.RegularExpressions;
using System.Web.UI;
using DevExpress.Web;
using DevExpress.Web.Bootstrap;
using DevExpress.Web.Bootstrap.Internal;
using Xunit;

namespace Tests {
	public class EditorTests {
		/// <summary>
		/// Renders the control and its children into an in-memory writer and returns the markup.
		/// Assertions compare against the exact indentation this writer produces, so the tabs and
		/// newlines in expected strings matter.
		/// </summary>
		static string Render(Control control) {
			var writer = new StringWriter();
			control.RenderControl(new HtmlTextWriter(writer));
			return writer.ToString();
		}
		/// <summary>
		/// Sets the ID before anything renders, because every expected id, posted name and client
		/// constructor is built from it. For example, ID "tb" gives the input id tb_I, the posted
		/// name tb and new dx.BootstrapClientTextBox('tb').
		/// </summary>
		static T Create<T>(string id) where T : ASPxWebControl {
			T editor = Behind.Create<T>();
			editor.ID = id;
			return editor;
		}
		/// <summary>
		/// Feeds one posted field to the editor the way a page does during postback: key is both
		/// the post data key and the only entry of the collection. The result is what LoadPostData
		/// returns, which is true when the editor takes the post as a change.
		/// </summary>
		static bool Post(Control editor, string key, string value) {
			return ((IPostBackDataHandler)editor).LoadPostData(key, new NameValueCollection { { key, value } });
		}

		[Fact]
		public void TextBoxRendersAPasswordInputWithMaxLengthAfterItsLabel() {
			var textBox = Create<BootstrapTextBox>("tb");
			textBox.Caption = "Name";
			textBox.MaxLength = 10;
			textBox.Password = true;
			string html = Render(textBox);
			Assert.Contains("<div id=\"tb\">\n\t<label class=\"control-label\" for=\"tb_I\">Name:</label><div>\n\t\t<input id=\"tb_I\" class=\"form-control\" type=\"password\" name=\"tb\" maxlength=\"10\" />", html);
			Assert.Contains("new dx.BootstrapClientTextBox('tb')", html);
			// MaxLength also bounds the posted text: the 13-character post is cut to its first 10
			// characters, "a posted t".
			Assert.True(Post(textBox, "tb", "a posted text"));
			Assert.Equal("a posted t", textBox.Text);
		}

		[Fact]
		public void ZeroOrNegativeMaxLengthWritesNoMaxLength() {
			var textBox = Create<BootstrapTextBox>("tb");
			// A MaxLength of -1 means no limit, so neither the markup nor the posted text is cut.
			textBox.MaxLength = -1;
			Assert.DoesNotContain("maxlength", Render(textBox));
			Assert.True(Post(textBox, "tb", "a long posted text"));
			Assert.Equal("a long posted text", textBox.Text);
		}

		[Fact]
		public void InvalidTextBoxShowsItsErrorFrame() {
			var textBox = Create<BootstrapTextBox>("tb");
			textBox.ValidationSettings.RequiredField.IsRequired = true;
			textBox.ValidationSettings.RequiredField.ErrorText = "Enter a name";
			// Validate runs the required-field rule on the empty text and returns false. The next
			// render then shows the has-error frame, the feedback span, the error text and the
			// client flag isValid = false.
			Assert.False(textBox.Validate());
			string html = Render(textBox);
			Assert.StartsWith("<div class=\"has-error\" id=\"tb\">", html);
			Assert.Contains("form-control-feedback", html);
			Assert.Contains("Enter a name", html);
			Assert.Contains("dxo.isValid = false;", html);
		}

		[Fact]
		public void MemoRendersATextAreaAndTakesItsPostedText() {
			var memo = Create<BootstrapMemo>("me");
			memo.Caption = "Notes";
			memo.Rows = 3;
			memo.MaxLength = 20;
			// The text is HTML-encoded inside the textarea, so the angle brackets render as
			// entities.
			memo.Text = "<b>";
			string html = Render(memo);
			Assert.Contains("<label class=\"control-label\" for=\"me_I\">Notes:</label><div>\n\t\t<textarea id=\"me_I\" class=\"form-control\" maxlength=\"20\" rows=\"3\" name=\"me\">&lt;b&gt;</textarea>", html);
			Assert.True(Post(memo, "me", "line"));
			Assert.Equal("line", memo.Text);
		}

		[Fact]
		public void ButtonEditRendersItsButtonsInTheInputGroup() {
			var buttonEdit = Create<BootstrapButtonEdit>("be");
			buttonEdit.Buttons.Add("Go");
			// The second button has empty text and is placed left, so it renders first and shows
			// an ellipsis icon. Each wrapper id keeps the button's index in Buttons, which is why
			// be_B1 comes before be_B0 in the markup.
			buttonEdit.Buttons.Add("").Position = ButtonsPosition.Left;
			string html = Render(buttonEdit);
			Assert.Contains("<div class=\"input-group\">\n\t\t<div id=\"be_B1\" class=\"input-group-btn\">\n\t\t\t<button class=\"btn btn-default icon-only\" type=\"button\"><span class=\"dxbs-icon dxbs-icon-ellipsis\" aria-hidden=\"true\"></span></button>", html);
			Assert.Contains("<div id=\"be_B0\" class=\"input-group-btn\">\n\t\t\t<button class=\"btn btn-default\" type=\"button\">Go</button>", html);
			Assert.True(Post(buttonEdit, "be", "x"));
			Assert.Equal("x", buttonEdit.Text);
		}

		[Fact]
		public void DropDownEditRendersItsWindowTemplate() {
			var dropDownEdit = Create<BootstrapDropDownEdit>("dd");
			// CompiledTemplateBuilder runs the delegate when the template is instantiated, adding
			// one literal; the regex allows whitespace around it inside the dropdown-menu div.
			dropDownEdit.DropDownWindowTemplate = new CompiledTemplateBuilder(container => container.Controls.Add(new LiteralControl("window")));
			string html = Render(dropDownEdit);
			Assert.Contains("<button class=\"btn btn-default icon-only dropdown-toggle\" type=\"button\"><span class=\"dxbs-icon dxbs-icon-angle-down\" aria-hidden=\"true\"></span></button>", html);
			Assert.Matches("</div><div class=\"dropdown-menu\">\\s*window\\s*</div>", html);
		}

		[Fact]
		public void ComboBoxShowsTheSelectedTextAndADropDownList() {
			var comboBox = Create<BootstrapComboBox>("cb");
			comboBox.Items.Add("Apple", 1);
			comboBox.Items.Add("Pear", 2);
			comboBox.Items.Add("Plum", 3);
			// Index 1 picks Pear, the second item. Its text fills the input, and its list entry
			// and anchor get the active class.
			comboBox.SelectedIndex = 1;
			string html = Render(comboBox);
			Assert.Contains("<input id=\"cb_I\" class=\"form-control\" type=\"text\" name=\"cb\" value=\"Pear\" />", html);
			Assert.Contains("<ul class=\"dropdown-menu\" id=\"cb_DDD_L\">\n\t\t\t\t<li><a><span>Apple</span></a></li><li class=\"active\"><a class=\"active\"><span>Pear</span></a></li><li><a><span>Plum</span></a></li>", html);
			Assert.Contains("new dx.BootstrapClientListBox('cb_DDD_L')", html);
			Assert.Contains("new dx.BootstrapClientComboBox('cb')", html);
			// The posted string is matched against the item values: "3" finds Plum, whose value is
			// the int 3, so Value becomes that int and Text becomes the item's text.
			Assert.True(Post(comboBox, "cb", "3"));
			Assert.Equal(3, comboBox.Value);
			Assert.Equal("Plum", comboBox.Text);
		}

		[Fact]
		public void OnlyAnEditableComboBoxKeepsAPostedCustomText() {
			var comboBox = Create<BootstrapComboBox>("cb");
			comboBox.Items.Add("Apple");
			// In DropDown style the editor keeps text that no item holds.
			comboBox.DropDownStyle = DropDownStyle.DropDown;
			Assert.True(Post(comboBox, "cb", "Kiwi"));
			Assert.Equal("Kiwi", comboBox.Text);
			comboBox.DropDownStyle = DropDownStyle.DropDownList;
			comboBox.SelectedIndex = 0;
			// In DropDownList style with Apple selected, a post that matches no item returns false
			// and the selection stays on Apple.
			Assert.False(Post(comboBox, "cb", "Lime"));
			Assert.Equal("Apple", comboBox.Text);
		}

		[Fact]
		public void TagBoxShowsItsTagsAndTakesPostedTags() {
			var tagBox = Create<BootstrapTagBox>("tg");
			tagBox.Tags.Add("red");
			tagBox.Tags.Add("blue");
			string html = Render(tagBox);
			Assert.Contains("<span id=\"tg_Token0\" class=\"label label-default\"><span>red</span><a href=\"javascript:;\"><span class=\"dxbs-icon dxbs-icon-remove\" aria-hidden=\"true\"></span></a></span><span id=\"tg_Token1\" class=\"label label-default\"><span>blue</span>", html);
			Assert.Contains("<input id=\"tg_TK\" name=\"tg_TK\" type=\"hidden\" value=\"[&quot;red&quot;,&quot;blue&quot;]\" />", html);
			Assert.Contains("new dx.BootstrapClientTagBox('tg')", html);
			// Tags post as a JSON array in the hidden field whose name ends in _TK, not under the
			// editor's own name. The posted array replaces the earlier tags in its own order, so
			// red moves after green.
			Assert.True(Post(tagBox, "tg_TK", "[\"green\",\"red\"]"));
			Assert.Equal(new[] { "green", "red" }, tagBox.Tags.ToArray());
		}

		[Fact]
		public void DateEditShowsItsDateAndACalendarDropDown() {
			var dateEdit = Create<BootstrapDateEdit>("de");
			dateEdit.Caption = "When";
			dateEdit.Date = new DateTime(2024, 1, 15);
			// DisplayMode Always makes the clear button render even before any edit: a feedback
			// span with the remove icon directly after the input.
			dateEdit.ClearButton.DisplayMode = ClearButtonDisplayMode.Always;
			string html = Render(dateEdit);
			Assert.Contains("<label class=\"control-label\" for=\"de_I\">When:</label><div class=\"input-group\">", html);
			Assert.Contains("<input id=\"de_I\" class=\"form-control\" type=\"text\" name=\"de\" value=\"01/15/2024\" /><span class=\"form-control-feedback\"><a href=\"javascript:;\"><span class=\"dxbs-icon dxbs-icon-remove\" aria-hidden=\"true\"></span></a></span>", html);
			Assert.Contains("<div id=\"de_DDD\" class=\"dropdown-menu\">\n\t\t\t\t<div id=\"de_C\">", html);
			Assert.Contains("<td class=\"dxbs-calendar-day dxbs-calendar-selected active\">15</td>", html);
			Assert.Contains("dxo.isDateEditCalendar = true;", html);
			// The client script writes the month zero-based, one less than the .NET month, so the
			// first month appears as 0.
			Assert.Contains("dxo.date = new Date(2024,0,15,0,0,0,0);", html);
		}

		[Fact]
		public void DateEditTakesAPostedDateWithinItsRange() {
			var dateEdit = Create<BootstrapDateEdit>("de");
			dateEdit.MinDate = new DateTime(2024, 1, 1);
			dateEdit.MaxDate = new DateTime(2024, 1, 31);
			// The first post lies inside MinDate..MaxDate and is taken. The second lies after
			// MaxDate, so LoadPostData returns false and Date keeps the earlier value.
			Assert.True(Post(dateEdit, "de", "2024-01-20"));
			Assert.Equal(new DateTime(2024, 1, 20), dateEdit.Date);
			Assert.False(Post(dateEdit, "de", "2024-02-01"));
			Assert.Equal(new DateTime(2024, 1, 20), dateEdit.Date);
			// The calendar of the drop-down takes the editor's range.
			string html = Render(dateEdit);
			Assert.Contains("dxo.maxDate = new Date(2024,0,31,0,0,0,0);", html);
			// The calendar shows leading days of the next month; this one lies past MaxDate, so it
			// gets both the other-month and the out-of-range classes.
			Assert.Contains("<td class=\"dxbs-calendar-day dxbs-calendar-other-month dxbs-calendar-out-of-range\">1</td>", html);
		}

		[Fact]
		public void CheckBoxShowsItsCheckedStateAndAnUncheckedPost() {
			var checkBox = Create<BootstrapCheckBox>("ch");
			checkBox.Caption = "Agree";
			checkBox.Text = "Yes";
			checkBox.Checked = true;
			string html = Render(checkBox);
			Assert.Contains("<label class=\"control-label\" for=\"ch_I\">Agree:</label><div class=\"checkbox\">\n\t\t<label><input type=\"checkbox\" id=\"ch_I\" checked=\"checked\" name=\"ch\" value=\"C\" /><span>Yes</span></label>", html);
			Assert.Contains("new dx.BootstrapClientCheckBox('ch')", html);
			// An unchecked box posts nothing, so an empty collection means unchecked. LoadPostData
			// reports the change from checked, and Checked becomes false.
			Assert.True(((IPostBackDataHandler)checkBox).LoadPostData("ch", new NameValueCollection()));
			Assert.False(checkBox.Checked);
			// Posting C, the value the input renders, checks the box again.
			Assert.True(Post(checkBox, "ch", "C"));
			Assert.True(checkBox.Checked);
		}

		[Fact]
		public void DisabledCheckBoxDisplayMarksItsInputDisabledOnce() {
			// The display control comes from the properties object, not from an editor; the args
			// give true as the value and bool as its type.
			var display = (System.Web.UI.WebControls.WebControl)new BootstrapCheckBoxProperties().CreateDisplayControl(new CreateDisplayControlArgs(true, typeof(bool), null, null, null));
			display.Enabled = false;
			// Only the first input tag is taken, and it must hold exactly one disabled attribute
			// after Enabled is set false.
			Assert.Single(Regex.Matches(Regex.Match(Render(display), "<input[^>]*>").Value, "disabled="));
		}

		[Fact]
		public void RadioButtonRendersARadioInput() {
			var radio = Create<BootstrapRadioButton>("rb");
			radio.Text = "One";
			Assert.Contains("<input type=\"radio\" id=\"rb_I\"", Render(radio));
		}

		[Fact]
		public void CheckBoxListRendersACheckBoxPerItemAndTakesPostedValues() {
			var list = Create<BootstrapCheckBoxList>("cl");
			list.Items.Add("A");
			list.Items.Add("B");
			// Selected marks the second item, so only cl_RB1 renders checked.
			list.Items[1].Selected = true;
			string html = Render(list);
			Assert.Contains("<input type=\"checkbox\" id=\"cl_RB0\" name=\"cl\" value=\"A\" /><span>A</span>", html);
			Assert.Contains("<input type=\"checkbox\" id=\"cl_RB1\" checked=\"checked\" name=\"cl\" value=\"B\" /><span>B</span>", html);
			// Both boxes post under the list's own name, so the collection holds two values for
			// key cl, and SelectedValues returns them in posted order.
			var posted = new NameValueCollection { { "cl", "A" }, { "cl", "B" } };
			Assert.True(((IPostBackDataHandler)list).LoadPostData("cl", posted));
			Assert.Equal(new object[] { "A", "B" }, list.SelectedValues);
		}

		[Fact]
		public void SpinEditRendersItsNumberAndSpinButtonsAndKeepsAPostWithinItsRange() {
			var spinEdit = Create<BootstrapSpinEdit>("sp");
			spinEdit.Caption = "Count";
			spinEdit.Number = 5;
			spinEdit.MinValue = 0;
			spinEdit.MaxValue = 10;
			string html = Render(spinEdit);
			Assert.Contains("<label class=\"control-label\" for=\"sp_I\">Count:</label><div class=\"input-group\">", html);
			Assert.Contains("<input id=\"sp_I\" class=\"form-control\" type=\"text\" name=\"sp\" value=\"5\" />", html);
			Assert.Contains("<button id=\"sp_BI\" class=\"btn btn-default\" type=\"button\"><span class=\"dxbs-icon dxbs-icon-angle-up\"></span></button>", html);
			Assert.Contains("dxo.maxValue = 10;", html);
			// A post above MaxValue is clamped: 12 becomes 10. LoadPostData still returns true
			// because the number changed from 5.
			Assert.True(Post(spinEdit, "sp", "12"));
			Assert.Equal(10m, spinEdit.Number);
			// Hiding the increment buttons removes the input-group wrapper from the markup.
			spinEdit.SpinButtons.ShowIncrementButtons = false;
			Assert.DoesNotContain("input-group", Render(spinEdit));
		}

		// A posted number is kept as the two decimal places show it, so posting the shown text back
		// changes nothing.
		[Fact]
		public void SpinEditKeepsThePostedNumberAsItShowsIt() {
			// The page code is compiled with the page. The first step posts three decimals, which
			// the editor keeps as 12.35; the second step posts that shown value back.
			var answers = PageSite.Chain(PostbackTests.Page(@"
	protected void Page_Init(object sender, EventArgs e) {
		var price = Tests.Behind.Create<BootstrapSpinEdit>(); price.ID = ""price""; price.DecimalPlaces = 2;
		price.ValueChanged += (s, a) => Response.Write(""[changed "" + price.Number + ""]"");
		form1.Controls.Add(price);
	}
"), "price=12.345", "price=12.35");
			// ValueChanged writes its marker before the markup, so the marker starts answer 1.
			// Answer 2 has no marker because the posted value equals the number already kept.
			Assert.StartsWith("[changed 12.35]", answers[1]);
			Assert.Contains("name=\"price\" value=\"12.35\"", answers[1]);
			Assert.DoesNotContain("[changed", answers[2]);
		}

		// An empty required text box is validated with the page for the button that posts, in its
		// group: Save shows the error, in the validation summary too, and finds the page invalid;
		// Cancel (no validation) and a button of another group show none.
		[Fact]
		public void ARequiredEditorIsValidatedWithThePageForTheButtonThatPosts() {
			// The text box is added at index 0, so it comes before the buttons. Each step posts
			// one button's name and text, which picks the button that posts. Cancel has no
			// OnClick, so its answer gets no marker.
			var answers = PageSite.Chain(PostbackTests.Page(@"
	protected void Page_Init(object sender, EventArgs e) {
		var name = Tests.Behind.Create<BootstrapTextBox>(); name.ID = ""name"";
		name.ValidationSettings.RequiredField.IsRequired = true;
		name.ValidationSettings.RequiredField.ErrorText = ""Name is required"";
		form1.Controls.AddAt(0, name);
	}
	protected void Click(object sender, EventArgs e) { Response.Write(""["" + ((Button)sender).Text + "" "" + IsValid + ""]""); }
", "<asp:Button ID=\"btnSave\" runat=\"server\" Text=\"Save\" OnClick=\"Click\" />"
				+ "<asp:Button ID=\"btnCancel\" runat=\"server\" Text=\"Cancel\" CausesValidation=\"false\" />"
				+ "<asp:Button ID=\"btnOther\" runat=\"server\" Text=\"Other\" ValidationGroup=\"other\" OnClick=\"Click\" />"
				+ "<asp:ValidationSummary runat=\"server\" />"),
				"btnSave=Save", "btnCancel=Cancel", "btnOther=Other");
			// Save validates the default group, which holds the text box, so IsValid is false and
			// the error text appears twice: as the editor's title and as a summary item. Other
			// validates only group "other", which holds no editor, so the page stays valid there.
			Assert.StartsWith("[Save False]", answers[1]);
			Assert.Contains("title=\"Name is required\"", answers[1]);
			Assert.Contains("<li>Name is required</li>", answers[1]);
			Assert.DoesNotContain("Name is required", answers[2]);
			Assert.StartsWith("[Other True]", answers[3]);
			Assert.DoesNotContain("Name is required", answers[3]);
		}

		[Fact]
		public void HyperLinkRendersAnAnchor() {
			var link = Create<BootstrapHyperLink>("hl");
			link.NavigateUrl = "http://example.org/";
			link.Text = "Site";
			string html = Render(link);
			// The link renders as a bare anchor carrying the id, URL and text, with nothing before
			// it.
			Assert.StartsWith("<a id=\"hl\" href=\"http://example.org/\">Site</a>", html);
			Assert.Contains("new dx.BootstrapClientHyperLink('hl')", html);
		}

		[Fact]
		public void PropertiesMakeTheirBootstrapEditorForAnOwnerWithTheirSettings() {
			var owner = new ASPxWebControl { ID = "grid" };
			var factory = new BootstrapEditorsFactory(owner);
			var args = new CreateEditControlArgs(null, typeof(string), null, null, owner, EditorInplaceMode.EditForm, true);
			var textProperties = new BootstrapTextBoxProperties { MaxLength = 5 };
			// CreateEdit copies the properties' settings onto the new editor and sets its
			// OwnerControl, so MaxLength 5 and the owner both come through.
			var textBox = Assert.IsType<BootstrapTextBox>(textProperties.CreateEdit(args, true, factory));
			Assert.Equal(5, textBox.MaxLength);
			Assert.Same(owner, textBox.OwnerControl);
			var comboProperties = new BootstrapComboBoxProperties();
			comboProperties.Items.Add("A");
			// With "A" as the value in the args, the combo box selects the matching item, at index
			// 0.
			var comboBox = Assert.IsType<BootstrapComboBox>(comboProperties.CreateEdit(new CreateEditControlArgs("A", typeof(string), null, null, owner, EditorInplaceMode.EditForm, true), true, factory));
			Assert.Equal(0, comboBox.SelectedIndex);
			// Registration info picks the properties from the data type here (nullable DateTime
			// gives the date editor) and from a name in the next three calls.
			Assert.IsType<BootstrapDateEdit>(BootstrapEditRegistrationInfo.CreatePropertiesByDataType(typeof(DateTime?)).CreateEdit(args, true, factory));
			Assert.IsType<BootstrapCheckBox>(BootstrapEditRegistrationInfo.CreateProperties("CheckBox").CreateEdit(args, true, factory));
			Assert.IsType<BootstrapMemo>(BootstrapEditRegistrationInfo.CreateProperties("Memo").CreateEdit(args, true, factory));
			Assert.IsType<BootstrapButtonEdit>(BootstrapEditRegistrationInfo.CreateProperties("ButtonEdit").CreateEdit(args, true, factory));
			Assert.IsType<BootstrapSpinEdit>(new BootstrapSpinEditProperties().CreateEdit(args, true, factory));
			Assert.IsType<BootstrapTagBox>(new BootstrapTagBoxProperties().CreateEdit(args, true, factory));
			Assert.IsType<BootstrapDropDownEdit>(new BootstrapDropDownEditProperties().CreateEdit(args, true, factory));
			Assert.IsType<BootstrapCheckBoxList>(new BootstrapCheckBoxListProperties().CreateEdit(args, true, factory));
			Assert.IsType<BootstrapListBox>(new BootstrapListBoxProperties().CreateEdit(args, true, factory));
			Assert.IsType<BootstrapHyperLink>(new BootstrapHyperLinkProperties().CreateEdit(args, true, factory));
		}

		[Fact]
		public void AnEditorMadeWithoutAnOwnerChecksTheLicence() {
			var args = new CreateEditControlArgs(null, typeof(string), null, null, null, EditorInplaceMode.EditForm, true);
			// Both the args and the factory lack an owner here, and CreateEdit throws
			// LicenseException for each editor type tried.
			Assert.Throws<LicenseException>(() => new BootstrapTextBoxProperties().CreateEdit(args, true, new BootstrapEditorsFactory()));
			Assert.Throws<LicenseException>(() => new BootstrapDateEditProperties().CreateEdit(args, true, new BootstrapEditorsFactory()));
		}
	}
}
