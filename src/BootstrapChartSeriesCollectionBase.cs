/*
 * Typed collections of chart series built on the library Collection base, with one layer per chart
 * family. The base class exposes its untyped IList view as an IList of common series, finds series
 * by name with a linear scan, and builds per-series CSS class lists in series order. Derived
 * collections narrow the indexers, Add, AddRange, Insert, Remove and IndexOf to their own series
 * type with new members. They hide the wider inherited overloads from designers and IntelliSense.
 * GetKnownType is overridden at each level to report that level's item type, and Chart casts the
 * owner passed to the constructor.
 */
namespace DevExpress.Web.Bootstrap {
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq;

	using DevExpress.Data;
	using DevExpress.Web.Internal;

	/// <summary>
	/// Every typed member routes through List, the non-generic IList view of this same object, so
	/// generic and untyped callers share one item store.
	/// </summary>
	public class BootstrapChartSeriesCollectionBase : Collection, IList<BootstrapChartCommonSeriesBase> {
		public BootstrapChartSeriesCollectionBase() : base() { }
		public BootstrapChartSeriesCollectionBase(IWebControlObject webControlObject) : base(webControlObject) { }

		[Browsable(false)]
		protected internal BootstrapChartBase Chart { get { return (BootstrapChartBase)Owner; } }
		protected IList List { get { return this; } }
		/// <summary>
		/// Returns the first series whose Name equals seriesName, or null when none matches, via
		/// FindByName and IndexOfName.
		/// </summary>
		public BootstrapChartCommonSeriesBase this[String seriesName] { get { return FindByName(seriesName); } }
		public BootstrapChartCommonSeriesBase this[Int32 index] {
			// Uses as, so a stored item that is not a common series reads as null rather than
			// throwing.
			get { return List[index] as BootstrapChartCommonSeriesBase; }
			set { List[index] = value; }
		}

		#region IList<BootstrapChartCommonSeriesBase> Members
		public int IndexOf(BootstrapChartCommonSeriesBase series) {
			return List.IndexOf(series);
		}
		public void Insert(int index, BootstrapChartCommonSeriesBase series) {
			List.Insert(index, series);
		}

		bool System.Collections.Generic.ICollection<BootstrapChartCommonSeriesBase>.IsReadOnly {
			get { return List.IsReadOnly; }
		}

		public void Add(BootstrapChartCommonSeriesBase series) {
			List.Add(series);
		}
		public bool Contains(BootstrapChartCommonSeriesBase item) {
			return List.Contains(item);
		}
		public bool Remove(BootstrapChartCommonSeriesBase item) {
			// Checks CollectionItems first so that removing an item that is not present returns
			// false; only a present item reaches the untyped remove.
			if(CollectionItems.Contains(item)) {
				List.Remove(item);
				return true;
			}
			return false;
		}
		/// <summary>
		/// Implements the typed CopyTo of ICollection by handing the typed array and start index to
		/// the base copy.
		/// </summary>
		public new void CopyTo(BootstrapChartCommonSeriesBase[] array, int index) {
			base.CopyTo(array, index);
		}

