using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// Common base of the Bootstrap menu and toolbar: owns the Bootstrap CSS classes, registers the
	/// Bootstrap system CSS and scripts, and binds the icon and begin-group fields of data items.
	/// </summary>
	[ToolboxItem(false)]
	public abstract class BootstrapMenuBase : ASPxMenuBase, IBootstrapMenuCssClassesOwner {
		protected internal const string BSMenuScriptResourceName = "DevExpress.Web.Bootstrap.Scripts.Menu.js";
		public const string DefaultIconCssClassFieldName = "IconCssClass";
		public const string DefaultBeginGroupFieldName = "BeginGroup";
		BootstrapMenuCssClassesBase cssClasses;

		public BootstrapMenuBase()
			: base() {
		}
		protected internal BootstrapMenuCssClassesBase CssClassesInternal {
			get {
				if(cssClasses == null)
					cssClasses = CreateCssClasses();
				return cssClasses;
			}
		}
		protected abstract BootstrapMenuCssClassesBase CreateCssClasses();
		BootstrapMenuCssClassesBase IBootstrapMenuCssClassesOwner.CssClasses { get { return CssClassesInternal; } }

		/// <summary>
		/// The data field an item's icon CSS class is bound from; "IconCssClass" when none is named.
		/// </summary>
		[Category("Data"), DefaultValue(""), Localizable(false), AutoFormatDisable]
		public string IconCssClassField {
			get { return GetStringProperty("IconCssClassField", string.Empty); }
			set { SetStringProperty("IconCssClassField", string.Empty, value); }
		}
		/// <summary>
		/// The data field an item's BeginGroup is bound from; "BeginGroup" when none is named.
		/// </summary>
		[Category("Data"), DefaultValue(""), Localizable(false), AutoFormatDisable]
		public string BeginGroupField {
			get { return GetStringProperty("BeginGroupField", string.Empty); }
			set { SetStringProperty("BeginGroupField", string.Empty, value); }
		}
		/// <summary>
		/// Bound items read their fields through BootstrapMenuDataFields, which the project's
		/// DataBindItemProperties overrides cast to.
		/// </summary>
		protected override MenuDataFields CreateDataFields() {
			return new BootstrapMenuDataFields();
		}
		protected override void FillDataFields(MenuDataFields dataFields) {
			base.FillDataFields(dataFields);
			BootstrapMenuDataFields bsDataFields = dataFields as BootstrapMenuDataFields;
			if(bsDataFields != null) {
				bsDataFields.iconCssClassFieldName = string.IsNullOrEmpty(IconCssClassField) ? DefaultIconCssClassFieldName : IconCssClassField;
				bsDataFields.beginGroupFieldName = string.IsNullOrEmpty(BeginGroupField) ? DefaultBeginGroupFieldName : BeginGroupField;
			}
		}
		/// <summary>
		/// The description that accessible rendering gives the menu's root element.
		/// </summary>
		protected internal string GetAccessibilityDescriptionText() {
			return GetAccessibilityMenuDescriptionText();
		}
		public override void RegisterStyleSheets() {
			BootstrapRenderUtils.RegisterSystemCss(Page, DesignMode);
		}
		/// <summary>
		/// Bootstrap base scripts come before the menu script, which builds on them.
		/// </summary>
		protected override void RegisterIncludeScripts() {
			base.RegisterIncludeScripts();
			BootstrapRenderUtils.RegisterBaseScripts(Page);
			RegisterIncludeScript(typeof(BootstrapMenuBase), BSMenuScriptResourceName);
		}
		/// <summary>
		/// The client gets only the CSS classes that are set.
		/// </summary>
		protected override void GetCreateClientObjectProperties(IDictionary properties) {
			base.GetCreateClientObjectProperties(properties);
			IDictionary<string, string> clientCssClasses = CssClassesInternal.GetClientCssClasses();
			if(clientCssClasses.Count > 0)
				properties["cssClasses"] = clientCssClasses;
		}
		protected override IStateManager[] GetStateManagedObjects() {
			return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), CssClassesInternal);
		}
	}
}
