/*
 * Declares the pie chart control. Its settings are stored through typed property getters and
 * setters with defaults, and most are marked for JSON serialization to the client chart. The base
 * chart calls the factory overrides to create the series collection and the common series
 * settings. The typed SeriesCollection and SettingsCommonSeries properties cast those base
 * instances back, which works because the factories return pie-specific types.
 * CollectCustomProperties extends the base JSON description with the legend marker CSS class.
 */
namespace DevExpress.Web.Bootstrap {
    using DevExpress.Web.Bootstrap.Internal;
    using DevExpress.Web.Internal;
    using System;
    using System.Collections.Generic;
    using System.Web.UI;
    using System.Runtime.CompilerServices;
    
    using DevExpress.Utils;
    using DevExpress.Web.Design;
    using DevExpress.Web;
    using System.ComponentModel;
    using System.Web.UI.WebControls;
    using System.Drawing;
    using System.Drawing.Design;
    using DevExpress.Web.Bootstrap.Customization;
    [ToolboxTabName("DX.17.2: Bootstrap Controls"), DXWebToolboxItem(true), ToolboxBitmap(typeof(BootstrapToolboxBitmapAccess), "Bitmaps256.BootstrapPieChart.bmp"),
    Designer("DevExpress.Web.Bootstrap.Design.BootstrapPieChartDesigner, DevExpress.Web.Bootstrap.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a"), LicenseProvider(typeof(BootstrapLicenseProvider))]
    public class BootstrapPieChart : BootstrapChartBase {
        /// <summary>
        /// Diameter defaults to 1 and inner radius to 0.5; both carry a 0 to 1 range attribute.
        /// </summary>
        internal const decimal DefaultMaxDiameter = 1M;
        internal const decimal DefaultInnerRadius = 0.5M;
        internal const int DefaultStartAngle = 0;
        internal const PieChartType DefaultType = PieChartType.Pie;
        internal const PieChartSegmentsDirection DefaultSegmentsDirection = PieChartSegmentsDirection.Clockwise;
        internal const PieChartResolveLabelOverlapping DefaultResolveLabelOverlapping = PieChartResolveLabelOverlapping.None;
        internal new const string DesignTimeIconName = "BootstrapPieChartDesignTimeIcon";
        /// <summary>
        /// Hides the base constants; the full name joins the icon name into the embedded image
        /// resource path, ending in BootstrapPieChartDesignTimeIcon.png.
        /// </summary>
        internal new const string DesignTimeIconFullName = "DevExpress.Web.Bootstrap.Charts.Images." + DesignTimeIconName + ".png";

        public BootstrapPieChart()
            : base() {
            // The license check runs on each construction.
            LicenseUtils.ValidateLicense(typeof(BootstrapPieChart));
        }
        
        protected override Type GetLicenseType() {
            return typeof(BootstrapPieChart);
        }
        [DefaultValue(typeof(Decimal), "1"), System.ComponentModel.Category("Appearance"),
        System.ComponentModel.AutoFormatDisable,
        System.ComponentModel.DataAnnotations.Range(typeof(Decimal), "0", "1")]
        [JsonBasicProperty]
        public decimal Diameter {
            get { return GetDecimalProperty("Diameter", DefaultMaxDiameter); }
            set {
                // The 0 to 1 range is declared only by the attribute; the setter stores the value
                // as given.
                SetDecimalProperty("Diameter", DefaultMaxDiameter, value);
            }
        }
        [System.ComponentModel.Category("Appearance"),
        System.ComponentModel.AutoFormatDisable,
        DefaultValue(typeof(Decimal), "0.5"),
        System.ComponentModel.DataAnnotations.Range(typeof(Decimal), "0", "1")]
        [JsonBasicProperty]
        public decimal InnerRadius {
            get { return GetDecimalProperty("InnerRadius", DefaultInnerRadius); }
            set {
                SetDecimalProperty("InnerRadius", DefaultInnerRadius, value);
            }
        }
        [System.ComponentModel.Category("Appearance"), DefaultValue(typeof(Decimal), "0"),
        System.ComponentModel.AutoFormatDisable]
        [JsonBasicProperty]
        public decimal StartAngle {
            // The int default 0 is widened to decimal for the decimal property store.
            get { return GetDecimalProperty("StartAngle", DefaultStartAngle); }
            set {
                SetDecimalProperty("StartAngle", DefaultStartAngle, value);
            }
        }
        [System.ComponentModel.Category("Appearance"), Localizable(false), DefaultValue(""),
        System.ComponentModel.AutoFormatEnable, NotifyParentProperty(true)]
        public virtual string LegendMarkerCssClass {
            // This property is not marked for JSON directly; CollectCustomProperties sends it as
            // the legendMarkers entry under cssClasses.
            get { return GetStringProperty("LegendMarkerCssClass", string.Empty); }
            set {
                SetStringProperty("LegendMarkerCssClass", string.Empty, value);
            }
        }
        [System.ComponentModel.Category("Appearance"), System.ComponentModel.AutoFormatDisable, DefaultValue(PieChartResolveLabelOverlapping.None)]
        [JsonBasicProperty]
        public PieChartResolveLabelOverlapping ResolveLabelOverlapping {
            get { return (PieChartResolveLabelOverlapping)GetEnumProperty("ResolveLabelOverlapping", PieChartResolveLabelOverlapping.None); }
            set {
                SetEnumProperty("ResolveLabelOverlapping", PieChartResolveLabelOverlapping.None, value);
            }
        }

