using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// The header of one accordion group as it looks in one expanded state: a panel heading with a
	/// link that holds the icon, the text and the badge. A group renders one header for each state;
	/// the one that does not match the group's state is hidden on the client, so the client can
	/// switch headers without a round trip.
	/// </summary>
	public class BootstrapAccordionGroupHeaderControl : BootstrapAccordionGroupControlBase {
		public BootstrapAccordionGroupHeaderControl(BootstrapAccordionGroup group, bool expanded)
			: base(group) {
			Expanded = expanded;
		}
		/// <summary>
		/// The group state this header stands for.
		/// </summary>
		protected bool Expanded { get; private set; }
		protected WebControl LinkControl { get; private set; }
		protected WebControl ImageControl { get; private set; }
		protected WebControl TextControl { get; private set; }
		protected LiteralControl TextLiteralControl { get; private set; }
		protected BootstrapBadgeControl BadgeControl { get; private set; }
		/// <summary>
		/// The collapsed icon falls back to the expanded one when it is not set.
		/// </summary>
		protected string IconCssClass {
			get {
				if(!Expanded && !string.IsNullOrEmpty(Group.HeaderIconCollapsedCssClass))
					return Group.HeaderIconCollapsedCssClass;
				return Group.HeaderIconCssClass;
			}
		}
		protected string Text { get { return Accordion.HtmlEncode(Group.Text); } }
		protected bool HasBadgeControl() {
			return !string.IsNullOrEmpty(Group.HeaderBadge.Text) || !string.IsNullOrEmpty(Group.HeaderBadge.IconCssClass);
		}
		protected override void ClearControlFields() {
			base.ClearControlFields();
			LinkControl = null;
			ImageControl = null;
			TextControl = null;
			TextLiteralControl = null;
			BadgeControl = null;
		}
		/// <summary>
		/// Order of adding sets the rendered order: icon, text, badge.
		/// </summary>
		protected override void CreateControlHierarchy() {
			LinkControl = RenderUtils.CreateWebControl(HtmlTextWriterTag.A);
			Controls.Add(LinkControl);
			if(!string.IsNullOrEmpty(IconCssClass)) {
				ImageControl = BootstrapRenderUtils.CreateIconControl();
				LinkControl.Controls.Add(ImageControl);
			}
			TextLiteralControl = RenderUtils.CreateLiteralControl();
			TextControl = RenderUtils.CreateSpan();
			TextControl.Controls.Add(TextLiteralControl);
			LinkControl.Controls.Add(TextControl);
			if(HasBadgeControl()) {
				BadgeControl = new BootstrapBadgeControl(Group.HeaderBadge);
				LinkControl.Controls.Add(BadgeControl);
			}
		}
		/// <summary>
		/// The collapsed header takes the collapsed classes over the header classes.
		/// </summary>
		protected override void PrepareControlHierarchy() {
			BootstrapRenderUtils.SetRenderElement(this, BootstrapRenderElement.PanelHeading);
			RenderUtils.AppendDefaultDXClassName(this, Accordion.CssClasses.GetCssClassForRender(BootstrapAccordionCssClasses.HeaderKey));
			RenderUtils.AppendDefaultDXClassName(this, Group.HeaderCssClass);
			if(!Expanded)
				RenderUtils.AppendDefaultDXClassName(this, Group.HeaderCssClassCollapsed);
			if(!Group.Enabled)
				BootstrapRenderUtils.SetRenderState(this, BootstrapRenderState.Disabled);
			RenderUtils.SetVisibility(this, Group.Expanded == Expanded, true);

			RenderUtils.SetStringAttribute(LinkControl, "href", Group.NavigateUrl);
			RenderUtils.SetStringAttribute(LinkControl, "target", Group.Target);
			RenderUtils.SetStringAttribute(LinkControl, "title", Group.ToolTip);
			if(Accordion.IsAccessibilityCompliantRender()) {
				RenderUtils.SetStringAttribute(LinkControl, "role", "button");
				RenderUtils.SetStringAttribute(LinkControl, "aria-expanded", Expanded ? "true" : "false");
			}
			TextLiteralControl.Text = Text;
			if(ImageControl != null) {
				RenderUtils.AppendDefaultDXClassName(ImageControl, BootstrapCssClasses.ImageSystemCssClass);
				BootstrapRenderUtils.PrepareIconControl(ImageControl, IconCssClass, Accordion.IsAccessibilityCompliantRender(), DesignMode);
			}
			// The badge render element is set only above Bootstrap 3, as for the other badges.
			if(BadgeControl != null && BootstrapRenderUtils.BootstrapMode > BootstrapMode.Bootstrap3)
				BootstrapRenderUtils.SetRenderElement(BadgeControl, BootstrapRenderElement.Badge, BootstrapRenderOption.Default, true);
		}
	}
}