		IEnumerator<BootstrapChartCommonSeriesBase> System.Collections.Generic.IEnumerable<BootstrapChartCommonSeriesBase>.GetEnumerator() {
			// Yields items lazily in storage order; the LINQ calls in the CSS helpers enumerate
			// the collection through this method.
			foreach(BootstrapChartCommonSeriesBase item in CollectionItems)
				yield return item;
		}
		#endregion
		public void AddRange(params BootstrapChartCommonSeriesBase[] series) {
			// BeginUpdate and EndUpdate bracket the loop as one update, and finally makes
			// EndUpdate run even if an Add throws, so the collection is not left inside an update.
			BeginUpdate();
			try {
				foreach(BootstrapChartCommonSeriesBase item in series)
					List.Add(item);
			} finally {
				EndUpdate();
			}
		}
		/// <summary>
		/// Returns an empty string rather than the type name.
		/// </summary>
		public override string ToString() {
			return String.Empty;
		}
		protected internal List<string> GetCustomizedCssClasses() {
			// Returns one entry per series in collection order, null or empty ones included, but
			// only when at least one series sets a class. For example, classes null, "a", null
			// give [null, "a", null], and when no series sets a class the result is an empty list,
			// so the index of each entry matches the index of its series.
			if(this.Any(s => { return !String.IsNullOrEmpty(s.CssClass); }))
				return this.Select(s => { return s.CssClass; }).ToList();
			return new List<string>();
		}
		protected internal List<string> GetCustomizedLabelsTextCssClasses() {
			// Same positional rule for label text classes; reads Label on every series.
			if(this.Any(s => { return !String.IsNullOrEmpty(s.Label.TextCssClass); }))
				return this.Select(s => { return s.Label.TextCssClass; }).ToList();
			return new List<string>();
		}
		protected internal List<string> GetCustomizedLabelsRectCssClasses() {
			// Same positional rule for label rectangle classes.
			if(this.Any(s => { return !String.IsNullOrEmpty(s.Label.RectCssClass); }))
				return this.Select(s => { return s.Label.RectCssClass; }).ToList();
			return new List<string>();
		}
		protected internal List<string> GetCustomizedLabelsConnectorCssClasses() {
			// Same positional rule for label connector classes.
			if(this.Any(s => { return !String.IsNullOrEmpty(s.Label.ConnectorCssClass); }))
				return this.Select(s => { return s.Label.ConnectorCssClass; }).ToList();
			return new List<string>();
		}
		protected override Type GetKnownType() {
			return typeof(BootstrapChartCommonSeriesBase);
		}
		/// <summary>
		/// Returns null both for an unknown name and for a matching item that is not a common
		/// series, since the int indexer uses as.
		/// </summary>
		protected BootstrapChartCommonSeriesBase FindByName(String name) {
			int index = IndexOfName(name);
			if(index == -1)
				return null;
			return this[index];
		}
		protected int IndexOfName(String name) {
			// Linear scan comparing Name with ==, which is ordinal and case-sensitive. It returns
			// the first match, so a later series with a duplicate name cannot be reached by name,
			// and a null name matches a series whose Name is null.
			for(int i = 0; i < Count; i++)
				if(this[i].Name == name)
					return i;
			return -1;
		}
	}
	/// <summary>
	/// Narrows the base collection to coordinate-system series; the hidden new overloads that take
	/// the common base type keep the wider entry points callable while designers and IntelliSense
	/// show only the typed ones.
	/// </summary>
	public class BootstrapCoordinateSystemChartSeriesCollection : BootstrapChartSeriesCollectionBase {
		public BootstrapCoordinateSystemChartSeriesCollection() : base() { }
		public BootstrapCoordinateSystemChartSeriesCollection(IWebControlObject webControlObject) : base(webControlObject) { }

