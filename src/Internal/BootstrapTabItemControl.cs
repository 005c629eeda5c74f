using System.Web.UI;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// Renders one tab of a tab control or a page control as a nav item with its link, icon, text
	/// and badge. The active tab is marked active and shows its active icon when it has one; its
	/// item takes the active tab classes after the tab classes.
	/// </summary>
	public class BootstrapTabItemControl : BootstrapListItemControl {
		public BootstrapTabItemControl(TabBase tab) {
			Tab = tab;
		}
		protected TabBase Tab { get; private set; }
		protected ASPxTabControlBase TabControl { get { return Tab.TabControl; } }
		protected IBootstrapTab BootstrapTab { get { return Tab as IBootstrapTab; } }
		protected BootstrapTabControlCssClasses CssClasses { get { return ((IBootstrapTabControlCssClassesOwner)TabControl).CssClasses; } }
		protected override bool IsDropDownMenuItem { get { return false; } }
		protected override ITemplate Template { get { return null; } }
		protected override string TemplateContainerID { get { return null; } }
		protected override ITemplate TextTemplate { get { return null; } }
		protected override string TextTemplateContainerID { get { return null; } }
		protected override string Text { get { return TabControl.HtmlEncode(Tab.Text); } }
		protected override string IconCssClass {
			get {
				if(Selected && !string.IsNullOrEmpty(Tab.ActiveTabImage.SpriteProperties.CssClass))
					return Tab.ActiveTabImage.SpriteProperties.CssClass;
				return Tab.TabImage.SpriteProperties.CssClass;
			}
		}
		protected override string TextCssClass { get { return BootstrapTab != null ? BootstrapTab.TextCssClass : null; } }
		protected override string ToolTip { get { return Tab.ToolTip; } }
		protected override bool Enabled { get { return Tab.Enabled; } }
		protected override bool Selected { get { return Tab.IsActive; } }
		/// <summary>
		/// The control's link of the tab: a tab with no URL has no link target.
		/// </summary>
		protected override string Url { get { return TabControl.GetTabNavigateUrl(Tab); } }
		protected override string Target { get { return Tab.Target; } }
		protected override bool IsAccessible { get { return TabControl.IsAccessibilityCompliantRender(); } }
		protected override BootstrapBadgeProperties Badge { get { return BootstrapTab != null ? BootstrapTab.Badge : null; } }
		protected override TemplateContainerBase CreateTemplateContainer() {
			return new TemplateContainerBase(Tab.Index, Tab);
		}
		protected override void PrepareItemControl() {
			base.PrepareItemControl();
			RenderUtils.AppendDefaultDXClassName(this, CssClasses.Tab);
			if(BootstrapTab != null)
				RenderUtils.AppendDefaultDXClassName(this, BootstrapTab.TabCssClass);
			if(Selected) {
				RenderUtils.AppendDefaultDXClassName(this, CssClasses.ActiveTab);
				if(BootstrapTab != null)
					RenderUtils.AppendDefaultDXClassName(this, BootstrapTab.ActiveTabCssClass);
			}
		}
	}
}
