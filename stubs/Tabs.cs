// Stand-in for the outside web-control framework: the tab control and the page control.
// Their common base, tabs and tab pages, their collections, data fields, styles, images, event
// arguments and the events raised from a postback or callback argument.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Utils;
using DevExpress.Web.Internal;

namespace DevExpress.Web {
	/// <summary>
	/// Tab controls and page controls share one base, which keeps their tabs in a collection built
	/// by a virtual factory, so that each subclass gets its own typed collection. The base stores
	/// the active tab as an index, where -1 means none. A postback or callback argument is split at
	/// its first colon into a command and a tab index. An unknown command, an index that does not
	/// parse, or an index outside the tabs is ignored. Activation skips the tab that is already
	/// active and raises the changing event before the changed one. Binding the tab control to data
	/// clears its tabs and builds one tab for each data object.
	/// </summary>
	public enum TabPosition { Top, Bottom, Left, Right }

	public partial class TabStyle : AppearanceItemStyle { }
	public partial class ContentStyle : AppearanceStyle { }
	public partial class SpaceTabTemplateStyle : AppearanceStyle { }
	public partial class TabImageProperties : ImageProperties {
		public TabImageProperties() { }
		public TabImageProperties(IPropertiesOwner owner) : base(owner) { }
		public TabImageProperties(string url) : base(url) { }
	}

	public delegate void TabControlEventHandler(object source, TabControlEventArgs e);
	public delegate void TabControlCancelEventHandler(object source, TabControlCancelEventArgs e);
	public delegate void TabControlCommandEventHandler(object source, TabControlCommandEventArgs e);

	public partial class TabControlEventArgs : EventArgs {
		public TabControlEventArgs(TabBase tab) { Tab = tab; }
		public TabBase Tab { get; private set; }
	}
	public partial class TabControlCancelEventArgs : CancelEventArgs {
		public TabControlCancelEventArgs(TabBase tab) { Tab = tab; }
		public TabBase Tab { get; private set; }
	}
	// A command raised inside a tab: the command's name and argument and its source.
	public partial class TabControlCommandEventArgs : CommandEventArgs {
		public TabControlCommandEventArgs(TabBase tab, object commandSource, CommandEventArgs originalArgs)
			: base(originalArgs) {
			Tab = tab;
			CommandSource = commandSource;
		}
		public TabBase Tab { get; private set; }
		public object CommandSource { get; private set; }
	}

