// Stand-in for the outside web-control framework: the popup control with its default
// window, windows, styles, images and events, and the panel container base of a callback panel,
// with the callback and custom client property event arguments.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Internal;

namespace DevExpress.Web {
	/// <summary>
	/// Imitates the framework's popup control and panel container. Header, footer and close-button
	/// settings on ASPxPopupControl pass through to a default window, which forwards its layout
	/// changes to the control. Content goes into the first content control, which is created and
	/// added when page code first asks for content controls. Commands bubbling up from that content
	/// are raised as PopupWindowCommand on the default window, and a callback argument goes to
	/// WindowCallback with the first content control's render as the reply. Client properties are
	/// emitted only where they differ from their defaults, and popup element ids are resolved to
	/// client ids through the naming container. The panel container keeps a content control outside
	/// its collection until content is added through ContentControls.
	/// </summary>
	public enum ShowSizeGrip { Auto, True, False }

	public partial class PopupWindowStyle : AppearanceStyle { }
	public partial class PopupWindowButtonStyle : AppearanceStyle { }
	public partial class PopupWindowContentStyle : AppearanceStyle { }
	public partial class PopupWindowFooterStyle : PopupWindowStyle { }
	public partial class PopupControlModalBackgroundStyle : AppearanceStyle { }
	public partial class HeaderButtonImageProperties : ImageProperties {
		public HeaderButtonImageProperties() { }
		public HeaderButtonImageProperties(IPropertiesOwner owner) : base(owner) { }
	}
	public partial class HeaderButtonCheckedImageProperties : HeaderButtonImageProperties {
		public HeaderButtonCheckedImageProperties() { }
		public HeaderButtonCheckedImageProperties(IPropertiesOwner owner) : base(owner) { }
	}

	// A callback's argument as the client sent it.
	public partial class CallbackEventArgsBase : EventArgs {
		public CallbackEventArgsBase(string parameter) { Parameter = parameter; }
		public string Parameter { get; private set; }
	}
	public delegate void CallbackEventHandlerBase(object sender, CallbackEventArgsBase e);

	// The custom properties handed to the client object (its "cp" object), by name.
	public partial class CustomJSPropertiesEventArgs : EventArgs {
		public CustomJSPropertiesEventArgs(Dictionary<string, object> properties) { Properties = properties; }
		public Dictionary<string, object> Properties { get; private set; }
	}
	public delegate void CustomJSPropertiesEventHandler(object sender, CustomJSPropertiesEventArgs e);

	public partial class PopupWindowEventArgs : EventArgs {
		public PopupWindowEventArgs(PopupWindow window) { Window = window; }
		public PopupWindow Window { get; private set; }
	}
	public delegate void PopupWindowEventHandler(object source, PopupWindowEventArgs e);
	// A window callback: the window and the client's parameter.
	public partial class PopupWindowCallbackArgs : EventArgs {
		public PopupWindowCallbackArgs(PopupWindow window, string parameter) {
			Window = window;
			Parameter = parameter;
		}
		public PopupWindow Window { get; private set; }
		public string Parameter { get; private set; }
	}
	public delegate void PopupWindowCallbackEventHandler(object source, PopupWindowCallbackArgs e);
	// A command raised by a control inside a window: its name, argument and source.
	public partial class PopupControlCommandEventArgs : CommandEventArgs {
		public PopupControlCommandEventArgs(PopupWindow window, object commandSource, CommandEventArgs originalArgs)
			: base(originalArgs) {
			Window = window;
			CommandSource = commandSource;
		}
		public PopupWindow Window { get; private set; }
		public object CommandSource { get; private set; }
	}
	public delegate void PopupControlCommandEventHandler(object source, PopupControlCommandEventArgs e);

	public partial class PopupControlAdaptivitySettings : PropertiesBase {
		public PopupControlAdaptivitySettings(IPropertiesOwner owner) : base(owner) { }
		public PopupControlAdaptivityMode Mode {
			get { return (PopupControlAdaptivityMode)GetEnumProperty("Mode", PopupControlAdaptivityMode.Disabled); }
			set { SetEnumProperty("Mode", PopupControlAdaptivityMode.Disabled, value); Changed(); }
		}
	}

