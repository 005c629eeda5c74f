/*
 * Renders a menu separator as an li that holds a link containing a non-breaking space. In dropdown
 * submenus the link is hidden and the divider class is applied. In the main menu the li and the
 * link are marked as a nav item and a nav link, and the disabled class goes on the link in modes
 * above Bootstrap3 or on the li in Bootstrap3.
 */
using System.Web.UI;
using DevExpress.Web.Internal;
using DevExpress.Web;

namespace DevExpress.Web.Bootstrap.Internal {
	public class BootstrapMenuSeparatorControl : BootstrapMenuControlBase {
		public BootstrapMenuSeparatorControl(MenuItem parentItem, MenuItem item)
			: base(parentItem) {
			Item = item;
		}
		protected MenuItem Item { get; private set; }
		protected bool IsDropDownMenuSeparator {
			// A separator counts as a dropdown separator whenever IsMainMenu rejects its parent
			// item.
			get { return !Menu.IsMainMenu(ParentItem); }
		}
		/// <summary>
		/// Dropdown separators use the divider class; main-menu separators reuse the disabled state
		/// class.
		/// </summary>
		protected string AppearanceCssClass {
			get {
				if(IsDropDownMenuSeparator) {
					return BootstrapRenderUtils.RenderElementCssClasses[BootstrapRenderElement.Divider].ToString();
				}
				return BootstrapRenderUtils.RenderStateCssClasses[BootstrapRenderState.Disabled].ToString();
			}
		}
		protected override bool HasRootTag() { return true; }
		protected override HtmlTextWriterTag TagKey {
			get { return HtmlTextWriterTag.Li; }
		}
		protected InternalHyperLink LinkControl { get; private set; }
		protected override void ClearControlFields() {
			LinkControl = null;
		}
		protected override void CreateControlHierarchy() {
			LinkControl = RenderUtils.CreateHyperLink(true, true);
			Controls.Add(LinkControl);
			// The non-breaking space gives the link text content.
			LinkControl.Controls.Add(RenderUtils.CreateLiteralControl("&nbsp;"));
		}
		protected override void PrepareControlHierarchy() {
			if(IsDropDownMenuSeparator) {
				LinkControl.Visible = false;
			} else {
				BootstrapRenderUtils.SetRenderElement(this, BootstrapRenderElement.NavItem);
				BootstrapRenderUtils.SetRenderElement(LinkControl, BootstrapRenderElement.NavLink);
			}
			RenderUtils.AppendDefaultDXClassName(this, CssClasses.GetCssClassForRender("Separator"));
			// Example: a main-menu separator in a mode above Bootstrap3 puts the disabled class on
			// the link. In Bootstrap3 it goes on the li, and the divider class of a dropdown
			// separator always goes on the li.
			if(BootstrapRenderUtils.BootstrapMode > BootstrapMode.Bootstrap3 && !IsDropDownMenuSeparator) {
				RenderUtils.AppendDefaultDXClassName(LinkControl, AppearanceCssClass);
			} else {
				RenderUtils.AppendDefaultDXClassName(this, AppearanceCssClass);
			}
			if(Menu.IsAccessibilityCompliantRender()) {
				RenderUtils.SetStringAttribute(this, "role", "separator");
			}
		}
	}
}