	// What a tab and a tab page share: text, link, images, styles and state.
	public partial class TabBase : CollectionItem, IPropertiesOwner {
		TabImageProperties tabImage, activeTabImage;
		TabStyle tabStyle, activeTabStyle;
		public TabBase() { }
		public TabBase(string text) : this(text, string.Empty) { }
		public TabBase(string text, string name) : this(text, name, string.Empty) { }
		public TabBase(string text, string name, string imageUrl) : this(text, name, imageUrl, string.Empty) { }
		public TabBase(string text, string name, string imageUrl, string navigateUrl) : this(text, name, imageUrl, navigateUrl, string.Empty) { }
		public TabBase(string text, string name, string imageUrl, string navigateUrl, string target) {
			Text = text ?? string.Empty;
			Name = name ?? string.Empty;
			TabImage.Url = imageUrl ?? string.Empty;
			NavigateUrl = navigateUrl ?? string.Empty;
			Target = target ?? string.Empty;
		}
		public string Text {
			get { return GetStringProperty("Text", string.Empty); }
			set { SetStringProperty("Text", string.Empty, value); LayoutChanged(); }
		}
		public string Name {
			get { return GetStringProperty("Name", string.Empty); }
			set { SetStringProperty("Name", string.Empty, value); }
		}
		public string NavigateUrl {
			get { return GetStringProperty("NavigateUrl", string.Empty); }
			set { SetStringProperty("NavigateUrl", string.Empty, value); LayoutChanged(); }
		}
		public string Target {
			get { return GetStringProperty("Target", string.Empty); }
			set { SetStringProperty("Target", string.Empty, value); LayoutChanged(); }
		}
		public string ToolTip {
			get { return GetStringProperty("ToolTip", string.Empty); }
			set { SetStringProperty("ToolTip", string.Empty, value); LayoutChanged(); }
		}
		public bool Visible {
			get { return GetBoolProperty("Visible", true); }
			set { SetBoolProperty("Visible", true, value); LayoutChanged(); }
		}
		public bool Enabled {
			get { return GetBoolProperty("Enabled", true); }
			set { SetBoolProperty("Enabled", true, value); LayoutChanged(); }
		}
		// The tab starts a new row of tabs.
		public bool NewLine {
			get { return GetBoolProperty("NewLine", false); }
			set { SetBoolProperty("NewLine", false, value); LayoutChanged(); }
		}
		public TabImageProperties TabImage { get { return tabImage ?? (tabImage = new TabImageProperties(this)); } }
		public TabImageProperties ActiveTabImage { get { return activeTabImage ?? (activeTabImage = new TabImageProperties(this)); } }
		public TabStyle TabStyle { get { return tabStyle ?? (tabStyle = new TabStyle()); } }
		public TabStyle ActiveTabStyle { get { return activeTabStyle ?? (activeTabStyle = new TabStyle()); } }
		// The control whose collection holds this tab; null while the tab is in no control.
		public ASPxTabControlBase TabControl {
			get { return Collection != null ? Collection.Owner as ASPxTabControlBase : null; }
		}
		// Whether the tab is its control's active tab.
		public bool IsActive { get { return TabControl != null && TabControl.ActiveTabIndex == Index; } }
		public override void Assign(CollectionItem source) {
			base.Assign(source);
			TabBase tab = source as TabBase;
			if(tab == null) return;
			TabImage.Assign(tab.TabImage);
			ActiveTabImage.Assign(tab.ActiveTabImage);
			TabStyle.CopyFrom(tab.TabStyle);
			ActiveTabStyle.CopyFrom(tab.ActiveTabStyle);
		}
		protected override IStateManager[] GetStateManagedObjects() {
			return NavStateHelper.Merge(base.GetStateManagedObjects(), TabImage, ActiveTabImage, TabStyle, ActiveTabStyle);
		}
		void IPropertiesOwner.Changed(PropertiesBase properties) { LayoutChanged(); }
		public override string ToString() { return string.IsNullOrEmpty(Text) ? base.ToString() : Text; }
	}
	// A tab of the tab control.
	public partial class Tab : TabBase {
		public Tab() { }
		public Tab(string text) : base(text) { }
		public Tab(string text, string name) : base(text, name) { }
		public Tab(string text, string name, string imageUrl) : base(text, name, imageUrl) { }
		public Tab(string text, string name, string imageUrl, string navigateUrl) : base(text, name, imageUrl, navigateUrl) { }
		public Tab(string text, string name, string imageUrl, string navigateUrl, string target) : base(text, name, imageUrl, navigateUrl, target) { }
	}
	// A tab of the page control, with the page it shows: the content controls in ContentCollection.
	// They wait under the page control (under a holder of the page's own while the page is in none)
	// until the page control's render control takes them into its hierarchy.
	public partial class TabPage : TabBase {
		ContentControlCollection contentCollection;
		public ContentControlCollection ContentCollection { get { return contentCollection ?? (contentCollection = new ContentControlCollection(TabControl ?? new Control())); } }
		public TabPage() { }
		public TabPage(string text) : base(text) { }
		public TabPage(string text, string name) : base(text, name) { }
		public TabPage(string text, string name, string imageUrl) : base(text, name, imageUrl) { }
		public TabPage(string text, string name, string imageUrl, string navigateUrl) : base(text, name, imageUrl, navigateUrl) { }
		public TabPage(string text, string name, string imageUrl, string navigateUrl, string target) : base(text, name, imageUrl, navigateUrl, target) { }
	}

