namespace DevExpress.Web.Bootstrap {
	using System.ComponentModel;
	using System.Web.UI;
	using DevExpress.Web;
	using DevExpress.Web.Internal;
	using DevExpress.Web.Bootstrap.Internal;

	/// <summary>
	/// Tab of the Bootstrap tab control: like BootstrapTabPage, the base image and style settings
	/// are hidden and exposed as CSS class strings, and a badge is added that is kept in view state.
	/// </summary>
	public class BootstrapTab : Tab, IBSBadgeOwner, IBootstrapTab {
		BootstrapBadgeProperties badge;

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
		DXBSWebDescription("BootstrapTabBadge"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		NotifyParentProperty(true),
		AutoFormatEnable,
		PersistenceMode(PersistenceMode.InnerProperty)
		]
		public BootstrapBadgeProperties Badge {
			get {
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
			// Stored on the hidden TabStyle.
			get { return TabStyle.CssClass; }
			set { TabStyle.CssClass = value; }
		}
		[
		AutoFormatDisable,
		DXBSWebDescription("BootstrapTabActiveTabCssClass"),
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
			// An icon class is held as the sprite CSS class of the hidden TabImage.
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
			get { return GetStringProperty("TextCssClass", string.Empty); }
			set { SetStringProperty("TextCssClass", string.Empty, value); }
		}
		public BootstrapTab() : base() { }
		public BootstrapTab(string text) : base(text) { }
		public BootstrapTab(string text, string name) : base(text, name) { }
		/// <summary>
		/// The base gets an empty image URL; the icon is given only as a CSS class.
		/// </summary>
		public BootstrapTab(string text, string name, string iconCssClass)
			: base(text, name, "") {
			TabIconCssClass = iconCssClass;
		}
		public BootstrapTab(string text, string name, string iconCssClass, string navigateUrl)
			: base(text, name, "", navigateUrl) {
			TabIconCssClass = iconCssClass;
		}
		public BootstrapTab(string text, string name, string iconCssClass, string navigateUrl, string target)
			: base(text, name, "", navigateUrl, target) {
			TabIconCssClass = iconCssClass;
		}
		/// <summary>
		/// Badge and text class are copied only when the source is also a BootstrapTab.
		/// </summary>
		public override void Assign(CollectionItem source) {
			base.Assign(source);
			BootstrapTab sourceTab = source as BootstrapTab;
			if(sourceTab != null) {
				Badge.Assign(sourceTab.Badge);
				TextCssClass = sourceTab.TextCssClass;
			}
		}
		protected override IStateManager[] GetStateManagedObjects() {
			return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), new IStateManager[] { Badge });
		}
		/// <summary>
		/// Badge text is HTML-encoded by the owning control; a tab in no control returns it as is.
		/// </summary>
		string IBSBadgeOwner.ProcessBadgeText(string text) { return TabControl != null ? TabControl.HtmlEncode(text) : text; }
	}
}
