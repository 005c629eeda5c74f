/*
 * Builds the server-side control tree for a Bootstrap form layout and for the container around a
 * layout item's nested controls. BootstrapFormLayoutControl wraps the element built from the
 * layout's root item in an outer div in CreateControlHierarchy. Its PrepareControlHierarchy then
 * copies the layout's attributes, visibility and CSS classes onto that div.
 * BootstrapLayoutItemNestedControlsContainer renders its own div unless its content is a single
 * editor mixed only with literals. In that case the item's classes and style go onto that editor
 * instead. Both HasRootTag and PrepareControlHierarchy call GetInnerOnlyEditor, so the element
 * that gets styled is the one that is rendered.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using DevExpress.Utils;
using DevExpress.Utils.Base;
using DevExpress.Web;
using DevExpress.Web.Internal;
using DevExpress.Data.Utils;
using System.Web.UI.WebControls.WebParts;
using DevExpress.Web.Bootstrap.Internal;
namespace DevExpress.Web.Bootstrap {
	public class BootstrapFormLayoutControl : ASPxInternalWebControl {
		public BootstrapFormLayoutControl(BootstrapFormLayout layout)
			: base() {
			this.Layout = layout;
		}
		public BootstrapFormLayout Layout { get; set; }
		protected WebControl RootItemElement { get; set; }
		protected WebControl MainElement { get; set; }
		/// <summary>
		/// Drops the element references so a rebuilt hierarchy does not hold on to elements from an
		/// earlier build.
		/// </summary>
		protected override void ClearControlFields() {
			RootItemElement = null;
			MainElement = null;
		}
		protected override void CreateControlHierarchy() {
			base.CreateControlHierarchy();
			// The root item's element sits inside MainElement, so every class and attribute below
			// lands on the outer div, not on the root item.
			RootItemElement = BootstrapFormLayoutRenderHelper.CreateLayoutElement(Layout.Root);
			MainElement = RenderUtils.CreateDiv();
			MainElement.Controls.Add(RootItemElement);
			Controls.Add(MainElement);
		}
		/// <summary>
		/// Depends on MainElement having been created by CreateControlHierarchy; it is null after
		/// ClearControlFields until the hierarchy is built again.
		/// </summary>
		protected override void PrepareControlHierarchy() {
			RenderUtils.AssignAttributes(Layout, MainElement);
			RenderUtils.SetVisibility(MainElement, Layout.IsClientVisible(), true);
			RenderUtils.AppendDefaultDXClassName(MainElement, "dxbs-fl");
			// Flow rendering with no width set stretches the div to 100%; a width the layout sets
			// explicitly is kept as AssignAttributes applied it.
			if(Layout.IsFlowRender) {
				if(Layout.Width.IsEmpty)
					MainElement.Width = Unit.Percentage(100);
			}
			// A direction class is added only when some group lacks default paddings, chosen from
			// the layout's right-to-left setting.
			if(Layout.ContainsGroupsWithoutDefaultPaddings())
				RenderUtils.AppendDefaultDXClassName(MainElement, Layout.IsRightToLeft() ? "dxflRTL" : "dxflLTR");
			if(Layout.LayoutType == FormLayoutType.Horizontal)
				BootstrapRenderUtils.SetRenderElement(MainElement, BootstrapRenderElement.FormHorizontal);
			// The layout's own control CSS class is appended after the built-in classes.
			RenderUtils.AppendDefaultDXClassName(MainElement, Layout.CssClasses.GetControlCssClassForRender());
		}
	}
	public abstract class BootstrapLayoutItemControlBase : ASPxInternalWebControl {
		/// <summary>
		/// One shared empty instance is returned for items that do not implement
		/// IBootstrapLayoutItem, so ItemCssClasses never yields null.
		/// </summary>
		static BootstrapFormLayoutItemCssClasses emptyCssClasses = new BootstrapFormLayoutItemCssClasses();
		public BootstrapLayoutItemControlBase(LayoutItemBase layoutItem)
			: base() {
			this.LayoutItem = layoutItem;
		}
		public LayoutItemBase LayoutItem { get; set; }
		public BootstrapFormLayout FormLayout { get { return (BootstrapFormLayout)this.LayoutItem.FormLayout; } }
		public BootstrapFormLayoutItemCssClasses ItemCssClasses {
			get {
				var bootstrapLayoutItem = LayoutItem as IBootstrapLayoutItem;
				if(bootstrapLayoutItem != null)
					return bootstrapLayoutItem.CssClasses;
				return emptyCssClasses;
			}
		}
		protected override void PrepareControlHierarchy() {
		}
	}
	public class BootstrapLayoutItemNestedControlsContainer : BootstrapLayoutItemControlBase {
		public BootstrapLayoutItemNestedControlsContainer(LayoutItem layoutItem)
			: base(layoutItem) {
		}
		public new LayoutItem LayoutItem { get { return (LayoutItem)base.LayoutItem; } }
		/// <summary>
		/// The first child is treated as the content holder; if it is not a ContentControl, or
		/// there are no children, the result is null.
		/// </summary>
		protected ContentControl ContentControl { get { return (Controls.Count > 0 ? Controls[0] as ContentControl : null); } }
		protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Div; } }
		/// <summary>
		/// When the content is a single editor, the container writes no tag of its own and the
		/// editor renders in its place.
		/// </summary>
		protected override bool HasRootTag() {
			return GetInnerOnlyEditor() == null;
		}
		protected override void PrepareControlHierarchy() {
			base.PrepareControlHierarchy();
			ASPxEdit innerEditor = GetInnerOnlyEditor();
			// Classes and the nested control cell style go to whichever element is actually
			// rendered: the lone editor, or this div.
			WebControl elementToPrepare = innerEditor != null ? (WebControl)innerEditor : (WebControl)this;
			RenderUtils.AppendDefaultDXClassName(elementToPrepare, FormLayout.CssClasses.GetCssClassForRender("ItemControl"));
			RenderUtils.AppendDefaultDXClassName(elementToPrepare, ItemCssClasses.Control);
			LayoutItem.NestedControlCellStyle.AssignToControl(elementToPrepare);
			RenderUtils.AppendDefaultDXClassName(elementToPrepare, "dxbs-fl-ctrl");
		}
		/// <summary>
		/// Walks the content children, skipping literals. Any other non-editor child, or a second
		/// editor, ends the search with null. For example [literal, editor, literal] returns the
		/// editor, [editor, editor] returns null, and only literals returns null.
		/// </summary>
		protected virtual ASPxEdit GetInnerOnlyEditor() {
			if(ContentControl != null) {
				ASPxEdit resultEditor = null;
				for(int i = 0; i < ContentControl.Controls.Count; i++) {
					if(!(ContentControl.Controls[i] is LiteralControl)) {
						if((ContentControl.Controls[i] is ASPxEdit)) {
							if(resultEditor != null)
								return null;
							resultEditor = (ASPxEdit)ContentControl.Controls[i];
						} else return null;
					}
				}
				return resultEditor;
			}
			return null;
		}
	}
}