		[Browsable(false)]
		protected internal new BootstrapCoordinateSystemChart Chart { get { return base.Chart as BootstrapCoordinateSystemChart; } }
		/// <summary>
		/// Uses as, so a stored series of another type reads as null.
		/// </summary>
		public new BootstrapCoordinateSystemChartSeries this[int index] {
			get { return base[index] as BootstrapCoordinateSystemChartSeries; }
			set { base[index] = value; }
		}
		public new BootstrapCoordinateSystemChartSeries this[string seriesName] { get { return base[seriesName] as BootstrapCoordinateSystemChartSeries; } }
		public void Add(BootstrapCoordinateSystemChartSeries series) {
			base.Add(series);
		}
		public new void AddRange(params BootstrapCoordinateSystemChartSeries[] series) {
			base.AddRange(series);
		}
		public void Insert(int index, BootstrapCoordinateSystemChartSeries series) {
			base.Insert(index, series);
		}
		public bool Remove(BootstrapCoordinateSystemChartSeries series) {
			return base.Remove(series);
		}
		public int IndexOf(BootstrapCoordinateSystemChartSeries series) {
			return base.IndexOf(series);
		}
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public new void Add(BootstrapChartCommonSeriesBase series) {
			base.Add(series);
		}
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public new void AddRange(params BootstrapChartCommonSeriesBase[] series) {
			base.AddRange(series);
		}
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public new void Insert(int index, BootstrapChartCommonSeriesBase series) {
			base.Insert(index, series);
		}
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public new bool Remove(BootstrapChartCommonSeriesBase series) {
			return base.Remove(series);
		}
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public new int IndexOf(BootstrapChartCommonSeriesBase series) {
			return base.IndexOf(series);
		}
		protected internal List<string> GetCustomizedLegendMarkersCssClasses() {
			// Casts every series directly, so each item must be a coordinate-system series. The
			// result follows the same positional rule as the base helpers.
			if (this.Any(s => { return !String.IsNullOrEmpty(((BootstrapCoordinateSystemChartSeries)s).LegendMarkerCssClass); }))
				return this.Select(s => { return ((BootstrapCoordinateSystemChartSeries)s).LegendMarkerCssClass; }).ToList();
			return new List<string>();
		}
		protected internal List<string> GetCustomizedPointsCssClasses() {
			List<string> result = new List<string>();
			// Series without points are allowed here and add an empty string so that indices still
			// line up. For example, three series where only the second implements
			// IBootstrapChartPointSeries with class "p" give ["", "p", ""]. The result stays empty
			// when no point series sets a class.
			if (this.Any(s => { return s is IBootstrapChartPointSeries && !String.IsNullOrEmpty(((IBootstrapChartPointSeries)s).Point.CssClass); }))
				foreach (BootstrapCoordinateSystemChartSeries s in this) {
					var serie = s as IBootstrapChartPointSeries;
					result.Add(serie == null ? "" : serie.Point.CssClass);
				}
			return result;
		}
		protected internal List<string> GetCustomizedValueErrorBarsCssClasses() {
			List<string> result = new List<string>();
			// Same positional rule as the point classes, applied to series that implement
			// IBootstrapChartUncertaintySeries and read from their value error bar class.
			if (this.Any(s => { return s is IBootstrapChartUncertaintySeries && !String.IsNullOrEmpty(((IBootstrapChartUncertaintySeries)s).ValueErrorBar.CssClass); }))
				foreach (BootstrapCoordinateSystemChartSeries s in this) {
					var serie = s as IBootstrapChartUncertaintySeries;
					result.Add(serie == null ? "" : serie.ValueErrorBar.CssClass);
				}
			return result;
		}
		protected override Type GetKnownType() {
			return typeof(BootstrapCoordinateSystemChartSeries);
		}
	}
	/// <summary>
	/// Top layer for the standard chart, narrowing items to BootstrapChartSeriesBase; the Editor
	/// attribute names the design-time collection editor.
	/// </summary>
	[Editor("DevExpress.Web.Bootstrap.Design.BootstrapChartItemsCommonEditor, " + AssemblyInfo.SRAssemblyWebBootstrapDesignFull, typeof(System.Drawing.Design.UITypeEditor))]
	public class BootstrapChartSeriesCollection : BootstrapCoordinateSystemChartSeriesCollection {
		public BootstrapChartSeriesCollection() : base() { }
		public BootstrapChartSeriesCollection(IWebControlObject owner) : base(owner) { }
		/// <summary>
		/// Accepts any owner and passes null to the base when it is not an IWebControlObject.
		/// </summary>
		public BootstrapChartSeriesCollection(object owner) : base(owner as IWebControlObject) { }