	// A window of a popup control: its header, footer and content settings.
	public partial class PopupWindow : CollectionItem {
		public PopupWindow() { }
		public string HeaderText {
			get { return GetStringProperty("HeaderText", string.Empty); }
			set { SetStringProperty("HeaderText", string.Empty, value); LayoutChanged(); }
		}
		public string FooterText {
			get { return GetStringProperty("FooterText", string.Empty); }
			set { SetStringProperty("FooterText", string.Empty, value); LayoutChanged(); }
		}
		public bool ShowHeader {
			get { return GetBoolProperty("ShowHeader", true); }
			set { SetBoolProperty("ShowHeader", true, value); LayoutChanged(); }
		}
		public bool ShowFooter {
			get { return GetBoolProperty("ShowFooter", false); }
			set { SetBoolProperty("ShowFooter", false, value); LayoutChanged(); }
		}
		public bool ShowCloseButton {
			get { return GetBoolProperty("ShowCloseButton", true); }
			set { SetBoolProperty("ShowCloseButton", true, value); LayoutChanged(); }
		}
		public ITemplate ContentTemplate { get; set; }
	}
	// The popup control's own window: its settings are the popup control's.
	public partial class DefaultPopupWindow : PopupWindow {
		public DefaultPopupWindow(ASPxPopupControl popupControl) { PopupControl = popupControl; }
		public ASPxPopupControl PopupControl { get; private set; }
		protected internal override void LayoutChanged() {
			if(PopupControl != null) PopupControl.LayoutChanged();
		}
	}
	public partial class PopupWindowCollection : Collection<PopupWindow> {
		public PopupWindowCollection(ASPxPopupControl popupControl) : base(popupControl) { }
	}

	// A popup control: its default window (header, content from ContentCollection or the content
	// template, footer), the element that shows it, modality, and the commands and callbacks of
	// its windows. Markup sets its properties; it takes no child controls.
	[ParseChildren(true), PersistChildren(false)]
	public partial class ASPxPopupControl : ASPxDataWebControl {
		protected static readonly object EventCommand = new object();
		protected static readonly object EventCallback = new object();
		static readonly object EventWindowDataBound = new object();
		DefaultPopupWindow defaultWindow;
		PopupWindowCollection windows;
		ContentControlCollection contentCollection;
		PopupControlAdaptivitySettings settingsAdaptivity;
		SettingsLoadingPanel settingsLoadingPanel;
		PopupWindowButtonStyle closeButtonStyle, pinButtonStyle, refreshButtonStyle, collapseButtonStyle, maximizeButtonStyle;
		PopupWindowContentStyle contentStyle;
		PopupWindowFooterStyle footerStyle;
		PopupWindowStyle headerStyle;
		LinkStyle linkStyle;
		LoadingDivStyle loadingDivStyle;
		PopupControlModalBackgroundStyle modalBackgroundStyle;
		HeaderButtonImageProperties closeButtonImage, refreshButtonImage;
		HeaderButtonCheckedImageProperties pinButtonImage, collapseButtonImage, maximizeButtonImage;
		ImageProperties footerImage, headerImage, sizeGripImage, sizeGripRtlImage;
		public ASPxPopupControl() { }

		public DefaultPopupWindow DefaultWindow { get { return defaultWindow ?? (defaultWindow = CreateDefaultWindow()); } }
		protected virtual DefaultPopupWindow CreateDefaultWindow() { return new DefaultPopupWindow(this); }
		public PopupWindowCollection Windows { get { return windows ?? (windows = new PopupWindowCollection(this)); } }
		// The content controls of the default window (markup fills it); the first one is rendered.
		public ContentControlCollection ContentCollection { get { return contentCollection ?? (contentCollection = new ContentControlCollection(this)); } }
		protected ControlCollection BaseControls { get { return RenderControls; } }
		// Page code's controls are the default window's content: those of the first content control,
		// made and put into ContentCollection when none was given.
		protected override ControlCollection ContentControls {
			get {
				if(ContentCollection.Count == 0) ContentCollection.Add(new ContentControl());
				return ContentCollection[0].Controls;
			}
		}

