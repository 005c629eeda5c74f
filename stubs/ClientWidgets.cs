// Stand-in for the outside web-control framework: the client widget base (the data control that
// binds its source and hands options and data to a client widget), the JSON custom-object support
// the widget options rely on, and the design-time helpers of the client widgets.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using DevExpress.Utils;
using DevExpress.Web.Internal;

namespace System.ComponentModel {
	// Marks a property that holds a URL, so an auto format resolves it.
	[AttributeUsage(AttributeTargets.All)]
	public class AutoFormatUrlPropertyAttribute : Attribute { }
}

namespace DevExpress.Web.Internal {
	// An object that writes itself to JSON as an object of named properties.
	public interface IJSONCustomObject {
		int PropertiesCount { get; }
		string GetPropertyName(int index);
		object GetPropertyValue(int index);
	}

	public static partial class CommonUtils {
		// The value converted to the type (strings are read in the invariant culture); null and
		// empty text give null. A value that does not convert throws when throwOnError is set and
		// is returned as it is otherwise.
		public static object ConvertToType(object value, Type type, bool throwOnError) {
			if(value == null || type == null || type == typeof(object) || type.IsInstanceOfType(value))
				return value;
			if(value is string && ((string)value).Length == 0)
				return null;
			try {
				return ConvertValue(value, ReflectionUtils.StripNullableType(type));
			} catch(Exception e) {
				if(e is FormatException || e is InvalidCastException || e is OverflowException || e is ArgumentException) {
					if(throwOnError) throw;
					return value;
				}
				throw;
			}
		}
		// The value converted to the type; a value that does not convert throws an
		// ArgumentException that names the property.
		public static object GetConvertedArgumentValue(object value, Type type, string propertyName) {
			try {
				return ConvertToType(value, type, true);
			} catch(Exception e) {
				throw new ArgumentException(string.Format("The '{0}' value cannot be converted to {1}.", value, type), propertyName, e);
			}
		}
		// Equal values; with compareAsText set, values of different types are equal when their
		// invariant texts are.
		public static bool AreEqual(object value1, object value2, bool compareAsText) {
			if(Equals(value1, value2)) return true;
			if(!compareAsText || value1 == null || value2 == null) return false;
			return ValueToString(value1) == ValueToString(value2);
		}
		static object ConvertValue(object value, Type type) {
			System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.InvariantCulture;
			string text = value as string;
			if(text != null) {
				if(type == typeof(DateTime)) return DateTime.Parse(text, culture);
				if(type == typeof(Guid)) return new Guid(text);
				if(type == typeof(TimeSpan)) return TimeSpan.Parse(text, culture);
				if(type.IsEnum) return Enum.Parse(type, text, true);
			}
			if(type.IsEnum) return Enum.ToObject(type, value);
			return Convert.ChangeType(value, type, culture);
		}
	}

	public static partial class ViewStateUtils {
		// The state-managed objects of a base class followed by the given ones.
		public static IStateManager[] GetMergedStateManagedObjects(IStateManager[] baseObjects, params IStateManager[] objects) {
			List<IStateManager> result = new List<IStateManager>();
			if(baseObjects != null) result.AddRange(baseObjects);
			if(objects != null) result.AddRange(objects);
			return result.ToArray();
		}
	}

	public static partial class UrlResolver {
		// Resolves an application-relative URL ("~/...") against the application path.
		public static string ResolveUrl(string url) {
			if(string.IsNullOrEmpty(url) || !url.StartsWith("~"))
				return url;
			string appPath = HttpRuntime.AppDomainAppVirtualPath;
			if(string.IsNullOrEmpty(appPath))
				appPath = "/";
			string rest = url.Substring(1).TrimStart('/');
			return appPath.TrimEnd('/') + "/" + rest;
		}
	}

	// Client library registration: the stand-in writes no client files.
	public static partial class RegistrationUtils {
		public static void RegisterGlobalizeScript(Page page) { }
		public static void RegisterDevExtremeBaseScript(Page page, Type type) { }
	}

