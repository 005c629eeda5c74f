/*
 * Renders one custom button of a Bootstrap editor as a button element. When a template is given,
 * CreateControlHierarchy instantiates it and nothing else. Otherwise it adds an icon element when
 * an icon class is found, followed by the text. PrepareControlHierarchy runs in both cases and
 * sets the button classes, title, disabled attribute and width. ButtonCssClassKey, IconCssClass,
 * DefaultIconCssClassKey and DefaultIcon are virtual, so derived buttons can change the class key
 * and the default icon.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// A custom button of a Bootstrap editor: a Bootstrap button with its icon and text, or the
	/// editor's button template when one is set.
	/// </summary>
	public class BootstrapEditButtonControl : ASPxInternalWebControl {
		/// <summary>
		/// IsDisabled starts from the button's Enabled flag and can be changed before rendering.
		/// </summary>
		public BootstrapEditButtonControl(EditButton button, BootstrapButtonEditCssClasses cssClasses, bool encodeHtml, ITemplate buttonTemplate) {
			Button = button;
			CssClasses = cssClasses;
			EncodeHtml = encodeHtml;
			ButtonTemplate = buttonTemplate;
			IsDisabled = !button.Enabled;
		}
		protected EditButton Button { get; private set; }
		protected BootstrapButtonEditCssClasses CssClasses { get; private set; }
		protected bool EncodeHtml { get; private set; }
		protected ITemplate ButtonTemplate { get; private set; }
		protected internal bool IsDisabled { get; set; }
		protected WebControl IconControl { get; private set; }
		protected virtual string ButtonCssClassKey { get { return "ButtonEditButton"; } }
		// The button's own icon; else, when the button has a default icon, the editor's icon class
		// for it or the icon set's default.
		protected virtual string IconCssClass {
			get {
				string iconCssClass = Button.Image.SpriteProperties.CssClass;
				// Example: a button with no icon of its own and no text uses the key IconEllipsis.
				// With the text Go the key is empty, so the empty own class is returned and no
				// icon element is made.
				if(!string.IsNullOrEmpty(iconCssClass) || string.IsNullOrEmpty(DefaultIconCssClassKey)) return iconCssClass;
				iconCssClass = CssClasses.GetIconCssClassForRender(DefaultIconCssClassKey);
				return !string.IsNullOrEmpty(iconCssClass) ? iconCssClass : BootstrapIconCssClasses.GetCssClass(DefaultIcon);
			}
		}
		/// <summary>
		/// Buttons with text get no default icon, so a text button shows an icon only if one is set
		/// on it.
		/// </summary>
		protected virtual string DefaultIconCssClassKey { get { return Button.Text.Length == 0 ? "IconEllipsis" : string.Empty; } }
		protected virtual BootstrapIcon DefaultIcon { get { return BootstrapIcon.Ellipsis; } }
		protected override bool HasRootTag() {
			return true;
		}
		protected override HtmlTextWriterTag TagKey {
			get { return HtmlTextWriterTag.Button; }
		}
		protected override void ClearControlFields() {
			IconControl = null;
		}
		protected override void CreateControlHierarchy() {
			// The template replaces the whole content. IconControl stays null, so Prepare skips
			// the icon steps.
			if(ButtonTemplate != null) {
				ButtonTemplate.InstantiateIn(this);
				return;
			}
			if(!string.IsNullOrEmpty(IconCssClass)) {
				IconControl = BootstrapRenderUtils.CreateIconControl();
				Controls.Add(IconControl);
			}
			if(!string.IsNullOrEmpty(Button.Text))
				Controls.Add(RenderUtils.CreateLiteralControl(EncodeHtml ? HtmlConvertor.EncodeHtml(Button.Text) : Button.Text));
		}
		protected override void PrepareControlHierarchy() {
			// Marks the element as a Bootstrap button with the default option before any other
			// classes are added.
			BootstrapRenderUtils.SetRenderElement(this, BootstrapRenderElement.Button, BootstrapRenderOption.Default);
			// Type button keeps the element from submitting the page's form when clicked.
			RenderUtils.SetStringAttribute(this, "type", "button");
			RenderUtils.AppendDefaultDXClassName(this, CssClasses.GetCssClassForRender(ButtonCssClassKey));
			BootstrapEditButton bootstrapButton = Button as BootstrapEditButton;
			// Only Bootstrap edit buttons add their own class, on top of the editor's button
			// class.
			if(bootstrapButton != null)
				RenderUtils.AppendDefaultDXClassName(this, bootstrapButton.CssClass);
			RenderUtils.SetStringAttribute(this, "title", Button.ToolTip);
			if(IsDisabled)
				RenderUtils.SetStringAttribute(this, "disabled", "disabled");
			// An empty button width leaves the control's own width as it is.
			if(!Button.Width.IsEmpty)
				Width = Button.Width;
			if(IconControl != null) {
				BootstrapRenderUtils.PrepareIconControl(IconControl, IconCssClass, true, DesignMode);
				// A button that has an icon but no text gets the icon-only class.
				if(string.IsNullOrEmpty(Button.Text))
					RenderUtils.AppendDefaultDXClassName(this, "icon-only");
			}
		}
	}
}