		public string HeaderText { get { return DefaultWindow.HeaderText; } set { DefaultWindow.HeaderText = value; } }
		public string FooterText { get { return DefaultWindow.FooterText; } set { DefaultWindow.FooterText = value; } }
		public bool ShowHeader { get { return DefaultWindow.ShowHeader; } set { DefaultWindow.ShowHeader = value; } }
		public bool ShowFooter { get { return DefaultWindow.ShowFooter; } set { DefaultWindow.ShowFooter = value; } }
		public bool ShowCloseButton { get { return DefaultWindow.ShowCloseButton; } set { DefaultWindow.ShowCloseButton = value; } }
		public bool Modal {
			get { return GetBoolProperty("Modal", false); }
			set { SetBoolProperty("Modal", false, value); }
		}
		// The ids of the elements whose click shows the popup, separated by ';' or ','.
		public string PopupElementID {
			get { return GetStringProperty("PopupElementID", string.Empty); }
			set { SetStringProperty("PopupElementID", string.Empty, value); }
		}
		public PopupControlAdaptivitySettings SettingsAdaptivity { get { return settingsAdaptivity ?? (settingsAdaptivity = new PopupControlAdaptivitySettings(this)); } }
		public SettingsLoadingPanel SettingsLoadingPanel { get { return settingsLoadingPanel ?? (settingsLoadingPanel = new SettingsLoadingPanel(this)); } }

		// Templates of all windows; a window's own content template comes first.
		protected internal ITemplate WindowContentTemplateInternal { get; set; }
		public ITemplate WindowContentTemplate { get { return WindowContentTemplateInternal; } set { WindowContentTemplateInternal = value; TemplatesChanged(); } }
		public ITemplate WindowFooterTemplate { get; set; }
		public ITemplate WindowFooterContentTemplate { get; set; }
		public ITemplate WindowHeaderTemplate { get; set; }
		public ITemplate WindowHeaderContentTemplate { get; set; }
		protected internal ITemplate GetContentTemplate(PopupWindow window) {
			return window != null && window.ContentTemplate != null ? window.ContentTemplate : WindowContentTemplateInternal;
		}