		[Browsable(false)]
		public new BootstrapChart Chart { get { return base.Chart as BootstrapChart; } }
		public new BootstrapChartSeriesBase this[int index] {
			get { return base[index] as BootstrapChartSeriesBase; }
			set { base[index] = value; }
		}
		public new BootstrapChartSeriesBase this[string seriesName] { get { return base[seriesName] as BootstrapChartSeriesBase; } }
		public void Add(BootstrapChartSeriesBase series) {
			base.Add(series);
		}
		public new void AddRange(params BootstrapChartSeriesBase[] series) {
			base.AddRange(series);
		}
		public void Insert(int index, BootstrapChartSeriesBase series) {
			base.Insert(index, series);
		}
		public bool Remove(BootstrapChartSeriesBase series) {
			return base.Remove(series);
		}
		public int IndexOf(BootstrapChartSeriesBase series) {
			return base.IndexOf(series);
		}
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public new void Add(BootstrapCoordinateSystemChartSeries series) {
			base.Add(series);
		}
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public new void AddRange(params BootstrapCoordinateSystemChartSeries[] series) {
			base.AddRange(series);
		}
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public new void Insert(int index, BootstrapCoordinateSystemChartSeries series) {
			base.Insert(index, series);
		}
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public new bool Remove(BootstrapCoordinateSystemChartSeries series) {
			return base.Remove(series);
		}
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public new int IndexOf(BootstrapCoordinateSystemChartSeries series) {
			return base.IndexOf(series);
		}
		/// <summary>
		/// Creates a BootstrapChartSeries with default settings, appends it and returns it for
		/// further setup.
		/// </summary>
		public BootstrapChartSeriesBase Add() {
			BootstrapChartSeries series = new BootstrapChartSeries();
			base.Add(series);
			return series;
		}
		/// <summary>
		/// Direct cast, so a name match of another type throws here, whereas the name indexer
		/// returns null; no match still returns null.
		/// </summary>
		public BootstrapChartSeriesBase FindByName(String name) {
			return (BootstrapChartSeriesBase)base.FindByName(name);
		}
		protected override Type GetKnownType() {
			return typeof(BootstrapChartSeriesBase);
		}
	}
	/// <summary>
	/// Derives straight from the base collection, skipping the coordinate-system layer, so it has
	/// no legend marker, point or error bar class helpers.
	/// </summary>
	[Editor("DevExpress.Web.Bootstrap.Design.BootstrapChartItemsCommonEditor, " + AssemblyInfo.SRAssemblyWebBootstrapDesignFull, typeof(System.Drawing.Design.UITypeEditor))]
	public class BootstrapPieChartSeriesCollection : BootstrapChartSeriesCollectionBase {
		public BootstrapPieChartSeriesCollection() : base() { }
		public BootstrapPieChartSeriesCollection(IWebControlObject owner) : base(owner) { }

		[Browsable(false)]
		public new BootstrapPieChart Chart { get { return base.Chart as BootstrapPieChart; } }
		public new BootstrapPieChartSeries this[int index] {
			get { return base[index] as BootstrapPieChartSeries; }
			set { base[index] = value; }
		}
		public new BootstrapPieChartSeries this[string seriesName] { get { return base[seriesName] as BootstrapPieChartSeries; } }
		public void Add(BootstrapPieChartSeries series) {
			base.Add(series);
		}
		public new void AddRange(params BootstrapPieChartSeries[] series) {
			base.AddRange(series);
		}
		public void Insert(int index, BootstrapPieChartSeries series) {
			base.Insert(index, series);
		}
		public bool Remove(BootstrapPieChartSeries series) {
			return base.Remove(series);
		}
		public int IndexOf(BootstrapPieChartSeries series) {
			return base.IndexOf(series);
		}
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public new void Add(BootstrapChartCommonSeriesBase series) {
			base.Add(series);
		}
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public new void AddRange(params BootstrapChartCommonSeriesBase[] series) {
			base.AddRange(series);
		}
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public new void Insert(int index, BootstrapChartCommonSeriesBase series) {
			base.Insert(index, series);
		}
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public new bool Remove(BootstrapChartCommonSeriesBase series) {
			return base.Remove(series);
		}
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public new int IndexOf(BootstrapChartCommonSeriesBase series) {
			return base.IndexOf(series);
		}
		/// <summary>
		/// Creates a BootstrapPieChartSeries with default settings, appends it and returns it.
		/// </summary>
		public BootstrapPieChartSeries Add() {
			BootstrapPieChartSeries series = new BootstrapPieChartSeries();
			base.Add(series);
			return series;
		}
		/// <summary>
		/// Direct cast of the base result: null when no name matches, and an exception when the
		/// match is not a pie series.
		/// </summary>
		public BootstrapPieChartSeries FindByName(String name) {
			return (BootstrapPieChartSeries)base.FindByName(name);
		}
		protected override Type GetKnownType() {
			return typeof(BootstrapPieChartSeries);
		}
	}
}
