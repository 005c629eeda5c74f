// Stand-in for the outside web-control framework: the web control base classes, their life cycle
// (create the hierarchy, prepare it, render it, then the client object script) and the licence check.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Internal;

namespace DevExpress.Utils {
	public enum DefaultBoolean { True, False, Default }
	[AttributeUsage(AttributeTargets.Class)]
	public class ToolboxTabNameAttribute : Attribute {
		public ToolboxTabNameAttribute(string tabName) { TabName = tabName; }
		public string TabName { get; private set; }
	}
}

namespace DevExpress.Web {
	[AttributeUsage(AttributeTargets.All)]
	public class AutoFormatEnableAttribute : Attribute { }
	[AttributeUsage(AttributeTargets.All)]
	public class AutoFormatDisableAttribute : Attribute { }
	[AttributeUsage(AttributeTargets.Class)]
	public class DXWebToolboxItemAttribute : Attribute {
		public DXWebToolboxItemAttribute(bool visible) { Visible = visible; }
		public bool Visible { get; private set; }
	}
	public class ToolboxBitmapAccess { }

	// The shared life cycle: EnsureChildControls builds the hierarchy (CreateControlHierarchy),
	// rendering prepares it (PrepareControlHierarchy) and writes the root tag, when there is one,
	// around the children.
	public abstract partial class HierarchyWebControl : WebControl {
		protected HierarchyWebControl() { }
		protected HierarchyWebControl(HtmlTextWriterTag tag) : base(tag) { }
		public new bool DesignMode { get { return Site != null && Site.DesignMode; } }
		protected virtual bool HasRootTag() { return false; }
		protected virtual void ClearControlFields() { }
		protected virtual void CreateControlHierarchy() { }
		protected virtual void PrepareControlHierarchy() { }
		protected override void CreateChildControls() {
			Controls.Clear();
			ClearControlFields();
			CreateControlHierarchy();
		}
		protected internal void ResetControlHierarchy() {
			ChildControlsCreated = false;
		}
		protected override void OnPreRender(EventArgs e) {
			EnsureChildControls();
			base.OnPreRender(e);
		}
		protected override void Render(HtmlTextWriter writer) {
			EnsureChildControls();
			PrepareControlHierarchy();
			if(HasRootTag())
				base.Render(writer);
			else
				RenderChildren(writer);
		}
	}

	// A web control of the framework: settings in view state, a client object created by script.
	public partial class ASPxWebControl : HierarchyWebControl, IPropertiesOwner, IWebControlObject {
		public ASPxWebControl() { }
		protected internal string ClientInstanceNameInternal {
			get { return (string)ViewState["ClientInstanceName"] ?? string.Empty; }
			set { ViewState["ClientInstanceName"] = value; }
		}
		protected internal object GetObjectProperty(string key, object defaultValue) { return ViewState[key] ?? defaultValue; }
		protected internal void SetObjectProperty(string key, object defaultValue, object value) {
			if(Equals(value, defaultValue)) ViewState.Remove(key); else ViewState[key] = value;
		}
		protected internal bool GetBoolProperty(string key, bool defaultValue) { return (bool)GetObjectProperty(key, defaultValue); }
		protected internal void SetBoolProperty(string key, bool defaultValue, bool value) { SetObjectProperty(key, defaultValue, value); }
		protected internal int GetIntProperty(string key, int defaultValue) { return (int)GetObjectProperty(key, defaultValue); }
		protected internal void SetIntProperty(string key, int defaultValue, int value) { SetObjectProperty(key, defaultValue, value); }
		protected internal string GetStringProperty(string key, string defaultValue) { return (string)GetObjectProperty(key, defaultValue); }
		protected internal void SetStringProperty(string key, string defaultValue, string value) { SetObjectProperty(key, defaultValue, value); }
		protected internal object GetEnumProperty(string key, object defaultValue) { return GetObjectProperty(key, defaultValue); }
		protected internal void SetEnumProperty(string key, object defaultValue, object value) { SetObjectProperty(key, defaultValue, value); }
		protected internal decimal GetDecimalProperty(string key, decimal defaultValue) { return (decimal)GetObjectProperty(key, defaultValue); }
		protected internal void SetDecimalProperty(string key, decimal defaultValue, decimal value) { SetObjectProperty(key, defaultValue, value); }

