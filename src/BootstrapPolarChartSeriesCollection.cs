/*
 * Narrows the coordinate-system series collection to polar chart series. Typed indexers, Add,
 * AddRange, Insert, Remove, IndexOf and FindByName forward to the base and cast results to
 * BootstrapPolarChartSeriesBase. Overloads taking the wider base series type stay callable but are
 * hidden from designers and IntelliSense. GetKnownType reports the polar base type to the base
 * collection.
 */
using System.ComponentModel;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {

    [Editor("DevExpress.Web.Bootstrap.Design.BootstrapChartItemsCommonEditor, DevExpress.Web.Bootstrap.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(System.Drawing.Design.UITypeEditor))]
    public class BootstrapPolarChartSeriesCollection : BootstrapCoordinateSystemChartSeriesCollection {
        public BootstrapPolarChartSeriesCollection() { }
        public BootstrapPolarChartSeriesCollection(IWebControlObject owner) : base(owner) { }
        [Browsable(false)]
        public BootstrapPolarChart Chart { get { return base.Chart as BootstrapPolarChart; } }
        /// <summary>
        /// Reading uses an as cast, so an item that is not a polar series comes back as null rather
        /// than throwing.
        /// </summary>
        public new BootstrapPolarChartSeriesBase this[int index] {
            get { return base[index] as BootstrapPolarChartSeriesBase; }
            set { base[index] = value; }
        }
        public new BootstrapPolarChartSeriesBase this[string seriesName] { get { return base[seriesName] as BootstrapPolarChartSeriesBase; } }
        public void Add(BootstrapPolarChartSeriesBase series) {
            base.Add(series);
        }
        public void AddRange(params BootstrapPolarChartSeriesBase[] series) {
            base.AddRange(series);
        }
        public void Insert(int index, BootstrapPolarChartSeriesBase series) {
            base.Insert(index, series);
        }
        public bool Remove(BootstrapPolarChartSeriesBase series) {
            return base.Remove(series);
        }
        public int IndexOf(BootstrapPolarChartSeriesBase series) {
            return base.IndexOf(series);
        }
        /// <summary>
        /// These hide the base members with new but still forward to them. Code typed against this
        /// class can therefore still pass any BootstrapCoordinateSystemChartSeries.
        /// </summary>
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
        /// Creates a BootstrapPolarChartSeries, adds it through the base, and returns the same
        /// instance typed as the polar base.
        /// </summary>
        public new BootstrapPolarChartSeriesBase Add() {
            BootstrapPolarChartSeries series = new BootstrapPolarChartSeries();
            base.Add(series);
            return series;
        }
        /// <summary>
        /// This is a direct cast, unlike the indexers. A found item that is not a polar series
        /// throws InvalidCastException, while a null result passes through as null.
        /// </summary>
        public new BootstrapPolarChartSeriesBase FindByName(string name) {
            return (BootstrapPolarChartSeriesBase)base.FindByName(name);
        }
        protected override System.Type GetKnownType() {
            return typeof(BootstrapPolarChartSeriesBase);
        }
    }
}
