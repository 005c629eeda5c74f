/*
 * Configures chart value error bars: display mode, bar type, a numeric value, edge length, CSS
 * class and the data fields that hold high and low values. The defaults are Auto, Auto, 1, 8 and
 * empty strings. The field-name properties use DataSourceViewSchemaConverter, and the schema they
 * list is read and written through the owner. That is why the IDataSourceViewSchemaAccessor
 * implementation forwards to Owner. Assign copies all seven settings, routing EdgeLength through
 * its negative-value check.
 */
namespace DevExpress.Web.Bootstrap {
	using System;
	using System.ComponentModel;
	using System.Web.UI;
	using System.Web.UI.Design;
	using DevExpress.Web.Bootstrap.Internal;
	using DevExpress.Web.Internal;

	public class BootstrapChartValueErrorBarSettings : JsonProperties, IDataSourceViewSchemaAccessor {
		internal const int DefaultEdgeLength = 8;
		/// <summary>
		/// C# attributes cannot take decimal arguments, so Value's DefaultValue attribute restates
		/// this default as typeof(decimal) with the string "1".
		/// </summary>
		internal const decimal DefaultValue = 1;
		internal const ChartValueErrorBarType DefaultType = ChartValueErrorBarType.Auto;
		internal const ChartValueErrorBarDisplayMode DefaultDisplayMode = ChartValueErrorBarDisplayMode.Auto;
		public BootstrapChartValueErrorBarSettings(IPropertiesOwner owner) : base(owner) { }
		[AutoFormatDisable(), Localizable(false), NotifyParentProperty(true), DefaultValue(DefaultDisplayMode), JsonBasicProperty]
		public ChartValueErrorBarDisplayMode DisplayMode {
			get { return (ChartValueErrorBarDisplayMode) GetEnumProperty("DisplayMode", DefaultDisplayMode); }
			set { SetEnumProperty("DisplayMode", DefaultDisplayMode, value); }
		}
		[AutoFormatDisable(), NotifyParentProperty(true), DefaultValue(DefaultEdgeLength), JsonBasicProperty]
		public int EdgeLength {
			get { return GetIntProperty("EdgeLength", DefaultEdgeLength); }
			// Negative lengths are rejected before storage.
			set { CommonUtils.CheckNegativeValue((double)value, "EdgeLength");  SetIntProperty("EdgeLength", DefaultEdgeLength, value); }
		}
		[AutoFormatDisable(), Localizable(false), DefaultValue(""), NotifyParentProperty(true), TypeConverter(typeof(DataSourceViewSchemaConverter)), JsonBasicProperty]
		public string HighValueField {
			get { return GetStringProperty("HighValueField", ""); }
			set { SetStringProperty("HighValueField", "", value); }
		}
		[AutoFormatDisable(), Localizable(false), DefaultValue(""), NotifyParentProperty(true), TypeConverter(typeof(DataSourceViewSchemaConverter)), JsonBasicProperty]
		public string LowValueField {
			get { return GetStringProperty("LowValueField", ""); }
			set { SetStringProperty("LowValueField", "", value); }
		}
		[AutoFormatDisable(), Localizable(false), NotifyParentProperty(true), DefaultValue(DefaultType), JsonBasicProperty]
		public ChartValueErrorBarType Type {
			get { return (ChartValueErrorBarType) GetEnumProperty("Type", DefaultType); }
			set { SetEnumProperty("Type", DefaultType, value); }
		}
		[NotifyParentProperty(true), DefaultValue(typeof(decimal), "1"), AutoFormatDisable(), JsonBasicProperty]
		public decimal Value {
			get { return GetDecimalProperty("Value", DefaultValue); }
			set { SetDecimalProperty("Value", DefaultValue, value); }
		}
		[NotifyParentProperty(true),
			DefaultValue(""), Localizable(false), AutoFormatEnable()]
		public virtual string CssClass {
			get { return GetStringProperty("CssClass", ""); }
			set { SetStringProperty("CssClass", "", value); }
		}
		public override void Assign(PropertiesBase source) {
			base.Assign(source);
			BootstrapChartValueErrorBarSettings item = source as BootstrapChartValueErrorBarSettings;
			if(item != null) {
				DisplayMode = item.DisplayMode;
				EdgeLength = item.EdgeLength;
				HighValueField = item.HighValueField;
				LowValueField = item.LowValueField;
				Type = item.Type;
				Value = item.Value;
				CssClass = item.CssClass;
			}
		}
		/// <summary>
		/// Both accessors cast Owner, so the owner must implement IDataSourceViewSchemaAccessor for
		/// the field-name converters to work.
		/// </summary>
		object IDataSourceViewSchemaAccessor.DataSourceViewSchema {
			get { return ((IDataSourceViewSchemaAccessor)Owner).DataSourceViewSchema; }
			set { ((IDataSourceViewSchemaAccessor)Owner).DataSourceViewSchema = value; }
		}
	}
}
