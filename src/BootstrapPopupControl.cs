/*
 * Provides a Bootstrap-styled popup control built on ASPxPopupControl. It checks the license on
 * construction and exposes lazily created CssClasses and SettingsBootstrap objects. It re-declares
 * many inherited styling, template, window, data and event members as plain pass-throughs marked
 * to stay out of the property grid, IntelliSense and designer serialization. On the server, window
 * callbacks and window commands from the base pipeline are re-raised through this control's own
 * Callback and PopupCommand events, which are kept in the Events list. For rendering, it registers
 * system CSS and scripts, builds a single main child control instead of the base hierarchy, and
 * adds width, loading-panel and overlay entries to the client object properties, while CssClasses
 * and SettingsBootstrap join the base view-state objects.
 */
using System;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Utils;
using DevExpress.Web.Internal;


namespace DevExpress.Web.Bootstrap {
	// BootstrapPopupControl

	[
	DXWebToolboxItem(true),
	ToolboxTabName("DX.17.2: Bootstrap Controls"),
	LicenseProvider(typeof(BootstrapLicenseProvider)),
	Designer("DevExpress.Web.Bootstrap.Design.BootstrapPopupControlDesigner, DevExpress.Web.Bootstrap.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")
	]
	public class BootstrapPopupControl : ASPxPopupControl, ISimpleRenderControl, IBootstrapPopupCssClassesOwner {
		/// <summary>
		/// Embedded script resource, registered in RegisterIncludeScripts after the base scripts
		/// and the shared Bootstrap scripts.
		/// </summary>
		protected internal const string BSPopupControlScriptResourceName = "DevExpress.Web.Bootstrap.Scripts.PopupControl.js";
		/// <summary>
		/// Backing field for CssClasses; it stays null until the property is first read.
		/// </summary>
		private BootstrapPopupControlCssClasses cssClasses;
		/// <summary>
		/// Backing field for SettingsBootstrap; it stays null until the property is first read.
		/// </summary>
		private BootstrapPopupControlBootstrapSpecificSettings settingsBootstrap;
		public BootstrapPopupControl() {
			// The check runs on every construction, before any property is set; GetLicenseType
			// below reports the same type.
			LicenseUtils.ValidateLicense(typeof(BootstrapPopupControl));
		}
		/// <summary>
		/// Alias for the hidden PopupElementID, so both names read and write one stored value:
		/// setting ".open-btn" here makes PopupElementID return ".open-btn". That value is what
		/// reaches GetWindowPopupElementIDListProperty as the ids string.
		/// </summary>
		[ Category("Misc"), DefaultValue("") ]
		[ DevExpressWebBootstrapLocalizedDescription("BootstrapPopupControlPopupElementCssSelector"), AutoFormatDisable, Localizable(false) ]
		public string PopupElementCssSelector {
			get { return PopupElementID; }
			set { PopupElementID = value; }
		}
		[
		Category("Appearance"),
		PersistenceMode(PersistenceMode.InnerProperty), AutoFormatEnable,
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		DevExpressWebBootstrapLocalizedDescription("BootstrapPopupControlCssClasses")
		]
		public virtual BootstrapPopupControlCssClasses CssClasses {
			// Created on first read with this control as owner, and the same instance is returned
			// afterwards. GetStateManagedObjects and GetCreateClientObjectProperties read this
			// property, which forces creation there even when markup never sets it.
			get {
				if(cssClasses == null) {
					cssClasses = new BootstrapPopupControlCssClasses(this);
				}
				return cssClasses;
			}
		}