	// Culture data for the client formatting library: the stand-in ships none, so it hands out
	// empty data sets.
	public static partial class CldrDataUtils {
		public static string GetSupplementalJson() { return "{}"; }
		public static string GetCldrDataJson(string cultureName, string twoLetterLanguageName) { return "{}"; }
	}
}

// Namespaces that the chart files import although nothing they use lives there.
namespace DevExpress.Utils.Text { internal static class ClientWidgetsNamespaceMarker { } }
namespace DevExpress.Utils.Localization { internal static class ClientWidgetsNamespaceMarker { } }
namespace DevExpress.Web.Bootstrap.HtmlClasses { internal static class ClientWidgetsNamespaceMarker { } }
namespace DevExpress.Web.Bootstrap.Customization { internal static class ClientWidgetsNamespaceMarker { } }
namespace DevExpress.Web.ASPxThemes { internal static class ClientWidgetsNamespaceMarker { } }
namespace DevExpress.Data.Utils.ServiceModel { internal static class ClientWidgetsNamespaceMarker { } }

namespace DevExpress.Web.Design {
	// Settings whose properties the designer edits on behalf of their owner.
	public interface IDesignTimePropertiesOwner { }
}

namespace DevExpress.Web.Internal {
	// Reads a type chosen among the supported ones by its name and writes its name back.
	public partial class TypeTypeConverter : TypeConverter {
		protected virtual Type[] GetSupportedTypes() { return new Type[] { typeof(object) }; }
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) {
			return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
		}
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) {
			return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
		}
		public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value) {
			string text = value as string;
			if(text != null) {
				text = text.Trim();
				if(text.Length == 0) return null;
				foreach(Type type in GetSupportedTypes())
					if(type.FullName == text || type.Name == text) return type;
				throw new FormatException(string.Format("'{0}' is not a supported type.", text));
			}
			return base.ConvertFrom(context, culture, value);
		}
		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType) {
			if(destinationType == typeof(string))
				return value is Type ? ((Type)value).FullName : string.Empty;
			return base.ConvertTo(context, culture, value, destinationType);
		}
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return true; }
		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) { return true; }
		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) {
			return new StandardValuesCollection(GetSupportedTypes());
		}
	}
	// A value typed in markup as text: the text is kept as the value, and any value is written as
	// its invariant text.
	public partial class StringToObjectTypeConverter : TypeConverter {
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) {
			return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
		}
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) {
			return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
		}
		public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value) {
			if(value is string) return value;
			return base.ConvertFrom(context, culture, value);
		}
		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType) {
			if(destinationType == typeof(string))
				return value == null ? string.Empty : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}

namespace DevExpress.Web.WebClientUIControl.Internal {
	// Lets a page supply the control shown in place of a client widget at design time.
	public class DesignModeControlEventArgs : EventArgs {
		public DesignModeControlEventArgs() { }
		public Control DesignModeControl { get; set; }
	}
	// The icon of a client widget on the design surface, an embedded resource.
	public abstract partial class ClientControlsDesignModeImages {
		protected abstract string IconName { get; }
		protected virtual Type GetResourceType() { return GetType(); }
		protected virtual string GetResourceImagePath() { return string.Empty; }
	}
	// The title and description of a client widget on the design surface.
	public partial class ClientControlsDesignModeInfo {
		public ClientControlsDesignModeInfo(string title, string description) {
			Title = title;
			Description = description;
		}
		public string Title { get; private set; }
		public string Description { get; private set; }
	}
	public partial class ClientControlsDesignModeControlInfo<TImages> : ClientControlsDesignModeInfo where TImages : ClientControlsDesignModeImages, new() {
		public ClientControlsDesignModeControlInfo(string title, string description) : base(title, description) { }
	}
}

namespace DevExpress.Web {
	// Members of the web control base that the client widgets use: the script of the client
	// libraries.
	public partial class ASPxWebControl {
		protected void RegisterJQueryScript(Page page) { }
	}