	// The tabs of a tab control or page control.
	public partial class TabCollectionBase : Collection<TabBase> {
		public TabCollectionBase() { }
		public TabCollectionBase(ASPxTabControlBase tabControl) : base(tabControl) { }
		public ASPxTabControlBase TabControl { get { return Owner as ASPxTabControlBase; } }
		public int IndexOfName(string name) {
			for(int i = 0; i < Count; i++)
				if(this[i].Name == name) return i;
			return -1;
		}
		public int IndexOfText(string text) {
			for(int i = 0; i < Count; i++)
				if(this[i].Text == text) return i;
			return -1;
		}
		// The tab at the index, or null when the index is out of range.
		public TabBase FindByIndex(int index) { return index >= 0 && index < Count ? this[index] : null; }
		public TabBase FindByName(string name) { return FindByIndex(IndexOfName(name)); }
		public TabBase FindByText(string text) { return FindByIndex(IndexOfText(text)); }
		public int GetVisibleItemCount() {
			int count = 0;
			foreach(TabBase tab in this)
				if(tab.Visible) count++;
			return count;
		}
		public TabBase GetVisibleItem(int index) {
			foreach(TabBase tab in this) {
				if(!tab.Visible) continue;
				if(index == 0) return tab;
				index--;
			}
			return null;
		}
	}
	public partial class TabCollection : TabCollectionBase {
		public TabCollection() { }
		public TabCollection(ASPxTabControl tabControl) : base(tabControl) { }
		public new Tab this[int index] { get { return (Tab)base[index]; } }
		public Tab Add() { return Add(new Tab()); }
		public Tab Add(string text) { return Add(new Tab(text)); }
		public Tab Add(string text, string name) { return Add(new Tab(text, name)); }
		public Tab Add(string text, string name, string imageUrl) { return Add(new Tab(text, name, imageUrl)); }
		public Tab Add(string text, string name, string imageUrl, string navigateUrl) { return Add(new Tab(text, name, imageUrl, navigateUrl)); }
		public Tab Add(Tab tab) {
			base.Add(tab);
			return tab;
		}
		public new Tab FindByName(string name) { return (Tab)base.FindByName(name); }
		public new Tab FindByText(string text) { return (Tab)base.FindByText(text); }
		public new Tab GetVisibleItem(int index) { return (Tab)base.GetVisibleItem(index); }
	}
	public partial class TabPageCollection : TabCollectionBase {
		public TabPageCollection() { }
		public TabPageCollection(ASPxPageControl pageControl) : base(pageControl) { }
		public new TabPage this[int index] { get { return (TabPage)base[index]; } }
		public TabPage Add() { return Add(new TabPage()); }
		public TabPage Add(string text) { return Add(new TabPage(text)); }
		public TabPage Add(string text, string name) { return Add(new TabPage(text, name)); }
		public TabPage Add(TabPage page) {
			base.Add(page);
			return page;
		}
		public new TabPage FindByName(string name) { return (TabPage)base.FindByName(name); }
		public new TabPage FindByText(string text) { return (TabPage)base.FindByText(text); }
		public new TabPage GetVisibleItem(int index) { return (TabPage)base.GetVisibleItem(index); }
	}

	// The names of the data fields that a bound tab reads, filled by AssignTabDataFields.
	public partial class TabDataFields {
		protected internal string textFieldName = "Text";
		protected internal string nameFieldName = "Name";
		protected internal string navigateUrlFieldName = "NavigateUrl";
		protected internal string toolTipFieldName = "ToolTip";
		protected internal string tabImageUrlFieldName = "TabImageUrl";
		protected internal string activeTabImageUrlFieldName = "ActiveTabImageUrl";
	}

	// What the tab control and the page control share: tabs, the active tab, appearance settings and
	// the events that the client's actions raise on a postback or callback.
	//
	// An event argument names the action and the tab's index in the control's tabs:
	//   CLICK:i       the tab was clicked: TabClick (cancellable); unless cancelled, the tab is made
	//                 active as by ACTIVATE
	//   ACTIVATE:i    the tab is to become active: ActiveTabChanging (cancellable), then ActiveTabChanged
	// Commands raised inside a tab or a page's content bubble up to TabCommand.
	public partial class ASPxTabControlBase : ASPxDataWebControl, IPostBackEventHandler {
		protected internal static readonly object EventActiveTabChanged = new object();
		protected internal static readonly object EventActiveTabChanging = new object();
		protected internal static readonly object EventTabClick = new object();
		protected internal static readonly object EventTabCommand = new object();

		TabCollectionBase tabItems;
		SettingsLoadingPanel settingsLoadingPanel;
		TabStyle tabStyle, activeTabStyle;
		ContentStyle contentStyle;
		ButtonStyle scrollButtonStyle;
		SpaceTabTemplateStyle spaceAfterTabsTemplateStyle, spaceBeforeTabsTemplateStyle;
		LinkStyle linkStyle;
		LoadingPanelStyle loadingPanelStyle;
		DisabledStyle disabledStyle;
		TabImageProperties tabImage, activeTabImage;
		ButtonImageProperties scrollLeftButtonImage, scrollRightButtonImage;
		ImageProperties loadingPanelImage;
		Paddings paddings;
		BackgroundImage backgroundImage;
		BorderWrapper border;
		Border borderLeft, borderTop, borderRight, borderBottom;

