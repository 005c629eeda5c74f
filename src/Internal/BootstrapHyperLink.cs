/*
 * Render controls for Bootstrap hyperlinks. The display control builds an anchor whose children
 * are, in order, an optional icon span, a text literal and an optional badge.
 * PrepareControlHierarchy then fills the text, adds icon classes, marks text-less links as
 * icon-only, and styles the badge in modes above Bootstrap3. The standalone control copies text,
 * URL, target, tooltip and enabled state from its owning BootstrapHyperLink before running the
 * base preparation, and afterwards applies the owner's attributes and visibility.
 */
using DevExpress.Data.Utils;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;
using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web.Bootstrap.Internal {
	public class BootstrapHyperLinkDisplayControl : HyperLinkDisplayControl {
		protected WebControl ImageControl { get; set; }
		protected LiteralControl TextLiteralControl { get; private set; }
		protected BootstrapBadgeControl HyperLinkBadgeControl { get; private set; }

		public string IconCssClass { get { return ImageUrl; } set { ImageUrl = value; } }

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new string ImageUrl { get { return base.ImageUrl; } set { base.ImageUrl = value; } }
		public BootstrapBadgeProperties Badge { get; set; }
		/// <summary>
		/// A badge is rendered only when one is set and it has text or an icon class. For example,
		/// a Badge whose Text and IconCssClass are both empty produces no badge control.
		/// </summary>
		protected bool HasBadgeControl() {
			return Badge != null && (!string.IsNullOrEmpty(Badge.Text) || !string.IsNullOrEmpty(Badge.IconCssClass));
		}
		/// <summary>
		/// Always false, so the base never renders an image link. The icon is drawn as a span with
		/// CSS classes instead.
		/// </summary>
		protected override bool IsImageLink() {
			return false;
		}
		/// <summary>
		/// Drops the child references so a rebuilt hierarchy cannot reuse controls from an earlier
		/// build.
		/// </summary>
		protected override void ClearControlFields() {
			base.ClearControlFields();
			ImageControl = null;
			TextLiteralControl = null;
			HyperLinkBadgeControl = null;
		}
		/// <summary>
		/// The child order is the render order: icon span, then text, then badge.
		/// </summary>
		protected override void CreateControlHierarchy() {
			base.CreateControlHierarchy();
			if(!String.IsNullOrEmpty(IconCssClass)) {
				ImageControl = RenderUtils.CreateWebControl(HtmlTextWriterTag.Span);
				HyperLink.Controls.Add(ImageControl);
			}
			TextLiteralControl = new LiteralControl();
			HyperLink.Controls.Add(TextLiteralControl);
			if(HasBadgeControl()) {
				HyperLinkBadgeControl = new BootstrapBadgeControl(Badge);
				HyperLink.Controls.Add(HyperLinkBadgeControl);
			}
		}
		protected override void PrepareControlHierarchy() {
			// Clears ControlStyle before base preparation, then merges this control's CssClass
			// into the anchor's existing classes.
			ControlStyle = null;
			base.PrepareControlHierarchy();
			ActualHyperLink.CssClass = RenderUtils.CombineCssClasses(ActualHyperLink.CssClass, CssClass);
			if(TextLiteralControl != null) {
				TextLiteralControl.Text = Text;
			}
			// Checks both conditions because IconCssClass may have been cleared after the span was
			// created. With an icon and empty Text, the anchor also gets the icon-only class.
			if(ImageControl != null && !string.IsNullOrEmpty(IconCssClass)) {
				RenderUtils.AppendDefaultDXClassName(ImageControl, "image");
				BootstrapRenderUtils.PrepareIconControl(ImageControl, IconCssClass, true, DesignMode);
				if(String.IsNullOrEmpty(Text)) {
					RenderUtils.AppendDefaultDXClassName(ActualHyperLink, "icon-only");
				}
			}
			// Badge render styling is applied only in Bootstrap modes above Bootstrap3.
			if(HyperLinkBadgeControl != null && BootstrapRenderUtils.BootstrapMode > BootstrapMode.Bootstrap3) {
				BootstrapRenderUtils.SetRenderElement(HyperLinkBadgeControl, BootstrapRenderElement.Badge, BootstrapRenderOption.Default, true);
			}
		}
	}

	public class BootstrapHyperLinkControl : BootstrapHyperLinkDisplayControl {
		/// <summary>
		/// Badge is shared by reference with the editor, but IconCssClass is copied once here, so
		/// later changes to Edit.Properties.IconCssClass are not seen by this instance.
		/// </summary>
		public BootstrapHyperLinkControl(BootstrapHyperLink edit) {
			Edit = edit;
			Badge = Edit.Badge;
			IconCssClass = Edit.Properties.IconCssClass;
		}

		protected BootstrapHyperLink Edit { get; private set; }
		protected override void PrepareControlHierarchy() {
			// These fields must be set before base.PrepareControlHierarchy, which reads them.
			// Text, alt text and tooltip are passed through the editor's HtmlEncode.
			CssClass = Edit.CssClasses.GetHyperlinkCssClass();
			Text = Edit.HtmlEncode(Edit.Text);
			NavigateUrl = Edit.NavigateUrl;
			Target = Edit.Target;
			ImageAltText = Edit.HtmlEncode(Edit.Text);
			Enabled = Edit.Enabled;
			ToolTip = Edit.HtmlEncode(Edit.ToolTip);
			base.PrepareControlHierarchy();
			// Copies the editor's attributes onto the anchor, passing whether the editor has an
			// empty ID.
			RenderUtils.AssignAttributes(Edit, ActualHyperLink, string.IsNullOrEmpty(Edit.ID));
			RenderUtils.SetVisibility(ActualHyperLink, Edit.IsClientVisible(), true);
			// A disabled link gets the TextMuted render element on top of the normal preparation.
			if(!IsEnabled()) {
				BootstrapRenderUtils.SetRenderElement(ActualHyperLink, BootstrapRenderElement.TextMuted);
			}
		}
		/// <summary>
		/// Exposes the anchor's child collection, which holds the icon, text and badge controls
		/// created above.
		/// </summary>
		protected internal ControlCollection GetControlCollection() {
			return HyperLink.Controls;
		}
	}
}