		// Appearance settings: stored, not rendered by the stand-in.
		public int Opacity {
			get { return GetIntProperty("Opacity", -1); }
			set { SetIntProperty("Opacity", -1, value); }
		}
		public string ImageFolder {
			get { return GetStringProperty("ImageFolder", string.Empty); }
			set { SetStringProperty("ImageFolder", string.Empty, value); }
		}
		public string SpriteCssFilePath {
			get { return GetStringProperty("SpriteCssFilePath", string.Empty); }
			set { SetStringProperty("SpriteCssFilePath", string.Empty, value); }
		}
		public string SpriteImageUrl {
			get { return GetStringProperty("SpriteImageUrl", string.Empty); }
			set { SetStringProperty("SpriteImageUrl", string.Empty, value); }
		}
		public bool EnableHotTrack {
			get { return GetBoolProperty("EnableHotTrack", true); }
			set { SetBoolProperty("EnableHotTrack", true, value); }
		}
		public bool ShowPinButton {
			get { return GetBoolProperty("ShowPinButton", false); }
			set { SetBoolProperty("ShowPinButton", false, value); }
		}
		public bool ShowRefreshButton {
			get { return GetBoolProperty("ShowRefreshButton", false); }
			set { SetBoolProperty("ShowRefreshButton", false, value); }
		}
		public bool ShowCollapseButton {
			get { return GetBoolProperty("ShowCollapseButton", false); }
			set { SetBoolProperty("ShowCollapseButton", false, value); }
		}
		public bool ShowMaximizeButton {
			get { return GetBoolProperty("ShowMaximizeButton", false); }
			set { SetBoolProperty("ShowMaximizeButton", false, value); }
		}
		public bool ShowShadow {
			get { return GetBoolProperty("ShowShadow", true); }
			set { SetBoolProperty("ShowShadow", true, value); }
		}
		public ShowSizeGrip ShowSizeGrip {
			get { return (ShowSizeGrip)GetEnumProperty("ShowSizeGrip", ShowSizeGrip.Auto); }
			set { SetEnumProperty("ShowSizeGrip", ShowSizeGrip.Auto, value); }
		}
		public bool Collapsed {
			get { return GetBoolProperty("Collapsed", false); }
			set { SetBoolProperty("Collapsed", false, value); }
		}
		public bool Maximized {
			get { return GetBoolProperty("Maximized", false); }
			set { SetBoolProperty("Maximized", false, value); }
		}
		public bool Pinned {
			get { return GetBoolProperty("Pinned", false); }
			set { SetBoolProperty("Pinned", false, value); }
		}
		public PopupWindowButtonStyle CloseButtonStyle { get { return closeButtonStyle ?? (closeButtonStyle = new PopupWindowButtonStyle()); } }
		public PopupWindowButtonStyle PinButtonStyle { get { return pinButtonStyle ?? (pinButtonStyle = new PopupWindowButtonStyle()); } }
		public PopupWindowButtonStyle RefreshButtonStyle { get { return refreshButtonStyle ?? (refreshButtonStyle = new PopupWindowButtonStyle()); } }
		public PopupWindowButtonStyle CollapseButtonStyle { get { return collapseButtonStyle ?? (collapseButtonStyle = new PopupWindowButtonStyle()); } }
		public PopupWindowButtonStyle MaximizeButtonStyle { get { return maximizeButtonStyle ?? (maximizeButtonStyle = new PopupWindowButtonStyle()); } }
		public PopupWindowContentStyle ContentStyle { get { return contentStyle ?? (contentStyle = new PopupWindowContentStyle()); } }
		public PopupWindowFooterStyle FooterStyle { get { return footerStyle ?? (footerStyle = new PopupWindowFooterStyle()); } }
		public PopupWindowStyle HeaderStyle { get { return headerStyle ?? (headerStyle = new PopupWindowStyle()); } }
		public LinkStyle LinkStyle { get { return linkStyle ?? (linkStyle = new LinkStyle()); } }
		public LoadingDivStyle LoadingDivStyle { get { return loadingDivStyle ?? (loadingDivStyle = new LoadingDivStyle()); } }
		public PopupControlModalBackgroundStyle ModalBackgroundStyle { get { return modalBackgroundStyle ?? (modalBackgroundStyle = new PopupControlModalBackgroundStyle()); } }
		public HeaderButtonImageProperties CloseButtonImage { get { return closeButtonImage ?? (closeButtonImage = new HeaderButtonImageProperties(this)); } }
		public HeaderButtonCheckedImageProperties PinButtonImage { get { return pinButtonImage ?? (pinButtonImage = new HeaderButtonCheckedImageProperties(this)); } }
		public HeaderButtonImageProperties RefreshButtonImage { get { return refreshButtonImage ?? (refreshButtonImage = new HeaderButtonImageProperties(this)); } }
		public HeaderButtonCheckedImageProperties CollapseButtonImage { get { return collapseButtonImage ?? (collapseButtonImage = new HeaderButtonCheckedImageProperties(this)); } }
		public HeaderButtonCheckedImageProperties MaximizeButtonImage { get { return maximizeButtonImage ?? (maximizeButtonImage = new HeaderButtonCheckedImageProperties(this)); } }
		public ImageProperties FooterImage { get { return footerImage ?? (footerImage = new ImageProperties(this)); } }
		public ImageProperties HeaderImage { get { return headerImage ?? (headerImage = new ImageProperties(this)); } }
		public ImageProperties SizeGripImage { get { return sizeGripImage ?? (sizeGripImage = new ImageProperties(this)); } }
		public ImageProperties SizeGripRtlImage { get { return sizeGripRtlImage ?? (sizeGripRtlImage = new ImageProperties(this)); } }
		// The width a window takes when neither it nor the control sets one.
		protected internal virtual Unit GetDefaultWindowWidth() { return Unit.Empty; }
		// The style of the popup's main element; none unless a popup control supplies it.
		protected internal virtual AppearanceStyleBase GetMainDivStyle() { return null; }

