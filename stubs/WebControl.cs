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
	public delegate TResult Function<T, TResult>(T arg);
	[AttributeUsage(AttributeTargets.Class)]
	public class ToolboxTabNameAttribute : Attribute {
		public ToolboxTabNameAttribute(string tabName) { TabName = tabName; }
		public string TabName { get; private set; }
	}
}

namespace System.ComponentModel {
	// Marks a property that an auto format does (or does not) copy.
	[AttributeUsage(AttributeTargets.All)]
	public class AutoFormatEnableAttribute : Attribute { }
	[AttributeUsage(AttributeTargets.All)]
	public class AutoFormatDisableAttribute : Attribute { }
}

namespace DevExpress.Web {
	[AttributeUsage(AttributeTargets.Class)]
	public class DXWebToolboxItemAttribute : Attribute {
		public DXWebToolboxItemAttribute(bool visible) { Visible = visible; }
		public bool Visible { get; private set; }
	}
	public class ToolboxBitmapAccess { }
	public enum CheckState { Checked, Unchecked, Indeterminate }
	// The framework's own web.config section of settings.
	public partial class SettingsConfigurationSection : System.Configuration.ConfigurationSection {
		[System.Configuration.ConfigurationProperty("bootstrapMode", DefaultValue = "")]
		public string BootstrapMode {
			get { return (string)this["bootstrapMode"]; }
			set { this["bootstrapMode"] = value; }
		}
		[System.Configuration.ConfigurationProperty("checkReferencesToExternalScripts", DefaultValue = false)]
		public bool CheckReferencesToExternalScripts {
			get { return (bool)this["checkReferencesToExternalScripts"]; }
			set { this["checkReferencesToExternalScripts"] = value; }
		}
		public static SettingsConfigurationSection Get() {
			return System.Configuration.ConfigurationManager.GetSection("devExpress/settings") as SettingsConfigurationSection;
		}
	}
	// Names of the design-time assemblies that attributes point at.
	public static class AssemblyInfo {
		public const string SRAssemblyWebDesign = "Web.Design";
		public const string SRAssemblyBootstrapDesign = "Web.Bootstrap.Design";
		public const string SRAssemblyWebBootstrapDesignFull = "Web.Bootstrap.Design, Culture=neutral";
		public const string DXTabBootstrap = "Bootstrap Controls";
	}

