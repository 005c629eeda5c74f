/*
 * Turns a data source into a JSON string for a client widget. PerformDataBinding picks a converter
 * by source type. DataSet, DataViewManager, DataView, DataTable and IDataReader sources all end up
 * as a DataTable, while DbDataRecord and ICustomTypeDescriptor items are read field by field. Any
 * other source goes through EnumerableToJson. The row-based paths pass each name and string value
 * through EncodeJsonData, which HTML-encodes them when the owning control has EncodeHtml set. The
 * result is kept in jsonData and read through JsonData.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Dynamic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	public class BootstrapWidgetDataHelper {
		string jsonData;
		readonly ASPxDataWebControl dataOwner;
		/// <summary>
		/// Matches the quoted date form written by JavaScriptSerializer and captures the
		/// millisecond number, including any minus sign.
		/// </summary>
		static readonly Regex jsonDateRegex = new Regex(@"""\\\/Date\((-?\d+)\)\\\/""", RegexOptions.IgnoreCase);

		public BootstrapWidgetDataHelper(ASPxDataWebControl owner) {
			dataOwner = owner;
		}
		public ASPxDataWebControl Owner {
			get {
				return dataOwner;
			}
		}
		public JSONScriptValue JsonData {
			get {
				// Wraps null until PerformDataBinding has produced data.
				return  new JSONScriptValue(jsonData);
			}
		}
		public void PerformDataBinding(IEnumerable data) {
			// Null data leaves any earlier jsonData unchanged.
			if(data == null) {
				return;
			}
			// The checks run in order and the first match wins. The record and descriptor tests
			// count items of those types, which enumerates the source, and one matching item is
			// enough. A null model sends the whole source to EnumerableToJson.
			var jsonModel = (data is DataSet) ? DataSetToJson((DataSet)data) :
				(data is DataViewManager) ? DataSetToJson(((DataViewManager)data).DataSet) :
				(data is DataView) ? DataViewToJson((DataView)data) :
				(data is DataTable) ? DataTableToJson((DataTable)data) :
				(data is IDataReader) ? DataReaderToJson((IDataReader)data) :
				(data.OfType<DbDataRecord>().Count() > 0) ? DataRecordsToJson(data) : 
				data.OfType<ICustomTypeDescriptor>().Count() > 0 ? CustomTypeDescriptorsToJson(data) : 
				null;
			jsonData = (jsonModel == null) ? EnumerableToJson(data) : new JavaScriptSerializer().Serialize(jsonModel);
			// Each quoted date token becomes expression text built from the same number. For example,
			// "\/Date(-1000)\/" becomes (new Date(-1000)).toJSON().
			jsonData = jsonDateRegex.Replace(jsonData, match => string.Format("(new Date({0})).toJSON()", match.Groups[1].Value));
		}
		public string EnumerableToJson(IEnumerable data) {
			IList items = DataUtils.ConvertEnumerableToList(data);
			for(int i = 0; i < items.Count; i++) {
				object item = items[i];
				// A dynamic item is replaced by a dictionary only when at least one name was
				// found; otherwise it is serialized as it is.
				if(item is IDynamicMetaObjectProvider) {
					Dictionary<string, object> dict = GetDynamicObjectItem(item);
					if(dict.Count > 0) {
						items[i] = dict;
					}
				}
			}
			return new JavaScriptSerializer().Serialize(items);
		}
		public Dictionary<string, object> GetDynamicObjectItem(object dataItem) {
			object itemValue = null;
			var itemDictionary = new Dictionary<string, object>();
			// Expando or dynamic members are copied first, and the type's declared CLR properties
			// are then added below for every item.
			if(dataItem is ExpandoObject) {
				var expandoObject = dataItem as IDictionary<string, object>;
				foreach(var kvp in expandoObject) {
					itemDictionary.Add(kvp.Key, kvp.Value);
				}
			} else if(dataItem is DynamicObject) {
				var memberNames = new List<string>();
				memberNames.AddRange(((DynamicObject)dataItem).GetDynamicMemberNames());
				foreach(var name in memberNames) {
					((DynamicObject)dataItem).TryGetMember(new DxGetMemberBinder(name, true), out itemValue);
					itemDictionary.Add(name, itemValue);
				}
			}
			var propertyNames = new List<string>();
			propertyNames.AddRange(dataItem.GetType().GetProperties().Select(it => it.Name));
			// Dictionary.Add throws if a property name was already added as a dynamic member.
			foreach(var name in propertyNames) {
				ReflectionUtils.TryToGetPropertyValue(dataItem, name, out itemValue);
				itemDictionary.Add(name, itemValue);
			}
			return itemDictionary;
		}
		public List<Dictionary<string, object>> DataSetToJson(DataSet dSet) {
			DataTable dataTable = null;
			if(dSet.Tables.Count > 0) {
				// A DataMember that names no table leaves dataTable null, as does a set with no
				// tables; both give an empty list. Without a DataMember the first table is used.
				if(!string.IsNullOrEmpty(Owner.DataMember)) {
					if(dSet.Tables.Contains(Owner.DataMember))
						dataTable = dSet.Tables[Owner.DataMember];
				}
				else
					dataTable = dSet.Tables[0];

			}
			return DataTableToJson(dataTable);
		}
		public List<Dictionary<string, object>> DataViewToJson(DataView view) {
			// Rows come from the view, so its RowFilter and Sort are applied.
			return DataTableToJson(view.ToTable());
		}
		public List<Dictionary<string, object>> DataReaderToJson(IDataReader reader) {
			var dataTable = new DataTable();
			// Load reads the reader through to its end.
			dataTable.Load(reader);
			return DataTableToJson(dataTable);
		}
		public List<Dictionary<string, object>> DataTableToJson(DataTable table) {
			var result = new List<Dictionary<string, object>>();
			// A null table yields an empty list.
			if(table != null) {
				foreach(DataRow row in table.Rows) {
					var resultRow = new Dictionary<string, object>();
					foreach(DataColumn col in table.Columns) {
						string colName = col.ColumnName;
						object value = row[col];
						EncodeJsonData(ref colName, ref value);
						resultRow[colName] = value;
					}
					result.Add(resultRow);
				}
			}
			return result;
		}
		public List<Dictionary<string, object>> DataRecordsToJson(IEnumerable data) {
			var result = new List<Dictionary<string, object>>();
			foreach(var record in data) {
				var resultRecord = new Dictionary<string, object>();
				// Items that are not DbDataRecord still add an empty dictionary, so the item count
				// is kept.
				if(record is DbDataRecord) {
					var dataRecord = (DbDataRecord)record;
					for(int j = 0; j < dataRecord.FieldCount; j++) {
						string colName = dataRecord.GetName(j);
						object value = dataRecord.GetValue(j);
						EncodeJsonData(ref colName, ref value);
						resultRecord[colName] = value;
					}
				}
				result.Add(resultRecord);
			}
			return result;
		}
		public List<Dictionary<string, object>> CustomTypeDescriptorsToJson(IEnumerable data) {
			var result = new List<Dictionary<string, object>>();
			foreach(var record in data) {
				var resultRecord = new Dictionary<string, object>();
				if(record is ICustomTypeDescriptor) {
					var recordTypeDescriptor = (ICustomTypeDescriptor)record;
					var descriptors = recordTypeDescriptor.GetProperties();
					foreach(PropertyDescriptor descriptor in descriptors) {
						object attrValue = null;
						string colName = descriptor.Name;
						BrowsableAttribute browsableAttr = ((BrowsableAttribute)descriptor.Attributes[typeof(BrowsableAttribute)]);
						// Properties marked Browsable(false) are skipped. Values are read by name
						// through ReflectionUtils, not through the descriptor's GetValue.
						if(browsableAttr == null || browsableAttr.Browsable) {
							ReflectionUtils.TryToGetPropertyValue(record, colName, out attrValue);
							EncodeJsonData(ref colName, ref attrValue);
							resultRecord[colName] = attrValue;
						}
					}
				}
				result.Add(resultRecord);
			}
			return result;
		}
		protected void EncodeJsonData(ref string name, ref object value) {
			// Names and string values are encoded; values of other types pass through unchanged.
			if(!Owner.EncodeHtml) return;
			name = HtmlConvertor.EncodeHtml(name);
			if(value is string)
				value = HtmlConvertor.EncodeHtml((string)value);
		}
	}
}
