/*
 * Shared base for the polar-chart series. It adds ValueField, which names the data-source field
 * used for values and defaults to "val", and copies it in Assign after the coordinate-system base
 * has copied its data.
 */
using System.ComponentModel;
using System.Security.Permissions;
using System.Web.UI;
using System.Web.UI.Design;
using DevExpress.Web.Internal;
using DevExpress.Web.Bootstrap.Internal;

namespace DevExpress.Web.Bootstrap {
    public abstract class BootstrapPolarChartSeriesBase : BootstrapCoordinateSystemChartSeries {
        internal const string DefaultValueField = "val";

        public BootstrapPolarChartSeriesBase() {
        }
        public BootstrapPolarChartSeriesBase(IDataSourceViewSchemaAccessor owner)
            : base(owner) {
        }

        [NotifyParentProperty(true), LocalizableAttribute(false), AutoFormatDisable]
        [JsonBasicProperty]
        [DefaultValue(DefaultValueField)]
        [TypeConverter(typeof(DataSourceViewSchemaConverter))]
        [Category("Data")]
        public string ValueField {
            get { return GetStringProperty("ValueField", DefaultValueField); }
            set { SetStringProperty("ValueField", DefaultValueField, value); }
        }

        public override void Assign(CollectionItem source) {
            base.Assign(source);
            BootstrapPolarChartSeriesBase polarChartSeries = source as BootstrapPolarChartSeriesBase;
            if(polarChartSeries != null)
                ValueField = polarChartSeries.ValueField;
        }
    }
}