		// Events: window commands under EventCommand, window callbacks under EventCallback.
		public event PopupWindowEventHandler WindowDataBound {
			add { Events.AddHandler(EventWindowDataBound, value); }
			remove { Events.RemoveHandler(EventWindowDataBound, value); }
		}
		public event PopupControlCommandEventHandler PopupWindowCommand {
			add { Events.AddHandler(EventCommand, value); }
			remove { Events.RemoveHandler(EventCommand, value); }
		}
		public event PopupWindowCallbackEventHandler WindowCallback {
			add { Events.AddHandler(EventCallback, value); }
			remove { Events.RemoveHandler(EventCallback, value); }
		}
		protected virtual void OnPopupWindowCommand(PopupControlCommandEventArgs e) {
			PopupControlCommandEventHandler handler = Events[EventCommand] as PopupControlCommandEventHandler;
			if(handler != null) handler(this, e);
		}
		protected virtual void OnWindowCallback(PopupWindowCallbackArgs e) {
			PopupWindowCallbackEventHandler handler = Events[EventCallback] as PopupWindowCallbackEventHandler;
			if(handler != null) handler(this, e);
		}
		// A command of a control inside the default window's content bubbles up to here.
		protected override bool OnBubbleEvent(object source, EventArgs args) {
			CommandEventArgs command = args as CommandEventArgs;
			if(command == null) return base.OnBubbleEvent(source, args);
			OnPopupWindowCommand(new PopupControlCommandEventArgs(DefaultWindow, source, command));
			return true;
		}
		// A callback of the default window: the argument is the window's parameter, and the
		// answer is the window content as rendered after the handlers ran.
		protected override void RaiseCallbackEvent(string eventArgument) {
			OnWindowCallback(new PopupWindowCallbackArgs(DefaultWindow, eventArgument));
		}
		protected override object GetCallbackResult() {
			return ContentCollection.Count > 0 ? RenderUtils.GetRenderResult(ContentCollection[0]) : string.Empty;
		}

