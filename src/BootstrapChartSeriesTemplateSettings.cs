/*
 * Holds the series-template options of a Bootstrap chart: a data field name (NameField) and a
 * client script for customizing series. The design-time field picker for NameField gets its schema
 * from the owner through the forwarded IDataSourceViewSchemaAccessor. The script reaches the
 * client only through CollectCustomProperties, as the customizeSeries entry.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.Design;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;
namespace DevExpress.Web.Bootstrap {
    public class BootstrapChartSeriesTemplateSettings : JsonProperties, IDataSourceViewSchemaAccessor, IClientCustomModifier {
        /// <summary>
        /// Both get and set cast Owner on each call and forward to it, so this object keeps no
        /// schema of its own. If the owner does not implement IDataSourceViewSchemaAccessor, the
        /// cast throws InvalidCastException. DataSourceViewSchemaConverter on NameField reads this
        /// schema to list field names.
        /// </summary>
        object IDataSourceViewSchemaAccessor.DataSourceViewSchema {
            get { return ((IDataSourceViewSchemaAccessor)Owner).DataSourceViewSchema; }
            set { ((IDataSourceViewSchemaAccessor)Owner).DataSourceViewSchema = value; }
        }
        internal const string DefaultNameField = "series";
        internal const string DefaultCustomizeSeries = "";
        public BootstrapChartSeriesTemplateSettings(IPropertiesOwner owner) : base(owner) { }

        [System.ComponentModel.DefaultValue(DefaultNameField)]
        [JsonBasicProperty]
        [System.ComponentModel.Localizable(false)]
        [System.ComponentModel.AutoFormatDisable]
        [System.ComponentModel.NotifyParentProperty(true)]
        [TypeConverter(typeof(DataSourceViewSchemaConverter))]
        public string NameField {
            get { return GetStringProperty("NameField", DefaultNameField); }
            set { SetStringProperty("NameField", DefaultNameField, value); }
        }
    
        [System.ComponentModel.DefaultValue(DefaultCustomizeSeries)]
        [System.ComponentModel.Editor("DevExpress.Web.Bootstrap.Design.ClientSideCustomizationEventEditor, " + AssemblyInfo.SRAssemblyBootstrapDesign, typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Localizable(false)]
        [System.ComponentModel.NotifyParentProperty(true)]
        public string OnClientCustomizeSeries {
            get { return GetStringProperty("OnClientCustomizeSeries", DefaultCustomizeSeries); }
            set { SetStringProperty("OnClientCustomizeSeries", DefaultCustomizeSeries, value); }
        }
        /// <summary>
        /// Copies both options through their setters after the base copy. A source of any other
        /// type gets only the base copy.
        /// </summary>
        public override void Assign(PropertiesBase source) {
            base.Assign(source);
            var src = source as BootstrapChartSeriesTemplateSettings;
            if(src != null) {
                NameField = src.NameField;
                OnClientCustomizeSeries = src.OnClientCustomizeSeries;
            }
        }
        
        public override void CollectCustomProperties(List<JsonPropertyInfo> jsonPropertiesInfo) {
            base.CollectCustomProperties(jsonPropertiesInfo);
            // The lambda defers reading OnClientCustomizeSeries until the entry is evaluated. The
            // default comes from the virtual GetDefaultCustomizeSeries, which a subclass can
            // override.
            jsonPropertiesInfo.Add(new JsonPropertyInfo("customizeSeries", () => new JSONScriptValue(OnClientCustomizeSeries), GetDefaultCustomizeSeries()));
        }
        
        protected virtual JSONScriptValue GetDefaultCustomizeSeries() {
            return new JSONScriptValue(DefaultCustomizeSeries);
        }
        /// <summary>
        /// Returns "seriesName" for every event, because eventName is not read.
        /// </summary>
        string IClientCustomModifier.GetClientHandlerArgumentName(string eventName) {
            return "seriesName";
        }
    }
}
