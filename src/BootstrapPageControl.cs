/*
 * Makes the tab-based page control render with Bootstrap markup, scripts and CSS classes while
 * keeping the tab and page logic of ASPxPageControl. The constructor checks the license for each
 * instance. The Hiding region forwards a large set of inherited appearance members to the base
 * unchanged and hides them from the designer, serialization and IntelliSense, so per-instance
 * classes come from the lazily created CssClasses object. The four events are re-declared with
 * Bootstrap-typed delegates but stored under the base's event keys. The On* overrides rebuild the
 * event args around the same tab before calling those delegates. Rendering goes through one main
 * child control, and CssClasses is merged into view-state tracking so its values survive
 * postbacks.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Web.UI;
using DevExpress.Utils;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// Registered as a toolbox item with its own designer; the class pairs with
	/// BootstrapTabPageCollection and BootstrapTabPage, which the event overrides and TabPages cast
	/// to.
	/// </summary>
	[LicenseProvider(typeof(BootstrapLicenseProvider)), DXWebToolboxItem(true), ToolboxTabName("DX.17.2: Bootstrap Controls"), Designer("DevExpress.Web.Bootstrap.Design.BootstrapPageControlDesigner, DevExpress.Web.Bootstrap.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
	public class BootstrapPageControl : ASPxPageControl, ISimpleRenderControl, IBootstrapTabControlCssClassesOwner {
		/// <summary>
		/// Stays null until CssClasses is first read. GetStateManagedObjects reads CssClasses, so
		/// the object exists by the time view state is saved or loaded.
		/// </summary>
		BootstrapPageControlCssClasses cssClasses;
		public BootstrapPageControl() {
			// Runs on every construction, including at design time, before any property is
			// touched.
			LicenseUtils.ValidateLicense(typeof(BootstrapPageControl));
		}
		/// <summary>
		/// Persisted as an inner element of the control's markup, and its content is serialized
		/// rather than the reference. The getter passes this control as owner, so the classes
		/// object can reach back to the control it belongs to.
		/// </summary>
		[PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty), Category("Appearance"), DevExpressWebBootstrapLocalizedDescription("BootstrapPageControlCssClasses"), AutoFormatEnable, DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public virtual BootstrapPageControlCssClasses CssClasses {
			get {
				// Lazy creation means the first read always returns a non-null object, and later
				// reads return that same instance.
				if(cssClasses == null) {
					cssClasses = new BootstrapPageControlCssClasses(this);
				}
				return cssClasses;
			}
		}
		/// <summary>
		/// Re-typed view of the inherited collection; no second collection exists.
		/// </summary>
		[Category("Misc"), PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty), DevExpressWebBootstrapLocalizedDescription("BootstrapPageControlTabPages"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), MergableProperty(false), AutoFormatDisable,
		Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(System.Drawing.Design.UITypeEditor))]
		public new BootstrapTabPageCollection TabPages {
			// The cast holds because CreateTabItemsCollection below builds the collection as a
			// BootstrapTabPageCollection; if that override changed, this getter would throw
			// InvalidCastException.
			get { return (BootstrapTabPageCollection)base.TabPages; }
		}
		/// <summary>
		/// Uses the base class's EventActiveTabChanged key, so the same handler list is read by
		/// OnActiveTabChanged below. The delegate type changes from the base declaration, and the
		/// invocation later casts the stored delegate to BootstrapPageControlEventHandler.
		/// </summary>
		[Category("Behavior"), DevExpressWebBootstrapLocalizedDescription("BootstrapPageControlActiveTabChanged")]
		public new event BootstrapPageControlEventHandler ActiveTabChanged {
			add { Events.AddHandler(EventActiveTabChanged, value); }
			remove { Events.RemoveHandler(EventActiveTabChanged, value); }
		}
		/// <summary>
		/// Shares the key EventActiveTabChanging with the base; OnActiveTabChanging reads it back
		/// and lets handlers cancel the switch through the args.
		/// </summary>
		[Category("Behavior"), DevExpressWebBootstrapLocalizedDescription("BootstrapPageControlActiveTabChanging")]
		public new event BootstrapPageControlCancelEventHandler ActiveTabChanging {
			add { Events.AddHandler(EventActiveTabChanging, value); }
			remove { Events.RemoveHandler(EventActiveTabChanging, value); }
		}
		/// <summary>
		/// Handlers receive BootstrapPageControlCancelEventArgs built in OnTabClick, so Cancel set
		/// there is visible to the caller of that method.
		/// </summary>
		[Category("Behavior"), DevExpressWebBootstrapLocalizedDescription("BootstrapPageControlTabClick")]
		public new event BootstrapPageControlCancelEventHandler TabClick {
			add { Events.AddHandler(EventTabClick, value); }
			remove { Events.RemoveHandler(EventTabClick, value); }
		}
		/// <summary>
		/// Command name and argument reach handlers through a CommandEventArgs that OnTabCommand
		/// builds from the base args.
		/// </summary>
		[Category("Action"), DevExpressWebBootstrapLocalizedDescription("BootstrapPageControlTabCommand")]
		public new event BootstrapPageControlCommandEventHandler TabCommand {
			add { Events.AddHandler(EventTabCommand, value); }
			remove { Events.RemoveHandler(EventTabCommand, value); }
		}
		#region Hiding
		/// <summary>
		/// Every member in this region only forwards to the base implementation; the attributes
		/// hide it from the property grid, markup serialization and IntelliSense. Code that sets
		/// these members still reaches the base.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public override Color BackColor {
			get { return base.BackColor; }
			set { base.BackColor = value; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public override BackgroundImage BackgroundImage {
			get { return base.BackgroundImage; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new Paddings Paddings {
			get { return base.Paddings; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public override BorderWrapper Border {
			get { return base.Border; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public override Border BorderLeft {
			get { return base.BorderLeft; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public override Border BorderRight {
			get { return base.BorderRight; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public override Border BorderTop {
			get { return base.BorderTop; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public override Border BorderBottom {
			get { return base.BorderBottom; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public override Color BorderColor {
			get { return base.BorderColor; }
			set { base.BorderColor = value; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public override System.Web.UI.WebControls.BorderStyle BorderStyle {
			get { return base.BorderStyle; }
			set { base.BorderStyle = value; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public override System.Web.UI.WebControls.Unit BorderWidth {
			get { return base.BorderWidth; }
			set { base.BorderWidth = value; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public override System.Web.UI.WebControls.FontInfo Font {
			get { return base.Font; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public override Color ForeColor {
			get { return base.ForeColor; }
			set { base.ForeColor = value; }
		}
		/// <summary>
		/// Also marked not localizable, so resource-based localization does not generate an entry
		/// for it.
		/// </summary>
		[Browsable(false), Localizable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public override string CssClass {
			get { return base.CssClass; }
			set { base.CssClass = value; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public override string Cursor {
			get { return base.Cursor; }
			set { base.Cursor = value; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public override string CssPostfix {
			get { return base.CssPostfix; }
			set { base.CssPostfix = value; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public override string Theme {
			get { return base.Theme; }
			set { base.Theme = value; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public override string CssFilePath {
			get { return base.CssFilePath; }
			set { base.CssFilePath = value; }
		}
		/// <summary>
		/// Tab spacing, scroll button sizing and the members below are hidden with new instead of
		/// override because the base does not declare them virtual.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new System.Web.UI.WebControls.Unit TabSpacing {
			get { return base.TabSpacing; }
			set { base.TabSpacing = value; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new System.Web.UI.WebControls.Unit ScrollButtonsIndent {
			get { return base.ScrollButtonsIndent; }
			set { base.ScrollButtonsIndent = value; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new System.Web.UI.WebControls.Unit ScrollButtonSpacing {
			get { return base.ScrollButtonSpacing; }
			set { base.ScrollButtonSpacing = value; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new ImagesBase ParentImages {
			get { return base.ParentImages; }
			set { base.ParentImages = value; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new StylesBase ParentStyles {
			get { return base.ParentStyles; }
			set { base.ParentStyles = value; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public override DisabledStyle DisabledStyle {
			get { return base.DisabledStyle; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new LoadingPanelStyle LoadingPanelStyle {
			get { return base.LoadingPanelStyle; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new TabStyle ActiveTabStyle {
			get { return base.ActiveTabStyle; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new TabStyle TabStyle {
			get { return base.TabStyle; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new ContentStyle ContentStyle {
			get { return base.ContentStyle; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new ButtonStyle ScrollButtonStyle {
			get { return base.ScrollButtonStyle; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new SpaceTabTemplateStyle SpaceAfterTabsTemplateStyle {
			get {
				return base.SpaceAfterTabsTemplateStyle;
			}
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new SpaceTabTemplateStyle SpaceBeforeTabsTemplateStyle {
			get {
				return base.SpaceBeforeTabsTemplateStyle;
			}
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new LinkStyle LinkStyle {
			get {
				return base.LinkStyle;
			}
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new string ImageFolder {
			get { return base.ImageFolder; }
			set { base.ImageFolder = value; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new string SpriteCssFilePath {
			get { return base.SpriteCssFilePath; }
			set { base.SpriteCssFilePath = value; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new string SpriteImageUrl {
			get { return base.SpriteImageUrl; }
			set { base.SpriteImageUrl = value; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new TabImageProperties ActiveTabImage {
			get { return base.ActiveTabImage; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new TabImageProperties TabImage {
			get { return base.TabImage; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new ButtonImageProperties ScrollLeftButtonImage {
			get { return base.ScrollLeftButtonImage; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new ButtonImageProperties ScrollRightButtonImage {
			get { return base.ScrollRightButtonImage; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new ImageProperties LoadingPanelImage {
			get { return base.LoadingPanelImage; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new bool AccessibilityCompliant {
			get { return base.AccessibilityCompliant; }
			set { base.AccessibilityCompliant = value; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new bool EnableHotTrack {
			get { return base.EnableHotTrack; }
			set { base.EnableHotTrack = value; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new DefaultBoolean RightToLeft {
			get { return base.RightToLeft; }
			set { base.RightToLeft = value; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new bool EnableTabScrolling {
			get { return base.EnableTabScrolling; }
			set { base.EnableTabScrolling = value; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new TabPosition TabPosition {
			get { return base.TabPosition; }
			set { base.TabPosition = value; }
		}
		/// <summary>
		/// The space templates are virtual in the base, so they are overridden here to attach the
		/// hiding attributes.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public override ITemplate SpaceBeforeTabsTemplate {
			get { return base.SpaceBeforeTabsTemplate; }
			set { base.SpaceBeforeTabsTemplate = value; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public override ITemplate SpaceAfterTabsTemplate {
			get { return base.SpaceAfterTabsTemplate; }
			set { base.SpaceAfterTabsTemplate = value; }
		}
		#endregion
		/// <summary>
		/// Reports this Bootstrap type, not ASPxPageControl, to the base's license handling.
		/// </summary>
		protected override System.Type GetLicenseType() { return typeof(BootstrapPageControl); }
		/// <summary>
		/// The BootstrapTabPageCollection created here is what TabPages casts back to, and its
		/// items are the BootstrapTabPage objects the event overrides expect.
		/// </summary>
		protected override TabCollectionBase CreateTabItemsCollection() {
			return new BootstrapTabPageCollection(this);
		}
		/// <summary>
		/// Design-time item editing resolves this type name by string.
		/// </summary>
		protected override string GetControlDesignerType() {
			return "DevExpress.Web.Bootstrap.Design.BootstrapPageControlItemsOwner";
		}
		/// <summary>
		/// Replaces the base raising logic and does not call base. With no handler attached, e is
		/// left as passed in. The cast of e.Tab requires every tab to be a BootstrapTabPage; a tab
		/// of another type throws InvalidCastException.
		/// </summary>
		protected override void OnTabClick(ref TabControlCancelEventArgs e) {
			BootstrapPageControlCancelEventHandler handler = (BootstrapPageControlCancelEventHandler)Events[EventTabClick];
			if(handler != null) {
				// Because e is passed by ref, assigning the new args hands the caller the same
				// object the handler sees, so a Cancel set by the handler reaches the code that
				// decides whether to proceed.
				e = new BootstrapPageControlCancelEventArgs((BootstrapTabPage)e.Tab);
				handler(this, ((BootstrapPageControlCancelEventArgs)(e)));
			}
		}
		/// <summary>
		/// Here e is passed by value, so the reassignment only converts the args for the handler;
		/// the caller keeps its original object. Nothing is returned from this notification.
		/// </summary>
		protected override void OnActiveTabChanged(TabControlEventArgs e) {
			BootstrapPageControlEventHandler handler = (BootstrapPageControlEventHandler)Events[EventActiveTabChanged];
			if(handler != null) {
				e = new BootstrapPageControlEventArgs((BootstrapTabPage)e.Tab);
				handler(this, (BootstrapPageControlEventArgs)e);
			}
		}
		/// <summary>
		/// Same pattern as OnTabClick: the ref reassignment carries the handler's Cancel back to
		/// the code that performs the tab switch.
		/// </summary>
		protected override void OnActiveTabChanging(ref TabControlCancelEventArgs e) {
			BootstrapPageControlCancelEventHandler handler = (BootstrapPageControlCancelEventHandler)Events[EventActiveTabChanging];
			if(handler != null) {
				e = new BootstrapPageControlCancelEventArgs((BootstrapTabPage)e.Tab);
				handler(this, ((BootstrapPageControlCancelEventArgs)(e)));
			}
		}
		/// <summary>
		/// e is not ref, so the new args exist only for the handler call.
		/// </summary>
		protected override void OnTabCommand(TabControlCommandEventArgs e) {
			BootstrapPageControlCommandEventHandler handler = (BootstrapPageControlCommandEventHandler)Events[EventTabCommand];
			if(handler != null) {
				// Name and argument are copied from the base args into a standard
				// CommandEventArgs, which the Bootstrap args take along with the tab and the
				// original command source.
				var args = new System.Web.UI.WebControls.CommandEventArgs(e.CommandName, e.CommandArgument);
				e = new BootstrapPageControlCommandEventArgs((BootstrapTabPage)e.Tab, e.CommandSource, args);
				handler(this, ((BootstrapPageControlCommandEventArgs)(e)));
			}
		}
		/// <summary>
		/// Does not call base, so only the Bootstrap system CSS is registered and none of the base
		/// control's theme style sheets are. DesignMode is forwarded so registration can differ in
		/// the designer.
		/// </summary>
		public override void RegisterStyleSheets() {
			BootstrapRenderUtils.RegisterSystemCss(Page, DesignMode);
		}
		/// <summary>
		/// Ties inclusion of the state script to whether client script is enabled at all, so no
		/// state script is emitted when scripts are off.
		/// </summary>
		protected override bool IsStateIncludeScriptEnabled() {
			return IsScriptEnabled();
		}
		/// <summary>
		/// Order matters: base scripts first, then the shared Bootstrap scripts, then the tab
		/// control script, which depends on both being loaded before it.
		/// </summary>
		protected override void RegisterIncludeScripts() {
			base.RegisterIncludeScripts();
			BootstrapRenderUtils.RegisterBaseScripts(Page);
			// The script resource is registered against the BootstrapMenu type, not this control,
			// while the resource name points at the tab control script.
			RegisterIncludeScript(typeof(BootstrapMenu), @"DevExpress.Web.Bootstrap.Scripts.TabControl.js");
		}
		/// <summary>
		/// Base client properties are filled first, then loading panel settings are added on top.
		/// </summary>
		protected override void GetCreateClientObjectProperties(System.Collections.IDictionary properties) {
			base.GetCreateClientObjectProperties(properties);
			// Both conditions must hold. A control without a loading panel, or one with the panel
			// disabled, sends no loading panel properties to the client.
			if(HasLoadingPanel() && SettingsLoadingPanel.Enabled) {
				BootstrapRenderUtils.CreateLoadingPanelProperties(properties, SettingsLoadingPanel, HasLoadingDiv());
			}
		}
		/// <summary>
		/// The client-side object for this control is created from this class name, which must
		/// match the class defined by the included TabControl.js.
		/// </summary>
		protected override string GetClientObjectClassName() {
			return "dx.BootstrapClientPageControl";
		}
		/// <summary>
		/// The whole rendered tree is one BootstrapPageControlMainControl built with this control
		/// as owner. The base hierarchy is not created, so tab and content markup come from that
		/// child.
		/// </summary>
		protected override void CreateControlHierarchy() {
			Controls.Add(new BootstrapPageControlMainControl(this));
		}
		/// <summary>
		/// Left empty on purpose: the base step that applies styles to its own hierarchy has
		/// nothing to act on, because that hierarchy is never built here.
		/// </summary>
		protected override void PrepareControlHierarchy() { }
		/// <summary>
		/// The base URL passes through unchanged unless it equals the placeholder "javascript:;".
		/// For example, a tab whose base URL is "javascript:;" gets an empty string, while
		/// "page2.aspx" comes back as is.
		/// </summary>
		protected internal override string GetTabNavigateUrl(TabBase tabBase) {
			var url = base.GetTabNavigateUrl(tabBase);
			return url != "javascript:;" ? url : string.Empty;
		}
		/// <summary>
		/// Appends CssClasses to the base's tracked objects so its values are saved and restored
		/// with view state. Reading the property here also forces its lazy creation.
		/// </summary>
		protected override System.Web.UI.IStateManager[] GetStateManagedObjects() {
			return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), new System.Web.UI.IStateManager[] { CssClasses });
		}
		/// <summary>
		/// Lets shared Bootstrap tab rendering code read the classes through the interface. It
		/// returns the same instance as the public property, which works because
		/// BootstrapPageControlCssClasses converts to BootstrapTabControlCssClasses.
		/// </summary>
		BootstrapTabControlCssClasses IBootstrapTabControlCssClassesOwner.CssClasses {
			get { return CssClasses; }
		}
	}
}