		// Where and how the window shows: on page load, aligned to its element, with an offset and
		// an animation.
		public bool ShowOnPageLoad {
			get { return GetBoolProperty("ShowOnPageLoad", false); }
			set { SetBoolProperty("ShowOnPageLoad", false, value); }
		}
		public PopupVerticalAlign PopupVerticalAlign {
			get { return (PopupVerticalAlign)GetEnumProperty("PopupVerticalAlign", PopupVerticalAlign.NotSet); }
			set { SetEnumProperty("PopupVerticalAlign", PopupVerticalAlign.NotSet, value); }
		}
		public int PopupHorizontalOffset {
			get { return GetIntProperty("PopupHorizontalOffset", 0); }
			set { SetIntProperty("PopupHorizontalOffset", 0, value); }
		}
		public AnimationType PopupAnimationType {
			get { return (AnimationType)GetEnumProperty("PopupAnimationType", AnimationType.Auto); }
			set { SetEnumProperty("PopupAnimationType", AnimationType.Auto, value); }
		}
		protected static void EnsureChildControlsRecursive(Control control, bool skipContainers) {
			RenderUtils.EnsureChildControlsRecursive(control, skipContainers);
		}
		protected override void GetCreateClientObjectProperties(IDictionary properties) {
			base.GetCreateClientObjectProperties(properties);
			if(ShowOnPageLoad)
				properties["showOnPageLoad"] = true;
			if(PopupVerticalAlign != PopupVerticalAlign.NotSet)
				properties["popupVerticalAlign"] = PopupVerticalAlign.ToString();
			if(PopupHorizontalOffset != 0)
				properties["popupHorizontalOffset"] = PopupHorizontalOffset;
			if(PopupAnimationType != AnimationType.Auto)
				properties["popupAnimationType"] = PopupAnimationType.ToString();
			Unit width = Width.IsEmpty ? GetDefaultWindowWidth() : Width;
			if(!width.IsEmpty)
				properties["width"] = width.ToString();
			if(!Height.IsEmpty)
				properties["height"] = Height.ToString();
			if(Modal)
				properties["modal"] = true;
			if(!string.IsNullOrEmpty(PopupElementID))
				GetWindowPopupElementIDListProperty(properties, "popupElementID", PopupElementID);
		}
		// The ids resolved to the client ids of the controls they name, where the naming
		// container has them.
		protected virtual void GetWindowPopupElementIDListProperty(IDictionary properties, string propertyName, string ids) {
			List<string> clientIds = new List<string>();
			foreach(string id in ids.Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries)) {
				Control control = NamingContainer != null ? NamingContainer.FindControl(id.Trim()) : null;
				clientIds.Add(control != null ? control.ClientID : id.Trim());
			}
			properties.Add(propertyName, string.Join(";", clientIds));
		}
		protected override IStateManager[] GetStateManagedObjects() {
			return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), DefaultWindow, Windows, SettingsAdaptivity, SettingsLoadingPanel);
		}
		protected override bool HoldsContent { get { return true; } }
	}

	// A control whose content is a content control (markup fills ContentCollection; the first
	// one is the panel content), with the callback and loading panel settings of a panel. Markup
	// sets its properties; it takes no child controls.
	[ParseChildren(true), PersistChildren(false)]
	public partial class ASPxPanelContainerBase : ASPxWebControl {
		ContentControlCollection panelCollection;
		SettingsLoadingPanel settingsLoadingPanel;
		BackgroundImage backgroundImage;
		BorderWrapper border;
		Border borderLeft, borderTop, borderRight, borderBottom;
		DisabledStyle disabledStyle;
		LinkStyle linkStyle;
		public ASPxPanelContainerBase() { }

		protected internal ContentControlCollection PanelCollectionInternal { get { return panelCollection ?? (panelCollection = CreateContentControlCollection()); } }
		public ContentControlCollection ContentCollection { get { return PanelCollectionInternal; } }
		public PanelCollection PanelCollection { get { return PanelCollectionInternal as PanelCollection; } }
		protected virtual ContentControlCollection CreateContentControlCollection() { return new PanelCollection(this); }
		protected virtual ContentControl CreateDefaultPanelContent() { return new ContentControl(); }
		// The first content control; while markup or code gave none, one made for it and kept out of
		// the collection, so that content added later comes first.
		ContentControl defaultPanelContent;
		protected internal ContentControl PanelContent {
			get { return PanelCollectionInternal.Count > 0 ? PanelCollectionInternal[0] : defaultPanelContent ?? (defaultPanelContent = CreateDefaultPanelContent()); }
		}
		protected ControlCollection ControlsBase { get { return RenderControls; } }
		// Page code's controls are the panel content's; the content control made when none was given
		// then joins the collection, as markup's does.
		protected override ControlCollection ContentControls {
			get {
				if(PanelCollectionInternal.Count == 0) PanelCollectionInternal.Add(PanelContent);
				return PanelContent.Controls;
			}
		}
		// A render outside the page's render (a callback's answer); the stand-in keeps no state for it.
		protected void BeginRendering() { }
		protected void EndRendering() { }

		public string ClientInstanceName { get { return ClientInstanceNameInternal; } set { ClientInstanceNameInternal = value; } }
		protected internal bool ClientVisibleInternal { get { return ClientVisible; } set { ClientVisible = value; } }
		protected internal bool EnableCallbackAnimationInternal {
			get { return GetBoolProperty("EnableCallbackAnimation", false); }
			set { SetBoolProperty("EnableCallbackAnimation", false, value); }
		}
		protected internal bool EnableCallbackCompressionInternal {
			get { return GetBoolProperty("EnableCallbackCompression", true); }
			set { SetBoolProperty("EnableCallbackCompression", true, value); }
		}
		protected internal override bool IsCallbackAnimationEnabled() { return EnableCallbackAnimationInternal; }
		public SettingsLoadingPanel SettingsLoadingPanel { get { return settingsLoadingPanel ?? (settingsLoadingPanel = new SettingsLoadingPanel(this)); } }

		public event CustomJSPropertiesEventHandler CustomJSProperties {
			add { Events.AddHandler(EventCustomJsProperties, value); }
			remove { Events.RemoveHandler(EventCustomJsProperties, value); }
		}
		// CustomJSProperties handlers fill the client object's custom properties.
		protected override void GetCreateClientObjectProperties(IDictionary properties) {
			base.GetCreateClientObjectProperties(properties);
			CustomJSPropertiesEventHandler handler = Events[EventCustomJsProperties] as CustomJSPropertiesEventHandler;
			if(handler != null) handler(this, new CustomJSPropertiesEventArgs(JSPropertiesInternal));
		}

		// Appearance settings: stored, not rendered by the stand-in.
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
		public LinkStyle LinkStyle { get { return linkStyle ?? (linkStyle = new LinkStyle()); } }
		public ImagesBase ParentImages { get; set; }
		public StylesBase ParentStyles { get; set; }
		protected override IStateManager[] GetStateManagedObjects() {
			return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), SettingsLoadingPanel);
		}
		protected override bool HoldsContent { get { return true; } }
	}
	// The content controls of a panel.
	public partial class PanelCollection : ContentControlCollection {
		public PanelCollection(Control owner) : base(owner) { }
	}
}
