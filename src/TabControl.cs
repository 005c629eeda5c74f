/*
 * Defines Bootstrap tab pages, their collection, and the CSS-class sets for tab and page controls.
 * BootstrapTabPage hides the inherited tab image and style members. Its CSS-class strings write
 * through to those members, and its lazy badge is copied by Assign and tracked in view state. The
 * CSS-class types register the keys "Tab", "ActiveTab" and "Content", and give the control the
 * default class "dxbs-tabs". The page-control subclass makes Content public.
 */
namespace DevExpress.Web.Bootstrap {
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using DevExpress.Web;
	using DevExpress.Web.Internal;
	using DevExpress.Web.Bootstrap.Internal;

	/// <summary>
	/// A tab page with a badge. Its tab and active-tab appearance is set through CSS-class strings
	/// instead of style objects.
	/// </summary>
	public class BootstrapTabPage : TabPage, IBSBadgeOwner, IBootstrapTab {
		/// <summary>
		/// Stays null until Badge is first read.
		/// </summary>
		BootstrapBadgeProperties badge;

		/// <summary>
		/// Hidden from designers, IntelliSense and serialization, but still forwards to the base
		/// member.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new bool NewLine {
			get { return base.NewLine; }
			set { base.NewLine = value; }
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new TabImageProperties TabImage {
			get { return base.TabImage; }
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new TabImageProperties ActiveTabImage {
			get { return base.ActiveTabImage; }
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new TabStyle TabStyle { get { return base.TabStyle; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new TabStyle ActiveTabStyle { get { return base.ActiveTabStyle; } }
		[
		DXBSWebDescription("BootstrapTabPageBadge"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		NotifyParentProperty(true),
		AutoFormatEnable,
		PersistenceMode(PersistenceMode.InnerProperty)
		]
		public BootstrapBadgeProperties Badge {
			get {
				// Created on first access with this page as its owner. Later reads return the same
				// instance.
				if(badge == null)
					badge = new BootstrapBadgeProperties(this);
				return badge;
			}
		}
		[
		DefaultValue(""),
		Localizable(false),
		AutoFormatDisable
		]
		public string TabCssClass {
			// Writes through to the hidden TabStyle, so TabCssClass and TabStyle.CssClass are a
			// single value.
			get { return TabStyle.CssClass; }
			set { TabStyle.CssClass = value; }
		}
		[
		AutoFormatDisable,
		DXBSWebDescription("BootstrapTabPageActiveTabCssClass"),
		DefaultValue(""),
		Localizable(false)
		]
		public string ActiveTabCssClass {
			get { return ActiveTabStyle.CssClass; }
			set { ActiveTabStyle.CssClass = value; }
		}
		[
		DefaultValue(""),
		Localizable(false),
		AutoFormatDisable
		]
		public string TabIconCssClass {
			// Both icon properties are sprite CSS classes on the hidden tab images. The active-tab
			// icon is set independently of the normal icon.
			get { return TabImage.SpriteProperties.CssClass; }
			set { TabImage.SpriteProperties.CssClass = value; }
		}
		[
		DefaultValue(""),
		Localizable(false),
		AutoFormatDisable
		]
		public string ActiveTabIconCssClass {
			get { return ActiveTabImage.SpriteProperties.CssClass; }
			set { ActiveTabImage.SpriteProperties.CssClass = value; }
		}
		[
		DefaultValue(""),
		Localizable(false),
		AutoFormatDisable
		]
		public string TextCssClass {
			// Kept in the page's own property state with "" as the default, which is why Assign
			// copies it by hand.
			get { return GetStringProperty("TextCssClass", string.Empty); }
			set { SetStringProperty("TextCssClass", string.Empty, value); }
		}
		public BootstrapTabPage() : base() { }
		public BootstrapTabPage(string text) : base(text) { }
		public BootstrapTabPage(string text, string name) : base(text, name) { }
		/// <summary>
		/// The base receives "" as the image URL, and the icon is then stored as TabIconCssClass.
		/// </summary>
		public BootstrapTabPage(string text, string name, string iconCssClass)
			: base(text, name, "") {
			TabIconCssClass = iconCssClass;
		}
		/// <summary>
		/// Copies the badge and TextCssClass only when the source is a BootstrapTabPage; any other
		/// source gets only the base copy.
		/// </summary>
		public override void Assign(CollectionItem source) {
			base.Assign(source);
			BootstrapTabPage sourceTabPage = source as BootstrapTabPage;
			if(sourceTabPage != null) {
				Badge.Assign(sourceTabPage.Badge);
				TextCssClass = sourceTabPage.TextCssClass;
			}
		}
		protected override System.Web.UI.IStateManager[] GetStateManagedObjects() { 
			// Adds the badge to the base state-managed objects so it is saved and restored with
			// view state.
			return DevExpress.Web.Internal.ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), new System.Web.UI.IStateManager[] { Badge });
		}
		/// <summary>
		/// Encodes badge text through the owning TabControl. This needs the page to be attached to
		/// a control.
		/// </summary>
		string IBSBadgeOwner.ProcessBadgeText(string text) { return ((ASPxWebControl)TabControl).HtmlEncode(text); }
	}
	/// <summary>
	/// A typed wrapper over TabPageCollection that creates and returns BootstrapTabPage instances.
	/// </summary>
	public class BootstrapTabPageCollection : TabPageCollection {
		public BootstrapTabPageCollection() : base() { }
		public BootstrapTabPageCollection(ASPxPageControl tabControl) : base(tabControl) { }
		public new BootstrapTabPage this[int index] {
			get { return (BootstrapTabPage)((System.Collections.IList)this)[index]; }
			set { ((System.Collections.IList)this)[index] = value; }
		}
		/// <summary>
		/// Creates the page, adds it through the base Add, and returns that same instance to the
		/// caller.
		/// </summary>
		public new BootstrapTabPage Add() {
			BootstrapTabPage item = new BootstrapTabPage();
			base.Add(item);
			return item;
		}
		/// <summary>
		/// Missing name and icon arguments become "", so Add("Home") gives ("Home", "", "").
		/// </summary>
		public new BootstrapTabPage Add(string text) { return Add(text, "", ""); }
		public new BootstrapTabPage Add(string text, string name) { return Add(text, name, ""); }
		public BootstrapTabPage Add(string text, string name, string iconCssClass) {
			var item = new BootstrapTabPage(text, name, iconCssClass);
			base.Add(item);
			return item;
		}
		/// <summary>
		/// The base results are cast directly. A null result passes through as null, but a page of
		/// another type throws.
		/// </summary>
		public new BootstrapTabPage FindByName(string name) { return (BootstrapTabPage)base.FindByName(name); }
		public new BootstrapTabPage FindByText(string text) { return (BootstrapTabPage)base.FindByText(text); }
	}
	/// <summary>
	/// The CSS-class set for the tab control. It adds the Tab, ActiveTab and Content keys to the
	/// base set.
	/// </summary>
	public class BootstrapTabControlCssClasses : BootstrapCssClasses {
		/// <summary>
		/// "dxbs-tabs" is always registered as the control's default class. "dxbs-right" is
		/// declared here but not used in this class.
		/// </summary>
		public const string TabControlSystemCssClass = "dxbs-tabs";
		public const string TabControlRightAlignSystemCssClass = "dxbs-right";
		public BootstrapTabControlCssClasses(ASPxWebControl control) : base(control) { }
		[
		AutoFormatEnable,
		DXBSWebDescription("BootstrapTabControlCssClassesTab"),
		NotifyParentProperty(true),
		DefaultValue(""),
		Localizable(false)
		]
		public string Tab {
			get { return GetCssClass("Tab"); }
			set { SetCssClass("Tab", value); }
		}
		[
		AutoFormatEnable,
		DXBSWebDescription("BootstrapTabControlCssClassesActiveTab"),
		NotifyParentProperty(true),
		DefaultValue(""),
		Localizable(false)
		]
		public string ActiveTab {
			get { return GetCssClass("ActiveTab"); }
			set { SetCssClass("ActiveTab", value); }
		}
		/// <summary>
		/// Content is protected internal, so the plain tab-control set keeps the key without
		/// exposing it publicly. BootstrapPageControlCssClasses makes it public.
		/// </summary>
		protected internal string Content {
			get { return GetCssClass("Content"); }
			set { SetCssClass("Content", value); }
		}
		protected override void PopulateDefaultCssClasses(Dictionary<string, string> cssClasses) {
			base.PopulateDefaultCssClasses(cssClasses);
			// Dictionary.Add throws ArgumentException if the base has already registered
			// ControlCssClassKey. So the base must leave that key for this override to fill.
			cssClasses.Add(ControlCssClassKey, TabControlSystemCssClass);
		}
		protected override void PopulateCssClassesList(List<string> list) {
			base.PopulateCssClassesList(list);
			// Registers the three keys that the getters and setters above read and write by name.
			list.AddRange(new List<string> { "Tab", "ActiveTab", "Content" });
		}
	}
	/// <summary>
	/// The CSS-class set for the page control. It differs from the tab set only by the public
	/// Content property.
	/// </summary>
	public class BootstrapPageControlCssClasses : BootstrapTabControlCssClasses {
		public BootstrapPageControlCssClasses(ASPxWebControl control) : base(control) { }
		[
		AutoFormatEnable,
		DXBSWebDescription("BootstrapPageControlCssClassesContent"),
		NotifyParentProperty(true),
		DefaultValue(""),
		Localizable(false)
		]
		public new string Content {
			get { return base.Content; }
			set { base.Content = value; }
		}
	}
}