	// The shared life cycle: EnsureChildControls builds the hierarchy (CreateControlHierarchy),
	// rendering prepares it (PrepareControlHierarchy) and writes the root tag, when there is one,
	// around the children.
	public abstract partial class ASPxWebControlBase : WebControl {
		protected ASPxWebControlBase() { }
		protected ASPxWebControlBase(HtmlTextWriterTag tag) : base(tag) { }
		public new bool DesignMode { get { return Site != null && Site.DesignMode; } }
		protected virtual bool HasRootTag() { return false; }
		protected virtual void ClearControlFields() { }
		protected virtual void CreateControlHierarchy() { }
		protected virtual void PrepareControlHierarchy() { }
		protected override void CreateChildControls() {
			ChildStateWaits = false;
			ClearControlFields();
			CreateControlHierarchy();
			EnsureRenderControls(base.Controls);
		}
		// The render controls build their hierarchies with this one's: ASP.NET looks for a posted
		// field's control only among children already built.
		static void EnsureRenderControls(ControlCollection controls) {
			foreach(Control child in controls)
				if(!(child is INamingContainer)) EnsureRenderControls(child.Controls);
		}
		// The hierarchy is built when anything asks for the render controls, so that content placed in
		// a render control joins the page in time for its posted values and events; not while the
		// children's state waits for it (ChildStateWaits).
		protected internal ControlCollection RenderControls {
			get {
				if(!ChildStateWaits) EnsureChildControls();
				return base.Controls;
			}
		}
		// The controls that page code adds are the control's content where it has one (ContentControls:
		// a panel's, a popup window's), else its render controls. ASP.NET meets the render controls
		// when it hands the children their state and when it clears them.
		public override ControlCollection Controls {
			get {
				bool loadingChildState = StateLoading && ((int)StateMask.GetValue(this) & ViewStateLoaded) == 0;
				return (clearing || loadingChildState ? null : ContentControls) ?? RenderControls;
			}
		}
		protected virtual ControlCollection ContentControls { get { return null; } }
		// Set as the control's own state loads; until ASP.NET marks the state loaded, it is handing the
		// children theirs.
		protected bool StateLoading { get; set; }
		static readonly System.Reflection.FieldInfo StateMask = typeof(Control).GetField("stateMask", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
		const int ViewStateLoaded = 8192;
		bool clearing;
		// Set when the control's own state is loaded before its hierarchy: ASP.NET then keeps the
		// children's state and hands it to them as they join, when the hierarchy is built. A control
		// that holds content and joins the page late waits so for its content on every request.
		protected bool ChildStateWaits { get; set; }
		// Whether the control is one of this one's children rather than held in another collection
		// that this one owns.
		protected bool IsChild(Control control) { return base.Controls.Contains(control); }
		protected internal void ResetControlHierarchy() {
			if(ChildControlsCreated) LiftContent(base.Controls);
			clearing = true;
			ChildControlsCreated = false;
			clearing = false;
		}
		protected virtual void LiftContent(ControlCollection controls) { }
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

	// A web control of the framework: settings in view state, a client object created by script,
	// callbacks and posted data routed to overridable methods. It names its render controls, whose
	// ids start with its own.
	public partial class ASPxWebControl : ASPxWebControlBase, INamingContainer, IPropertiesOwner, IWebControlObject, ICallbackEventHandler, IPostBackDataHandler {
		protected internal static readonly object EventCustomJsProperties = new object();
		protected internal static readonly object EventBeforeGetCallbackResult = new object();
		public static bool GlobalCheckReferencesToExternalScripts { get; set; }
		readonly Dictionary<string, string> scriptBlocks = new Dictionary<string, string>();
		ClientSideEventsBase clientSideEvents;
		Dictionary<string, object> jsProperties;
		public ASPxWebControl() { }

		protected virtual Type GetLicenseType() { return GetType(); }
		protected virtual string GetControlDesignerType() { return string.Empty; }
		protected virtual Type GetResourceType() { return GetType(); }
		protected virtual string GetResourceImagePath() { return string.Empty; }

		public virtual bool ClientVisible {
			get { return GetBoolProperty("ClientVisible", true); }
			set { SetBoolProperty("ClientVisible", true, value); }
		}
		public bool IsClientVisible() { return Visible && ClientVisible; }
		public virtual bool ClientEnabled {
			get { return GetBoolProperty("ClientEnabled", true); }
			set { SetBoolProperty("ClientEnabled", true, value); }
		}
		public virtual bool IsEnabled() { return Enabled && ClientEnabled; }
		public virtual bool EncodeHtml {
			get { return GetBoolProperty("EncodeHtml", true); }
			set { SetBoolProperty("EncodeHtml", true, value); }
		}
		public DevExpress.Utils.DefaultBoolean RightToLeft {
			get { return RightToLeftInternal; }
			set { RightToLeftInternal = value; }
		}
		// Right to left as a three-state setting: only True turns it on.
		protected internal DevExpress.Utils.DefaultBoolean RightToLeftInternal {
			get { return (DevExpress.Utils.DefaultBoolean)GetObjectProperty("RightToLeft", DevExpress.Utils.DefaultBoolean.Default); }
			set { SetObjectProperty("RightToLeft", DevExpress.Utils.DefaultBoolean.Default, value); }
		}
		public bool IsRightToLeft() { return RightToLeftInternal == DevExpress.Utils.DefaultBoolean.True; }
		public bool AccessibilityCompliant {
			get { return GetBoolProperty("AccessibilityCompliant", false); }
			set { SetBoolProperty("AccessibilityCompliant", false, value); }
		}
		public bool IsAccessibilityCompliant() { return AccessibilityCompliant; }
		public bool IsAccessibilityCompliantRender() { return AccessibilityCompliant; }

		// Scripts and style sheets: the stand-in serves no client files, so registering one does
		// nothing.
		protected virtual void RegisterIncludeScripts() { }
		public virtual void RegisterStyleSheets() { }
		protected void RegisterIncludeScript(Type type, string resourceName) { }
		protected void RegisterIncludeScript(Type type, string resourceName, bool needRegister) { }
		// A script the control's client script starts with, once per key.
		protected void RegisterScriptBlock(string key, string script) { scriptBlocks[key] = script; }
		protected virtual bool IsStateIncludeScriptEnabled() { return IsScriptEnabled(); }
		protected bool IsScriptEnabled() { return !DesignMode; }
		protected virtual bool HasFunctionalityScripts() { return true; }
		protected virtual bool NeedRenderStylesInStartupScript() { return false; }
		protected virtual void EnsurePreRender() { }
		protected override void OnPreRender(EventArgs e) {
			base.OnPreRender(e);
			EnsurePreRender();
			RegisterIncludeScripts();
			RegisterStyleSheets();
			if(Page != null) Page.RegisterRequiresPostBack(this);
		}

		// The client object: its client-side event handlers and custom properties.
		protected ClientSideEventsBase ClientSideEventsInternal { get { return clientSideEvents ?? (clientSideEvents = CreateClientSideEvents()); } }
		protected virtual ClientSideEventsBase CreateClientSideEvents() { return new ClientSideEvents(this); }
		protected Dictionary<string, object> JSPropertiesInternal { get { return jsProperties ?? (jsProperties = new Dictionary<string, object>()); } }
		public virtual bool IsClientSideAPIEnabled() { return true; }
		protected virtual bool IsServerSideEventsAssigned() { return false; }
		protected virtual string GetStartupScript() { return string.Empty; }
		protected virtual bool HasLoadingPanel() { return false; }
		protected virtual bool HasLoadingDiv() { return false; }
		protected internal virtual bool IsCallBacksEnabled() { return false; }
		protected internal virtual bool IsCallbackAnimationEnabled() { return false; }
		protected internal virtual bool IsAdaptivityEnabled() { return false; }
		protected internal virtual bool IsSwipeGesturesEnabled() { return false; }
		protected internal virtual bool IsSwipeGesturesDisabled() { return false; }

		// A callback: RaiseCallbackEvent receives the client's argument, GetCallbackResult answers.
		protected virtual void RaiseCallbackEvent(string eventArgument) { }
		protected virtual object GetCallbackResult() { return null; }
		void ICallbackEventHandler.RaiseCallbackEvent(string eventArgument) { RaiseCallbackEvent(eventArgument); }
		string ICallbackEventHandler.GetCallbackResult() {
			EventHandler handler = Events[EventBeforeGetCallbackResult] as EventHandler;
			if(handler != null) handler(this, EventArgs.Empty);
			object result = GetCallbackResult();
			return result as string ?? (result == null ? string.Empty : HtmlConvertor.ToJSON(result));
		}
		// Posted data: LoadPostData reads the form, RaisePostDataChangedEvent reports a change.
		protected virtual bool LoadPostData(System.Collections.Specialized.NameValueCollection postCollection) { return false; }
		protected virtual void RaisePostDataChangedEvent() { }
		bool IPostBackDataHandler.LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection postCollection) { return LoadPostData(postCollection); }
		void IPostBackDataHandler.RaisePostDataChangedEvent() { RaisePostDataChangedEvent(); }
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

		// Settings objects of the control whose state is kept with the control's view state.
		protected virtual IStateManager[] GetStateManagedObjects() { return new IStateManager[0]; }
		protected override void TrackViewState() {
			base.TrackViewState();
			foreach(IStateManager child in GetStateManagedObjects() ?? new IStateManager[0])
				if(child != null) child.TrackViewState();
		}
		protected override object SaveViewState() {
			IStateManager[] children = GetStateManagedObjects() ?? new IStateManager[0];
			object[] childStates = new object[children.Length];
			bool hasChildState = false;
			for(int i = 0; i < children.Length; i++) {
				childStates[i] = children[i] != null ? children[i].SaveViewState() : null;
				hasChildState |= childStates[i] != null;
			}
			object baseState = base.SaveViewState();
			return baseState == null && !hasChildState ? null : new Pair(baseState, childStates);
		}
		protected override void LoadViewState(object savedState) {
			if(HoldsContent && ChildControlsCreated) ResetControlHierarchy();
			ChildStateWaits = HoldsContent;
			StateLoading = true;
			Pair pair = savedState as Pair;
			if(pair == null)
				base.LoadViewState(savedState);
			else {
				base.LoadViewState(pair.First);
				IStateManager[] children = GetStateManagedObjects() ?? new IStateManager[0];
				object[] childStates = (object[])pair.Second;
				for(int i = 0; i < children.Length && i < childStates.Length; i++)
					if(children[i] != null && childStates[i] != null) children[i].LoadViewState(childStates[i]);
			}
			if(HasContent()) EnsureChildControls();
		}
		// A control that holds content (controls of the page in its pages, window, panel or items)
		// joins its content to the page once the page's Init handlers are done, whatever order they
		// built it in, or, when it joins the page later (nested in another or added in Page_Load), as
		// soon as it holds content. On a postback it builds after its own state is loaded (at once when
		// it holds content by then, else when the content is first asked for, at PreLoad or at its
		// Load), so that its parts are built from that state, its content gets its own as it joins and
		// is not taken out and unloaded again.
		protected virtual bool HoldsContent { get { return false; } }
		protected override void OnInit(EventArgs e) {
			base.OnInit(e);
			if(!HoldsContent || Page == null) return;
			if(IsPageInitDone()) JoinLate();
			else Page.InitComplete += delegate { JoinContent(); };
			Page.PreLoad += delegate { EnsureChildControls(); };
		}
		void JoinContent() {
			if(!Page.IsPostBack) EnsureChildControls();
		}
		void JoinLate() {
			ChildStateWaits = true;
			if(!Page.IsPostBack && HasContent()) EnsureChildControls();
		}
		// The page tracks its view state once its Init handlers are done; ASP.NET tells no other
		// control so.
		bool IsPageInitDone() {
			return (bool)typeof(Control).GetProperty("IsTrackingViewState", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(Page, null);
		}
		protected override void OnLoad(EventArgs e) {
			if(HoldsContent) EnsureChildControls();
			base.OnLoad(e);
		}
		// Content added under the control is held aside and takes no child's state; the control builds
		// at once when it has built in this request already or waits for its content, so the content
		// gets its state as it joins, on every request in the same order.
		readonly List<Control> contentAside = new List<Control>();
		protected bool HasContent() { return contentAside.Count > 0 || GetPartsContent().Count > 0; }
		// Content that the control's parts hold in collections of their own (a layout item's); it is
		// held aside with the control's own when the control builds, and lifted with it when it is
		// rebuilt, also when it joined the render controls during the build.
		protected virtual List<Control> GetPartsContent() { return new List<Control>(); }
		protected override void AddedControl(Control control, int index) {
			bool content = HoldsContent && !IsChild(control);
			base.AddedControl(control, content ? -1 : index);
			if(!content) return;
			contentAside.Add(control);
			ContentJoined();
		}
		// Holds content aside under this control, out of its render controls.
		void HoldAside(Control content) {
			base.AddedControl(content, -1);
			if(!contentAside.Contains(content)) contentAside.Add(content);
		}
		bool built;
		internal void ContentJoined() {
			if(ChildControlsCreated) ResetControlHierarchy();
			if(built || ChildStateWaits) EnsureChildControls();
		}
		// Content the build placed in no render control (a hidden tab page's or layout item's) follows
		// them in a hidden control, so that ASP.NET keeps its state as it keeps an invisible control's.
		// The render controls number their automatic names apart from the content's, and the content not
		// named yet takes its names first, in order, so that the content's names do not depend on when,
		// or how often, the control builds.
		int renderNameNumber = 10000;
		protected override void CreateChildControls() {
			built = true;
			foreach(Control content in GetPartsContent())
				if(!contentAside.Contains(content)) HoldAside(content);
			foreach(Control content in contentAside)
				if(content.Parent == this && NameNumber != null) NameContent(content);
			object contentNameNumber = HoldsContent && NameNumber != null ? NameNumber.GetValue(this) : null;
			if(contentNameNumber != null) NameNumber.SetValue(this, renderNameNumber);
			base.CreateChildControls();
			Control hidden = new Control { ID = "HiddenContent", Visible = false };
			foreach(Control content in contentAside)
				if(content.Parent == this) hidden.Controls.Add(content);
			if(hidden.HasControls()) RenderControls.Add(hidden);
			if(contentNameNumber == null) return;
			renderNameNumber = (int)NameNumber.GetValue(this);
			NameNumber.SetValue(this, contentNameNumber);
		}
		static readonly System.Reflection.FieldInfo NameNumber = typeof(Control).GetField("defaultNumberID", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
		static void NameContent(Control control) {
			EnsureName.Invoke(control, null);
			if(!(control is INamingContainer)) foreach(Control child in control.Controls) NameContent(child);
		}
		static readonly System.Reflection.MethodInfo EnsureName = typeof(Control).GetMethod("EnsureIDInternal", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
		// Content is not shown while the control holds it aside, before it is built.
		internal bool HoldsAside(Control control) {
			ControlCollection built = RenderControls;
			return HoldsContent && control.Parent == this;
		}
		// When the control is rebuilt, the content in its render controls goes back aside as it is: not
		// unloaded, it keeps its state, its validators and its names (ContentControl.Lifted; Mono drops
		// the automatic name of a control that moves and numbers it anew). The state ASP.NET still keeps
		// in them for content that has not joined yet (also in a content control made while none had
		// joined) waits for the new ones.
		protected override void LiftContent(ControlCollection controls) {
			if(!HoldsContent) return;
			ArrayList states = Lift(controls, GetPartsContent());
			if(states == null || PendingState == null) return;
			Hashtable pending = (Hashtable)PendingState.GetValue(this) ?? new Hashtable();
			foreach(Pair state in states)
				if(!pending.ContainsKey(state.First)) pending[state.First] = state.Second;
			PendingState.SetValue(this, pending);
		}
		// The children's states that their render controls have not handed on, as ASP.NET loads them.
		ArrayList Lift(ControlCollection controls, List<Control> partsContent) {
			ArrayList states = new ArrayList();
			Control[] children = new Control[controls.Count];
			controls.CopyTo(children, 0);
			for(int i = 0; i < children.Length; i++) {
				ContentControl content = children[i] as ContentControl;
				if(!contentAside.Contains(content) && !partsContent.Contains(content)) {
					Hashtable pending = PendingState == null ? null : (Hashtable)PendingState.GetValue(children[i]);
					ArrayList childStates = Lift(children[i] is ASPxWebControlBase ? ((ASPxWebControlBase)children[i]).RenderControls : children[i].Controls, partsContent) ?? new ArrayList();
					if(pending != null) foreach(DictionaryEntry entry in pending) childStates.Add(new Pair(entry.Key, entry.Value));
					if(childStates.Count > 0) states.Add(new Pair(i, new Pair(new object[2], childStates)));
					continue;
				}
				content.Lifted = true;
				object name = UserId != null ? UserId.GetValue(content) : null, number = NameNumber != null ? NameNumber.GetValue(this) : null;
				HoldAside(content);
				if(name != null && number != null && content.ID == null) {
					UserId.SetValue(content, name);
					NameNumber.SetValue(this, number);
				}
				content.Lifted = false;
			}
			return states.Count > 0 ? states : null;
		}
		static readonly System.Reflection.FieldInfo UserId = typeof(Control).GetField("_userId", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
		// Where ASP.NET keeps the state of children that have not joined yet.
		static readonly System.Reflection.FieldInfo PendingState = typeof(Control).GetField("pendingVS", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
		// Its render controls leave one by one when it is rebuilt, so the automatic names go on from
		// where they were and those its content kept stay unique.
		protected override ControlCollection CreateControlCollection() {
			return HoldsContent ? new RenderControlCollection(this) : base.CreateControlCollection();
		}
		class RenderControlCollection : ControlCollection {
			public RenderControlCollection(Control owner) : base(owner) { }
			public override void Clear() { while(Count > 0) RemoveAt(Count - 1); }
		}

		void IPropertiesOwner.Changed(PropertiesBase properties) { LayoutChanged(); }
		public virtual void LayoutChanged() { ResetControlHierarchy(); }
		public virtual void TemplatesChanged() { LayoutChanged(); }
		public bool IsDesignMode() { return DesignMode; }
		public bool IsLoading() { return false; }
		public bool IsRendering() { return false; }

		protected virtual string GetClientObjectClassName() { return string.Empty; }
		protected virtual bool HasClientInitialization() { return !string.IsNullOrEmpty(GetClientObjectClassName()); }
		protected virtual void GetCreateClientObjectProperties(IDictionary properties) { }
		// Properties of the client object that carry the bound data.
		protected virtual void GetCreateClientObjectData(IDictionary properties) { }
		protected virtual void GetCreateClientObjectPropertiesScript(StringBuilder stb, string localVarName, string clientName) {
			Hashtable properties = new Hashtable();
			GetCreateClientObjectProperties(properties);
			GetCreateClientObjectData(properties);
			List<string> keys = new List<string>();
			foreach(object key in properties.Keys) keys.Add((string)key);
			keys.Sort(StringComparer.Ordinal);
			foreach(string key in keys)
				stb.AppendFormat("{0}.{1} = {2};\n", localVarName, key, HtmlConvertor.ToJSON(properties[key]));
		}
		protected internal virtual string GetPostponedStartupScript() { return string.Empty; }
		protected internal string GetClientObjectScript() {
			StringBuilder stb = new StringBuilder();
			foreach(string block in scriptBlocks.Values)
				stb.Append(block);
			if(HasClientInitialization()) {
				string clientName = string.IsNullOrEmpty(ClientInstanceNameInternal) ? ClientID : ClientInstanceNameInternal;
				stb.AppendFormat("var dxo = new {0}('{1}');\n", GetClientObjectClassName(), ClientID);
				stb.AppendFormat("dxo.clientName = '{0}';\n", clientName);
				GetCreateClientObjectPropertiesScript(stb, "dxo", clientName);
				foreach(KeyValuePair<string, string> handler in ClientSideEventsInternal.GetAssignedHandlers())
					stb.AppendFormat("dxo.{0}.AddHandler({1});\n", handler.Key, handler.Value);
				if(jsProperties != null && jsProperties.Count > 0)
					stb.AppendFormat("dxo.cp = {0};\n", HtmlConvertor.ToJSON(jsProperties));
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
	public partial class ASPxInternalWebControl : ASPxWebControlBase {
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
		bool bound;
		// True once DataBind has handed the data source to PerformDataBinding.
		protected internal bool Bound { get { return bound; } }
		// Raises DataBinding (the page's handlers run first), then hands the items of the data
		// source to PerformDataBinding.
		public override void DataBind() {
			OnDataBinding(EventArgs.Empty);
			PerformDataBinding(string.Empty, DataUtils.GetDataSourceItems(this));
			bound = true;
			ResetControlHierarchy();
		}
		protected internal virtual void PerformDataBinding(string dataHelperName, IEnumerable data) { }
		// As ASP.NET's data-bound controls: a control given a DataSourceID binds itself before it
		// renders, unless it is bound already or brings its bound items back in view state.
		protected override void OnPreRender(EventArgs e) {
			if(!bound && !string.IsNullOrEmpty(DataSourceID) && (Page == null || !Page.IsPostBack || !IsViewStateEnabled))
				DataBind();
			base.OnPreRender(e);
		}
	}
}

namespace DevExpress.Web.Internal {
	// The settings of the framework's settings section, with their defaults when it is absent.
	public static partial class ConfigurationSettings {
		public static bool CheckReferencesToExternalScripts {
			get {
				SettingsConfigurationSection section = SettingsConfigurationSection.Get();
				return section != null && section.CheckReferencesToExternalScripts;
			}
		}
	}
	// Named handlers that answer a client script's request for a setting.
	public interface ICustomWebResourceHandlerProvider {
		void RegisterCustomWebResourceHandlers(Dictionary<string, DevExpress.Utils.Function<string, string>> handlers);
	}

	// A control whose markup is written by its render controls alone, with no extra wrappers.
	public interface ISimpleRenderControl { }

	// The framework's licence check: no licence is installed for this stand-in, so it always refuses.
	public static class LicenseUtils {
		public static void ValidateLicense(Type type) {
			throw new LicenseException(type, null, "No licence is installed for " + type.FullName + ".");
		}
	}
}
