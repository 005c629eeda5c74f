using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// Renders one item of a Bootstrap list (a menu, a toolbar, a list box) as a list item holding a
	/// link with the item's icon, text and badge. An item template replaces the link and all its
	/// content; a text template replaces the text. Subclasses supply the item's data and may move
	/// the content, the badge, the template and the state classes to other elements.
	/// </summary>
	[ToolboxItem(false)]
	public abstract class BootstrapListItemControl : ASPxInternalWebControl {
		public BootstrapListItemControl() { }

		#region Item data
		protected abstract bool IsDropDownMenuItem { get; }
		protected abstract ITemplate Template { get; }
		protected abstract string TemplateContainerID { get; }
		protected abstract ITemplate TextTemplate { get; }
		protected abstract string TextTemplateContainerID { get; }
		/// <summary>
		/// The text as it is written (subclasses encode it).
		/// </summary>
		protected abstract string Text { get; }
		protected abstract string IconCssClass { get; }
		protected abstract string TextCssClass { get; }
		protected new abstract string ToolTip { get; }
		protected new abstract bool Enabled { get; }
		protected abstract bool Selected { get; }
		protected abstract string Url { get; }
		protected abstract string Target { get; }
		protected abstract bool IsAccessible { get; }
		protected abstract BootstrapBadgeProperties Badge { get; }
		/// <summary>
		/// In accessible rendering, whether the list item is marked as a presentation wrapper of
		/// its link.
		/// </summary>
		protected virtual bool IsAccessibilityPresentation { get { return true; } }
		#endregion

		#region Controls
		protected WebControl LinkControl { get; private set; }
		protected WebControl ImageControl { get; private set; }
		protected WebControl TextControl { get; private set; }
		protected BootstrapBadgeControl BadgeControl { get; private set; }
		protected Control TemplateContainer { get; private set; }
		/// <summary>
		/// The element that takes the active and disabled state classes: the link from Bootstrap 4
		/// on, the list item itself in Bootstrap 3 or when there is no link.
		/// </summary>
		protected virtual WebControl StateOwner {
			get { return LinkControl != null && BootstrapRenderUtils.BootstrapMode != BootstrapMode.Bootstrap3 ? LinkControl : this; }
		}
		/// <summary>
		/// The element that holds the icon and the text: the link, or the item when it has none.
		/// </summary>
		protected virtual WebControl ContentContainer { get { return LinkControl ?? (WebControl)this; } }
		protected virtual WebControl BadgeContainer { get { return ContentContainer; } }
		protected virtual WebControl TemplateParent { get { return this; } }
		#endregion

		protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Li; } }
		protected override bool HasRootTag() {
			return true;
		}
		protected abstract TemplateContainerBase CreateTemplateContainer();
		protected virtual bool HasLinkControl() {
			return true;
		}
		protected virtual bool HasImageControl() {
			return !string.IsNullOrEmpty(IconCssClass);
		}
		protected virtual bool HasTextControl() {
			return !string.IsNullOrEmpty(Text);
		}
		/// <summary>
		/// A badge with neither text nor an icon class renders nothing, so it gets no control.
		/// </summary>
		protected virtual bool HasBadgeControl() {
			return Badge != null && (!string.IsNullOrEmpty(Badge.Text) || !string.IsNullOrEmpty(Badge.IconCssClass));
		}
		protected override void ClearControlFields() {
			base.ClearControlFields();
			ResetControls();
		}
		void ResetControls() {
			LinkControl = null;
			ImageControl = null;
			TextControl = null;
			BadgeControl = null;
			TemplateContainer = null;
		}
		/// <summary>
		/// Order of adding sets the rendered order: icon, text, badge.
		/// </summary>
		protected override void CreateControlHierarchy() {
			ResetControls();
			ITemplate template = Template;
			if(template == null && HasLinkControl()) {
				LinkControl = RenderUtils.CreateHyperLink(false, true);
				Controls.Add(LinkControl);
			}
			if(template != null) {
				TemplateContainer = CreateTemplateContainer(template, TemplateContainerID, TemplateParent);
				return;
			}
			if(HasImageControl()) {
				ImageControl = BootstrapRenderUtils.CreateIconControl();
				ContentContainer.Controls.Add(ImageControl);
			}
			ITemplate textTemplate = TextTemplate;
			if(textTemplate != null)
				CreateTemplateContainer(textTemplate, TextTemplateContainerID, ContentContainer);
			else if(HasTextControl()) {
				TextControl = RenderUtils.CreateSpan();
				TextControl.Controls.Add(RenderUtils.CreateLiteralControl(Text));
				ContentContainer.Controls.Add(TextControl);
			}
			if(HasBadgeControl()) {
				BadgeControl = new BootstrapBadgeControl(Badge);
				BadgeContainer.Controls.Add(BadgeControl);
			}
		}
		/// <summary>
		/// The container joins the tree before the template is instantiated in it, so the
		/// template's controls get their IDs under it.
		/// </summary>
		Control CreateTemplateContainer(ITemplate template, string id, Control parent) {
			TemplateContainerBase container = CreateTemplateContainer();
			if(!string.IsNullOrEmpty(id))
				container.ID = id;
			parent.Controls.Add(container);
			template.InstantiateIn(container);
			return container;
		}
		protected override void PrepareControlHierarchy() {
			PrepareItemControl();
			PrepareStateOwner();
			if(LinkControl != null)
				PrepareLinkControl();
			else if(ContentContainer != null)
				RenderUtils.SetStringAttribute(ContentContainer, "title", ToolTip);
			if(ImageControl != null)
				PrepareImageControl();
			if(TextControl != null)
				PrepareTextControl();
			if(BadgeControl != null)
				PrepareBadgeControl();
			if(IsAccessible && IsAccessibilityPresentation && LinkControl != null && HasRootTag())
				RenderUtils.SetStringAttribute(this, "role", "presentation");
		}
		/// <summary>
		/// An item of a nav (not of a drop-down) is a nav item.
		/// </summary>
		protected virtual void PrepareItemControl() {
			if(!IsDropDownMenuItem)
				BootstrapRenderUtils.SetRenderElement(this, BootstrapRenderElement.NavItem);
		}
		/// <summary>
		/// A disabled item is shown disabled (a disabled button also gets the disabled attribute);
		/// otherwise the selected item is shown active. An item with no state owner (a subclass
		/// that puts the state elsewhere) gets no state class here.
		/// </summary>
		protected virtual void PrepareStateOwner() {
			if(!Enabled && TagKey == HtmlTextWriterTag.Button && HasRootTag())
				RenderUtils.SetStringAttribute(this, "disabled", "disabled");
			WebControl stateOwner = StateOwner;
			if(stateOwner == null)
				return;
			if(!Enabled)
				BootstrapRenderUtils.SetRenderState(stateOwner, BootstrapRenderState.Disabled);
			else if(Selected)
				BootstrapRenderUtils.SetRenderState(stateOwner, BootstrapRenderState.Active);
		}
		/// <summary>
		/// A disabled item's link goes nowhere.
		/// </summary>
		protected virtual void PrepareLinkControl() {
			BootstrapRenderUtils.SetRenderElement(LinkControl, GetLinkControlRenderElements());
			InternalHyperLink link = LinkControl as InternalHyperLink;
			if(link != null) {
				bool hasUrl = Enabled && !string.IsNullOrEmpty(Url);
				link.NavigateUrl = hasUrl ? Url : string.Empty;
				link.Target = hasUrl ? Target : string.Empty;
			}
			RenderUtils.SetStringAttribute(LinkControl, "title", ToolTip);
			if(IsAccessible && !Enabled)
				RenderUtils.SetStringAttribute(LinkControl, "aria-disabled", "true");
		}
		/// <summary>
		/// A drop-down item's link is a drop-down item; the link of a list item of a nav is a nav
		/// link; a link that is the whole item gets no element class.
		/// </summary>
		protected virtual BootstrapRenderElement[] GetLinkControlRenderElements() {
			if(IsDropDownMenuItem)
				return new[] { BootstrapRenderElement.DropDownItem };
			return HasRootTag() ? new[] { BootstrapRenderElement.NavLink } : new BootstrapRenderElement[0];
		}
		protected virtual void PrepareImageControl() {
			RenderUtils.AppendDefaultDXClassName(ImageControl, BootstrapCssClasses.ImageSystemCssClass);
			BootstrapRenderUtils.PrepareIconControl(ImageControl, IconCssClass, IsAccessible, DesignMode);
		}
		protected virtual void PrepareTextControl() {
			RenderUtils.AppendDefaultDXClassName(TextControl, TextCssClass);
		}
		/// <summary>
		/// The badge colour option class is set only above Bootstrap 3, as for the other badges.
		/// </summary>
		protected virtual void PrepareBadgeControl() {
			if(BootstrapRenderUtils.BootstrapMode > BootstrapMode.Bootstrap3)
				BootstrapRenderUtils.SetRenderElement(BadgeControl, BootstrapRenderElement.Badge, BootstrapRenderOption.Default, true);
		}
	}
}
