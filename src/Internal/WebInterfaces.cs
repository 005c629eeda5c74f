/*
 * Defines read-only contracts through which owner controls pass their settings to internal
 * renderers. These cover button and check box state, holders of per-control CSS class sets, badge
 * text processing, styling of grid and card view columns, form layout item column spans, and list
 * item captions. Every property is get-only, so the renderer only reads what the implementer
 * computes. IBSBadgeOwner is the one contract built around a method, which turns a raw badge
 * string into the text to show.
 */
using System.Web;
using System.Web.UI;

namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// Gives a button renderer everything it reads in one place: text, look, size, badge,
	/// visibility, submit and checkable state, accessibility, image position and class names.
	/// </summary>
	public interface IBSInternalButtonOwner {
		string Text { get; }
		BootstrapRenderOption RenderOption { get; }
		BootstrapSizing Sizing { get;  }
		BootstrapBadgeProperties Badge { get; }
		bool ClientVisible { get;  }
		bool SubmitBehavior { get; }
		string Name { get; }
		string Value { get; }
		bool Enabled { get; }
		bool IsCheckable { get; }
		bool Checked { get; }
		bool AccessibilityCompliant { get;  }
		ImagePosition ImagePosition { get; }
		string TextCssClass { get; }
		string IconCssClass { get; }
	}
	/// <summary>
	/// Groups four separate class holders (grid, editor, pager and form layout) so that one grid
	/// owner supplies them all.
	/// </summary>
	public interface IBootstrapGridCssClassesOwner {
		BootstrapGridCssClasses CssClasses { get; }
		BootstrapGridEditorCssClasses CssClassesEditor { get; }
		BootstrapGridPagerCssClasses CssClassesPager { get; }
		BootstrapFormLayoutCssClasses CssClassesFormLayout { get; }
	}
	public interface IBootstrapEditorCssClassesOwner {
		BootstrapEditorCssClassesBase CssClasses { get; }
	}
	public interface IBootstrapMenuCssClassesOwner {
		BootstrapMenuCssClassesBase CssClasses { get; }
	}
	public interface IBootstrapTabControlCssClassesOwner {
		BootstrapTabControlCssClasses CssClasses { get; }
	}
	public interface IBootstrapPopupCssClassesOwner {
		BootstrapPopupControlCssClasses CssClasses { get; }
	}
	/// <summary>
	/// Implementers receive the raw badge text and return the text to render.
	/// </summary>
	public interface IBSBadgeOwner {
		string ProcessBadgeText(string text);
	}
	public interface IBootstrapGridViewColumn {
		BootstrapGridViewColumnCssClasses CssClasses { get; }
		BootstrapBadgeProperties HeaderBadge { get; }
	}
	/// <summary>
	/// Supplies one column span per size (Xs, Sm, Md and Lg), a default Md span, and whether the
	/// item starts a new row.
	/// </summary>
	public interface IBootstrapLayoutItem {
		int ColSpanXs { get; }
		int ColSpanSm { get; }
		int ColSpanMd { get; }
		int ColSpanLg { get; }
		int DefaultColSpanMd { get; }
		bool BeginRow { get; }
		BootstrapLayoutItemHelpTextPosition HelpTextPosition { get; }
		BootstrapLayoutItemCaptionPosition CaptionPosition { get; }
		BootstrapFormLayoutItemCssClasses CssClasses { get; }
	}
}
namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// This interface is declared in the public Bootstrap namespace rather than Internal. It
	/// exposes the input's id and type, its check state, text options and the underlying ASPxEdit.
	/// </summary>
	public interface IBSInternalCheckBoxOwner {
		string LabelText { get; }
		CheckState CheckState { get; }
		string InputID { get; }
		string InputType { get; }
		bool Enabled { get; }
		bool InlineMode { get; }
		bool HideText { get; }
		ASPxEdit CheckEdit { get; }
		string Icon { get; }
	}
	public interface IBootstrapCardViewColumn {
		BootstrapCardViewColumnCssClasses CssClasses { get; }
		BootstrapBadgeProperties HeaderBadge { get; }
	}
	/// <summary>
	/// Provides a caption, where it is placed, the required and optional mark strings, and a flag
	/// for hiding the caption.
	/// </summary>
	public interface IBootstrapListItemCaptionOwner {
		string Caption { get; }
		BootstrapCaptionPosition CaptionPosition { get; }
		BootstrapListEditCssClasses CssClasses { get; }
		string RequiredMark { get; }
		string OptionalMark { get; }
		bool HiddenCaption { get; }
	}
}
