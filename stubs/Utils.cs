// Stand-in for the outside web-control framework: render, value, JSON, reflection, data and colour
// helpers that the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web {
	// Reads a comma-separated list as a string array and writes it back.
	public class StringListConverter : TypeConverter {
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) {
			return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
		}
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) {
			return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
		}
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) {
			string text = value as string;
			if(text != null)
				return text.Split(',').Select(s => s.Trim()).Where(s => s.Length > 0).ToArray();
			return base.ConvertFrom(context, culture, value);
		}
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
			string[] list = value as string[];
			if(list != null && destinationType == typeof(string))
				return string.Join(", ", list);
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}

namespace DevExpress.Web.Internal {
	// A piece of script written into JSON as it is, not as a string.
	public partial class JSONScriptValue {
		public JSONScriptValue(string script) { JSScript = script; }
		public string JSScript { get; private set; }
		public override string ToString() { return JSScript; }
	}

	// The web resources (scripts and style sheets) a page needs: their names are kept per page,
	// and their URLs name the resource; the stand-in serves no resource files.
	public static partial class ResourceManager {
		const string ScriptsKey = "ResourceManager.Scripts", CssKey = "ResourceManager.Css";
		static void Register(Page page, string key, string resourceName) {
			if(page == null) return;
			List<string> names = page.Items[key] as List<string>;
			if(names == null) page.Items[key] = names = new List<string>();
			if(!names.Contains(resourceName)) names.Add(resourceName);
		}
		/// <summary>
		/// The type argument is ignored in this stub, so every resource name shares one per-page
		/// list whatever assembly it comes from; the framework uses the type to find the assembly
		/// that holds the embedded resource.
		/// </summary>
		public static void RegisterScriptResource(Page page, Type type, string resourceName) { Register(page, ScriptsKey, resourceName); }
		public static void RegisterCssResource(Page page, Type type, string resourceName) { Register(page, CssKey, resourceName); }
		/// <summary>
		/// The page and type arguments are ignored in this stub, and the URL carries only the
		/// encoded resource name; the framework uses the type to choose the assembly the resource
		/// is served from.
		/// </summary>
		public static string GetResourceUrl(Page page, Type type, string resourceName) {
			return "DXR.axd?r=" + HttpUtility.UrlEncode(resourceName);
		}
		public static string ResolveClientUrl(Control control, string url) {
			return control != null ? control.ResolveClientUrl(url) : url;
		}
	}

