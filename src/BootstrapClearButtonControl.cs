/*
 * Renders an editor's clear button as a link holding an icon and, optionally, text. The
 * constructor captures the button, the class holder and the encoding flag. CreateControlHierarchy
 * makes the icon element and the text, and PrepareControlHierarchy then fills in the link's class,
 * href, title, visibility, disabled state and icon class.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// The clear button in an editor's feedback area: a link with the clear icon that empties the
	/// editor on the client.
	/// </summary>
	public class BootstrapClearButtonControl : ASPxInternalWebControl {
		public BootstrapClearButtonControl(ClearButton button, BootstrapButtonEditCssClasses cssClasses, bool encodeHtml) {
			Button = button;
			CssClasses = cssClasses;
			EncodeHtml = encodeHtml;
			// The disabled state is taken from the button when the control is built. Because
			// IsDisabled has a setter, it can still be changed before rendering.
			IsDisabled = !button.Enabled;
		}
		protected ClearButton Button { get; private set; }
		protected BootstrapButtonEditCssClasses CssClasses { get; private set; }
		protected bool EncodeHtml { get; private set; }
		protected internal bool IsDisabled { get; set; }
		protected WebControl IconControl { get; private set; }
		/// <summary>
		/// Tried in three steps: the button's own sprite class, then the editor's IconClearButton
		/// class, then the Remove icon of the icon set.
		/// </summary>
		protected string IconCssClass {
			get {
				string iconCssClass = Button.Image.SpriteProperties.CssClass;
				if(string.IsNullOrEmpty(iconCssClass)) iconCssClass = CssClasses.GetIconCssClassForRender("IconClearButton");
				return !string.IsNullOrEmpty(iconCssClass) ? iconCssClass : BootstrapIconCssClasses.GetCssClass(BootstrapIcon.Remove);
			}
		}
		protected override bool HasRootTag() {
			return true;
		}
		protected override HtmlTextWriterTag TagKey {
			get { return HtmlTextWriterTag.A; }
		}
		/// <summary>
		/// Does not call the base, and resets only the icon reference.
		/// </summary>
		protected override void ClearControlFields() {
			IconControl = null;
		}
		protected override void CreateControlHierarchy() {
			// Unlike on custom edit buttons, the icon element is created whether or not an icon
			// class is found.
			IconControl = BootstrapRenderUtils.CreateIconControl();
			Controls.Add(IconControl);
			if(!string.IsNullOrEmpty(Button.Text))
				Controls.Add(RenderUtils.CreateLiteralControl(EncodeHtml ? HtmlConvertor.EncodeHtml(Button.Text) : Button.Text));
		}
		protected override void PrepareControlHierarchy() {
			RenderUtils.AppendDefaultDXClassName(this, CssClasses.GetCssClassForRender("ButtonEditClearButton"));
			// An empty javascript href keeps the link clickable and focusable without leaving the
			// page.
			RenderUtils.SetStringAttribute(this, "href", "javascript:;");
			RenderUtils.SetStringAttribute(this, "title", Button.ToolTip);
			RenderUtils.SetVisibility(this, Button.ClientVisible, true);
			if(IsDisabled)
				BootstrapRenderUtils.SetRenderState(this, BootstrapRenderState.Disabled);
			BootstrapRenderUtils.PrepareIconControl(IconControl, IconCssClass, true, DesignMode);
		}
	}
}
