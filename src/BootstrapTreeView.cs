/*
 * Adapts the ASPxTreeView base into a Bootstrap-styled tree view. It supplies its own CssClasses
 * object, its own data mediators for real and virtual modes, and a single main child control that
 * builds the markup. The event accessors store handlers in the base Events list under the base's
 * own keys, and the On... overrides read them back, cast them to Bootstrap delegate types and pass
 * freshly built Bootstrap argument objects. Many base appearance and behavior members are
 * re-declared only to hide them from designers and code completion, while still passing values
 * through to the base. Script and style registration adds Bootstrap resources to, or in place of,
 * the base set, and a second namespace holds a plain bag of control references for a file input.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.Utils;
using DevExpress.Web.Internal;
using System.Web.UI.HtmlControls;
using DevExpress.Web;
using DevExpress.Web.Bootstrap.Internal;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// Tree view control whose rendering, styling and client object come from Bootstrap-specific
	/// types, while node storage, data binding and postback handling stay in ASPxTreeView.
	/// </summary>
	[LicenseProvider(typeof(BootstrapLicenseProvider))]
	[ToolboxTabName("DX.17.2: Bootstrap Controls"), DXWebToolboxItem(true)]
	[Designer("DevExpress.Web.Bootstrap.Design.BootstrapTreeViewDesigner, DevExpress.Web.Bootstrap.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
	public class BootstrapTreeView : ASPxTreeView, ISimpleRenderControl {
		/// <summary>
		/// Embedded script resource name, registered by RegisterIncludeScripts after the base and
		/// Bootstrap base scripts.
		/// </summary>
		protected internal const string BSTreeViewScriptResourceName = "DevExpress.Web.Bootstrap.Scripts.TreeView.js";
		/// <summary>
		/// Created on first read of CssClasses and never replaced afterwards; it is also listed in
		/// GetStateManagedObjects, so its state is saved and restored with the control.
		/// </summary>
		BootstrapTreeViewCssClasses cssClasses;
		public BootstrapTreeView()
			: base() {			
			// Runs the license check on every construction; GetLicenseType returns the same type,
			// so both paths check this class rather than the base.
			LicenseUtils.ValidateLicense(typeof(BootstrapTreeView));
		}
		[Category("Appearance"),
		AutoFormatEnable,
		PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		DevExpressWebBootstrapLocalizedDescription("BootstrapTreeViewCssClasses")]
		public virtual BootstrapTreeViewCssClasses CssClasses {
			get {
				// Lazy creation means any reader gets a live object, including
				// GetStateManagedObjects, which reads this property and so forces creation even
				// when no markup set it.
				if(this.cssClasses == null)
					this.cssClasses = new BootstrapTreeViewCssClasses(this);
				return this.cssClasses;
			}
		}
		#region Behavior
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty), AutoFormatDisable,
		MergableProperty(false), Category("Misc"),
		DevExpressWebBootstrapLocalizedDescription("BootstrapTreeViewNodes")]
		public BootstrapTreeViewNodeCollection Nodes {
			get {
				// The root node's runtime type decides which collection is returned: a Bootstrap
				// node in real mode or a Bootstrap virtual node in virtual mode. Any other root
				// falls through to base.Nodes, and that cast throws InvalidCastException if the
				// base collection is of another type.
				if(this.RootNode is BootstrapTreeViewNode)
					return ((BootstrapTreeViewNode)this.RootNode).Nodes;
				if(this.RootNode is BootstrapTreeViewVirtualNode)
					return ((BootstrapTreeViewVirtualNode)this.RootNode).Nodes;
				return (BootstrapTreeViewNodeCollection)base.Nodes;
			}
		}
		#endregion
		#region DataBinding
		[
		DefaultValue(""), Category("Data"), TypeConverter(typeof(DataSourceViewSchemaConverter)), LocalizableAttribute(false),
		AutoFormatDisable,
		DevExpressWebBootstrapLocalizedDescription("BootstrapTreeViewIconCssClassField")
		]
		public string IconCssClassField {
			// Kept in the control's property bag under a fixed key, with an empty string as the
			// default when nothing was set.
			get { return this.GetStringProperty("IconCssClassField", string.Empty); }
			set {
				this.SetStringProperty("IconCssClassField", string.Empty, value);
				// Called after the value is stored, so the base sees the new field name when it
				// reacts to the change.
				this.OnDataFieldChanged();
			}
		}
		#endregion
		#region Obsolete
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public new BootstrapTreeViewNode SelectedNode {
			// The 'as' cast yields null when the base selection is not a BootstrapTreeViewNode,
			// for example a plain tree node, instead of throwing.
			get { return base.SelectedNode as BootstrapTreeViewNode; }
			// The setter takes only Bootstrap nodes but stores them through the base property, so
			// base selection logic still applies.
			set { base.SelectedNode = value; }
		}
		#endregion
		#region Events
		[Category("Action"),
		DevExpressWebBootstrapLocalizedDescription("BootstrapTreeViewNodeClick")]
		public event BootstrapTreeViewNodeEventHandler NodeClick {
			// Handlers go straight into the base Events list under the base key, so the On...
			// overrides below find them by that key and cast them to the Bootstrap delegate type.
			add { Events.AddHandler(EventNodeClick, value); }
			remove { Events.RemoveHandler(EventNodeClick, value); }
		}
		[Category("Action"),
		DevExpressWebBootstrapLocalizedDescription("BootstrapTreeViewNodeCommand")]
		public event BootstrapTreeViewNodeCommandEventHandler NodeCommand {
			add { Events.AddHandler(EventNodeCommand, value); }
			remove { Events.RemoveHandler(EventNodeCommand, value); }
		}
		[Category("Behavior"),
		DevExpressWebBootstrapLocalizedDescription("BootstrapTreeViewExpandedChanging")]
		public event BootstrapTreeViewNodeCancelEventHandler ExpandedChanging {
			add { Events.AddHandler(EventExpandedChanging, value); }
			remove { Events.RemoveHandler(EventExpandedChanging, value); }
		}
		[Category("Behavior"),
		DevExpressWebBootstrapLocalizedDescription("BootstrapTreeViewExpandedChanged")]
		public event BootstrapTreeViewNodeEventHandler ExpandedChanged {
			add { Events.AddHandler(EventExpandedChanged, value); }
			remove { Events.RemoveHandler(EventExpandedChanged, value); }
		}
		[Category("Data"),
		DevExpressWebBootstrapLocalizedDescription("BootstrapTreeViewNodeDataBound")]
		public event BootstrapTreeViewNodeEventHandler NodeDataBound {
			add { Events.AddHandler(EventNodeDataBound, value); }
			remove { Events.RemoveHandler(EventNodeDataBound, value); }
		}
		[Category("VirtualMode"),
		DevExpressWebBootstrapLocalizedDescription("BootstrapTreeViewVirtualModeCreateChildren")]
		public event BootstrapTreeViewVirtualModeCreateChildrenEventHandler VirtualModeCreateChildren {
			add { Events.AddHandler(EventVirtualModeCreateChildren, value); }
			remove { Events.RemoveHandler(EventVirtualModeCreateChildren, value); }
		}
		#endregion
		#region Not Supported
		/// <summary>
		/// The members in this region keep working through the base, but are hidden from the
		/// property grid, code completion and markup serialization, so values set in code are not
		/// written to markup.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		public override string Theme {
			get { return base.Theme; }
			set { base.Theme = value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		public override string CssFilePath {
			get { return base.CssFilePath; }
			set { base.CssFilePath = value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		public override string CssPostfix {
			get { return base.CssPostfix; }
			set { base.CssPostfix = value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		public override Color BackColor {
			get { return base.BackColor; }
			set { base.BackColor = value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		public override BackgroundImage BackgroundImage {
			// Read-only pass-through; the hiding attributes are the only reason for the override.
			get { return base.BackgroundImage; }
		}
		[EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		public override BorderWrapper Border {
			get { return base.Border; }
		}
		[EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		public override Border BorderBottom {
			get { return base.BorderBottom; }
		}
		[EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		public override Border BorderLeft {
			get { return base.BorderLeft; }
		}
		[EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		public override Border BorderRight {
			get { return base.BorderRight; }
		}
		[EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		public override Border BorderTop {
			get { return base.BorderTop; }
		}
		[EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		public override Color BorderColor {
			get { return base.BorderColor; }
			set { base.BorderColor = value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		public override BorderStyle BorderStyle {
			get { return base.BorderStyle; }
			set { base.BorderStyle = value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		public override Unit BorderWidth {
			get { return base.BorderWidth; }
			set { base.BorderWidth = value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		public override FontInfo Font {
			get { return base.Font; }
		}
		[EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		public override Color ForeColor {
			get { return base.ForeColor; }
			set { base.ForeColor = value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false), Localizable(false)]
		public override string CssClass {
			get { return base.CssClass; }
			set { base.CssClass = value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		public override string Cursor {
			get { return base.Cursor; }
			set { base.Cursor = value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		public override DisabledStyle DisabledStyle {
			get { return base.DisabledStyle; }
		}
		/// <summary>
		/// Declared with 'new' rather than 'override', so code holding a base-typed reference still
		/// reaches the base member directly; only access through this type sees the hiding
		/// attributes.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		public new LoadingPanelStyle LoadingPanelStyle {
			get { return base.LoadingPanelStyle; }
		}
		[EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		public new LinkStyle LinkStyle {
			get { return base.LinkStyle; }
		}
		[EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		public new TreeViewStyles Styles {
			get { return base.Styles; }
		}
		[EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		public new ImageProperties LoadingPanelImage {
			get { return base.LoadingPanelImage; }
		}
		[EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		public new TreeViewImages Images {
			get { return base.Images; }
		}
		[EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		public new bool AccessibilityCompliant {
			get { return base.AccessibilityCompliant; }
			set { base.AccessibilityCompliant = value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		public new bool AllowCheckNodes {
			get { return base.AllowCheckNodes; }
			set { base.AllowCheckNodes = value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		public new bool CheckNodesRecursive {
			get { return base.CheckNodesRecursive; }
			set { base.CheckNodesRecursive = value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		public new bool EnableHotTrack {
			get { return base.EnableHotTrack; }
			set { base.EnableHotTrack = value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		public new ItemLinkMode NodeLinkMode {
			get { return base.NodeLinkMode; }
			set { base.NodeLinkMode = value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		public new TreeViewNodeImagePosition NodeImagePosition {
			get { return base.NodeImagePosition; }
			set { base.NodeImagePosition = value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		public new DevExpress.Utils.DefaultBoolean RightToLeft {
			get { return base.RightToLeft; }
			set { base.RightToLeft = value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		public new bool ShowTreeLines {
			get { return base.ShowTreeLines; }
			set { base.ShowTreeLines = value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		public new string ImageUrlField {
			get { return base.ImageUrlField; }
			set { base.ImageUrlField = value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		public new Unit Height {
			get { return base.Height; }
			set { base.Height = value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		public new bool EnableNodeTextWrapping {
			get { return base.EnableNodeTextWrapping; }
			set { base.EnableNodeTextWrapping = value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		public new event TreeViewNodeEventHandler CheckedChanged {
			// Unlike the events above, this forwards to the base event itself instead of using the
			// Events list, so handlers keep the base delegate and argument types.
			add { base.CheckedChanged += value; }
			remove { base.CheckedChanged -= value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		public new ImagesBase ParentImages {
			get { return base.ParentImages; }
			set { base.ParentImages = value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		public new StylesBase ParentStyles {
			get { return base.ParentStyles; }
			set { base.ParentStyles = value; }
		}
		#endregion
		protected override Type GetLicenseType() {
			return typeof(BootstrapTreeView);
		}
		/// <summary>
		/// Real-mode binding uses a Bootstrap mediator, which is where bound nodes and fields such
		/// as IconCssClassField get applied.
		/// </summary>
		protected override TreeViewDataMediator CreateRealModeDataMediator() {
			return new BootstrapRealModeTreeViewDataMediator(this);
		}
		/// <summary>
		/// Virtual mode gets its own Bootstrap mediator; its root node is the
		/// BootstrapTreeViewVirtualNode that the Nodes getter checks for.
		/// </summary>
		protected override TreeViewDataMediator CreateVirtualModeDataMediator() {
			return new BootstrapVirtualModeTreeViewDataMediator(this);
		}
		/// <summary>
		/// Type name returned as a string, so this assembly needs no compile-time reference to the
		/// design assembly.
		/// </summary>
		protected override string GetControlDesignerType() {
			return "DevExpress.Web.Bootstrap.Design.BootstrapTreeViewNodesOwner";
		}
		/// <summary>
		/// Raises the event only when a handler is attached, reading it with the base key
		/// EventNodeClick. The base args are swapped for Bootstrap args that carry the node as it is:
		/// a BootstrapTreeViewNode, or a BootstrapTreeViewVirtualNode in virtual mode. Base
		/// handlers are not invoked from this override.
		/// </summary>
		protected internal override void OnNodeClick(TreeViewNodeEventArgs e) {
			var handler = (BootstrapTreeViewNodeEventHandler)Events[ASPxTreeView.EventNodeClick];
			if(handler != null) {
				e = new BootstrapTreeViewNodeEventArgs(e.Node);
				// The cast is needed because e is declared with the base argument type, even
				// though it was just assigned a Bootstrap instance.
				handler(this, (BootstrapTreeViewNodeEventArgs)e);
			}
		}
		/// <summary>
		/// Same pattern as OnNodeClick. The handler receives a newly created cancel args object
		/// that wraps the same node; its Cancel is copied back to the incoming args, which the
		/// caller reads.
		/// </summary>
		protected internal override void OnExpandedChanging(TreeViewNodeCancelEventArgs e) {
			var handler = (BootstrapTreeViewNodeCancelEventHandler)Events[ASPxTreeView.EventExpandedChanging];
			if(handler != null) {
				var args = new BootstrapTreeViewNodeCancelEventArgs(e.Node);
				handler(this, args);
				// Copying back is the only way a handler's cancel choice reaches the caller; with
				// no handler, e.Cancel keeps whatever value it came in with.
				e.Cancel = args.Cancel;
			}
		}
		/// <summary>
		/// Same pattern as OnNodeClick: no handler means nothing is raised, and reassigning e is
		/// local only, so the caller keeps its original args.
		/// </summary>
		protected internal override void OnExpandedChanged(TreeViewNodeEventArgs e) {
			var handler = (BootstrapTreeViewNodeEventHandler)Events[ASPxTreeView.EventExpandedChanged];
			if(handler != null) {
				e = new BootstrapTreeViewNodeEventArgs(e.Node);
				handler(this, (BootstrapTreeViewNodeEventArgs)e);
			}
		}
		/// <summary>
		/// Raised for each node created by data binding; the handler sees the node through
		/// Bootstrap args, with the same handler lookup as OnNodeClick.
		/// </summary>
		protected internal override void OnNodeDataBound(TreeViewNodeEventArgs e) {
			var handler = (BootstrapTreeViewNodeEventHandler)Events[ASPxTreeView.EventNodeDataBound];
			if(handler != null) {
				e = new BootstrapTreeViewNodeEventArgs(e.Node);
				handler(this, (BootstrapTreeViewNodeEventArgs)e);
			}
		}
		/// <summary>
		/// Because e is passed by ref, the new Bootstrap args replace the caller's object, so
		/// children the handler adds are read by the caller from that object. Only NodeName is
		/// carried over, so anything already set on the incoming args is lost when a handler
		/// exists.
		/// </summary>
		protected internal override void OnVirtualModeCreateChildren(ref TreeViewVirtualModeCreateChildrenEventArgs e) {
			var handler = (BootstrapTreeViewVirtualModeCreateChildrenEventHandler)Events[ASPxTreeView.EventVirtualModeCreateChildren];
			if(handler != null) {
				e = new BootstrapTreeViewVirtualModeCreateChildrenEventArgs(e.NodeName);
				handler(this, (BootstrapTreeViewVirtualModeCreateChildrenEventArgs)e);
			}
		}
		/// <summary>
		/// The command name and argument are copied into a new CommandEventArgs, and the source is
		/// passed as is. e is not ref here, so the reassignment does not reach the caller.
		/// </summary>
		protected override void OnNodeCommand(TreeViewNodeCommandEventArgs e) {
			var handler = (BootstrapTreeViewNodeCommandEventHandler)Events[ASPxTreeView.EventNodeCommand];
			if(handler != null) {
				e = new BootstrapTreeViewNodeCommandEventArgs(e.Node, e.CommandSource, new CommandEventArgs(e.CommandName, e.CommandArgument));
				handler(this, (BootstrapTreeViewNodeCommandEventArgs)e);
			}
		}
		#region ISimpleRenderControl
		public override void RegisterStyleSheets() {
			// Replaces base style sheet registration entirely, since base.RegisterStyleSheets is
			// not called; only the Bootstrap system CSS is registered.
			BootstrapRenderUtils.RegisterSystemCss(Page, DesignMode);
		}
		#endregion
		public override bool IsClientSideAPIEnabled() {
			// Turns the client API on whenever node selection is allowed. For example, with the
			// base result false and AllowSelectNode true, the result is true, so selection can
			// work on the client.
			return base.IsClientSideAPIEnabled() || AllowSelectNode;
		}
		/// <summary>
		/// Ties state script inclusion to whether scripts are enabled at all, so both switch on and
		/// off together.
		/// </summary>
		protected override bool IsStateIncludeScriptEnabled() { return this.IsScriptEnabled(); }
		protected override void RegisterIncludeScripts() {
			// Order matters: base scripts first, then Bootstrap base scripts, then the tree view
			// script, which is registered last.
			base.RegisterIncludeScripts();
			BootstrapRenderUtils.RegisterBaseScripts(Page);
			RegisterIncludeScript(typeof(BootstrapMenu), BSTreeViewScriptResourceName);
		}
		protected override void GetCreateClientObjectProperties(IDictionary properties) {
			base.GetCreateClientObjectProperties(properties);
			// Loading panel settings are added to the client object properties only when a loading
			// panel is used, and whether a loading div exists is passed along with them.
			if(this.HasLoadingPanel())
				BootstrapRenderUtils.CreateLoadingPanelProperties(properties, SettingsLoadingPanel, this.HasLoadingDiv());
		}
		protected override string GetClientObjectClassName() {
			// Client object type created for this control in the page script; it must name a class
			// defined by the registered tree view script.
			return "dx.BootstrapClientTreeView";
		}
		protected override void CreateControlHierarchy() {
			// The whole visible hierarchy is one main control that receives this tree view and
			// builds the nodes from it; nothing else is added to Controls here.
			this.Controls.Add(new BootstrapTreeViewMainControl(this));
		}
		/// <summary>
		/// Left empty, so the base preparation step does not run for this control.
		/// </summary>
		protected override void PrepareControlHierarchy() {
		}
		protected override IStateManager[] GetStateManagedObjects() {
			// Adds CssClasses to the base list of state-managed objects, so its state is tracked,
			// saved and loaded in the same pass as the base objects.
			return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), new IStateManager[] { CssClasses });
		}
	}
}

namespace DevExpress.Web.Bootstrap.Internal {
	#region BSInputFileInfo
	/// <summary>
	/// Plain holder of references to the controls that make up a file input: input, fake input,
	/// clear and remove buttons, separators and containers. It has no logic, and every field stays
	/// null until some builder assigns it.
	/// </summary>
	public class BSInputFileInfo {
		public WebControl ErrorDiv;
		public WebControl InputControl;
		public WebControl FakeInputControl;
		public WebControl ClearBoxFormControl;
		public WebControl ClearButton;
		public WebControl FeedbackContainer;
		public WebControl InputContainer;
		public WebControl InputGroup;
		public WebControl SeparatorCell;
		public LiteralControl SeparatorRow;
		public WebControl RemoveButtonSeparatorCell;
		public WebControl BrowseButtonInputGroup;
		public WebControl BrowseButton;
		public WebControl ClearButtonGlyph;
		public WebControl RemoveButton;
	}
	#endregion
}