	public enum ListType { Ul, Ol }
	public static partial class RenderUtils {
		public static WebControl CreateWebControl(HtmlTextWriterTag tag) { return new WebControl(tag); }
		public static WebControl CreateList(ListType type) { return CreateWebControl(type == ListType.Ol ? HtmlTextWriterTag.Ol : HtmlTextWriterTag.Ul); }
		public static WebControl CreateListItem() { return CreateWebControl(HtmlTextWriterTag.Li); }
		public static WebControl CreateDiv() { return CreateWebControl(HtmlTextWriterTag.Div); }
		public static WebControl CreateSpan() { return CreateWebControl(HtmlTextWriterTag.Span); }
		public static LiteralControl CreateLiteralControl(string text) { return new LiteralControl(text); }
		public static LiteralControl CreateLiteralControl() { return new LiteralControl(); }
		public static string CombineCssClasses(params string[] classes) {
			List<string> result = new List<string>();
			foreach(string cssClass in classes) {
				if(string.IsNullOrEmpty(cssClass)) continue;
				foreach(string name in cssClass.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
					if(!result.Contains(name)) result.Add(name);
			}
			return string.Join(" ", result);
		}
		public static void AppendDefaultDXClassName(WebControl control, string className) {
			if(control == null || string.IsNullOrEmpty(className)) return;
			control.CssClass = CombineCssClasses(control.CssClass, className);
		}
		public static void SetStringAttribute(WebControl control, string name, string value) {
			if(string.IsNullOrEmpty(value))
				control.Attributes.Remove(name);
			else
				control.Attributes[name] = value;
		}
		public static void SetAttribute(WebControl control, string name, object value, object defaultValue) {
			if(value == null || Equals(value, defaultValue))
				control.Attributes.Remove(name);
			else
				control.Attributes[name] = Convert.ToString(value, CultureInfo.InvariantCulture);
		}
		public static void SetStyleStringAttribute(WebControl control, string name, string value) {
			if(string.IsNullOrEmpty(value))
				control.Style.Remove(name);
			else
				control.Style[name] = value;
		}
		public static void SetStyleAttribute(WebControl control, string name, object value, object defaultValue) {
			if(value == null || Equals(value, defaultValue))
				control.Style.Remove(name);
			else
				control.Style[name] = Convert.ToString(value, CultureInfo.InvariantCulture);
		}
		// Hides a control: on the client (display:none) when it must stay in the markup, else removes it.
		public static void SetVisibility(WebControl control, bool visible, bool clientSide) {
			if(control == null) return;
			if(clientSide) {
				if(visible)
					control.Style.Remove(HtmlTextWriterStyle.Display);
				else
					control.Style[HtmlTextWriterStyle.Display] = "none";
			} else
				control.Visible = visible;
		}
		// Copies the identity, classes, styles and attributes of a control onto the one that renders it.
		public static void AssignAttributes(WebControl source, WebControl destination) {
			if(source == null || destination == null || source == destination) return;
			if(!string.IsNullOrEmpty(source.ID)) {
				destination.ID = null;
				destination.Attributes["id"] = source.ClientID;
			}
			destination.CssClass = CombineCssClasses(destination.CssClass, source.CssClass);
			foreach(string key in source.Style.Keys)
				destination.Style[key] = source.Style[key];
			foreach(string key in source.Attributes.Keys)
				destination.Attributes[key] = source.Attributes[key];
			if(!string.IsNullOrEmpty(source.ToolTip))
				destination.ToolTip = source.ToolTip;
			if(!source.Width.IsEmpty) destination.Width = source.Width;
			if(!source.Height.IsEmpty) destination.Height = source.Height;
			if(!source.Enabled) destination.Enabled = false;
			if(source.TabIndex != 0) destination.TabIndex = source.TabIndex;
		}
		public static string GetRenderResult(Control control) {
			using(StringWriter writer = new StringWriter(CultureInfo.InvariantCulture)) {
				control.RenderControl(new HtmlTextWriter(writer));
				return writer.ToString();
			}
		}
		public static string CheckEmptyRenderText(string text) {
			return string.IsNullOrEmpty(text) ? "&nbsp;" : text;
		}
	}

	// The render helpers that controls call as methods of their own.
	public static partial class WebControlExtensions {
		public static void AppendDefaultDXClassName(this WebControl control, string className) {
			RenderUtils.AppendDefaultDXClassName(control, className);
		}
	}

	public static partial class CommonUtils {
		public static void CheckNegativeValue(int value, string name) { if(value < 0) throw new ArgumentOutOfRangeException(name); }
		public static void CheckNegativeValue(double value, string name) { if(value < 0) throw new ArgumentOutOfRangeException(name); }
		public static void CheckNegativeOrZeroValue(int value, string name) { if(value <= 0) throw new ArgumentOutOfRangeException(name); }
		public static void CheckNegativeOrZeroValue(double value, string name) { if(value <= 0) throw new ArgumentOutOfRangeException(name); }
		public static void CheckValueRange(int value, int min, int max, string name) {
			if(value < min || value > max) throw new ArgumentOutOfRangeException(name, value, string.Format("{0} must be from {1} to {2}.", name, min, max));
		}
		public static void CheckValueRange(double value, double min, double max, string name) {
			if(value < min || value > max) throw new ArgumentOutOfRangeException(name, value, string.Format("{0} must be from {1} to {2}.", name, min, max));
		}
		public static string ValueToString(object value) {
			return value == null ? string.Empty : Convert.ToString(value, CultureInfo.InvariantCulture);
		}
		public static bool AreEqualsArrays(Array first, Array second) {
			if(first == second) return true;
			if(first == null || second == null || first.Length != second.Length) return false;
			for(int i = 0; i < first.Length; i++)
				if(!Equals(first.GetValue(i), second.GetValue(i))) return false;
			return true;
		}
	}

