/*
 * A panel whose content the server re-renders during a client callback and sends back as HTML.
 * RaiseCallbackEvent wraps the client argument and passes it to the Callback handlers.
 * GetCallbackResult renders PanelContent between BeginRendering and EndRendering and returns the
 * markup string. For a normal render, CreateControlHierarchy adds one BSCallbackPanelControl, a
 * div that wraps PanelContent and takes the panel's attributes, CSS classes and visibility.
 * HideContentOnCallback controls three things together: the loading div, callback animation and a
 * client-side property. Many inherited styling members are re-declared only to hide them from
 * designers and editors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Utils;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;
namespace DevExpress.Web.Bootstrap {
	[
	DevExpress.Utils.ToolboxTabName("DX.17.2: Bootstrap Controls"),
	Designer("DevExpress.Web.Bootstrap.Design.BootstrapCallbackPanelDesigner, DevExpress.Web.Bootstrap.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a"),
	ToolboxBitmap(typeof(BootstrapToolboxBitmapAccess), "Bitmaps256.BootstrapCallbackPanel.bmp"),
	LicenseProvider(typeof(Internal.BootstrapLicenseProvider)),
	DXWebToolboxItem(true)]
	public class BootstrapCallbackPanel : ASPxPanelContainerBase, ISimpleRenderControl {
		/// <summary>
		/// Name of the embedded client script. RegisterIncludeScripts registers it against this
		/// type after the base and Bootstrap scripts.
		/// </summary>
		protected internal const string BSCallbackPanelScriptResourceName = "DevExpress.Web.Bootstrap.Scripts.CallbackPanel.js";
		#region Events
		/// <summary>
		/// Key into the Events handler list. It is static, so every instance uses the same key
		/// object, and the add, remove and OnCallback code must all use this same object.
		/// </summary>
		static readonly object EventCallback = new object();
		#endregion
		/// <summary>
		/// Created on first read of CssClasses and stays null until then.
		/// </summary>
		BootstrapCallbackPanelCssClasses cssClasses;
		public BootstrapCallbackPanel() {
			LicenseUtils.ValidateLicense(typeof(BootstrapCallbackPanel));
		}
		/// <summary>
		/// Exposes PanelCollectionInternal under the content name. It is hidden from the editor,
		/// but its content is serialized so that markup between the tags is persisted into it.
		/// </summary>
		[
		EditorBrowsable(EditorBrowsableState.Never),
		PersistenceMode(PersistenceMode.InnerProperty),
		AutoFormatDisable,
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Browsable(false)
		]
		public new ContentControlCollection ContentCollection { get { return PanelCollectionInternal; } }
		[ EditorBrowsable(EditorBrowsableState.Never), Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new PanelCollection PanelCollection { get { return base.PanelCollection; } }
		/// <summary>
		/// Factory the base calls to build the content collection, owned by this panel.
		/// </summary>
		protected override ContentControlCollection CreateContentControlCollection() {
			return new ContentControlCollection(this);
		}
		protected override ContentControl CreateDefaultPanelContent() {
			return new ContentControl();
		}
		/// <summary>
		/// DefaultValue only tells designers when to skip serializing a value; it does not set one.
		/// The stored value counts only if IsCallbackAnimationEnabled also finds
		/// HideContentOnCallback false.
		/// </summary>
		[
		Category("Behavior"),
		AutoFormatDisable,
		DefaultValue(false),
		DevExpressWebBootstrapLocalizedDescription("BootstrapCallbackPanelEnableCallbackAnimation")
		]
		public new bool EnableCallbackAnimation {
			get { return EnableCallbackAnimationInternal; }
			set { EnableCallbackAnimationInternal = value; }
		}
		[
		Category("Behavior"),
		AutoFormatDisable,
		DefaultValue(true),
		DevExpressWebBootstrapLocalizedDescription("BootstrapCallbackPanelEnableCallbackCompression")
		]
		public bool EnableCallbackCompression {
			get { return EnableCallbackCompressionInternal; }
			set { EnableCallbackCompressionInternal = value; }
		}
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Category("Settings"),
		PersistenceMode(PersistenceMode.InnerProperty),
		AutoFormatEnable,
		DevExpressWebBootstrapLocalizedDescription("BootstrapCallbackPanelSettingsLoadingPanel")
		]
		public new SettingsLoadingPanel SettingsLoadingPanel { get { return base.SettingsLoadingPanel; } }
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Category("Client-Side"),
		AutoFormatDisable,
		MergableProperty(false),
		PersistenceMode(PersistenceMode.InnerProperty),
		DevExpressWebBootstrapLocalizedDescription("BootstrapCallbackPanelClientSideEvents")
		]
		public new BootstrapCallbackPanelClientSideEvents ClientSideEvents {
			get { return (BootstrapCallbackPanelClientSideEvents)ClientSideEventsInternal; }
		}
		#region Events
		/// <summary>
		/// Handlers are kept in Events under EventCallback, and OnCallback invokes them.
		/// </summary>
		[Category("Action"), DevExpressWebBootstrapLocalizedDescription("BootstrapCallbackPanelCallback")]
		public event CallbackEventHandlerBase Callback {
			add { Events.AddHandler(EventCallback, value); }
			remove { Events.RemoveHandler(EventCallback, value); }
		}
		[Category("Client-Side"), DevExpressWebBootstrapLocalizedDescription("BootstrapCallbackPanelCustomJSProperties")]
		public new event CustomJSPropertiesEventHandler CustomJSProperties {
			add { Events.AddHandler(EventCustomJsProperties, value); }
			remove { Events.RemoveHandler(EventCustomJsProperties, value); }
		}
		#endregion
		[DevExpressWebBootstrapLocalizedDescription("BootstrapCallbackPanelBeforeGetCallbackResult")]
		public event EventHandler BeforeGetCallbackResult {
			add { Events.AddHandler(EventBeforeGetCallbackResult, value); }
			remove { Events.RemoveHandler(EventBeforeGetCallbackResult, value); }
		}
		[
		AutoFormatDisable,
		Category("Behavior"),
		DefaultValue(false),
		DevExpressWebBootstrapLocalizedDescription("BootstrapCallbackPanelHideContentOnCallback")
		]
		public bool HideContentOnCallback {
			get { return GetBoolProperty("HideContentOnCallback", false); }
			set {
				SetBoolProperty("HideContentOnCallback", false, value);
				LayoutChanged();
			}
		}
		[
		AutoFormatDisable,
		Category("Client-Side"),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		]
		public new Dictionary<string, object> JSProperties {
			get { return JSPropertiesInternal; }
		}
		[
		AutoFormatEnable,
		Category("Appearance"),
		PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		DevExpressWebBootstrapLocalizedDescription("BootstrapCallbackPanelCssClasses")
		]
		public virtual BootstrapCallbackPanelCssClasses CssClasses {
			get {
				if(cssClasses == null)
					cssClasses = new BootstrapCallbackPanelCssClasses(this);
				return cssClasses;
			}
		}
		[
		AutoFormatDisable,
		Category("Client-Side"),
		DefaultValue(""),
		Localizable(false),
		DevExpressWebBootstrapLocalizedDescription("BootstrapCallbackPanelClientInstanceName")
		]
		public new string ClientInstanceName {
			get { return base.ClientInstanceNameInternal; }
			set { base.ClientInstanceNameInternal = value; }
		}
		[
		AutoFormatDisable,
		DefaultValue(true),
		Category("Client-Side"),
		Localizable(false),
		DevExpressWebBootstrapLocalizedDescription("BootstrapCallbackPanelClientVisible")
		]
		public new bool ClientVisible {
			get { return base.ClientVisibleInternal; }
			set { base.ClientVisibleInternal = value; }
		}
		[Browsable(false), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override bool EncodeHtml { get { return base.EncodeHtml; } set { base.EncodeHtml = value; } }
		/// <summary>
		/// Outside design mode the loading panel is always present. The loading div also requires
		/// HideContentOnCallback to be false. At runtime with the flag true, the result is a
		/// loading panel but no div; in design mode there is neither.
		/// </summary>
		protected override bool HasLoadingPanel() { return !DesignMode; }
		protected override bool HasLoadingDiv() { return !DesignMode && !HideContentOnCallback; }
		protected override ClientSideEventsBase CreateClientSideEvents() {
			return new BootstrapCallbackPanelClientSideEvents();
		}
		/// <summary>
		/// Callbacks are reported as enabled whatever the base settings are.
		/// </summary>
		protected internal override bool IsCallBacksEnabled() {
			return true;
		}
		/// <summary>
		/// With base animation on and HideContentOnCallback true, this returns false. It returns
		/// true only when both the base check passes and the content stays visible.
		/// </summary>
		protected internal override bool IsCallbackAnimationEnabled() {
			return base.IsCallbackAnimationEnabled() && !HideContentOnCallback;
		}
		/// <summary>
		/// Reported as assigned whether or not any Callback handler is attached.
		/// </summary>
		protected override bool IsServerSideEventsAssigned() {
			return true;
		}
		protected override void CreateControlHierarchy() {
			// The hierarchy has exactly one child, the render-side div that holds the content.
			ControlsBase.Add(new DevExpress.Web.Bootstrap.Internal.BSCallbackPanelControl(this));
		}
		public override void RegisterStyleSheets() {
			// Registers only the system CSS. Theme, CssFilePath and CssPostfix are hidden below.
			BootstrapRenderUtils.RegisterSystemCss(this.Page, DesignMode);
		}
		/// <summary>
		/// Name of the client-side class created for this control; it has to match a class defined
		/// in the registered scripts.
		/// </summary>
		protected override string GetClientObjectClassName() { return "dx.BootstrapClientCallbackPanel"; }
		/// <summary>
		/// The base scripts are registered first, then the shared Bootstrap scripts, then this
		/// panel's own script.
		/// </summary>
		protected override void RegisterIncludeScripts() {
			base.RegisterIncludeScripts();
			BootstrapRenderUtils.RegisterBaseScripts(this.Page);
			RegisterIncludeScript(typeof(BootstrapCallbackPanel), BSCallbackPanelScriptResourceName);
		}
		/// <summary>
		/// The hideContentOnCallback key is added only when the flag is false. With the flag false,
		/// properties gains hideContentOnCallback = false; with it true, the key is left out.
		/// Loading-panel properties are added only at runtime with SettingsLoadingPanel enabled,
		/// and they are told whether a loading div exists.
		/// </summary>
		protected override void GetCreateClientObjectProperties(IDictionary properties) {
			base.GetCreateClientObjectProperties(properties);
			if(!HideContentOnCallback)
				properties.Add("hideContentOnCallback", false);
			if(HasLoadingPanel() && SettingsLoadingPanel.Enabled)
				BootstrapRenderUtils.CreateLoadingPanelProperties(properties, SettingsLoadingPanel, HasLoadingDiv());
		}
		/// <summary>
		/// The handler is read from Events under EventCallback; with no handler attached, nothing
		/// runs.
		/// </summary>
		protected virtual void OnCallback(CallbackEventArgsBase e) {
			CallbackEventHandlerBase handler = Events[EventCallback] as CallbackEventHandlerBase;
			if(handler != null) handler(this, e);
		}
		protected override object GetCallbackResult() {
			return GetCallbackResultHtml();
		}
		/// <summary>
		/// A null result control gives an empty string. EndRendering is in a finally block, so the
		/// rendering state is closed even when rendering the control throws.
		/// </summary>
		protected virtual string GetCallbackResultHtml() {
			ContentControl resultControl = GetCallbackResultControl();
			if(resultControl == null) return string.Empty;
			BeginRendering();
			try {
				return RenderUtils.GetRenderResult(resultControl);
			}
			finally {
				EndRendering();
			}
		}
		/// <summary>
		/// Override point for choosing what a callback renders; by default it is the panel content.
		/// </summary>
		protected virtual ContentControl GetCallbackResultControl() {
			return base.PanelContent;
		}
		/// <summary>
		/// Callback handlers receive the raw client argument string unparsed, inside a
		/// CallbackEventArgsBase.
		/// </summary>
		protected override void RaiseCallbackEvent(string eventArgument) {
			CallbackEventArgsBase e = new CallbackEventArgsBase(eventArgument);
			OnCallback(e);
		}
		#region Unsupported
		/// <summary>
		/// Each member in this region forwards to the base unchanged. It only hides the member from
		/// designers, the editor and serialization, so setting it in code still reaches the base.
		/// </summary>
		[
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public override string Theme { get { return base.Theme; } set { base.Theme = value; } }
		[
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public override string CssFilePath { get { return base.CssFilePath; } set { base.CssFilePath = value; } }
		[
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public override string CssPostfix { get { return base.CssPostfix; } set { base.CssPostfix = value; } }
		[
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public override Color BackColor { get { return base.BackColor; } set { base.BackColor = value; } }
		[
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public override BackgroundImage BackgroundImage { get { return base.BackgroundImage; } }
		[
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public override BorderWrapper Border { get { return base.Border; } }
		[
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public override Border BorderBottom { get { return base.BorderBottom; } }
		[
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public override Border BorderLeft { get { return base.BorderLeft; } }
		[
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public override Border BorderRight { get { return base.BorderRight; } }
		[
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public override Border BorderTop { get { return base.BorderTop; } }
		[
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public override Color BorderColor { get { return base.BorderColor; } set { base.BorderColor = value; } }
		[
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public override BorderStyle BorderStyle { get { return base.BorderStyle; } set { base.BorderStyle = value; } }
		[
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public override Unit BorderWidth { get { return base.BorderWidth; } set { base.BorderWidth = value; } }
		[
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public override FontInfo Font { get { return base.Font; } }
		[
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public override Color ForeColor { get { return base.ForeColor; } set { base.ForeColor = value; } }
		[
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Localizable(false)
		]
		public override string CssClass { get { return base.CssClass; } set { base.CssClass = value; } }
		[
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public override string Cursor { get { return base.Cursor; } set { base.Cursor = value; } }
		[
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public override DisabledStyle DisabledStyle { get { return base.DisabledStyle; } }
		/// <summary>
		/// Returns null instead of the base value, so callers of this property always get null.
		/// </summary>
		[
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public LoadingPanelStyle LoadingPanelStyle { get { return null; } }
		[
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public LinkStyle LinkStyle { get { return base.LinkStyle; } }
		[
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public ImageProperties LoadingPanelImage { get { return null; } }
		[
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public new ImagesBase ParentImages { get { return base.ParentImages; } set { base.ParentImages = value; } }
		[
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public new StylesBase ParentStyles { get { return base.ParentStyles; } set { base.ParentStyles = value; } }
		#endregion
	}
	/// <summary>
	/// Adds nothing to its base class. CreateClientSideEvents creates it, and the ClientSideEvents
	/// getter casts back to it.
	/// </summary>
	public class BootstrapCallbackPanelClientSideEvents : CallbackClientSideEventsBase {
		public BootstrapCallbackPanelClientSideEvents()
			: base() {
		}
	}
}
namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// Render-side element of the panel: a root div that holds PanelContent and mirrors the panel's
	/// attributes, classes and client visibility.
	/// </summary>
	public class BSCallbackPanelControl : ASPxInternalWebControl {
		public BSCallbackPanelControl(BootstrapCallbackPanel panel) {
			this.Panel = panel;
		}
		protected BootstrapCallbackPanel Panel { get; private set; }
		protected override void CreateControlHierarchy() {
			// When PanelContent is null nothing is added, and the panel renders as an empty div.
			if(Panel.PanelContent != null)
				Controls.Add(Panel.PanelContent);
		}
		/// <summary>
		/// Copies the panel's attributes first, then appends the control's CSS class, then applies
		/// client visibility from IsClientVisible.
		/// </summary>
		protected override void PrepareControlHierarchy() {
			RenderUtils.AssignAttributes(Panel, this);
			RenderUtils.AppendDefaultDXClassName(this, Panel.CssClasses.GetControlCssClassForRender());
			RenderUtils.SetVisibility(this, Panel.IsClientVisible(), true);
		}
		/// <summary>
		/// Always renders a root tag, and TagKey makes it a div.
		/// </summary>
		protected override bool HasRootTag() {
			return true;
		}
		protected override System.Web.UI.HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Div; } }
	}
}
