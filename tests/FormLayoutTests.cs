/*
 * Tests of the Bootstrap form layout. Each test builds a layout with ID FL through NewLayout, adds
 * items through Item or directly, renders it, and checks the row divs, column classes, labels,
 * marks and help text in the markup. The binding tests set DataSource to an object or an array of
 * one and watch LayoutItemDataBinding and LayoutItemDataBound to see which fields become items and
 * which editor a data type gets. A test that changes items or settings after rendering calls
 * LayoutChanged before rendering again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Web.UI;
using DevExpress.Web;
using DevExpress.Web.Bootstrap;
using Xunit;
using LayoutGroup = DevExpress.Web.Bootstrap.Internal.BootstrapLayoutGroup;

namespace Tests {
	public class FormLayoutTests {
		static BootstrapFormLayout NewLayout() {
			var layout = Behind.Create<BootstrapFormLayout>();
			layout.ID = "FL";
			return layout;
		}
		/// <summary>
		/// Uses the caption as both caption and field name, and puts each control in the item's
		/// nested container. The sole editor's id is then built from the item's index, for example
		/// FL_LI0_E for the first item.
		/// </summary>
		static BootstrapLayoutItem Item(string caption, params Control[] controls) {
			var item = new BootstrapLayoutItem(caption, caption);
			foreach(Control control in controls) item.NestedControlContainer.Controls.Add(control);
			return item;
		}
		static string Render(Control control) {
			var writer = new StringWriter();
			control.RenderControl(new HtmlTextWriter(writer));
			return writer.ToString();
		}
		static int Count(string html, string pattern) { return Regex.Matches(html, pattern).Count; }
		/// <summary>
		/// Returns the ordinal position of text and fails the test, showing the whole markup, when
		/// text is missing, so position comparisons never run on -1.
		/// </summary>
		static int At(string html, string text) {
			int index = html.IndexOf(text, StringComparison.Ordinal);
			Assert.True(index >= 0, text + " is not in " + html);
			return index;
		}

		[Fact]
		public void ItemsRenderAsBootstrapFormRowsWithCaptionsEditorsAndHelpText() {
			var layout = NewLayout();
			var name = Item("Name", Behind.Create<BootstrapTextBox>());
			name.HelpText = "Your full name";
			layout.Items.Add(name);
			// BeginRow starts a second row, which is why two row divs are counted. This item holds
			// no control, so its label gets no for attribute.
			layout.Items.Add(new BootstrapLayoutItem("Notes", "notes") { ColSpanMd = 12, BeginRow = true });
			string html = Render(layout);
			Assert.StartsWith("<div class=\"dxbs-fl form-horizontal\" id=\"FL\">", html);
			Assert.Equal(2, Count(html, "<div class=\"row\">"));
			// An item with no span set takes col-md-6, and its label points at the editor's inner
			// input, FL_LI0_E_I.
			Assert.Matches("<div class=\"row\">\\s*<div id=\"FL_0\" class=\"col-md-6\">\\s*<div class=\"form-group\">\\s*"
				+ "<label class=\"control-label\" for=\"FL_LI0_E_I\">Name</label><div class=\"dxbs-fl-ctrl\" id=\"FL_LI0_E\">", html);
			Assert.Contains("<input id=\"FL_LI0_E_I\" class=\"form-control\" type=\"text\"", html);
			Assert.Contains("<span class=\"help-block\">Your full name</span>", html);
			Assert.Matches("</div><div class=\"row\">\\s*<div id=\"FL_1\" class=\"col-md-12\">\\s*<div class=\"form-group\">\\s*<label class=\"control-label\">Notes</label>", html);
			Assert.Contains("var dxo = new dx.BootstrapClientFormLayout('FL');", html);
		}

		class Person {
			public string Name { get; set; }
			public int Age { get; set; }
			public bool Active { get; set; }
			public DateTime Born { get; set; }
		}

		[Fact]
		public void BindingToADataItemMakesAnItemPerFieldWhoseEditorTheLicenceRefuses() {
			var layout = NewLayout();
			var binding = new List<BootstrapLayoutItemDataBindingEventArgs>();
			layout.LayoutItemDataBinding += (s, e) => binding.Add(e);
			layout.DataSource = new Person { Name = "Ann", Age = 40, Active = true, Born = new DateTime(1980, 1, 2) };
			// The LicenseException reaches the test wrapped in TargetInvocationException. By then
			// items exist for all four fields, but only Name raised LayoutItemDataBinding, and the
			// refused type is the text box.
			var error = Assert.Throws<TargetInvocationException>(() => layout.DataBind());
			Assert.IsType<LicenseException>(error.InnerException);
			Assert.Equal(typeof(BootstrapTextBox), ((LicenseException)error.InnerException).LicensedType);
			Assert.Equal(new[] { "Active", "Age", "Born", "Name" }, layout.Root.Items.Cast<LayoutItem>().Select(i => i.FieldName).OrderBy(f => f));
			Assert.Equal("Name", binding.Single().LayoutItem.FieldName);
			Assert.IsType<BootstrapLayoutItem>(binding.Single().LayoutItem);
			// GetControlTypeByDataType shows the editor each field would get: string, int, bool
			// and DateTime map to text box, spin edit, check box and date edit.
			var editors = layout.Root.Items.Cast<LayoutItem>().ToDictionary(i => i.FieldName, i => BootstrapNestedControlHelper.GetControlTypeByDataType(i.DataType));
			Assert.Equal(typeof(BootstrapTextBox), editors["Name"]);
			Assert.Equal(typeof(BootstrapSpinEdit), editors["Age"]);
			Assert.Equal(typeof(BootstrapCheckBox), editors["Active"]);
			Assert.Equal(typeof(BootstrapDateEdit), editors["Born"]);
		}

		class Order {
			public string Customer { get; set; }
			public int? Quantity { get; set; }
			public List<int> Lines { get; set; }
			public Person Buyer { get; set; }
		}

		[Fact]
		public void BindingSkipsFieldsWithNoEditorAndHandsTheValuesToTheItemsEditors() {
			var layout = NewLayout();
			var bound = new Dictionary<string, object>();
			var editors = new Dictionary<string, BootstrapTextBox>();
			// The handler puts its own text box into each item and keeps it by field name, so the
			// test can read the value each editor received.
			layout.LayoutItemDataBinding += (s, e) => {
				editors[e.LayoutItem.FieldName] = Behind.Create<BootstrapTextBox>();
				e.LayoutItem.NestedControlContainer.Controls.Add(editors[e.LayoutItem.FieldName]);
			};
			layout.LayoutItemDataBound += (s, e) => bound[e.LayoutItem.FieldName] = e.NestedControlValue;
			// Lines, a list, and Buyer, an object type left null, get no item, so only Customer
			// and Quantity raise LayoutItemDataBound. Quantity reaches its editor as the int 3.
			layout.DataSource = new[] { new Order { Customer = "Ann", Quantity = 3, Lines = new List<int>() } };
			layout.DataBind();
			Assert.Equal(new[] { "Customer", "Quantity" }, bound.Keys.OrderBy(k => k));
			Assert.Equal("Ann", bound["Customer"]);
			Assert.Equal(3, editors["Quantity"].Value);
			Assert.Contains("value=\"Ann\"", Render(layout));
		}

		[Fact]
		public void EditorTypeFollowsTheDataType() {
			// A nullable type maps like its underlying type. An enum gets a combo box, which
			// PrepareControl fills with one item per DayOfWeek value, seven in all.
			Assert.Equal(typeof(BootstrapSpinEdit), BootstrapNestedControlHelper.GetControlTypeByDataType(typeof(decimal?)));
			Assert.Equal(typeof(BootstrapComboBox), BootstrapNestedControlHelper.GetControlTypeByDataType(typeof(DayOfWeek)));
			var days = Behind.Create<BootstrapComboBox>();
			BootstrapNestedControlHelper.PrepareControl(days, typeof(DayOfWeek?));
			Assert.Equal(7, days.Items.Count);
			// Guid gets the plain ASPxTextBox rather than a Bootstrap editor, while DateTimeOffset
			// and object are not allowed at all.
			Assert.Equal(typeof(ASPxTextBox), BootstrapNestedControlHelper.GetControlTypeByDataType(typeof(Guid)));
			Assert.True(BootstrapNestedControlHelper.IsAllowedDataType(typeof(Guid?)));
			Assert.False(BootstrapNestedControlHelper.IsAllowedDataType(typeof(DateTimeOffset)));
			Assert.False(BootstrapNestedControlHelper.IsAllowedDataType(typeof(object)));
		}

		[Fact]
		public void AGroupWhoseItemsAreAllHiddenRendersNoRow() {
			var layout = NewLayout();
			layout.Items.Add(Item("Name"));
			var group = new LayoutGroup("Group");
			group.Items.Add(new BootstrapLayoutItem("Hidden", "hidden") { Visible = false });
			layout.Items.Add(group);
			string html = Render(layout);
			// The group whose only item is hidden still renders its column div FL_1, but no row
			// inside it, so the markup holds only one row.
			Assert.Contains("<div id=\"FL_1\"", html);
			Assert.Equal(1, Count(html, "class=\"row\""));
			group.Items.Add(new BootstrapLayoutItem("Shown", "shown"));
			layout.LayoutChanged();
			html = Render(layout);
			Assert.Equal(2, Count(html, "class=\"row\""));
			// After LayoutChanged, the visible item gives the group its own row. The new item's
			// id, FL_1_1, joins the group's index and the item's index.
			Assert.Contains("<div id=\"FL_1_1\" class=\"col-md-6\">", html);
		}

		[Fact]
		public void SpansForOtherScreenSizesReplaceTheDefaultColumnAndHiddenItemsStayInTheMarkup() {
			var layout = NewLayout();
			layout.Items.Add(new BootstrapLayoutItem("A", "a") { ColSpanXs = 6 });
			layout.Items.Add(new BootstrapLayoutItem("B", "b") { ColSpanSm = 4, ColSpanLg = 3 });
			layout.Items.Add(new BootstrapLayoutItem("C", "c") { ClientVisible = false });
			layout.Items.Add(new BootstrapLayoutItem("D", "d") { Visible = false });
			string html = Render(layout);
			Assert.Contains("<div id=\"FL_0\" class=\"col-xs-6\">", html);
			Assert.Contains("<div id=\"FL_1\" class=\"col-sm-4 col-lg-3\">", html);
			// A span for any other screen size replaces the default col-md-6, as A and B show. C,
			// hidden only on the client, keeps its column with display:none, while D, not Visible,
			// is left out of the markup.
			Assert.Contains("<div id=\"FL_2\" class=\"col-md-6\" style=\"display:none;\">", html);
			Assert.DoesNotContain(">D<", html);
			// A span above 12 throws, because a Bootstrap row has twelve columns.
			Assert.Throws<ArgumentOutOfRangeException>(() => new BootstrapLayoutItem().ColSpanMd = 13);
		}

		[Fact]
		public void CaptionAndHelpTextStandWhereTheirSettingsPlaceThem() {
			var layout = NewLayout();
			layout.SettingsItemCaptions.Position = BootstrapLayoutItemCaptionPosition.After;
			var top = Item("Top", Behind.Create<BootstrapTextBox>());
			top.HelpText = "help";
			top.HelpTextSettings.Position = BootstrapLayoutItemHelpTextPosition.Top;
			layout.Items.Add(top);
			string html = Render(layout);
			Assert.True(At(html, "class=\"form-group\"") < At(html, "help-block"));
			// With captions After and help text Top, the order inside the form group is help
			// block, then input, then label.
			Assert.True(At(html, "help-block") < At(html, "<input") && At(html, "<input") < At(html, "<label"));

			layout = NewLayout();
			layout.LayoutType = FormLayoutType.Flow;
			var below = Item("Below", Behind.Create<BootstrapTextBox>());
			below.HelpText = "help";
			below.CaptionSettings.HorizontalAlign = FormLayoutHorizontalAlign.Right;
			layout.Items.Add(below);
			html = Render(layout);
			// Flow layout drops the form-horizontal class.
			Assert.StartsWith("<div class=\"dxbs-fl\" id=\"FL\">", html);
			Assert.Contains("<div class=\"form-group text-right\">", html);
			// Right-aligned captions put text-right on the form group, and default help text comes
			// after the editor's client script.
			Assert.Matches("<label[^>]*>Below</label>[\\s\\S]*<input[\\s\\S]*</script>\\s*</div><span class=\"help-block\">help</span>", html);
		}

		[Fact]
		public void CaptionsMarkRequiredAndOptionalItems() {
			var layout = NewLayout();
			var required = Behind.Create<BootstrapTextBox>();
			required.ValidationSettings.RequiredField.IsRequired = true;
			layout.Items.Add(Item("Name", required));
			layout.Items.Add(Item("Note", Behind.Create<BootstrapTextBox>()));
			string html = Render(layout);
			// A required editor adds an asterisk mark to its caption, while the other caption
			// stays bare.
			Assert.Contains(">Name<em>*</em></label>", html);
			Assert.Contains(">Note</label>", html);
			layout.RequiredMarkDisplayMode = FormLayoutRequiredMarkMode.OptionalOnly;
			layout.LayoutChanged();
			html = Render(layout);
			Assert.Contains(">Name</label>", html);
			// OptionalOnly flips the marks: the required item loses its asterisk and the other
			// item gains (optional).
			Assert.Contains(">Note<em>(optional)</em></label>", html);
		}

		[Fact]
		public void ALoneEditorCarriesTheItemClassesElseAWrapperDoes() {
			var layout = NewLayout();
			layout.CssClasses.ItemCaption = "cap";
			// The literal is only a space, so the text box still counts as the item's lone
			// control.
			var alone = Item("Alone", Behind.Create<BootstrapTextBox>(), new LiteralControl(" "));
			alone.CssClasses.Control = "ctl";
			layout.Items.Add(alone);
			var check = Behind.Create<BootstrapCheckBox>();
			layout.Items.Add(Item("Two", check, Behind.Create<BootstrapTextBox>()));
			string html = Render(layout);
			// The lone editor's own div takes the item's control class and the FL_LI0_E id.
			Assert.Contains("<label class=\"control-label cap\" for=\"FL_LI0_E_I\">Alone</label><div class=\"ctl dxbs-fl-ctrl\" id=\"FL_LI0_E\">", html);
			// With two editors, a plain wrapper div without an id holds them, and the check box is
			// set to use the item's caption as its external label.
			Assert.Matches("<label class=\"control-label cap\" for=\"FL_LI1_E_I\">Two</label><div class=\"dxbs-fl-ctrl\">\\s*<div", html);
			Assert.True(check.HasExternalLabel);
		}
	}
}
