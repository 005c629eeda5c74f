/*
 * Maps a property's data type to the editor control used for it when a form layout builds items
 * from data, and prepares that editor. Strings and chars map to text boxes, numeric types to spin
 * editors, bool to check boxes, DateTime to date editors and enums to combo boxes. Nullable types
 * resolve through their underlying type. Other serializable value types without public properties
 * are accepted and get a plain text box, and CreateControlByDataType fills combo boxes with the
 * enum's values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using DevExpress.Utils;
using DevExpress.Web;
using DevExpress.Web.Bootstrap;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	public static class BootstrapNestedControlHelper {
		/// <summary>
		/// Filled once in the static constructor and only read afterwards.
		/// </summary>
		static Dictionary<Type, Type> dataTypeToControlTypeMap;
		static BootstrapNestedControlHelper() {
			dataTypeToControlTypeMap = new Dictionary<Type, Type>();
			dataTypeToControlTypeMap.Add(typeof(string), typeof(BootstrapTextBox));
			dataTypeToControlTypeMap.Add(typeof(char), typeof(BootstrapTextBox));
			dataTypeToControlTypeMap.Add(typeof(byte), typeof(BootstrapSpinEdit));
			dataTypeToControlTypeMap.Add(typeof(sbyte), typeof(BootstrapSpinEdit));
			dataTypeToControlTypeMap.Add(typeof(short), typeof(BootstrapSpinEdit));
			dataTypeToControlTypeMap.Add(typeof(ushort), typeof(BootstrapSpinEdit));
			dataTypeToControlTypeMap.Add(typeof(int), typeof(BootstrapSpinEdit));
			dataTypeToControlTypeMap.Add(typeof(uint), typeof(BootstrapSpinEdit));
			dataTypeToControlTypeMap.Add(typeof(long), typeof(BootstrapSpinEdit));
			dataTypeToControlTypeMap.Add(typeof(ulong), typeof(BootstrapSpinEdit));
			dataTypeToControlTypeMap.Add(typeof(float), typeof(BootstrapSpinEdit));
			dataTypeToControlTypeMap.Add(typeof(double), typeof(BootstrapSpinEdit));
			dataTypeToControlTypeMap.Add(typeof(decimal), typeof(BootstrapSpinEdit));
			dataTypeToControlTypeMap.Add(typeof(bool), typeof(BootstrapCheckBox));
			dataTypeToControlTypeMap.Add(typeof(DateTime), typeof(BootstrapDateEdit));
			// Keyed by System.Enum; FindControlType matches any concrete enum through
			// IsAssignableFrom.
			dataTypeToControlTypeMap.Add(typeof(Enum), typeof(BootstrapComboBox));
		}
		public static bool IsAllowedDataType(Type dataType) {
			if(FindControlType(dataType) != null) return true;
			// Accepts unmapped value types through IsValidValueType; these later get the default
			// text box.
			if(IsValidValueType(dataType)) return true;
			// For example, with Nullable<Guid>, the underlying Guid is checked, while a reference
			// type such as List<int> gets null here and is rejected.
			Type underlyingType = Nullable.GetUnderlyingType(dataType);
			return underlyingType != null && IsValidValueType(underlyingType);
		}
		public static Type GetControlTypeByDataType(Type dataType) {
			Type controlType = FindControlType(dataType);
			// Any accepted type without a mapping falls back to the plain text box.
			return (controlType != null) ? controlType : GetDefaultControlType();
		}
		public static Control CreateControlByDataType(Type dataType) {
			Type controlType = GetControlTypeByDataType(dataType);
			// Needs a public parameterless constructor on the chosen control type.
			Control result = Activator.CreateInstance(controlType) as Control;
			PrepareControl(result, dataType);
			return result;
		}
		public static void PrepareControl(Control control, Type dataType) {
			if(dataType != null)
				dataType = Nullable.GetUnderlyingType(dataType) ?? dataType;
			if(control is ASPxComboBox && dataType != null && dataType.IsEnum)
				PrepareComboBox((ASPxComboBox)control, dataType);
		}
		private static void PrepareComboBox(ASPxComboBox comboBox, Type dataType) {
			foreach(object value in Enum.GetValues(dataType))
				comboBox.Items.Add(value.ToString(), value);
		}
		private static bool IsValidValueType(Type dataType) {
			// Only plain value types qualify: serializable and with no public properties. DateTime
			// has properties but is accepted earlier through the map.
			return dataType.IsValueType && 
				ReflectionUtils.IsSerializable(dataType) &&
				dataType.GetProperties().Count() == 0;
		}
		private static Type FindControlType(Type dataType) {
			if(dataType == null) return null;
			foreach(Type type in dataTypeToControlTypeMap.Keys)
				if(type.IsAssignableFrom(dataType) || type.IsAssignableFrom(Nullable.GetUnderlyingType(dataType)))
					return dataTypeToControlTypeMap[type];
			return null;
		}
		private static Type GetDefaultControlType() {
			return typeof(ASPxTextBox);
		}
	}
}
