/*
 * Tests the Bootstrap range selector's rendered client options and how it handles posted
 * selections. Create builds a selector on a 0 to 100 scale. Post feeds a value through the
 * control's postback interface in the page's own order, raising the change event only when
 * LoadPostData reports a change. The tests cover which posted ranges are accepted, span limits in
 * numeric and date units, the start-before-end check at pre-render, and conversion of stored
 * values when the value type changes.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Reflection;
using System.Web.UI;
using DevExpress.Web.Bootstrap;
using Xunit;

namespace Tests {
	public class RangeSelectorTests {
		/// <summary>
		/// The ID "range" must match the key Post puts in the posted collection, since LoadPostData
		/// is asked to read that key.
		/// </summary>
		static BootstrapRangeSelector Create(Type valueType) {
			var selector = Behind.Create<BootstrapRangeSelector>();
			selector.ID = "range";
			selector.SettingsScale.ValueType = valueType;
			selector.SettingsScale.StartValue = 0;
			selector.SettingsScale.EndValue = 100;
			return selector;
		}
		/// <summary>
		/// The handler is attached before loading, and RaisePostDataChangedEvent runs only when
		/// LoadPostData returns true. Each call adds another handler, so a rejected post in a test
		/// that posts several times still leaves its handler in place.
		/// </summary>
		static bool Post(BootstrapRangeSelector selector, string value, Action changed) {
			selector.ValueChanged += (s, e) => changed();
			var handler = (IPostBackDataHandler)selector;
			bool result = handler.LoadPostData("range", new NameValueCollection { { "range", value } });
			if(result) handler.RaisePostDataChangedEvent();
			return result;
		}

		[Fact]
		public void RangeSelectorSendsItsScaleChartSelectionAndIndent() {
			var selector = Create(typeof(int));
			selector.DataSource = new[] { new { arg = 1, v = 2 } };
			selector.Chart.SeriesCollection.Add(new BootstrapChartSeries { ValueField = "v" });
			selector.SelectionStartString = "10";
			selector.SelectionEndString = "20";
			selector.LeftIndent = 5;
			string markup = ChartTests.Render(selector);

			Assert.StartsWith("<div class=\"dxbs-range-selector\" id=\"range\">", markup);
			Assert.Contains("var dxo = new dx.BootstrapClientRangeSelector('range');", markup);
			var options = ChartTests.Options(markup);
			// The int 0 and 100 set by Create come back unchanged, and an int value type is sent
			// as "numeric".
			Assert.Equal(new Dictionary<string, object> { { "startValue", 0 }, { "endValue", 100 }, { "valueType", "numeric" } }, ChartTests.At(options, "scale"));
			Assert.Equal(new Dictionary<string, object> { { "valueField", "v" } }, ChartTests.At(options, "chart", "series", 0));
			// The selection strings "10" and "20" are converted to ints by the int value type
			// before they reach the client value array.
			Assert.Equal(new object[] { 10, 20 }, options["value"]);
			Assert.Equal(new Dictionary<string, object> { { "left", 5 } }, ChartTests.At(options, "indent"));
		}

		[Fact]
		public void PostedRangeIsReadBackAndRaisesValueChanged() {
			var selector = Create(typeof(int));
			int changes = 0;
			// "30,40" is split at the comma into start and end; a post different from the current
			// value returns true and raises ValueChanged once.
			Assert.True(Post(selector, "30,40", () => changes++));
			Assert.Equal(1, changes);
			Assert.Equal(Tuple.Create<object, object>(30, 40), selector.Value);
			Assert.Equal(new object[] { 30, 40 }, ChartTests.Options(ChartTests.Render(selector))["value"]);
		}

		[Fact]
		public void PostOutOfOrderOutsideTheScaleOrUnchangedChangesNothing() {
			var selector = Create(typeof(int));
			selector.Value = Tuple.Create<object, object>(30, 40);
			int changes = 0;
			// Each post is refused for a different reason: 50 is past 45, 120 is beyond EndValue
			// 100, and 30,40 equals the current Value.
			Assert.False(Post(selector, "50,45", () => changes++));
			Assert.False(Post(selector, "50,120", () => changes++));
			Assert.False(Post(selector, "30,40", () => changes++));
			Assert.Equal(0, changes);
			Assert.Equal(Tuple.Create<object, object>(30, 40), selector.Value);
		}

		[Fact]
		public void SpanLimitsApplyToPostsOnADoubleScale() {
			var selector = Create(typeof(double));
			// With MinRange 15, the span from 10 to 20 is only 10 and is refused, leaving
			// SelectionStart null, while 10 to 30 spans 20 and is stored as doubles.
			selector.SettingsScale.MinRange = 15;
			Assert.False(Post(selector, "10,20", () => { }));
			Assert.Null(selector.SelectionStart);
			Assert.True(Post(selector, "10,30", () => { }));
			Assert.Equal(Tuple.Create<object, object>(10d, 30d), selector.Value);
		}

		[Fact]
		public void DateSpanLimitsCountInTheirUnit() {
			var selector = Behind.Create<BootstrapRangeSelector>();
			selector.ID = "range";
			selector.SettingsScale.ValueType = typeof(DateTime);
			// MaxRange 2 in weeks allows at most 14 days, so a 15-day selection is refused and a
			// 14-day one is accepted.
			selector.SettingsScale.MaxRange = 2;
			selector.SettingsScale.RangeIntervalUnit = VizTimeInterval.Week;
			Assert.False(Post(selector, "2024-01-10,2024-01-25", () => { }));
			Assert.True(Post(selector, "2024-01-10,2024-01-24", () => { }));
			Assert.Equal(new DateTime(2024, 1, 24), selector.SelectionEnd);
		}

		[Fact]
		public void SelectionStartAfterSelectionEndIsRefusedAtPreRender() {
			var selector = Create(typeof(int));
			selector.SelectionStart = 30;
			selector.SelectionEnd = 20;
			// OnPreRender is protected on Control, so it is reached by reflection, which wraps the
			// thrown ArgumentException in a TargetInvocationException.
			MethodInfo preRender = typeof(Control).GetMethod("OnPreRender", BindingFlags.Instance | BindingFlags.NonPublic);
			var error = Assert.Throws<TargetInvocationException>(() => preRender.Invoke(selector, new object[] { EventArgs.Empty }));
			Assert.IsType<ArgumentException>(error.InnerException);
			Assert.StartsWith("The SelectionStart property's value should not be greater than to the value of the SelectionEnd property.", error.InnerException.Message);

			// Once the end is past the start, the same call runs without throwing.
			selector.SelectionEnd = 40;
			preRender.Invoke(selector, new object[] { EventArgs.Empty });
		}

		[Fact]
		public void ChangingTheValueTypeConvertsScaleAndSelection() {
			var selector = Behind.Create<BootstrapRangeSelector>();
			selector.ID = "range";
			// With no ValueType set, string-set values stay strings. Setting decimal converts both
			// the scale start and the selection, and a string that does not parse as the new type
			// is refused.
			selector.SettingsScale.StartValueString = "0";
			selector.SelectionStartString = "2.5";
			Assert.Equal("2.5", selector.SelectionStart);
			selector.SettingsScale.ValueType = typeof(decimal);
			Assert.Equal(0m, selector.SettingsScale.StartValue);
			Assert.Equal(2.5m, selector.SelectionStart);
			Assert.Throws<ArgumentException>(() => selector.SelectionEnd = "many");
		}
	}
}