		public ASPxTabControlBase() { }

		protected internal TabCollectionBase TabItems { get { return tabItems ?? (tabItems = CreateTabItemsCollection()); } }
		protected virtual TabCollectionBase CreateTabItemsCollection() { return new TabCollectionBase(this); }

		public int ActiveTabIndex {
			get { return GetIntProperty("ActiveTabIndex", 0); }
			set { SetIntProperty("ActiveTabIndex", 0, value); LayoutChanged(); }
		}
		public TabBase ActiveTabItem {
			get { return TabItems.FindByIndex(ActiveTabIndex); }
			set { ActiveTabIndex = value != null ? TabItems.IndexOf(value) : -1; }
		}
		// The link of a tab: its NavigateUrl (resolved when it starts with "~"), or a script link
		// that goes nowhere when it has none.
		protected internal virtual string GetTabNavigateUrl(TabBase tabBase) {
			string url = tabBase.NavigateUrl;
			if(url.StartsWith("~") && Page != null)
				return ResolveClientUrl(url);
			return string.IsNullOrEmpty(url) ? "javascript:;" : url;
		}

		public virtual ITemplate SpaceAfterTabsTemplate { get; set; }
		public virtual ITemplate SpaceBeforeTabsTemplate { get; set; }
		public bool EnableTabScrolling {
			get { return GetBoolProperty("EnableTabScrolling", false); }
			set { SetBoolProperty("EnableTabScrolling", false, value); LayoutChanged(); }
		}
		public TabPosition TabPosition {
			get { return (TabPosition)GetEnumProperty("TabPosition", TabPosition.Top); }
			set { SetEnumProperty("TabPosition", TabPosition.Top, value); LayoutChanged(); }
		}
		public bool EnableHotTrack {
			get { return GetBoolProperty("EnableHotTrack", true); }
			set { SetBoolProperty("EnableHotTrack", true, value); }
		}
		public Unit TabSpacing {
			get { return (Unit)GetObjectProperty("TabSpacing", Unit.Empty); }
			set { SetObjectProperty("TabSpacing", Unit.Empty, value); }
		}
		public Unit ScrollButtonsIndent {
			get { return (Unit)GetObjectProperty("ScrollButtonsIndent", Unit.Empty); }
			set { SetObjectProperty("ScrollButtonsIndent", Unit.Empty, value); }
		}
		public Unit ScrollButtonSpacing {
			get { return (Unit)GetObjectProperty("ScrollButtonSpacing", Unit.Empty); }
			set { SetObjectProperty("ScrollButtonSpacing", Unit.Empty, value); }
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
		public virtual BackgroundImage BackgroundImage { get { return backgroundImage ?? (backgroundImage = new BackgroundImage()); } }
		public virtual BorderWrapper Border { get { return border ?? (border = new BorderWrapper()); } }
		public virtual Border BorderLeft { get { return borderLeft ?? (borderLeft = new Border()); } }
		public virtual Border BorderTop { get { return borderTop ?? (borderTop = new Border()); } }
		public virtual Border BorderRight { get { return borderRight ?? (borderRight = new Border()); } }
		public virtual Border BorderBottom { get { return borderBottom ?? (borderBottom = new Border()); } }
		public virtual DisabledStyle DisabledStyle { get { return disabledStyle ?? (disabledStyle = new DisabledStyle()); } }
		public Paddings Paddings { get { return paddings ?? (paddings = new Paddings()); } }
		public LoadingPanelStyle LoadingPanelStyle { get { return loadingPanelStyle ?? (loadingPanelStyle = new LoadingPanelStyle()); } }
		public TabStyle TabStyle { get { return tabStyle ?? (tabStyle = new TabStyle()); } }
		public TabStyle ActiveTabStyle { get { return activeTabStyle ?? (activeTabStyle = new TabStyle()); } }
		public ContentStyle ContentStyle { get { return contentStyle ?? (contentStyle = new ContentStyle()); } }
		public ButtonStyle ScrollButtonStyle { get { return scrollButtonStyle ?? (scrollButtonStyle = new ButtonStyle()); } }
		public SpaceTabTemplateStyle SpaceAfterTabsTemplateStyle { get { return spaceAfterTabsTemplateStyle ?? (spaceAfterTabsTemplateStyle = new SpaceTabTemplateStyle()); } }
		public SpaceTabTemplateStyle SpaceBeforeTabsTemplateStyle { get { return spaceBeforeTabsTemplateStyle ?? (spaceBeforeTabsTemplateStyle = new SpaceTabTemplateStyle()); } }
		public LinkStyle LinkStyle { get { return linkStyle ?? (linkStyle = new LinkStyle()); } }
		public TabImageProperties TabImage { get { return tabImage ?? (tabImage = new TabImageProperties(this)); } }
		public TabImageProperties ActiveTabImage { get { return activeTabImage ?? (activeTabImage = new TabImageProperties(this)); } }
		public ButtonImageProperties ScrollLeftButtonImage { get { return scrollLeftButtonImage ?? (scrollLeftButtonImage = new ButtonImageProperties(this)); } }
		public ButtonImageProperties ScrollRightButtonImage { get { return scrollRightButtonImage ?? (scrollRightButtonImage = new ButtonImageProperties(this)); } }
		public ImageProperties LoadingPanelImage { get { return loadingPanelImage ?? (loadingPanelImage = new ImageProperties(this)); } }
		public ImagesBase ParentImages { get; set; }
		public StylesBase ParentStyles { get; set; }
		public SettingsLoadingPanel SettingsLoadingPanel { get { return settingsLoadingPanel ?? (settingsLoadingPanel = new SettingsLoadingPanel(this)); } }

		// Events
		public event TabControlEventHandler ActiveTabChanged {
			add { Events.AddHandler(EventActiveTabChanged, value); }
			remove { Events.RemoveHandler(EventActiveTabChanged, value); }
		}
		public event TabControlCancelEventHandler ActiveTabChanging {
			add { Events.AddHandler(EventActiveTabChanging, value); }
			remove { Events.RemoveHandler(EventActiveTabChanging, value); }
		}
		public event TabControlCancelEventHandler TabClick {
			add { Events.AddHandler(EventTabClick, value); }
			remove { Events.RemoveHandler(EventTabClick, value); }
		}
		public event TabControlCommandEventHandler TabCommand {
			add { Events.AddHandler(EventTabCommand, value); }
			remove { Events.RemoveHandler(EventTabCommand, value); }
		}
		protected virtual void OnActiveTabChanged(TabControlEventArgs e) {
			TabControlEventHandler handler = Events[EventActiveTabChanged] as TabControlEventHandler;
			if(handler != null) handler(this, e);
		}
		protected virtual void OnActiveTabChanging(ref TabControlCancelEventArgs e) {
			TabControlCancelEventHandler handler = Events[EventActiveTabChanging] as TabControlCancelEventHandler;
			if(handler != null) handler(this, e);
		}
		protected virtual void OnTabClick(ref TabControlCancelEventArgs e) {
			TabControlCancelEventHandler handler = Events[EventTabClick] as TabControlCancelEventHandler;
			if(handler != null) handler(this, e);
		}
		protected virtual void OnTabCommand(TabControlCommandEventArgs e) {
			TabControlCommandEventHandler handler = Events[EventTabCommand] as TabControlCommandEventHandler;
			if(handler != null) handler(this, e);
		}

		// The client's actions, on a postback or a callback.
		void IPostBackEventHandler.RaisePostBackEvent(string eventArgument) { RaisePostBackEvent(eventArgument); }
		protected virtual void RaisePostBackEvent(string eventArgument) { ProcessEventArgument(eventArgument); }
		protected override void RaiseCallbackEvent(string eventArgument) {
			base.RaiseCallbackEvent(eventArgument);
			ProcessEventArgument(eventArgument);
		}
		protected void ProcessEventArgument(string eventArgument) {
			if(string.IsNullOrEmpty(eventArgument)) return;
			int separator = eventArgument.IndexOf(':');
			if(separator < 0) return;
			string command = eventArgument.Substring(0, separator).Trim().ToUpperInvariant();
			int index;
			if(!int.TryParse(eventArgument.Substring(separator + 1).Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out index)) return;
			TabBase tab = TabItems.FindByIndex(index);
			if(tab == null) return;
			switch(command) {
				case "CLICK":
					TabControlCancelEventArgs args = new TabControlCancelEventArgs(tab);
					OnTabClick(ref args);
					if(!args.Cancel)
						ChangeActiveTab(tab);
					break;
				case "ACTIVATE":
					ChangeActiveTab(tab);
					break;
			}
		}
		// Makes the tab active unless an ActiveTabChanging handler cancels the change.
		protected bool ChangeActiveTab(TabBase tab) {
			int index = TabItems.IndexOf(tab);
			if(index < 0 || index == ActiveTabIndex) return false;
			TabControlCancelEventArgs args = new TabControlCancelEventArgs(tab);
			OnActiveTabChanging(ref args);
			if(args.Cancel) return false;
			ActiveTabIndex = index;
			OnActiveTabChanged(new TabControlEventArgs(tab));
			return true;
		}
		// A plain command raised inside a page's content is wrapped with that page.
		protected override bool OnBubbleEvent(object source, EventArgs args) {
			TabControlCommandEventArgs commandArgs = args as TabControlCommandEventArgs;
			if(commandArgs == null && args is CommandEventArgs) {
				TabBase page = FindPageOf(source as Control);
				if(page != null) commandArgs = new TabControlCommandEventArgs(page, source, (CommandEventArgs)args);
			}
			if(commandArgs != null) {
				OnTabCommand(commandArgs);
				return true;
			}
			return base.OnBubbleEvent(source, args);
		}
		// The page whose content holds the control, or null.
		TabBase FindPageOf(Control control) {
			for(; control != null && control != this; control = control.Parent)
				foreach(TabBase tab in TabItems)
					if(tab is TabPage && ((TabPage)tab).ContentCollection.Contains(control)) return tab;
			return null;
		}
		protected override void GetCreateClientObjectProperties(IDictionary properties) {
			base.GetCreateClientObjectProperties(properties);
			properties["activeTabIndex"] = ActiveTabIndex;
		}
		// The tabs and the settings keep their state with the control's.
		protected override IStateManager[] GetStateManagedObjects() {
			return NavStateHelper.Merge(base.GetStateManagedObjects(), TabItems, SettingsLoadingPanel, TabImage, ActiveTabImage,
				ScrollLeftButtonImage, ScrollRightButtonImage, LoadingPanelImage);
		}
	}