        [Category("Layout"), System.ComponentModel.AutoFormatDisable,
        DefaultValue(DefaultSegmentsDirection), 
        JsonBasicProperty]
        public PieChartSegmentsDirection SegmentsDirection {
            // Stored in the object slot and cast back, unlike ResolveLabelOverlapping, which uses
            // the enum accessors.
            get { return (PieChartSegmentsDirection)GetObjectProperty("SegmentsDirection", DefaultSegmentsDirection); }
            set {
                SetObjectProperty("SegmentsDirection", DefaultSegmentsDirection, value);
            }
        }

        [Category("Misc"),
         AutoFormatEnable,
         DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
         MergableProperty(false),
         PersistenceMode(PersistenceMode.InnerProperty), JsonBasicProperty("series")]        
        public BootstrapPieChartSeriesCollection SeriesCollection {
            // Casts the base instance, which CreateSeriesCollection creates, and is serialized
            // under the JSON name series.
            get { return (BootstrapPieChartSeriesCollection)base.SeriesCollection; }
        }
        [System.ComponentModel.Category("Settings"), DefaultValue(DefaultType),
        System.ComponentModel.AutoFormatDisable]
        [JsonBasicProperty]
        public PieChartType Type {
            // Like SegmentsDirection, Type uses the object property store and a cast back to its
            // enum.
            get { return (PieChartType)GetObjectProperty("Type", DefaultType); }
            set {
                SetObjectProperty("Type", DefaultType, value);
            }
        }
        [JsonBasicProperty("commonSeriesSettings"),
         Category("Settings"), AutoFormatEnable, DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
         DevExpressWebBootstrapLocalizedDescription("BootstrapPieChartSettingsCommonSeries"),
         PersistenceMode(PersistenceMode.InnerProperty)]
        public BootstrapPieChartCommonSeries SettingsCommonSeries {
            get { return (BootstrapPieChartCommonSeries)base.SettingsCommonSeries; }
        }

        /// <summary>
        /// Requires the base call to have added a cssClasses entry with nested properties, since
        /// the Find result is used without a null check. The legend marker class is read lazily by
        /// the lambda, with an empty string given as its default.
        /// </summary>
        public override void CollectCustomProperties(List<JsonPropertyInfo> jsonPropertiesInfo) {
            base.CollectCustomProperties(jsonPropertiesInfo);
            JsonPropertyInfo propInfo = jsonPropertiesInfo.Find(p => p.Name == "cssClasses");
            propInfo.NestedProperties.PropertiesInfo.Add(new JsonPropertyInfo("legendMarkers", () => LegendMarkerCssClass, string.Empty));
        }

        protected override string GetClientObjectClassName() {
            // The client-side class name used for this chart's script object.
            return "dx.BootstrapClientPieChart";
        }
        /// <summary>
        /// Called by the base chart to build its series collection, with the chart itself passed as
        /// the owner.
        /// </summary>
        protected override BootstrapChartSeriesCollectionBase CreateSeriesCollection() {
            return new BootstrapPieChartSeriesCollection((IWebControlObject)this);
        }
        protected override BootstrapChartCommonSeriesBase CreateSettingsCommonSeries() {
            // Passes the chart as owner of the common series settings; this is the instance that
            // the typed SettingsCommonSeries property casts back.
            return new BootstrapPieChartCommonSeries(this);
        }
    }
}
