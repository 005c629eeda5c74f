/*
 * Declares the polar chart control, which adds a spider web option and its own argument and value
 * axes to the coordinate system chart base. The axes are fields created with the chart and exposed
 * read-only. They are added to the view state managed objects so their state is saved and restored
 * with the chart's. Series and common series settings come from factory overrides and are cast
 * back by typed properties. CollectCustomProperties adds per-axis CSS class lists for strips and
 * constant lines to the base cssClasses entry.
 */
namespace DevExpress.Web.Bootstrap {
    using System;
    using System.Web.UI;
    using DevExpress.Utils;
    using DevExpress.Web;
    using DevExpress.Web.Bootstrap.Internal;
    using DevExpress.Web.Design;
    using System.ComponentModel;
    using System.Collections.Generic;
    using DevExpress.Web.Internal;
    using System.Drawing;
    using DevExpress.Web.Bootstrap.Customization;

    [ToolboxTabName("DX.17.2: Bootstrap Controls"), DXWebToolboxItem(true),
     ToolboxBitmap(typeof(BootstrapToolboxBitmapAccess), "Bitmaps256.BootstrapPolarChart.bmp"),
     Designer("DevExpress.Web.Bootstrap.Design.BootstrapPolarChartDesigner, DevExpress.Web.Bootstrap.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a"), LicenseProvider(typeof(BootstrapLicenseProvider))]
    public class BootstrapPolarChart : BootstrapCoordinateSystemChart {
        internal new const string DesignTimeIconName = "BootstrapPolarChartDesignTimeIcon";
        internal new const string DesignTimeIconFullName = "DevExpress.Web.Bootstrap.Charts.Images." + DesignTimeIconName + ".png";
        /// <summary>
        /// Each axis is created once per chart instance and never replaced; the axis getters return
        /// these same objects.
        /// </summary>
        private BootstrapPolarChartValueAxis valueAxis = new BootstrapPolarChartValueAxis();
        private BootstrapPolarChartArgumentAxis argumentAxis = new BootstrapPolarChartArgumentAxis();

        public BootstrapPolarChart()
            : base() {
            LicenseUtils.ValidateLicense(typeof(BootstrapPolarChart));
        }
        
        protected override Type GetLicenseType() {
            return typeof(BootstrapPolarChart);
        }
        [DefaultValue(false),
        System.ComponentModel.Category("Appearance"),
        System.ComponentModel.AutoFormatDisable]
        [JsonBasicProperty]
        public bool UseSpiderWeb {
            // Defaults to false; the stored value is sent as a basic JSON property.
            get { return GetBoolProperty("UseSpiderWeb", false); }
            set {
                SetBoolProperty("UseSpiderWeb", false, value);
            }
        }
        [Category("Misc"),
        DevExpressWebBootstrapLocalizedDescription("BootstrapPolarChartArgumentAxis"),
        MergableProperty(false),
        AutoFormatEnable,
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        PersistenceMode(PersistenceMode.InnerProperty), JsonBasicProperty]
        public BootstrapPolarChartArgumentAxis ArgumentAxis {
            // Read-only: markup fills the existing axis object as inner content instead of
            // replacing it.
            get { return argumentAxis; }
        }

        [Category("Misc"),
        DevExpressWebBootstrapLocalizedDescription("BootstrapPolarChartValueAxis"),
        MergableProperty(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        PersistenceMode(PersistenceMode.InnerProperty),
        AutoFormatEnable,
        JsonBasicProperty]
        public BootstrapPolarChartValueAxis ValueAxis {
            get { return valueAxis; }
        }
        [Category("Misc"),
        MergableProperty(false),
        AutoFormatEnable,
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        PersistenceMode(PersistenceMode.InnerProperty),
        JsonBasicProperty("series")]
        public BootstrapPolarChartSeriesCollection SeriesCollection {
            get { return (BootstrapPolarChartSeriesCollection)base.SeriesCollection; }
        }
        [DevExpressWebBootstrapLocalizedDescription("BootstrapPolarChartSettingsCommonSeries"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        Category("Settings"), AutoFormatEnable, PersistenceMode(PersistenceMode.InnerProperty),
        JsonBasicProperty("commonSeriesSettings")]
        public BootstrapPolarChartCommonSeries SettingsCommonSeries {
            get { return (BootstrapPolarChartCommonSeries)base.SettingsCommonSeries; }
        }
        public override void CollectCustomProperties(List<JsonPropertyInfo> jsonPropertiesInfo) {
            base.CollectCustomProperties(jsonPropertiesInfo);
            // Relies on the base call having added the cssClasses entry.
            JsonPropertyInfo propInfo = jsonPropertiesInfo.Find(p => p.Name == "cssClasses");
            // Each list is added only when its collection has items. The method group is stored
            // rather than called, so the class list is built when the JSON is written. A strip
            // collection whose strips all lack classes yields an empty list.
            if(ArgumentAxis.StripCollection.Count > 0) {
                propInfo.NestedProperties.PropertiesInfo.Add(new JsonPropertyInfo("argumentAxisStripCollection", ArgumentAxis.StripCollection.GetCustomizedCssClasses));
            }
            if(ArgumentAxis.ConstantLineCollection.Count > 0) {
                propInfo.NestedProperties.PropertiesInfo.Add(new JsonPropertyInfo("argumentAxisConstantLineCollection", ArgumentAxis.ConstantLineCollection.GetCustomizedCssClasses));
            }
            if(ValueAxis.StripCollection.Count > 0) {
                propInfo.NestedProperties.PropertiesInfo.Add(new JsonPropertyInfo("valueAxisStripCollection", ValueAxis.StripCollection.GetCustomizedCssClasses));
            }
            if(ValueAxis.ConstantLineCollection.Count > 0) {
                propInfo.NestedProperties.PropertiesInfo.Add(new JsonPropertyInfo("valueAxisConstantLineCollection", ValueAxis.ConstantLineCollection.GetCustomizedCssClasses));
            }
        }
        protected override string GetClientObjectClassName() {
            return "dx.BootstrapClientPolarChart";
        }

        protected override IStateManager[] GetStateManagedObjects() {
            // Merges both axes into the base set of state-managed objects, so the axes take part
            // in the chart's view state tracking, saving and loading.
            return DevExpress.Web.Internal.ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), new IStateManager[] { ArgumentAxis, ValueAxis });
        }
        protected override BootstrapChartSeriesCollectionBase CreateSeriesCollection() {
            // The base chart calls this to create its series collection, which the typed
            // SeriesCollection property casts back to the polar type.
            return new BootstrapPolarChartSeriesCollection((IWebControlObject)this);
        }
        protected override BootstrapChartCommonSeriesBase CreateSettingsCommonSeries() {
            // Supplies the polar common series settings, with the chart as owner.
            return new BootstrapPolarChartCommonSeries(this);
        }
    }
}