	// The tab control: tabs declared or bound from a data source.
	public partial class ASPxTabControl : ASPxTabControlBase {
		protected internal static readonly object EventTabDataBound = new object();
		public ASPxTabControl() { }
		public TabCollection Tabs { get { return (TabCollection)TabItems; } }
		protected override TabCollectionBase CreateTabItemsCollection() { return new TabCollection(this); }
		public Tab ActiveTab {
			get { return (Tab)ActiveTabItem; }
			set { ActiveTabItem = value; }
		}

		// The names of the fields a bound tab reads; an empty name means the default field.
		public string TextField {
			get { return GetStringProperty("TextField", string.Empty); }
			set { SetStringProperty("TextField", string.Empty, value); OnDataFieldChanged(); }
		}
		public string NameField {
			get { return GetStringProperty("NameField", string.Empty); }
			set { SetStringProperty("NameField", string.Empty, value); OnDataFieldChanged(); }
		}
		public string NavigateUrlField {
			get { return GetStringProperty("NavigateUrlField", string.Empty); }
			set { SetStringProperty("NavigateUrlField", string.Empty, value); OnDataFieldChanged(); }
		}
		public string ToolTipField {
			get { return GetStringProperty("ToolTipField", string.Empty); }
			set { SetStringProperty("ToolTipField", string.Empty, value); OnDataFieldChanged(); }
		}
		public string TabImageUrlField {
			get { return GetStringProperty("TabImageUrlField", string.Empty); }
			set { SetStringProperty("TabImageUrlField", string.Empty, value); OnDataFieldChanged(); }
		}
		public string ActiveTabImageUrlField {
			get { return GetStringProperty("ActiveTabImageUrlField", string.Empty); }
			set { SetStringProperty("ActiveTabImageUrlField", string.Empty, value); OnDataFieldChanged(); }
		}
		// A changed field name takes effect at the next binding; the hierarchy is rebuilt.
		protected void OnDataFieldChanged() { LayoutChanged(); }