		[
		Category("Appearance"), AutoFormatEnable,
		PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		public BootstrapPopupControlBootstrapSpecificSettings SettingsBootstrap {
			// Lazily created like CssClasses. Sizing is read in GetCreateClientObjectProperties,
			// and the object is listed in GetStateManagedObjects, so its values take part in view
			// state.
			get {
				if(settingsBootstrap == null) {
					settingsBootstrap = new BootstrapPopupControlBootstrapSpecificSettings(this);
				}
				return settingsBootstrap;
			}
		}
		/// <summary>
		/// Handlers are stored in the Events list under EventCommand. OnPopupWindowCommand reads
		/// that key, so anything that adds or removes handlers must use the same key.
		/// </summary>
		[
		Category("Action")
		]
		public event BootstrapPopupControlCommandEventHandler PopupCommand {
			add { Events.AddHandler(EventCommand, value); }
			remove { Events.RemoveHandler(EventCommand, value); }
		}
		/// <summary>
		/// Declared with new, so it hides the inherited Callback event. Handlers go under
		/// EventCallback, the key that OnWindowCallback looks up when a window callback arrives.
		/// </summary>
		[
		Category("Action")
		]
		public new event CallbackEventHandlerBase Callback {
			add { Events.AddHandler(EventCallback, value); }
			remove { Events.RemoveHandler(EventCallback, value); }
		}
		#region Hide certain inherited props and events
		#region Style-related and other properties
		/// <summary>
		/// This member and the re-declarations that follow pass every get and set straight to the
		/// base. The attributes only keep them out of the property grid, IntelliSense and
		/// designer-generated markup, so code that assigns them still changes the base value.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string Theme {
			get { return base.Theme; }
			set { base.Theme = value; }
		}
		[ Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public override string CssFilePath {
			get { return base.CssFilePath; }
			set { base.CssFilePath = value; }
		}
		[ Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public override string CssPostfix {
			get { return base.CssPostfix; }
			set { base.CssPostfix = value; }
		}
		/// <summary>
		/// The inherited window templates are hidden in the same way. For the default window,
		/// GetContentTemplate reads WindowContentTemplateInternal rather than this property.
		/// </summary>
		[ Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public new ITemplate WindowContentTemplate {
			get { return base.WindowContentTemplate; }
			set { base.WindowContentTemplate = value; }
		}
		[ Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public new ITemplate WindowFooterTemplate {
			get { return base.WindowFooterTemplate; }
			set { base.WindowFooterTemplate = value; }
		}
		[ Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public new ITemplate WindowFooterContentTemplate {
			get { return base.WindowFooterContentTemplate; }
			set { base.WindowFooterContentTemplate = value; }
		}
		[ Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public new ITemplate WindowHeaderTemplate {
			get { return base.WindowHeaderTemplate; }
			set { base.WindowHeaderTemplate = value; }
		}
		[ Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public new ITemplate WindowHeaderContentTemplate {
			get { return base.WindowHeaderContentTemplate; }
			set { base.WindowHeaderContentTemplate = value; }
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Color BackColor {
			get { return base.BackColor; }
			set { base.BackColor = value; }
		}
		[ Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public override BackgroundImage BackgroundImage { get { return base.BackgroundImage; } }
		[ Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public override BorderWrapper Border { get { return base.Border; } }
		[ Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public override Border BorderBottom { get { return base.BorderBottom; } }
		[ Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public override Border BorderLeft { get { return base.BorderLeft; } }
		[ Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public override Border BorderRight { get { return base.BorderRight; } }
		[ Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public override Border BorderTop { get { return base.BorderTop; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Color BorderColor {
			get { return base.BorderColor; }
			set { base.BorderColor = value; }
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override BorderStyle BorderStyle {
			get { return base.BorderStyle; }
			set { base.BorderStyle = value; }
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Unit BorderWidth {
			get { return base.BorderWidth; }
			set { base.BorderWidth = value; }
		}
		[ Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public override FontInfo Font { get { return base.Font; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Color ForeColor {
			get { return base.ForeColor; }
			set { base.ForeColor = value; }
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Localizable(false)]
		public override string CssClass {
			get { return base.CssClass; }
			set { base.CssClass = value; }
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string Cursor {
			get { return base.Cursor; }
			set { base.Cursor = value; }
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new int Opacity {
			get { return base.Opacity; }
			set { base.Opacity = value; }
		}
		[ Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public new string ImageFolder {
			get { return base.ImageFolder; }
			set { base.ImageFolder = value; }
		}
		[ Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public new string SpriteCssFilePath {
			get { return base.SpriteCssFilePath; }
			set { base.SpriteCssFilePath = value; }
		}
		[ Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public new string SpriteImageUrl {
			get { return base.SpriteImageUrl; }
			set { base.SpriteImageUrl = value; }
		}
		[ Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public new string DataSourceID {
			get { return base.DataSourceID; }
			set { base.DataSourceID = value; }
		}
		[ Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public new object DataSource {
			get { return base.DataSource; }
			set { base.DataSource = value; }
		}
		[ Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public new string DataMember {
			get { return base.DataMember; }
			set { base.DataMember = value; }
		}
		[ Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public new bool EnableHotTrack {
			get { return base.EnableHotTrack; }
			set { base.EnableHotTrack = value; }
		}
		[ Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public new bool ShowPinButton {
			get { return base.ShowPinButton; }
			set { base.ShowPinButton = value; }
		}
		[ Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public new bool ShowRefreshButton {
			get { return base.ShowRefreshButton; }
			set { base.ShowRefreshButton = value; }
		}
		[ Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public new bool ShowCollapseButton {
			get { return base.ShowCollapseButton; }
			set { base.ShowCollapseButton = value; }
		}
		[ Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public new bool ShowMaximizeButton {
			get { return base.ShowMaximizeButton; }
			set { base.ShowMaximizeButton = value; }
		}
		[ Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public new bool ShowShadow {
			get { return base.ShowShadow; }
			set { base.ShowShadow = value; }
		}
		[ Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public new ShowSizeGrip ShowSizeGrip {
			get { return base.ShowSizeGrip; }
			set { base.ShowSizeGrip = value; }
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new PopupWindowCollection Windows { get { return base.Windows; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new bool Collapsed {
			get { return base.Collapsed; }
			set { base.Collapsed = value; }
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new bool Maximized {
			get { return base.Maximized; }
			set { base.Maximized = value; }
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new bool Pinned {
			get { return base.Pinned; }
			set { base.Pinned = value; }
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new bool AccessibilityCompliant {
			get { return base.AccessibilityCompliant; }
			set { base.AccessibilityCompliant = value; }
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new DevExpress.Utils.DefaultBoolean RightToLeft {
			get { return base.RightToLeft; }
			set { base.RightToLeft = value; }
		}
		[ Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public new PopupWindowButtonStyle CloseButtonStyle { get { return base.CloseButtonStyle; } }
		[ Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public new PopupWindowButtonStyle PinButtonStyle { get { return base.PinButtonStyle; } }
		[ Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public new PopupWindowButtonStyle RefreshButtonStyle { get { return base.RefreshButtonStyle; } }
		[ Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public new PopupWindowButtonStyle CollapseButtonStyle { get { return base.CollapseButtonStyle; } }
		[ Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public new PopupWindowButtonStyle MaximizeButtonStyle { get { return base.MaximizeButtonStyle; } }
		[ Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public new PopupWindowContentStyle ContentStyle { get { return base.ContentStyle; } }
		[ Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public new PopupWindowFooterStyle FooterStyle { get { return base.FooterStyle; } }
		[ Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public new PopupWindowStyle HeaderStyle { get { return base.HeaderStyle; } }
		[ Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public new LinkStyle LinkStyle { get { return base.LinkStyle; } }
		[ Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public new LoadingDivStyle LoadingDivStyle { get { return base.LoadingDivStyle; } }
		[ Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public new LoadingPanelStyle LoadingPanelStyle { get { return base.LoadingPanelStyle; } }
		[ Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public override DisabledStyle DisabledStyle { get { return base.DisabledStyle; } }
		[ Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public new PopupControlModalBackgroundStyle ModalBackgroundStyle { get { return base.ModalBackgroundStyle; } }
		[ Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public new HeaderButtonImageProperties CloseButtonImage { get { return base.CloseButtonImage; } }
		[ Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public new HeaderButtonCheckedImageProperties PinButtonImage { get { return base.PinButtonImage; } }
		[ Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public new HeaderButtonImageProperties RefreshButtonImage { get { return base.RefreshButtonImage; } }
		[ Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public new HeaderButtonCheckedImageProperties CollapseButtonImage { get { return base.CollapseButtonImage; } }
		[ Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public new HeaderButtonCheckedImageProperties MaximizeButtonImage { get { return base.MaximizeButtonImage; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ImageProperties FooterImage { get { return base.FooterImage; } }
		[ Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public new ImageProperties HeaderImage { get { return base.HeaderImage; } }
		[ Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public new ImageProperties SizeGripImage { get { return base.SizeGripImage; } }
		[ Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public new ImageProperties SizeGripRtlImage { get { return base.SizeGripRtlImage; } }
		[ Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public new ImageProperties LoadingPanelImage { get { return base.LoadingPanelImage; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new string PopupElementID {
			get { return base.PopupElementID; }
			set { base.PopupElementID = value; }
		}
		#endregion
		#region Events
		[ Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public new event PopupWindowEventHandler WindowDataBound {
			add { base.WindowDataBound += value; }
			remove { base.WindowDataBound -= value; }
		}
		[ Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public new event PopupControlCommandEventHandler PopupWindowCommand {
			add { base.PopupWindowCommand += value; }
			remove { base.PopupWindowCommand -= value; }
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new event PopupWindowCallbackEventHandler WindowCallback {
			add { base.WindowCallback += value; }
			remove { base.WindowCallback -= value; }
		}
		#endregion
		#region Other
		[ Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public new ImagesBase ParentImages {
			get { return base.ParentImages; }
			set { base.ParentImages = value; }
		}
		[ Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public new StylesBase ParentStyles {
			get { return base.ParentStyles; }
			set { base.ParentStyles = value; }
		}
		#endregion
		#endregion
		/// <summary>
		/// Returns the same type that the constructor validates.
		/// </summary>
		protected override Type GetLicenseType() {
			return typeof(BootstrapPopupControl);
		}
		/// <summary>
		/// Makes the default window a BootstrapDefaultPopupWindow that is owned by this control.
		/// </summary>
		protected override DefaultPopupWindow CreateDefaultWindow() {
			return new BootstrapDefaultPopupWindow(this);
		}
		/// <summary>
		/// Replaces the base handling without calling it. The as-cast yields null when no Callback
		/// handler is registered, and then nothing is raised. Only e.Parameter is passed on,
		/// wrapped in CallbackEventArgsBase, so handlers get the client's parameter string but no
		/// window object.
		/// </summary>
		protected override void OnWindowCallback(PopupWindowCallbackArgs e) {
			CallbackEventHandlerBase handler = Events[EventCallback] as CallbackEventHandlerBase; 
			if(handler != null)
				handler(this, new CallbackEventArgsBase(e.Parameter));
		}
		protected override void OnPopupWindowCommand(PopupControlCommandEventArgs e) {
			// A direct cast: an empty EventCommand slot gives null and nothing is raised. A
			// delegate of another type stored under this key would throw InvalidCastException.
			BootstrapPopupControlCommandEventHandler handler = (BootstrapPopupControlCommandEventHandler)Events[EventCommand];			
			if(handler != null) {
				// Copies the command name and argument into a standard CommandEventArgs, then
				// wraps it together with the original command source for PopupCommand handlers.
				CommandEventArgs commandEventArgs = new CommandEventArgs(e.CommandName, e.CommandArgument);
				handler(this, new BootstrapPopupControlCommandEventArgs(e.CommandSource, commandEventArgs));
			}
		}
		/// <summary>
		/// Replaces the base stylesheet registration entirely, because the base is not called. Only
		/// the system CSS is registered, and DesignMode is passed through so registration can
		/// differ in the designer.
		/// </summary>
		public override void RegisterStyleSheets() {
			BootstrapRenderUtils.RegisterSystemCss(Page, DesignMode);
		}
		/// <summary>
		/// Scripts are registered in a fixed order: the base includes, then the shared Bootstrap
		/// base scripts, then this control's own resource.
		/// </summary>
		protected override void RegisterIncludeScripts() {
			base.RegisterIncludeScripts();
			BootstrapRenderUtils.RegisterBaseScripts(Page);
			RegisterIncludeScript(typeof(BootstrapPopupControl), BSPopupControlScriptResourceName);
		}
		/// <summary>
		/// Starts from the base properties and adds only Bootstrap-specific entries on top.
		/// </summary>
		protected override void GetCreateClientObjectProperties(IDictionary properties) {
			base.GetCreateClientObjectProperties(properties);
			// With any Sizing other than None, width is sent as null unless the base already
			// supplied one. For example, with Sizing set to a size and no base width, the
			// dictionary gains "width" set to null, and a width the base already set is left
			// unchanged. The Contains check matters because IDictionary.Add throws on an existing
			// key in the standard dictionary types.
			if(SettingsBootstrap.Sizing != BootstrapPopupControlSizing.None && !properties.Contains("width")) {
				properties.Add("width", null);
			}
			// Loading-panel entries are added only when the control has a loading panel and it is
			// enabled. HasLoadingDiv tells the helper whether a loading div accompanies the panel.
			if(HasLoadingPanel() && SettingsLoadingPanel.Enabled) {
				BootstrapRenderUtils.CreateLoadingPanelProperties(properties, SettingsLoadingPanel, HasLoadingDiv());
			}
			// The overlay is added when the popup is modal or when adaptivity is on. For example,
			// with Modal false and the adaptivity mode Disabled, no overlay entries are written.
			// The overlay uses the render-time CSS class named ModalBackground from CssClasses.
			if(this.Modal || SettingsAdaptivity.Mode != PopupControlAdaptivityMode.Disabled) {
				BootstrapRenderUtils.CreateOverlayProperties(properties, CssClasses.GetCssClassForRender("ModalBackground"));
			}
		}
		/// <summary>
		/// Writes the ids string unchanged under propertyName. Add throws if that key is already
		/// present in the dictionary.
		/// </summary>
		protected override void GetWindowPopupElementIDListProperty(IDictionary properties, string propertyName, string ids) {
			properties.Add(propertyName, ids);
		}
		/// <summary>
		/// Name of the client-side class that the page creates this control's client object from.
		/// </summary>
		protected override string GetClientObjectClassName() { return "dx.BootstrapClientPopupControl"; }
		/// <summary>
		/// The whole hierarchy is one BSPCMainControl added to BaseControls. It takes this control
		/// as its owner and does the rendering the base hierarchy would otherwise build.
		/// </summary>
		protected override void CreateControlHierarchy() {
			BaseControls.Add(new BSPCMainControl(this));
		}
		/// <summary>
		/// Empty, so no base preparation step runs after the hierarchy is created.
		/// </summary>
		protected override void PrepareControlHierarchy() {}
		/// <summary>
		/// The default window takes its content from WindowContentTemplateInternal. Every other
		/// window falls back to the base lookup.
		/// </summary>
		protected internal ITemplate GetContentTemplate(PopupWindow window) {
			if(window == DefaultWindow)
				return WindowContentTemplateInternal;
			return base.GetContentTemplate(window);
		}
		/// <summary>
		/// Unit.Empty means the default window gets no width from the server side. This pairs with
		/// the null width sent to the client when Sizing is not None.
		/// </summary>
		protected internal override Unit GetDefaultWindowWidth() {
			return Unit.Empty;
		}
		/// <summary>
		/// The as-cast returns null if ControlStyle is not an AppearanceStyleBase.
		/// </summary>
		protected internal override AppearanceStyleBase GetMainDivStyle() {
			return ControlStyle as AppearanceStyleBase;
		}
		/// <summary>
		/// Appends CssClasses and SettingsBootstrap after the base objects, in that order. The
		/// merged array's order maps saved state back onto objects on load, so reordering or
		/// inserting entries changes how existing view state is read.
		/// </summary>
		protected override IStateManager[] GetStateManagedObjects() {
			return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), 
				new IStateManager[] { CssClasses, SettingsBootstrap});
		}
	}
}
