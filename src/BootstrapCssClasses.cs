/*
 * Holds per-part CSS class strings for a Bootstrap web control in a keyed property store and
 * merges them at render time with per-key defaults, the owner control's own CssClass and a
 * design-time marker class. Subclasses add keys through PopulateCssClassesList, fill defaults
 * through PopulateDefaultCssClasses (called from the base constructor) and supply client-side
 * classes through PopulateClientCssClasses. Assign copies values between instances for keys that
 * both sides list.
 */
namespace DevExpress.Web.Bootstrap {
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq;
	using DevExpress.Data;
	using DevExpress.Utils;
	using DevExpress.Web.Internal;

	public abstract class BootstrapCssClasses : PropertiesBase {
		#region Keys
		public const string ControlCssClassKey = "Control";
		#endregion
		public const string DesignModeSystemCssClass = "design";
		public const string ImageSystemCssClass = "image";
		public const string DefaultCursorCssClassName = "dxbs-defc";
		public BootstrapCssClasses(ASPxWebControl control)
			: base(control) {
			OwnerControl = control;
			PopulateDefaultCssClasses(defaultCssClasses);
		}
		protected ASPxWebControl OwnerControl { get; private set; }
		Dictionary<string, string> defaultCssClasses = new Dictionary<string, string>();
		protected string GetCssClass(string key) {
			return GetStringProperty(key, string.Empty);
		}
		protected void SetCssClass(string key, string value) {
			SetStringProperty(key, string.Empty, value);
		}
		protected internal string GetDefaultCssClass(string key) {
			// A missing key and a null entry both give an empty string, so render code can combine
			// the result without checks.
			if (!defaultCssClasses.ContainsKey(key) || defaultCssClasses[key] == null) return string.Empty;
			return defaultCssClasses[key];
		}
		protected virtual void PopulateCssClassesList(List<string> list) {
			list.Add(ControlCssClassKey);
		}
		protected List<string> GetCssClassesList() {
			List<string> list = new List<string>();
			PopulateCssClassesList(list);
			return list;
		}
		protected virtual void PopulateDefaultCssClasses(Dictionary<string, string> cssClasses) {
		}
		#region Main Properties
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[DevExpressWebBootstrapLocalizedDescription("BootstrapCssClassesControl")]
		[LocalizableAttribute(false)]
		[AutoFormatEnable]
		public virtual string Control {
			get { return ControlInternal; }
			set { ControlInternal = value; }
		}
		protected string ControlInternal {
			get {
				if (OwnerControl == null) return string.Empty;
				// The Control key is not kept in the property store; it reads and writes the
				// owner's CssClass through a cast to WebControl, and gives empty with no owner.
				return  ((System.Web.UI.WebControls.WebControl)OwnerControl).CssClass;
			}
			set {
				if (OwnerControl != null)
					((System.Web.UI.WebControls.WebControl)OwnerControl).CssClass = value;
			}
		}
		protected string ControlDesignMode {
			get {
				// Adds the marker only while the owner is in design mode, so rendered output at
				// run time never carries it.
				if (OwnerControl == null || !OwnerControl.DesignMode) return string.Empty;
				return DesignModeSystemCssClass;
			}
		}
		#endregion
		public override void Assign(PropertiesBase source) {
			var sourceCssClasses = source as BootstrapCssClasses;
			if (sourceCssClasses != null) {
				Control = sourceCssClasses.Control;
				var sourceKeys = sourceCssClasses.GetCssClassesList();
				var keys = GetCssClassesList();
				foreach (var key in keys) {
					// Control was copied just above through the owner's CssClass; keys that only
					// this instance lists keep their current values.
					if(key == ControlCssClassKey) continue;
					if(sourceKeys.Contains(key))
						SetCssClass(key, sourceCssClasses.GetCssClass(key));
				}
			}
		}
		#region Rendering
		protected internal string GetCssClassForRender(string key) {
			return GetCssClassForRender(key, false, true);
		}
		protected internal string GetControlCssClassForRender() {
			return GetCssClassForRender(ControlCssClassKey, true, true);
		}
		protected internal string GetControlCssClassForRender(string key) {
			return GetCssClassForRender(key, true, true);
		}
		/// <summary>
		/// Icon classes skip the default whenever a value is set, so a custom icon class replaces
		/// the default icon class rather than adding to it.
		/// </summary>
		protected internal string GetIconCssClassForRender(string key) {
			return GetCssClassForRender(key, false, false);
		}
		protected virtual string GetCssClassForRender(string key, bool useControlCssClass, bool useWithDefault) {
			string defaultValue = GetDefaultCssClass(key);
			string value = GetCssClass(key);
			// With useWithDefault false and a stored value "x", only "x" is returned; with default
			// "btn", value "x", owner class "c" outside design mode and control classes on, "btn",
			// "x", "c" and an empty marker go to CombineCssClasses.
			if (useWithDefault || string.IsNullOrEmpty(value)) {
				var combinedCssClass = new List<string>() { defaultValue, value };
				if (useControlCssClass) {
					combinedCssClass.Add(ControlInternal);
					combinedCssClass.Add(ControlDesignMode);
				}
				return RenderUtils.CombineCssClasses(combinedCssClass.ToArray());
			} else {
				return value;
			}
		}
		#endregion
		#region Client CssClasses
		protected internal IDictionary<string, string> GetClientCssClasses() {
			var dictionary = new Dictionary<string, string>();
			PopulateClientCssClasses(dictionary);
			// Keeps only entries with a non-empty class, so unset parts are not sent to the
			// client.
			dictionary = dictionary.Where(i => !string.IsNullOrEmpty(i.Value)).ToDictionary(x => x.Key, x => x.Value);
			return dictionary;
		}
		protected virtual void PopulateClientCssClasses(Dictionary<string, string> dictionary) {
		}
		#endregion
	}
	public class BootstrapCallbackPanelCssClasses : BootstrapCssClasses {
		public BootstrapCallbackPanelCssClasses(ASPxWebControl control)
			: base(control) { }
	}
}