	// Collection members the chart collections use: their items as a list, batched updates, copying
	// and the hook that runs after an item is inserted.
	public partial class Collection {
		int updateCount;
		protected internal List<CollectionItem> CollectionItems { get { return Items; } }
		public void BeginUpdate() { updateCount++; }
		public void EndUpdate() {
			if(updateCount > 0 && --updateCount == 0)
				Changed();
		}
		public void CopyTo(Array array, int index) { ((ICollection)Items).CopyTo(array, index); }
		// A new item of the same type with the settings of the given one.
		protected internal CollectionItem CloneItem(CollectionItem item) {
			CollectionItem clone = (CollectionItem)Activator.CreateInstance(item.GetType());
			clone.Assign(item);
			return clone;
		}
	}

	// An item owns settings objects (they report changes through it) and collections (they reach
	// the control through it).
	public partial class CollectionItem : IPropertiesOwner, IWebControlObject {
		void IPropertiesOwner.Changed(PropertiesBase properties) { Changed(); }
		bool IWebControlObject.IsDesignMode() { return Owner != null && Owner.IsDesignMode(); }
		bool IWebControlObject.IsLoading() { return Owner != null && Owner.IsLoading(); }
		bool IWebControlObject.IsRendering() { return Owner != null && Owner.IsRendering(); }
		void IWebControlObject.LayoutChanged() { LayoutChanged(); }
		void IWebControlObject.TemplatesChanged() {
			if(Owner != null) Owner.TemplatesChanged();
		}
	}

	// The client widget base: its appearance settings, and the data schema the control hands to
	// the settings that name data fields.
	public partial class ASPxDataWebControl : IDataSourceViewSchemaAccessor {
		object dataSourceViewSchema;

		// Appearance settings of the control that the client widgets hide: stored, not rendered.
		BackgroundImage backgroundImage;
		BorderWrapper border;
		Border borderLeft, borderTop, borderRight, borderBottom;
		DisabledStyle disabledStyle;
		LoadingPanelStyle loadingPanelStyle;
		ImageProperties loadingPanelImage;

		public virtual string Theme {
			get { return GetStringProperty("Theme", string.Empty); }
			set { SetStringProperty("Theme", string.Empty, value); }
		}
		public virtual string CssFilePath {
			get { return GetStringProperty("CssFilePath", string.Empty); }
			set { SetStringProperty("CssFilePath", string.Empty, value); }
		}
		public virtual string CssPostfix {
			get { return GetStringProperty("CssPostfix", string.Empty); }
			set { SetStringProperty("CssPostfix", string.Empty, value); }
		}
		public virtual string Cursor {
			get { return GetStringProperty("Cursor", string.Empty); }
			set { SetStringProperty("Cursor", string.Empty, value); }
		}
		public virtual BackgroundImage BackgroundImage { get { return backgroundImage ?? (backgroundImage = new BackgroundImage()); } }
		public virtual BorderWrapper Border { get { return border ?? (border = new BorderWrapper()); } }
		public virtual Border BorderLeft { get { return borderLeft ?? (borderLeft = new Border()); } }
		public virtual Border BorderTop { get { return borderTop ?? (borderTop = new Border()); } }
		public virtual Border BorderRight { get { return borderRight ?? (borderRight = new Border()); } }
		public virtual Border BorderBottom { get { return borderBottom ?? (borderBottom = new Border()); } }
		public virtual DisabledStyle DisabledStyle { get { return disabledStyle ?? (disabledStyle = new DisabledStyle()); } }
		public LoadingPanelStyle LoadingPanelStyle { get { return loadingPanelStyle ?? (loadingPanelStyle = new LoadingPanelStyle()); } }
		public ImageProperties LoadingPanelImage { get { return loadingPanelImage ?? (loadingPanelImage = new ImageProperties(this)); } }
		public bool Native {
			get { return GetBoolProperty("Native", false); }
			set { SetBoolProperty("Native", false, value); }
		}
		public ImagesBase ParentImages { get; set; }
		public StylesBase ParentStyles { get; set; }

		protected internal bool IsBoundUsingDataSourceID() { return !string.IsNullOrEmpty(DataSourceID); }

		object IDataSourceViewSchemaAccessor.DataSourceViewSchema {
			get { return dataSourceViewSchema; }
			set { dataSourceViewSchema = value; }
		}
	}
}
