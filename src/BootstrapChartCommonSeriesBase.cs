using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.Design;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// Base of every chart series and of the common series settings: the name, the argument field,
	/// the CSS class and the label settings. The data fields are offered from the schema of the
	/// owner (the chart or the settings the series is created for), or else of the control that
	/// owns the series collection.
	/// </summary>
	public abstract class BootstrapChartCommonSeriesBase : JsonCollectionItem, IPropertiesOwner, IDataSourceViewSchemaAccessor {
		internal const string DefaultName = "";
		internal const string DefaultArgumentField = "arg";
		BootstrapChartSeriesLabelSettings labelSettings;
		object dataSourceViewSchema;

		public BootstrapChartCommonSeriesBase() { }
		public BootstrapChartCommonSeriesBase(IDataSourceViewSchemaAccessor owner) {
			SchemaOwner = owner;
		}

		protected IDataSourceViewSchemaAccessor SchemaOwner { get; private set; }

		[JsonBasicProperty]
		[AutoFormatDisable, NotifyParentProperty(true), Category("Misc"), DefaultValue(DefaultName), Localizable(false)]
		public virtual string Name {
			get { return GetStringProperty("Name", DefaultName); }
			set { SetStringProperty("Name", DefaultName, value); }
		}
		[JsonBasicProperty]
		[AutoFormatDisable, NotifyParentProperty(true), Category("Data"), DefaultValue(DefaultArgumentField), Localizable(false)]
		[TypeConverter(typeof(DataSourceViewSchemaConverter))]
		public string ArgumentField {
			get { return GetStringProperty("ArgumentField", DefaultArgumentField); }
			set { SetStringProperty("ArgumentField", DefaultArgumentField, value); }
		}
		/// <summary>
		/// Not a JsonBasicProperty: the chart sends the classes of all its series together, under
		/// cssClasses.seriesElements.
		/// </summary>
		[AutoFormatEnable, NotifyParentProperty(true), Category("Appearance"), DefaultValue(""), Localizable(false)]
		public virtual string CssClass {
			get { return GetStringProperty("CssClass", ""); }
			set { SetStringProperty("CssClass", "", value); }
		}
		[JsonBasicProperty]
		[AutoFormatEnable, NotifyParentProperty(true), Category("Settings")]
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public BootstrapChartSeriesLabelSettings Label {
			get {
				if(labelSettings == null)
					labelSettings = new BootstrapChartSeriesLabelSettings(this);
				return labelSettings;
			}
		}

		public override void Assign(CollectionItem source) {
			base.Assign(source);
			BootstrapChartCommonSeriesBase series = source as BootstrapChartCommonSeriesBase;
			if(series != null) {
				Name = series.Name;
				ArgumentField = series.ArgumentField;
				CssClass = series.CssClass;
				Label.Assign(series.Label);
			}
		}
		protected override IStateManager[] GetStateManagedObjects() {
			return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), Label);
		}

		void IPropertiesOwner.Changed(PropertiesBase properties) {
			Changed();
		}
		protected IDataSourceViewSchemaAccessor GetSchemaAccessor() {
			if(SchemaOwner != null)
				return SchemaOwner;
			return Collection != null ? Collection.Owner as IDataSourceViewSchemaAccessor : null;
		}
		object IDataSourceViewSchemaAccessor.DataSourceViewSchema {
			get {
				IDataSourceViewSchemaAccessor accessor = GetSchemaAccessor();
				return accessor != null ? accessor.DataSourceViewSchema : dataSourceViewSchema;
			}
			set {
				IDataSourceViewSchemaAccessor accessor = GetSchemaAccessor();
				if(accessor != null)
					accessor.DataSourceViewSchema = value;
				else
					dataSourceViewSchema = value;
			}
		}
	}
}
