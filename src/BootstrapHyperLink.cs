using System;
using System.Collections;
using System.ComponentModel;
using System.Web.UI;
using DevExpress.Utils;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// A Bootstrap hyperlink editor: a link with an optional icon (a CSS class) and badge after
	/// its text; its value is the URL.
	/// </summary>
	[
	DXWebToolboxItem(true),
	LicenseProvider(typeof(BootstrapLicenseProvider)),
	ToolboxTabName("DX.17.2: Bootstrap Controls")
	]
	public class BootstrapHyperLink : ASPxHyperLink, ISimpleRenderControl, IBootstrapEditorCssClassesOwner {
		protected internal const string BSHyperLinkScriptResourceName = "DevExpress.Web.Bootstrap.Scripts.HyperLink.js";
		BootstrapHyperlinkCssClasses cssClasses;
		public BootstrapHyperLink() {
			LicenseUtils.ValidateLicense(typeof(BootstrapHyperLink));
		}
		/// <summary>
		/// Used when another control (a grid's edit form, a card view, a form layout) makes this editor
		/// for itself, with the given settings or, when null, its own: the owner checks the licence.
		/// </summary>
		public BootstrapHyperLink(ASPxWebControl ownerControl, BootstrapHyperLinkProperties properties)
			: base(ownerControl, properties) {
		}
		protected override Type GetLicenseType() {
			return typeof(BootstrapHyperLink);
		}
		[Category("Appearance"), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), AutoFormatEnable]
		public virtual BootstrapHyperlinkCssClasses CssClasses {
			get {
				if(cssClasses == null)
					cssClasses = new BootstrapHyperlinkCssClasses(this);
				return cssClasses;
			}
		}
		protected internal new BootstrapHyperLinkProperties Properties {
			get { return (BootstrapHyperLinkProperties)base.Properties; }
		}
		protected override EditPropertiesBase CreateProperties() {
			return new BootstrapHyperLinkProperties(this);
		}
		[DefaultValue(""), Category("Appearance"), Localizable(false), AutoFormatDisable]
		public string IconCssClass {
			get { return Properties.IconCssClass; }
			set { Properties.IconCssClass = value; }
		}
		[Category("Appearance"), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), AutoFormatEnable]
		public BootstrapBadgeProperties Badge {
			get { return Properties.Badge; }
		}
		public override void RegisterStyleSheets() {
			BootstrapRenderUtils.RegisterSystemCss(Page, DesignMode);
		}
		protected override bool IsStateIncludeScriptEnabled() {
			return IsScriptEnabled();
		}
		public override void RegisterEditorIncludeScripts() {
			base.RegisterEditorIncludeScripts();
			BootstrapRenderUtils.RegisterBaseScripts(Page);
			RegisterIncludeScript(typeof(BootstrapHyperLink), BSHyperLinkScriptResourceName);
		}
		/// <summary>
		/// All markup comes from one BootstrapHyperLinkControl: the icon, the text and the badge.
		/// </summary>
		protected override void CreateControlHierarchy() {
			Controls.Add(new BootstrapHyperLinkControl(this));
		}
		protected override void PrepareControlHierarchy() {
		}
		protected override string GetClientObjectClassName() {
			return "dx.BootstrapClientHyperLink";
		}
		protected override void GetCreateClientObjectProperties(IDictionary properties) {
			base.GetCreateClientObjectProperties(properties);
			properties.Add("cssClasses", CssClasses.GetClientCssClasses());
		}
		protected override IStateManager[] GetStateManagedObjects() {
			return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), new IStateManager[] { CssClasses });
		}
		BootstrapEditorCssClassesBase IBootstrapEditorCssClassesOwner.CssClasses {
			get { return CssClasses; }
		}
	}
}
