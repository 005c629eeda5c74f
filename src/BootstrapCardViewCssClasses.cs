/*
 * Collects the CSS classes a Bootstrap card view applies to its parts and keeps them in the base
 * class store. Each string property reads and writes a named key through GetCssClass and
 * SetCssClass, and PopulateCssClassesList registers those same keys with the base.
 * PopulateDefaultCssClasses adds the root system class for the control. PopulateClientCssClasses
 * copies a few render-ready values into a dictionary under short keys for the client side.
 */
using System.Collections.Generic;
using System.ComponentModel;
namespace DevExpress.Web.Bootstrap {
	public class BootstrapCardViewCssClasses:BootstrapGridCssClasses {
		/// <summary>
		/// Fixed system class names; CardViewSystemCssClass becomes the default class for the
		/// control key in PopulateDefaultCssClasses.
		/// </summary>
		public const string CardViewSystemCssClass = "dxbs-cardview";
		public const string CardViewHeaderPanelSystemCssClass = "dxbs-header-panel";
		public const string CardViewSummaryPanelSystemCssClass = "dxbs-summary-panel";
		public const string CardViewContentSystemCssClass = "dxbs-content";
		public const string CardViewCardSystemCssClass = "dxbs-card";
		public const string CardViewCommandItemSystemCssClass = "dxbs-cmd-item";
		public BootstrapCardViewCssClasses(ASPxWebControl control) : base(control) { }
		/// <summary>
		/// With DefaultValue set to an empty string, the designer treats an empty class as unset
		/// and does not write it out; the same pattern holds for every property below.
		/// </summary>
		[
		DefaultValue(""),
		LocalizableAttribute(false),
		global::DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewCssClassesTable"),
		NotifyParentPropertyAttribute(true),
		AutoFormatEnable]
		public string Content { get { return GetCssClass("Content"); } set { SetCssClass("Content", value); } }
		[
		LocalizableAttribute(false),
		NotifyParentPropertyAttribute(true),
		DefaultValue(""),
		AutoFormatEnable]
		public string Card { get { return GetCssClass("Card"); } set { SetCssClass("Card", value); } }
		[
		DefaultValue(""),
		LocalizableAttribute(false),
		AutoFormatEnable,
		NotifyParentPropertyAttribute(true)]
		public string CardHeader { get { return GetCssClass("CardHeader"); } set { SetCssClass("CardHeader", value); } }
		[
		DefaultValue(""),
		LocalizableAttribute(false),
		NotifyParentPropertyAttribute(true),
		AutoFormatEnable]
		public string CardFooter { get { return GetCssClass("CardFooter"); } set { SetCssClass("CardFooter", value); } }
		[
		LocalizableAttribute(false),
		NotifyParentPropertyAttribute(true),
		DefaultValue(""),
		AutoFormatEnable]
		public string CommandItem { get { return GetCssClass("CommandItem"); } set { SetCssClass("CommandItem", value); } }
		[
		DefaultValue(""),
		LocalizableAttribute(false),
		AutoFormatEnable,
		NotifyParentPropertyAttribute(true)]
		public string SelectedCard { get { return GetCssClass("SelectedCard"); } set { SetCssClass("SelectedCard", value); } }
		[
		DefaultValue(""),
		LocalizableAttribute(false),
		AutoFormatEnable,
		NotifyParentPropertyAttribute(true)]
		public string FocusedCard { get { return GetCssClass("FocusedCard"); } set { SetCssClass("FocusedCard", value); } }
		[
		DefaultValue(""),
		LocalizableAttribute(false),
		AutoFormatEnable,
		NotifyParentPropertyAttribute(true)]
		public string ErrorCard { get { return GetCssClass("ErrorCard"); } set { SetCssClass("ErrorCard", value); } }
		[
		DefaultValue(""),
		LocalizableAttribute(false),
		AutoFormatEnable,
		NotifyParentPropertyAttribute(true)]
		public string EditFormCard { get { return GetCssClass("EditFormCard"); } set { SetCssClass("EditFormCard", value); } }
		[
		DefaultValue(""),
		LocalizableAttribute(false),
		AutoFormatEnable,
		NotifyParentPropertyAttribute(true)]
		public string EmptyCard { get { return GetCssClass("EmptyCard"); } set { SetCssClass("EmptyCard", value); } }
		[
		DefaultValue(""),
		LocalizableAttribute(false),
		AutoFormatEnable,
		NotifyParentPropertyAttribute(true)]
		public string HeaderPanel { get { return GetCssClass("HeaderPanel"); } set { SetCssClass("HeaderPanel", value); } }
		[
		DefaultValue(""),
		LocalizableAttribute(false),
		NotifyParentPropertyAttribute(true),
		AutoFormatEnable]
		public string Header { get { return GetCssClass("Header"); } set { SetCssClass("Header", value); } }
		[
		DefaultValue(""),
		LocalizableAttribute(false),
		AutoFormatEnable,
		NotifyParentPropertyAttribute(true)]
		public string SummaryPanel { get { return GetCssClass("SummaryPanel"); } set { SetCssClass("SummaryPanel", value); } }
		[
		DefaultValue(""),
		LocalizableAttribute(false),
		AutoFormatEnable,
		NotifyParentPropertyAttribute(true)]
		public string SummaryItem { get { return GetCssClass("SummaryItem"); } set { SetCssClass("SummaryItem", value); } }
		/// <summary>
		/// The four toolbar icon properties store their values under keys with a CT prefix rather
		/// than their property names, so IconToolbarShowSummaryPanel reads and writes
		/// CTShowSummaryPanel; code that touches these keys directly must use the prefixed form.
		/// </summary>
		[
		DefaultValue(""),
		LocalizableAttribute(false),
		AutoFormatEnable,
		NotifyParentPropertyAttribute(true)]
		public string IconToolbarShowSummaryPanel { get { return GetCssClass("CTShowSummaryPanel"); } set { SetCssClass("CTShowSummaryPanel", value); } }
		[
		DefaultValue(""),
		LocalizableAttribute(false),
		AutoFormatEnable,
		NotifyParentPropertyAttribute(true)]
		public string IconToolbarShowHeaderPanel { get { return GetCssClass("CTShowHeaderPanel"); } set { SetCssClass("CTShowHeaderPanel", value); } }
		[
		DefaultValue(""),
		LocalizableAttribute(false),
		AutoFormatEnable,
		NotifyParentPropertyAttribute(true)]
		public string IconToolbarShowCardHeader { get { return GetCssClass("CTShowCardHeader"); } set { SetCssClass("CTShowCardHeader", value); } }
		[
		DefaultValue(""),
		LocalizableAttribute(false),
		AutoFormatEnable,
		NotifyParentPropertyAttribute(true)]
		public string IconToolbarShowCardFooter { get { return GetCssClass("CTShowCardFooter"); } set { SetCssClass("CTShowCardFooter", value); } }
		/// <summary>
		/// Runs after the base defaults. Dictionary.Add throws if the base has already put an entry
		/// under ControlCssClassKey, so the base must leave that key free.
		/// </summary>
		protected override void PopulateDefaultCssClasses(Dictionary<string, string> cssClasses) {
			base.PopulateDefaultCssClasses(cssClasses);
			cssClasses.Add(ControlCssClassKey, CardViewSystemCssClass);
		}
		/// <summary>
		/// Every key read or written by the properties above belongs in this list.
		/// </summary>
		protected override void PopulateCssClassesList(List<string> list) {
			base.PopulateCssClassesList(list);
			// The eighteen keys match the eighteen properties above one for one, including the
			// CT-prefixed keys instead of the IconToolbar property names; renaming a key in a
			// property means renaming it here too.
			list.AddRange(new List<string>() {
				"Content", "Card", "CardHeader", "CardFooter", "CommandItem", "SelectedCard",
				"FocusedCard", "ErrorCard", "EditFormCard", "EmptyCard", "HeaderPanel", "Header", "SummaryPanel",
				"SummaryItem", "CTShowSummaryPanel", "CTShowHeaderPanel", "CTShowCardHeader", "CTShowCardFooter"
			});
		}
		/// <summary>
		/// Base entries come first; each Add throws if the base already used the same short key.
		/// SelectedCard and FocusedCard go through GetCssClassForRender, while IconErrorItem goes
		/// through the icon variant of the lookup.
		/// </summary>
		protected override void PopulateClientCssClasses(Dictionary<string, string> dictionary) {
			base.PopulateClientCssClasses(dictionary);
			dictionary.Add("iei", GetIconCssClassForRender("IconErrorItem"));
			dictionary.Add("sc", GetCssClassForRender("SelectedCard"));
			dictionary.Add("fc", GetCssClassForRender("FocusedCard"));
		}
	}
}