		void IPropertiesOwner.Changed(PropertiesBase properties) { LayoutChanged(); }
		public virtual void LayoutChanged() { ResetControlHierarchy(); }
		public virtual void TemplatesChanged() { LayoutChanged(); }
		public bool IsDesignMode() { return DesignMode; }
		public bool IsLoading() { return false; }
		public bool IsRendering() { return false; }

		protected virtual string GetClientObjectClassName() { return string.Empty; }
		protected virtual bool HasClientInitialization() { return !string.IsNullOrEmpty(GetClientObjectClassName()); }
		protected virtual void GetCreateClientObjectProperties(IDictionary properties) { }
		protected virtual void GetCreateClientObjectPropertiesScript(StringBuilder stb, string localVarName, string clientName) {
			Hashtable properties = new Hashtable();
			GetCreateClientObjectProperties(properties);
			List<string> keys = new List<string>();
			foreach(object key in properties.Keys) keys.Add((string)key);
			keys.Sort(StringComparer.Ordinal);
			foreach(string key in keys)
				stb.AppendFormat("{0}.{1} = {2};\n", localVarName, key, HtmlConvertor.ToJSON(properties[key]));
		}
		protected internal virtual string GetPostponedStartupScript() { return string.Empty; }
		protected internal string GetClientObjectScript() {
			StringBuilder stb = new StringBuilder();
			if(HasClientInitialization()) {
				string clientName = string.IsNullOrEmpty(ClientInstanceNameInternal) ? ClientID : ClientInstanceNameInternal;
				stb.AppendFormat("var dxo = new {0}('{1}');\n", GetClientObjectClassName(), ClientID);
				stb.AppendFormat("dxo.clientName = '{0}';\n", clientName);
				GetCreateClientObjectPropertiesScript(stb, "dxo", clientName);
			}
			stb.Append(GetPostponedStartupScript());
			return stb.ToString();
		}
		protected override void Render(HtmlTextWriter writer) {
			base.Render(writer);
			if(DesignMode) return;
			string script = GetClientObjectScript();
			if(script.Length > 0)
				writer.Write("<script id=\"dxss_" + ClientID + "\" type=\"text/javascript\">\n" + script + "</script>");
		}
	}

	// A render control of the framework: part of a control's hierarchy, no client object of its own.
	public partial class ASPxInternalWebControl : HierarchyWebControl {
		public ASPxInternalWebControl() { }
		public ASPxInternalWebControl(HtmlTextWriterTag tag) : base(tag) { }
	}

	// A web control bound to a data source: DataBind hands the items to PerformDataBinding.
	public partial class ASPxDataWebControl : ASPxWebControl {
		public virtual object DataSource { get; set; }
		public virtual string DataSourceID {
			get { return GetStringProperty("DataSourceID", string.Empty); }
			set { SetStringProperty("DataSourceID", string.Empty, value); }
		}
		public virtual string DataMember {
			get { return GetStringProperty("DataMember", string.Empty); }
			set { SetStringProperty("DataMember", string.Empty, value); }
		}
		protected internal bool EncodeHtml {
			get { return GetBoolProperty("EncodeHtml", true); }
			set { SetBoolProperty("EncodeHtml", true, value); }
		}
		public override void DataBind() {
			OnDataBinding(EventArgs.Empty);
			PerformDataBinding(DataUtils.GetDataSourceItems(this));
			ResetControlHierarchy();
		}
		protected virtual void PerformDataBinding(IEnumerable data) { }
	}
}

namespace DevExpress.Web.Internal {
	// The framework's licence check: no licence is installed for this stand-in, so it always refuses.
	public static class LicenseUtils {
		public static void ValidateLicense(Type type) {
			throw new LicenseException(type, null, "No licence is installed for " + type.FullName + ".");
		}
	}
}
