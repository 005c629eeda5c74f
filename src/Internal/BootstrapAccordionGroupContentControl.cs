/*
 * Renders an accordion group's item list in two passes. CreateControlHierarchy builds a link for
 * each visible item, with an optional icon and badge, and records the pieces in an ItemControls
 * entry. PrepareControlHierarchy then sets the collapse classes on the root and, via PrepareItem,
 * fills in each link's classes, state, attributes and encoded text. The collapse and expanded
 * class names depend on the Bootstrap mode, and the expanded one is added only for an expanded
 * group.
 */
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// The collapsible content of one accordion group: a list group with a link for each visible
	/// item (icon, text, badge). The content is shown while the group is expanded.
	/// </summary>
	public class BootstrapAccordionGroupContentControl : BootstrapAccordionGroupControlBase {
		public const string Bootstrap3CollapseCssClass = "panel-collapse collapse";
		public const string Bootstrap3ExpandedCssClass = "in";
		public const string Bootstrap4CollapseCssClass = "collapse";
		public const string Bootstrap4ExpandedCssClass = "show";
		/// <summary>
		/// The controls that render one item.
		/// </summary>
		protected class ItemControls {
			public BootstrapAccordionItem Item;
			public WebControl Link;
			public WebControl Image;
			public WebControl Text;
			public LiteralControl TextLiteral;
			public BootstrapBadgeControl Badge;
		}
		/// <summary>
		/// Filled by CreateControlHierarchy in visible-item order and cleared in
		/// ClearControlFields, so a rebuild never adds items twice.
		/// </summary>
		readonly List<ItemControls> itemControls = new List<ItemControls>();

		public BootstrapAccordionGroupContentControl(BootstrapAccordionGroup group)
			: base(group) {
		}
		protected WebControl ListControl { get; private set; }
		protected IList<ItemControls> ItemControlsList { get { return itemControls; } }
		protected static bool HasBadge(BootstrapBadgeProperties badge) {
			// True when either the text or the icon class is set, so an icon-only badge still
			// renders; a null badge throws NullReferenceException.
			return !string.IsNullOrEmpty(badge.Text) || !string.IsNullOrEmpty(badge.IconCssClass);
		}
		protected override void ClearControlFields() {
			base.ClearControlFields();
			ListControl = null;
			itemControls.Clear();
		}
		/// <summary>
		/// Hidden items produce no markup.
		/// </summary>
		protected override void CreateControlHierarchy() {
			ListControl = RenderUtils.CreateDiv();
			Controls.Add(ListControl);
			// The index counts visible items only, so it matches GetVisibleItem and skips hidden
			// ones.
			for(int i = 0; i < Group.Items.GetVisibleItemCount(); i++) {
				ItemControls controls = new ItemControls();
				controls.Item = Group.Items.GetVisibleItem(i);
				controls.Link = RenderUtils.CreateWebControl(HtmlTextWriterTag.A);
				ListControl.Controls.Add(controls.Link);
				if(!string.IsNullOrEmpty(controls.Item.IconCssClass)) {
					controls.Image = BootstrapRenderUtils.CreateIconControl();
					controls.Link.Controls.Add(controls.Image);
				}
				controls.TextLiteral = RenderUtils.CreateLiteralControl();
				controls.Text = RenderUtils.CreateSpan();
				controls.Text.Controls.Add(controls.TextLiteral);
				controls.Link.Controls.Add(controls.Text);
				if(HasBadge(controls.Item.Badge)) {
					controls.Badge = new BootstrapBadgeControl(controls.Item.Badge);
					controls.Link.Controls.Add(controls.Badge);
				}
				itemControls.Add(controls);
			}
		}
		protected override void PrepareControlHierarchy() {
			bool bootstrap3 = BootstrapRenderUtils.BootstrapMode == BootstrapMode.Bootstrap3;
			// Classes are appended in this order: collapse, then expanded when the group is
			// expanded, then the accordion's content class, then the group's content class.
			RenderUtils.AppendDefaultDXClassName(this, bootstrap3 ? Bootstrap3CollapseCssClass : Bootstrap4CollapseCssClass);
			if(Group.Expanded)
				RenderUtils.AppendDefaultDXClassName(this, bootstrap3 ? Bootstrap3ExpandedCssClass : Bootstrap4ExpandedCssClass);
			RenderUtils.AppendDefaultDXClassName(this, Accordion.CssClasses.GetCssClassForRender(BootstrapAccordionCssClasses.ContentKey));
			RenderUtils.AppendDefaultDXClassName(this, Group.ContentCssClass);
			BootstrapRenderUtils.SetRenderElement(ListControl, BootstrapRenderElement.ListGroup);
			foreach(ItemControls controls in itemControls)
				PrepareItem(controls);
		}
		protected virtual void PrepareItem(ItemControls controls) {
			BootstrapAccordionItem item = controls.Item;
			bool accessible = Accordion.IsAccessibilityCompliantRender();
			// Each link is styled as an actionable list-group item, then takes the accordion's
			// item class, the group's item class and the item's own class.
			BootstrapRenderUtils.SetRenderElement(controls.Link, BootstrapRenderElement.ListGroupItem, BootstrapRenderElement.ListGroupItemAction);
			RenderUtils.AppendDefaultDXClassName(controls.Link, Accordion.CssClasses.GetCssClassForRender(BootstrapAccordionCssClasses.ItemKey));
			RenderUtils.AppendDefaultDXClassName(controls.Link, Group.ItemCssClass);
			RenderUtils.AppendDefaultDXClassName(controls.Link, item.CssClass);
			// The selected and disabled states can both apply; disabled comes from the item or
			// from its group.
			if(Accordion.SelectedItem == item)
				BootstrapRenderUtils.SetRenderState(controls.Link, BootstrapRenderState.Active);
			if(!item.Enabled || !Group.Enabled)
				BootstrapRenderUtils.SetRenderState(controls.Link, BootstrapRenderState.Disabled);
			RenderUtils.SetStringAttribute(controls.Link, "href", item.NavigateUrl);
			RenderUtils.SetStringAttribute(controls.Link, "target", item.Target);
			RenderUtils.SetStringAttribute(controls.Link, "title", item.ToolTip);
			// The item text is HTML-encoded here, at prepare time.
			controls.TextLiteral.Text = Accordion.HtmlEncode(item.Text);
			RenderUtils.AppendDefaultDXClassName(controls.Text, item.TextCssClass);
			if(controls.Image != null) {
				RenderUtils.AppendDefaultDXClassName(controls.Image, BootstrapCssClasses.ImageSystemCssClass);
				BootstrapRenderUtils.PrepareIconControl(controls.Image, item.IconCssClass, accessible, DesignMode);
			}
			// The badge render element is set only above Bootstrap 3, as for the other badges.
			if(controls.Badge != null && BootstrapRenderUtils.BootstrapMode > BootstrapMode.Bootstrap3)
				BootstrapRenderUtils.SetRenderElement(controls.Badge, BootstrapRenderElement.Badge, BootstrapRenderOption.Default, true);
		}
	}
}