	// The JSON and HTML text of values.
	public static partial class HtmlConvertor {
		public static string EncodeHtml(string text) { return HttpUtility.HtmlEncode(text); }
		public static string ToJSON(object value) {
			StringBuilder sb = new StringBuilder();
			WriteJSON(sb, value);
			return sb.ToString();
		}
		public static string ToScript(object value) { return ToJSON(value); }
		static void WriteJSON(StringBuilder sb, object value) {
			if(value == null || value is DBNull) { sb.Append("null"); return; }
			if(value is JSONScriptValue) { sb.Append(((JSONScriptValue)value).JSScript); return; }
			if(value is bool) { sb.Append((bool)value ? "true" : "false"); return; }
			if(value is string || value is char || value is Guid) { WriteString(sb, value.ToString()); return; }
			if(value is Enum) { WriteString(sb, value.ToString()); return; }
			if(value is DateTime) {
				DateTime date = (DateTime)value;
				sb.AppendFormat(CultureInfo.InvariantCulture, "new Date({0},{1},{2},{3},{4},{5},{6})", date.Year, date.Month - 1, date.Day, date.Hour, date.Minute, date.Second, date.Millisecond);
				return;
			}
			if(value is IConvertible && IsNumber(value)) { sb.Append(Convert.ToString(value, CultureInfo.InvariantCulture)); return; }
			if(value is Unit) { WriteString(sb, value.ToString()); return; }
			IJSONCustomObject customObject = value as IJSONCustomObject;
			if(customObject != null) {
				sb.Append('{');
				for(int i = 0; i < customObject.PropertiesCount; i++) {
					if(i > 0) sb.Append(',');
					WriteString(sb, customObject.GetPropertyName(i));
					sb.Append(':');
					WriteJSON(sb, customObject.GetPropertyValue(i));
				}
				sb.Append('}');
				return;
			}
			IDictionary dictionary = value as IDictionary;
			if(dictionary != null) {
				sb.Append('{');
				bool first = true;
				foreach(DictionaryEntry entry in dictionary) {
					if(!first) sb.Append(',');
					first = false;
					WriteString(sb, Convert.ToString(entry.Key, CultureInfo.InvariantCulture));
					sb.Append(':');
					WriteJSON(sb, entry.Value);
				}
				sb.Append('}');
				return;
			}
			IEnumerable list = value as IEnumerable;
			if(list != null) {
				sb.Append('[');
				bool first = true;
				foreach(object item in list) {
					if(!first) sb.Append(',');
					first = false;
					WriteJSON(sb, item);
				}
				sb.Append(']');
				return;
			}
			WriteString(sb, value.ToString());
		}
		static bool IsNumber(object value) {
			switch(Type.GetTypeCode(value.GetType())) {
				case TypeCode.Byte: case TypeCode.SByte: case TypeCode.Int16: case TypeCode.UInt16: case TypeCode.Int32:
				case TypeCode.UInt32: case TypeCode.Int64: case TypeCode.UInt64: case TypeCode.Single: case TypeCode.Double: case TypeCode.Decimal:
					return true;
			}
			return false;
		}
		static void WriteString(StringBuilder sb, string text) {
			sb.Append('"');
			foreach(char c in text) {
				switch(c) {
					case '"': sb.Append("\\\""); break;
					case '\\': sb.Append("\\\\"); break;
					case '\n': sb.Append("\\n"); break;
					case '\r': sb.Append("\\r"); break;
					case '\t': sb.Append("\\t"); break;
					case '<': sb.Append("\\u003c"); break;
					case '>': sb.Append("\\u003e"); break;
					default:
						if(c < ' ') sb.AppendFormat("\\u{0:x4}", (int)c); else sb.Append(c);
						break;
				}
			}
			sb.Append('"');
		}
	}

	public static partial class ReflectionUtils {
		public static bool TryToGetPropertyValue(object obj, string name, out object value) {
			value = null;
			if(obj == null) return false;
			PropertyDescriptor descriptor = TypeDescriptor.GetProperties(obj).Find(name, false);
			if(descriptor == null) return false;
			value = descriptor.GetValue(obj);
			return true;
		}
		public static Type StripNullableType(Type type) { return Nullable.GetUnderlyingType(type) ?? type; }
		public static bool IsSerializable(Type type) { return type.IsSerializable; }
	}

