/*
 * Hosts a form layout that renders with Bootstrap markup while reusing the inherited layout
 * engine. Its settings, items and client events are retyped as Bootstrap variants by delegating to
 * a properties object it creates itself, and most inherited appearance properties are hidden from
 * designers and serialization. During data binding, each public property of a data item whose type
 * the nested-control helper accepts becomes a layout item. Rendering goes through a single child
 * control, its own script resource and the shared Bootstrap stylesheet, and its CSS class settings
 * travel in view state with the inherited state objects.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Security.Permissions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Utils;
using DevExpress.Web;
using DevExpress.Web.Bootstrap;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	[
	DXWebToolboxItem(true),
	LicenseProvider(typeof(BootstrapLicenseProvider)),
	Designer("DevExpress.Web.Bootstrap.Design.BootstrapFormLayoutDesigner, DevExpress.Web.Bootstrap.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a"),
	ToolboxTabName("DX.17.2: Bootstrap Controls")
	]
	public class BootstrapFormLayout : ASPxFormLayout, ISimpleRenderControl {
		/// <summary>
		/// Embedded script resource name, registered in RegisterIncludeScripts after the inherited
		/// and shared Bootstrap scripts.
		/// </summary>
		protected internal const string BSFormLayoutScriptResourceName = "DevExpress.Web.Bootstrap.Scripts.FormLayout.js";
		/// <summary>
		/// Created lazily by CssClasses and added to view state tracking through
		/// GetStateManagedObjects.
		/// </summary>
		private BootstrapFormLayoutCssClasses cssClasses;
		public BootstrapFormLayout()
			: base() {
			// License validation runs on every instantiation, including design-time creation.
			LicenseUtils.ValidateLicense(typeof(BootstrapFormLayout));
		}
		public override void RegisterStyleSheets() {
			// Replaces the inherited stylesheet registration entirely, so only the shared
			// Bootstrap system CSS is registered for this control.
			BootstrapRenderUtils.RegisterSystemCss(Page, DesignMode);
		}
		#region Properties Hidden
		/// <summary>
		/// Each property in this region keeps the inherited value but is hidden from the property
		/// grid, IntelliSense and designer serialization. Getter-only overrides expose no setter
		/// here, and the new members hide the base ones rather than overriding them.
		/// </summary>
		[
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public override Color BackColor {
			get { return base.BackColor; }
			set { base.BackColor = value; }
		}
		[
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public override BackgroundImage BackgroundImage {
			get { return base.BackgroundImage; }
		}
		[
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public override BorderWrapper Border {
			get { return base.Border; }
		}
		[
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public override Border BorderBottom {
			get { return base.BorderBottom; }
		}
		[
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public override Border BorderLeft { 
			get { return base.BorderLeft; }
		}
		[
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public override Border BorderRight {
			get { return base.BorderRight; }
		}
		[
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public override Border BorderTop {
			get { return base.BorderTop; }
		}
		[
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public override Paddings Paddings {
			get { return base.Paddings; }
		}
		[
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public override FontInfo Font {
			get { return base.Font; }
		}
		[
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public override Color ForeColor {
			get { return base.ForeColor; }
			set { base.ForeColor = value; }
		}
		[
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Localizable(false)
		]
		public override string CssClass {
			get { return base.CssClass; }
			set { base.CssClass = value; }
		}
		[
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public override string Cursor {
			get { return base.Cursor; }
			set { base.Cursor = value; }
		}
		[
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public override string Theme {
			get { return base.Theme; }
			set { base.Theme = value; }
		}
		[
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public override FormLayoutStyles Styles {
			get { return base.Styles; }
		}
		[
		Browsable(false), 
		EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public override bool AccessibilityCompliant {
			get { return base.AccessibilityCompliant; }
		}
		[
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public DefaultBoolean RightToLeft {
			get { return base.RightToLeft; }
			set { base.RightToLeft = value; }
		}
		[
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public override bool AlignItemCaptions {
			get { return base.AlignItemCaptions; }
		}
		[
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public override bool AlignItemCaptionsInAllGroups {
			get { return base.AlignItemCaptionsInAllGroups; }
		}
		[
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public override int LeftAndRightCaptionsWidth {
			get { return base.LeftAndRightCaptionsWidth; }
		}
		[
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public override Unit NestedControlWidth {
			get { return base.NestedControlWidth; }
		}
		[
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public new FormLayoutAdaptivitySettings SettingsAdaptivity {
			get { return base.SettingsAdaptivity; }
		}
		[
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public new bool UseDefaultPaddings {
			get { return base.UseDefaultPaddings; }
		}
		[
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public new Unit Height { 
			get { return base.Height; } 
			set { base.Height = value; } 
		}
		[
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public new ImagesBase ParentImages { 
			get { return base.ParentImages; } 
			set { base.ParentImages = value; } 
		}
		[
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public new StylesBase ParentStyles { 
			get { return base.ParentStyles; } 
			set { base.ParentStyles = value; } 
		}
		#endregion
		#region Properties Obsolete
		/// <summary>
		/// Hidden from designers and serialization, but still readable and writable in code through
		/// the base value.
		/// </summary>
		[
		Browsable(false), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never)
		]
		public new int ColCount {
			get { return base.ColCount; }
			set { base.ColCount = value; }
		}
		#endregion
		#region Properties
		[
		PersistenceMode(PersistenceMode.InnerProperty),
		AutoFormatEnable,
		Category("Appearance"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		DevExpressWebBootstrapLocalizedDescription("BootstrapFormLayoutCssClasses")
		]
		public new virtual BootstrapFormLayoutCssClasses CssClasses {
			// Built on first access with this control as owner, so markup and view state restore
			// into the same instance.
			get {
				if(cssClasses == null)
					cssClasses = new BootstrapFormLayoutCssClasses(this);
				return cssClasses;
			}
		}
		[
		AutoFormatEnable,
		Category("Layout"),
		DefaultValue(FormLayoutType.Horizontal), 
		]
		public FormLayoutType LayoutType {
			// Stored on the Bootstrap properties object rather than on the control, so it follows
			// whatever Properties holds.
			get { return Properties.LayoutType; }
			set { Properties.LayoutType = value; }
		}
		[
		AutoFormatEnable,
		Category("Layout"),
		PersistenceMode(PersistenceMode.InnerProperty),
		NotifyParentProperty(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		DevExpressWebBootstrapLocalizedDescription("BootstrapFormLayoutSettingsItemCaptions")
		]
		public new BootstrapLayoutItemCaptionSettings SettingsItemCaptions {
			// The cast assumes the root group was built from BootstrapFormLayoutProperties; any
			// other settings type at the root throws InvalidCastException here. The same holds for
			// SettingsItemHelpTexts and SettingsItems below.
			get { return (BootstrapLayoutItemCaptionSettings)Root.SettingsItemCaptions; }
		}
		[
		AutoFormatEnable,
		Category("Layout"),
		PersistenceMode(PersistenceMode.InnerProperty),
		NotifyParentProperty(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		DevExpressWebBootstrapLocalizedDescription("BootstrapFormLayoutSettingsItemHelpTexts")
		]
		public new BootstrapLayoutItemHelpTextSettings SettingsItemHelpTexts {
			get { return (BootstrapLayoutItemHelpTextSettings)Root.SettingsItemHelpTexts; }
		}
		[
		AutoFormatEnable,
		Category("Layout"),
		PersistenceMode(PersistenceMode.InnerProperty),
		NotifyParentProperty(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		DevExpressWebBootstrapLocalizedDescription("BootstrapFormLayoutSettingsItems")
		]
		public BootstrapLayoutGroupItemSettings SettingsItems {
			get { return (BootstrapLayoutGroupItemSettings)Root.SettingsItems; }
		}
		[
		AutoFormatEnable,
		Category("Misc"),
		PersistenceMode(PersistenceMode.InnerProperty),
		NotifyParentProperty(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		DevExpressWebBootstrapLocalizedDescription("BootstrapFormLayoutItems"),
		MergableProperty(false)
		]
		public new BootstrapLayoutItemCollection Items {
			// Returns the Bootstrap-typed collection from Properties, hiding the inherited Items
			// of the base layout type.
			get { return Properties.Items; }
		}
		#endregion
		#region Events
		[
		Category("Data"),
		DevExpressWebBootstrapLocalizedDescription("BootstrapFormLayoutLayoutItemDataBinding")
		]
		public new event BootstrapLayoutItemDataBindingEventHandler LayoutItemDataBinding {
			// Handlers are stored under the inherited event key, so OnLayoutItemDataBinding finds
			// them only if they are of the Bootstrap delegate type.
			add { Events.AddHandler(EventLayoutItemDataBinding, value); }
			remove { Events.RemoveHandler(EventLayoutItemDataBinding, value); }
		}
		[
		Category("Data"),
		DevExpressWebBootstrapLocalizedDescription("BootstrapFormLayoutLayoutItemDataBound")
		]
		public new event BootstrapLayoutItemDataBoundEventHandler LayoutItemDataBound {
			add { Events.AddHandler(EventLayoutItemDataBound, value); }
			remove { Events.RemoveHandler(EventLayoutItemDataBound, value); }
		}
		#endregion
		protected internal new BootstrapFormLayoutProperties Properties {
			// Valid only because CreateProperties returns a BootstrapFormLayoutProperties;
			// otherwise this cast would fail.
			get { return (BootstrapFormLayoutProperties)base.Properties; }
		}
		protected internal override FormLayoutProperties CreateProperties() {
			return new BootstrapFormLayoutProperties(this);
		}
		/// <summary>
		/// Layout items created by the inherited logic, such as those added during data binding,
		/// are Bootstrap items.
		/// </summary>
		protected override LayoutItem CreateNewLayoutItem() {
			return new BootstrapLayoutItem();
		}
		/// <summary>
		/// Builds one flat item per accepted property. For example, a data item with a string Name
		/// and a List&lt;int&gt; Tags yields an item for Name only, because List&lt;int&gt; is
		/// neither a mapped type nor a value type.
		/// </summary>
		protected override void CreatePlainLayoutByData(object dataItem) {
			PropertyDescriptorCollection propertyDescriptors = TypeDescriptor.GetProperties(dataItem);
			foreach(PropertyDescriptor propertyDescriptor in propertyDescriptors) {
				if(BootstrapNestedControlHelper.IsAllowedDataType(propertyDescriptor.PropertyType))
					AddNewLayoutItem(propertyDescriptor);
			}
		}
		/// <summary>
		/// The base implementation is not called. When a handler exists, it receives a new
		/// Bootstrap args object wrapping the same LayoutItem, not the caller's instance.
		/// </summary>
		protected override void OnLayoutItemDataBinding(LayoutItemDataBindingEventArgs e) {
			BootstrapLayoutItemDataBindingEventHandler handler = Events[EventLayoutItemDataBinding] as BootstrapLayoutItemDataBindingEventHandler;
			if(handler != null) {
				e = new BootstrapLayoutItemDataBindingEventArgs(e.LayoutItem);
				handler(this, (BootstrapLayoutItemDataBindingEventArgs)e);
			}
		}
		/// <summary>
		/// Same pattern as OnLayoutItemDataBinding, also carrying the nested control value into the
		/// Bootstrap args.
		/// </summary>
		protected override void OnLayoutItemDataBound(LayoutItemDataBoundEventArgs e) {
			BootstrapLayoutItemDataBoundEventHandler handler = Events[EventLayoutItemDataBound] as BootstrapLayoutItemDataBoundEventHandler;
			if(handler != null) {
				e = new BootstrapLayoutItemDataBoundEventArgs(e.LayoutItem, e.NestedControlValue);
				handler(this, (BootstrapLayoutItemDataBoundEventArgs)e);
			}
		}
		protected override void CreateControlHierarchy() {
			// The whole rendering is delegated to one child control that receives this layout as
			// its source.
			Controls.Add(new BootstrapFormLayoutControl(this));
		}
		/// <summary>
		/// Left empty so the inherited styling pass does not run; any per-render preparation
		/// happens inside the child control.
		/// </summary>
		protected override void PrepareControlHierarchy() {
		}
		protected override void RegisterIncludeScripts() {
			// The base scripts are registered first, then the shared Bootstrap scripts, then this
			// control's own resource.
			base.RegisterIncludeScripts();
			BootstrapRenderUtils.RegisterBaseScripts(Page);
			RegisterIncludeScript(typeof(BootstrapFormLayout), BSFormLayoutScriptResourceName);
		}
		protected override string GetClientObjectClassName() {
			// Client-side class name used for this control's client object.
			return "dx.BootstrapClientFormLayout";
		}
		protected override IStateManager[] GetStateManagedObjects() {
			// Appends CssClasses to the inherited state objects so its values persist across
			// postbacks.
			return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), CssClasses);
		}
	}
}