		public event TabControlEventHandler TabDataBound {
			add { Events.AddHandler(EventTabDataBound, value); }
			remove { Events.RemoveHandler(EventTabDataBound, value); }
		}
		protected virtual void OnTabDataBound(TabControlEventArgs e) {
			TabControlEventHandler handler = Events[EventTabDataBound] as TabControlEventHandler;
			if(handler != null) handler(this, e);
		}

		protected virtual Tab CreateTab() { return new Tab(); }
		protected virtual TabDataFields CreateTabDataFields() { return new TabDataFields(); }
		protected virtual void AssignTabDataFields(TabDataFields dataFields) {
			dataFields.textFieldName = string.IsNullOrEmpty(TextField) ? "Text" : TextField;
			dataFields.nameFieldName = string.IsNullOrEmpty(NameField) ? "Name" : NameField;
			dataFields.navigateUrlFieldName = string.IsNullOrEmpty(NavigateUrlField) ? "NavigateUrl" : NavigateUrlField;
			dataFields.toolTipFieldName = string.IsNullOrEmpty(ToolTipField) ? "ToolTip" : ToolTipField;
			dataFields.tabImageUrlFieldName = string.IsNullOrEmpty(TabImageUrlField) ? "TabImageUrl" : TabImageUrlField;
			dataFields.activeTabImageUrlFieldName = string.IsNullOrEmpty(ActiveTabImageUrlField) ? "ActiveTabImageUrl" : ActiveTabImageUrlField;
		}
		// Each data object becomes a tab; the tabs declared before are replaced.
		protected internal override void PerformDataBinding(string dataHelperName, IEnumerable data) {
			if(data == null) return;
			TabDataFields dataFields = CreateTabDataFields();
			AssignTabDataFields(dataFields);
			Tabs.Clear();
			foreach(object tabObject in data) {
				Tab tab = CreateTab();
				Tabs.Add(tab);
				DataBindTabProperties(tab, tabObject, dataFields);
				OnTabDataBound(new TabControlEventArgs(tab));
			}
		}
		// Reads the tab's values from the data object's properties (or a site map node's attributes).
		protected virtual void DataBindTabProperties(Tab tab, object tabObject, TabDataFields dataFields) {
			string value;
			if(TryGetDataValue(tabObject, dataFields.textFieldName, out value)) tab.Text = value;
			if(TryGetDataValue(tabObject, dataFields.nameFieldName, out value)) tab.Name = value;
			if(TryGetDataValue(tabObject, dataFields.navigateUrlFieldName, out value)) tab.NavigateUrl = value;
			if(TryGetDataValue(tabObject, dataFields.toolTipFieldName, out value)) tab.ToolTip = value;
			if(TryGetDataValue(tabObject, dataFields.tabImageUrlFieldName, out value)) tab.TabImage.Url = value;
			if(TryGetDataValue(tabObject, dataFields.activeTabImageUrlFieldName, out value)) tab.ActiveTabImage.Url = value;
		}
		static bool TryGetDataValue(object dataObject, string fieldName, out string value) {
			value = null;
			if(dataObject == null || string.IsNullOrEmpty(fieldName)) return false;
			PropertyDescriptor property = TypeDescriptor.GetProperties(dataObject).Find(fieldName, true);
			if(property != null) {
				value = CommonUtils.ValueToString(property.GetValue(dataObject));
				return true;
			}
			System.Web.SiteMapNode node = dataObject as System.Web.SiteMapNode;
			if(node != null && node[fieldName] != null) {
				value = node[fieldName];
				return true;
			}
			return false;
		}
	}

	// The page control: tab pages, each showing its page.
	public partial class ASPxPageControl : ASPxTabControlBase {
		public ASPxPageControl() { }
		public TabPageCollection TabPages { get { return (TabPageCollection)TabItems; } }
		protected override TabCollectionBase CreateTabItemsCollection() { return new TabPageCollection(this); }
		public TabPage ActiveTabPage {
			get { return (TabPage)ActiveTabItem; }
			set { ActiveTabItem = value; }
		}
		protected override bool HoldsContent { get { return true; } }
	}
}

// Namespaces that the tab control's file imports although nothing it uses lives there.
namespace DevExpress.Collections { internal static class TabsNamespaceMarker { } }
namespace DevExpress.Services { internal static class TabsNamespaceMarker { } }
