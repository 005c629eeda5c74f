/*
 * Maps each BootstrapIcon to a BootstrapRenderIconCssClass built from three alternative class
 * strings, one per icon set. GetCssClass returns, for one icon, whatever string that object's
 * ToString gives. The class itself stores and looks up only; it never picks among the three
 * strings.
 */
using System.Collections.Generic;

namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// The CSS class of each icon in the configured icon set: Glyphicons (the default), the
	/// embedded icon font, or Font Awesome.
	/// </summary>
	public static class BootstrapIconCssClasses {
		/// <summary>
		/// Every entry passes its strings in the same order: the glyphicon class, then the
		/// dxbs-icon class, then the fa class. A new icon needs all three, and an icon left out of
		/// the table makes GetCssClass throw. The sets do not always share names: AngleDown is
		/// glyphicon-chevron-down but fa-angle-down, Edit is glyphicon-pencil but dxbs-icon-edit,
		/// Gear is glyphicon-cog, and Hamburger is fa-bars. The dictionary is static readonly and
		/// private. It is built once, when the class is first used, and is never written
		/// afterwards, so all callers read the same table.
		/// </summary>
		static readonly Dictionary<BootstrapIcon, BootstrapRenderIconCssClass> iconCssClasses = new Dictionary<BootstrapIcon, BootstrapRenderIconCssClass>() {
			{ BootstrapIcon.Remove, new BootstrapRenderIconCssClass("glyphicon glyphicon-remove", "dxbs-icon dxbs-icon-remove", "fa fa-times") },
			{ BootstrapIcon.Error, new BootstrapRenderIconCssClass("glyphicon glyphicon-exclamation-sign", "dxbs-icon dxbs-icon-error", "fa fa-exclamation-circle") },
			{ BootstrapIcon.Ellipsis, new BootstrapRenderIconCssClass("glyphicon glyphicon-option-horizontal", "dxbs-icon dxbs-icon-ellipsis", "fa fa-ellipsis-h") },
			{ BootstrapIcon.ArrowUp, new BootstrapRenderIconCssClass("glyphicon glyphicon-arrow-up", "dxbs-icon dxbs-icon-arrow-up", "fa fa-arrow-up") },
			{ BootstrapIcon.ArrowDown, new BootstrapRenderIconCssClass("glyphicon glyphicon-arrow-down", "dxbs-icon dxbs-icon-arrow-down", "fa fa-arrow-down") },
			{ BootstrapIcon.Filter, new BootstrapRenderIconCssClass("glyphicon glyphicon-filter", "dxbs-icon dxbs-icon-filter", "fa fa-filter") },
			{ BootstrapIcon.Refresh, new BootstrapRenderIconCssClass("glyphicon glyphicon-refresh", "dxbs-icon dxbs-icon-refresh", "fa fa-refresh") },
			{ BootstrapIcon.AngleDown, new BootstrapRenderIconCssClass("glyphicon glyphicon-chevron-down", "dxbs-icon dxbs-icon-angle-down", "fa fa-angle-down") },
			{ BootstrapIcon.AngleUp, new BootstrapRenderIconCssClass("glyphicon glyphicon-chevron-up", "dxbs-icon dxbs-icon-angle-up", "fa fa-angle-up") },
			{ BootstrapIcon.AngleRight, new BootstrapRenderIconCssClass("glyphicon glyphicon-chevron-right", "dxbs-icon dxbs-icon-angle-right", "fa fa-angle-right") },
			{ BootstrapIcon.AngleLeft, new BootstrapRenderIconCssClass("glyphicon glyphicon-chevron-left", "dxbs-icon dxbs-icon-angle-left", "fa fa-angle-left") },
			{ BootstrapIcon.Minus, new BootstrapRenderIconCssClass("glyphicon glyphicon-minus", "dxbs-icon dxbs-icon-minus", "fa fa-minus") },
			{ BootstrapIcon.Plus, new BootstrapRenderIconCssClass("glyphicon glyphicon-plus", "dxbs-icon dxbs-icon-plus", "fa fa-plus") },
			{ BootstrapIcon.Check, new BootstrapRenderIconCssClass("glyphicon glyphicon-ok", "dxbs-icon dxbs-icon-check", "fa fa-check") },
			{ BootstrapIcon.Forward, new BootstrapRenderIconCssClass("glyphicon glyphicon-forward", "dxbs-icon dxbs-icon-forward", "fa fa-forward") },
			{ BootstrapIcon.Backward, new BootstrapRenderIconCssClass("glyphicon glyphicon-backward", "dxbs-icon dxbs-icon-backward", "fa fa-backward") },
			{ BootstrapIcon.TriangleLeft, new BootstrapRenderIconCssClass("glyphicon glyphicon-triangle-left", "dxbs-icon dxbs-icon-triangle-left", "fa fa-caret-left") },
			{ BootstrapIcon.TriangleRight, new BootstrapRenderIconCssClass("glyphicon glyphicon-triangle-right", "dxbs-icon dxbs-icon-triangle-right", "fa fa-caret-right") },
			{ BootstrapIcon.TriangleTop, new BootstrapRenderIconCssClass("glyphicon glyphicon-triangle-top", "dxbs-icon dxbs-icon-triangle-top", "fa fa-caret-up") },
			{ BootstrapIcon.TriangleBottom, new BootstrapRenderIconCssClass("glyphicon glyphicon-triangle-bottom", "dxbs-icon dxbs-icon-triangle-bottom", "fa fa-caret-down") },
			{ BootstrapIcon.List, new BootstrapRenderIconCssClass("glyphicon glyphicon-list", "dxbs-icon dxbs-icon-list", "fa fa-list") },
			{ BootstrapIcon.Hamburger, new BootstrapRenderIconCssClass("glyphicon glyphicon-menu-hamburger", "dxbs-icon dxbs-icon-hamburger", "fa fa-bars") },
			{ BootstrapIcon.FolderOpen, new BootstrapRenderIconCssClass("glyphicon glyphicon-folder-open", "dxbs-icon dxbs-icon-folder-open", "fa fa-folder-open") },
			{ BootstrapIcon.Edit, new BootstrapRenderIconCssClass("glyphicon glyphicon-pencil", "dxbs-icon dxbs-icon-edit", "fa fa-pencil") },
			{ BootstrapIcon.Search, new BootstrapRenderIconCssClass("glyphicon glyphicon-search", "dxbs-icon dxbs-icon-search", "fa fa-search") },
			{ BootstrapIcon.Gear, new BootstrapRenderIconCssClass("glyphicon glyphicon-cog", "dxbs-icon dxbs-icon-gear", "fa fa-cog") },
			{ BootstrapIcon.SquareUp, new BootstrapRenderIconCssClass("glyphicon glyphicon-collapse-up", "dxbs-icon dxbs-icon-square-up", "fa fa-caret-square-o-up") },
			{ BootstrapIcon.SquareDown, new BootstrapRenderIconCssClass("glyphicon glyphicon-collapse-down", "dxbs-icon dxbs-icon-square-down", "fa fa-caret-square-o-down") },
			{ BootstrapIcon.Checked, new BootstrapRenderIconCssClass("glyphicon glyphicon-check", "dxbs-icon dxbs-icon-checked", "fa fa-check-square-o") },
			{ BootstrapIcon.Unchecked, new BootstrapRenderIconCssClass("glyphicon glyphicon-unchecked", "dxbs-icon dxbs-icon-unchecked", "fa fa-square-o") },
		};
		/// <summary>
		/// The dictionary indexer throws KeyNotFoundException for an icon with no entry, and there
		/// is no fallback class. ToString runs on every call, so nothing is cached here, and the
		/// string reflects the icon object's state at the time of the call.
		/// </summary>
		public static string GetCssClass(BootstrapIcon icon) {
			return iconCssClasses[icon].ToString();
		}
	}
}