	public static partial class DataUtils {
		public static IList ConvertEnumerableToList(IEnumerable data) {
			ArrayList list = new ArrayList();
			if(data != null) foreach(object item in data) list.Add(item);
			return list;
		}
		// The items a data control binds to: a DataSet's table (or the one DataMember names),
		// an IListSource's list, or the enumerable itself.
		internal static IEnumerable GetDataSourceItems(ASPxDataWebControl control) {
			object source = control.DataSource;
			if(source == null && !string.IsNullOrEmpty(control.DataSourceID) && control.NamingContainer != null) {
				IDataSource dataSourceControl = control.NamingContainer.FindControl(control.DataSourceID) as IDataSource;
				if(dataSourceControl != null) {
					IEnumerable result = null;
					dataSourceControl.GetView(control.DataMember).Select(DataSourceSelectArguments.Empty, data => result = data);
					return result;
				}
			}
			DataSet dataSet = source as DataSet;
			if(dataSet != null && !string.IsNullOrEmpty(control.DataMember) && dataSet.Tables.Contains(control.DataMember))
				return dataSet.Tables[control.DataMember].DefaultView;
			if(source is DataTable)
				return ((DataTable)source).DefaultView;
			if(source is IListSource && !(source is DataSet))
				return ((IListSource)source).GetList();
			return source as IEnumerable;
		}
	}

	// Asks a dynamic object for one member by name.
	public class DxGetMemberBinder : System.Dynamic.GetMemberBinder {
		public DxGetMemberBinder(string name, bool ignoreCase) : base(name, ignoreCase) { }
		public override System.Dynamic.DynamicMetaObject FallbackGetMember(System.Dynamic.DynamicMetaObject target, System.Dynamic.DynamicMetaObject errorSuggestion) {
			return errorSuggestion ?? new System.Dynamic.DynamicMetaObject(
				System.Linq.Expressions.Expression.Throw(System.Linq.Expressions.Expression.Constant(new MissingMemberException(target.LimitType.Name, Name)), typeof(object)),
				System.Dynamic.BindingRestrictions.GetTypeRestriction(target.Expression, target.LimitType));
		}
	}

	public static partial class ColorUtils {
		// Reads a named colour or a #rgb, #rrggbb or #rrggbbaa value.
		public static bool TryParseColor(string text, out Color color) {
			color = Color.Empty;
			if(string.IsNullOrWhiteSpace(text)) return false;
			text = text.Trim();
			if(text.StartsWith("#")) {
				string hex = text.Substring(1);
				if(!Regex.IsMatch(hex, "^[0-9a-fA-F]+$")) return false;
				if(hex.Length == 3)
					hex = new string(new[] { hex[0], hex[0], hex[1], hex[1], hex[2], hex[2] });
				if(hex.Length == 6) {
					color = Color.FromArgb(Convert.ToInt32(hex.Substring(0, 2), 16), Convert.ToInt32(hex.Substring(2, 2), 16), Convert.ToInt32(hex.Substring(4, 2), 16));
					return true;
				}
				if(hex.Length == 8) {
					color = Color.FromArgb(Convert.ToInt32(hex.Substring(6, 2), 16), Convert.ToInt32(hex.Substring(0, 2), 16), Convert.ToInt32(hex.Substring(2, 2), 16), Convert.ToInt32(hex.Substring(4, 2), 16));
					return true;
				}
				return false;
			}
			Color named = Color.FromName(text);
			if(named.IsKnownColor) { color = named; return true; }
			return false;
		}
		// Reads rgb(r, g, b) or rgba(r, g, b, a) with a from 0 to 1; anything else gives Color.Empty.
		public static Color ParseRGBAColor(string text) {
			Match match = Regex.Match(text ?? string.Empty, @"^\s*rgba?\(\s*(\d+)\s*[,\s]\s*(\d+)\s*[,\s]\s*(\d+)\s*(?:[,\s/]\s*([\d.]+))?\s*\)\s*$");
			if(!match.Success) return Color.Empty;
			int alpha = 255;
			if(match.Groups[4].Success)
				alpha = (int)Math.Round(Math.Max(0, Math.Min(1, double.Parse(match.Groups[4].Value, CultureInfo.InvariantCulture))) * 255);
			return Color.FromArgb(alpha, Clamp(match.Groups[1].Value), Clamp(match.Groups[2].Value), Clamp(match.Groups[3].Value));
		}
		static int Clamp(string value) { return Math.Min(255, int.Parse(value, CultureInfo.InvariantCulture)); }
	}
}
