/*
 * Builds a Bootstrap modal as nested divs in two passes. CreateControlHierarchy creates the
 * dialog, the content, the optional header and footer, and the body, filling the body from the
 * content template or the first content control. PrepareControlHierarchy then assigns the modal
 * classes, attributes and sizes. Every part is kept in a property so the second pass can reach it;
 * parts not created stay null and are skipped. The window's Sizing maps to a dialog size through
 * GetDialogSizing.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// Renders a Bootstrap popup control's default window as a modal dialog: the root "modal" div
	/// holds the dialog, the dialog the content, and the content the header (close button and
	/// title), the body with the window content and the footer.
	/// </summary>
	public class BSPCMainControl : ASPxInternalWebControl {
		public BSPCMainControl(BootstrapPopupControl popupControl) {
			PopupControl = popupControl;
		}
		protected BootstrapPopupControl PopupControl { get; private set; }
		/// <summary>
		/// The cast throws InvalidCastException when DefaultWindow is not a
		/// BootstrapDefaultPopupWindow.
		/// </summary>
		protected BootstrapDefaultPopupWindow Window { get { return (BootstrapDefaultPopupWindow)PopupControl.DefaultWindow; } }
		protected BootstrapPopupControlCssClasses CssClasses { get { return Window.CssClasses; } }
		protected WebControl Dialog { get; private set; }
		protected WebControl Content { get; private set; }
		protected WebControl Header { get; private set; }
		protected WebControl CloseButton { get; private set; }
		protected WebControl Title { get; private set; }
		protected WebControl Body { get; private set; }
		protected WebControl Footer { get; private set; }
		protected override bool HasRootTag() {
			return true;
		}
		protected override HtmlTextWriterTag TagKey {
			get { return HtmlTextWriterTag.Div; }
		}
		protected override void ClearControlFields() {
			Dialog = null;
			Content = null;
			Header = null;
			CloseButton = null;
			Title = null;
			Body = null;
			Footer = null;
		}
		protected override void CreateControlHierarchy() {
			Dialog = RenderUtils.CreateDiv();
			Controls.Add(Dialog);
			Content = RenderUtils.CreateDiv();
			Dialog.Controls.Add(Content);
			// The header is added to Content before the body, so it renders above it; the footer
			// is added last.
			if(Window.ShowHeader)
				CreateHeader();
			Body = RenderUtils.CreateDiv();
			Content.Controls.Add(Body);
			ITemplate template = PopupControl.GetContentTemplate(Window);
			// A content template takes precedence; otherwise only the first control of the content
			// collection is moved into the body, and with neither the body stays empty.
			if(template != null)
				template.InstantiateIn(Body);
			else if(PopupControl.ContentCollection.Count > 0)
				Body.Controls.Add(PopupControl.ContentCollection[0]);
			if(Window.ShowFooter) {
				Footer = RenderUtils.CreateDiv();
				// The footer text is HTML-encoded, as is the header text.
				Footer.Controls.Add(RenderUtils.CreateLiteralControl(PopupControl.HtmlEncode(Window.FooterText)));
				Content.Controls.Add(Footer);
			}
		}
		void CreateHeader() {
			Header = RenderUtils.CreateDiv();
			Content.Controls.Add(Header);
			Title = RenderUtils.CreateWebControl(HtmlTextWriterTag.H4);
			// The title is built before the close button so the version checks below can place the
			// button on either side of it.
			Title.Controls.Add(RenderUtils.CreateLiteralControl(PopupControl.HtmlEncode(Window.HeaderText)));
			if(Window.ShowCloseButton) {
				CloseButton = BootstrapRenderUtils.CreateNativeButtonControl();
				WebControl icon = RenderUtils.CreateSpan();
				// The times sign is only a visual mark, so aria-hidden keeps assistive technology
				// from reading it; the button's aria-label supplies its name.
				icon.Attributes["aria-hidden"] = "true";
				icon.Controls.Add(RenderUtils.CreateLiteralControl("&times;"));
				CloseButton.Controls.Add(icon);
			}
			// Bootstrap 3 puts the close button before the title, later versions after it.
			if(CloseButton != null && BootstrapRenderUtils.BootstrapMode == BootstrapMode.Bootstrap3)
				Header.Controls.Add(CloseButton);
			Header.Controls.Add(Title);
			if(CloseButton != null && BootstrapRenderUtils.BootstrapMode != BootstrapMode.Bootstrap3)
				Header.Controls.Add(CloseButton);
		}
		protected override void PrepareControlHierarchy() {
			RenderUtils.AssignAttributes(PopupControl, this);
			// The root covers the page; the size belongs to the dialog.
			Width = Unit.Empty;
			Height = Unit.Empty;
			BootstrapRenderUtils.SetRenderElement(this, BootstrapRenderElement.Modal);
			RenderUtils.AppendDefaultDXClassName(this, CssClasses.GetControlCssClassForRender());
			RenderUtils.SetStringAttribute(this, "role", "dialog");
			// A tabindex of -1 lets script focus the modal without putting it in the Tab order.
			RenderUtils.SetStringAttribute(this, "tabindex", "-1");
			BootstrapRenderUtils.SetRenderElement(Dialog, BootstrapRenderElement.ModalDialog, GetDialogSizing());
			RenderUtils.AppendDefaultDXClassName(Dialog, CssClasses.GetCssClassForRender("Dialog"));
			// The popup's own width and height, when set, go on the dialog instead.
			if(!PopupControl.Width.IsEmpty)
				Dialog.Width = PopupControl.Width;
			if(!PopupControl.Height.IsEmpty)
				Dialog.Height = PopupControl.Height;
			BootstrapRenderUtils.SetRenderElement(Content, BootstrapRenderElement.ModalContent);
			// Title is created only with the header, so it is prepared only inside this check.
			if(Header != null) {
				BootstrapRenderUtils.SetRenderElement(Header, BootstrapRenderElement.ModalHeader);
				RenderUtils.AppendDefaultDXClassName(Header, CssClasses.GetCssClassForRender("Header"));
				BootstrapRenderUtils.SetRenderElement(Title, BootstrapRenderElement.ModalTitle);
			}
			if(CloseButton != null) {
				RenderUtils.AppendDefaultDXClassName(CloseButton, BootstrapRenderUtils.CloseIconCssClass);
				RenderUtils.AppendDefaultDXClassName(CloseButton, CssClasses.GetCssClassForRender("CloseButton"));
				RenderUtils.SetStringAttribute(CloseButton, "aria-label", "Close");
			}
			BootstrapRenderUtils.SetRenderElement(Body, BootstrapRenderElement.ModalBody);
			RenderUtils.AppendDefaultDXClassName(Body, CssClasses.GetCssClassForRender("Content"));
			if(Footer != null) {
				BootstrapRenderUtils.SetRenderElement(Footer, BootstrapRenderElement.ModalFooter);
				RenderUtils.AppendDefaultDXClassName(Footer, CssClasses.GetCssClassForRender("Footer"));
			}
		}
		protected BootstrapSizing GetDialogSizing() {
			// Small and Large map to the same Bootstrap sizes; any other value gives Normal.
			switch(Window.Sizing) {
				case BootstrapPopupControlSizing.Small:
					return BootstrapSizing.Small;
				case BootstrapPopupControlSizing.Large:
					return BootstrapSizing.Large;
				default:
					return BootstrapSizing.Normal;
			}
		}
	}
}
