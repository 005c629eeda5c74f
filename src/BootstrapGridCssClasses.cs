/*
 * CSS class settings for Bootstrap grids. Each string property reads and writes one named key
 * through GetCssClass and SetCssClass. PopulateDefaultCssClasses seeds some of those keys with
 * Bootstrap icon classes, and PopulateCssClassesList adds all sixteen keys to the base list. A
 * property, its default and its list entry are linked only by the key string, so all three must
 * use the same spelling. The toolbar properties use keys starting with CT that differ from their
 * property names.
 */
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.Web.Bootstrap.Internal;

namespace DevExpress.Web.Bootstrap {
	public class BootstrapGridCssClasses : BootstrapCssClasses {
		public BootstrapGridCssClasses(ASPxWebControl control) : base(control) { }
		#region region-panels
		[AutoFormatEnable, Localizable(false), DefaultValue(""), NotifyParentProperty(true)]
		public string PanelHeading {
			// The key passed here is the same string that appears in the list below. Renaming the
			// property alone changes nothing at runtime.
			get { return GetCssClass("PanelHeading"); }
			set { SetCssClass("PanelHeading", value); }
		}
		[AutoFormatEnable, Localizable(false), DefaultValue(""), NotifyParentProperty(true)]
		public string PanelBodyTop {
			get { return GetCssClass("PanelBodyTop"); }
			set { SetCssClass("PanelBodyTop", value); }
		}
		[AutoFormatEnable, Localizable(false), DefaultValue(""), NotifyParentProperty(true)]
		public string PanelBodyBottom {
			get { return GetCssClass("PanelBodyBottom"); }
			set { SetCssClass("PanelBodyBottom", value); }
		}
		#endregion
		#region region-icons
		[AutoFormatEnable, Localizable(false), DefaultValue(""), NotifyParentProperty(true)]
		public string IconErrorItem {
			get { return GetCssClass("IconErrorItem"); }
			set { SetCssClass("IconErrorItem", value); }
		}
		[AutoFormatEnable, Localizable(false), DefaultValue(""), NotifyParentProperty(true)]
		public string IconHeaderFilter {
			get { return GetCssClass("IconHeaderFilter"); }
			set { SetCssClass("IconHeaderFilter", value); }
		}
		[AutoFormatEnable, Localizable(false), DefaultValue(""), NotifyParentProperty(true)]
		public string IconHeaderSortUp {
			get { return GetCssClass("IconHeaderSortUp"); }
			set { SetCssClass("IconHeaderSortUp", value); }
		}
		[AutoFormatEnable, Localizable(false), DefaultValue(""), NotifyParentProperty(true)]
		public string IconHeaderSortDown {
			get { return GetCssClass("IconHeaderSortDown"); }
			set { SetCssClass("IconHeaderSortDown", value); }
		}
		#endregion
		#region region-command-toolbar
		[AutoFormatEnable, Localizable(false), DefaultValue(""), NotifyParentProperty(true)]
		public string IconToolbarClearSorting {
			// The key is CTClearSorting, not the property name, and PopulateDefaultCssClasses
			// gives it no default.
			get { return GetCssClass("CTClearSorting"); }
			set { SetCssClass("CTClearSorting", value); }
		}
		[AutoFormatEnable, Localizable(false), DefaultValue(""), NotifyParentProperty(true)]
		public string IconToolbarClearFilter {
			get { return GetCssClass("CTClearFilter"); }
			set { SetCssClass("CTClearFilter", value); }
		}
		[AutoFormatEnable, Localizable(false), DefaultValue(""), NotifyParentProperty(true)]
		public string IconToolbarShowSearchPanel {
			get { return GetCssClass("CTShowSearchPanel"); }
			set { SetCssClass("CTShowSearchPanel", value); }
		}
		[AutoFormatEnable, Localizable(false), DefaultValue(""), NotifyParentProperty(true)]
		public string IconToolbarNew {
			// The key is CTNewRow although the property is IconToolbarNew; its default comes from
			// the Plus icon.
			get { return GetCssClass("CTNewRow"); }
			set { SetCssClass("CTNewRow", value); }
		}
		[AutoFormatEnable, Localizable(false), DefaultValue(""), NotifyParentProperty(true)]
		public string IconToolbarEdit {
			get { return GetCssClass("CTEditRow"); }
			set { SetCssClass("CTEditRow", value); }
		}
		[AutoFormatEnable, Localizable(false), DefaultValue(""), NotifyParentProperty(true)]
		public string IconToolbarDelete {
			get { return GetCssClass("CTDeleteRow"); }
			set { SetCssClass("CTDeleteRow", value); }
		}
		[AutoFormatEnable, Localizable(false), DefaultValue(""), NotifyParentProperty(true)]
		public string IconToolbarUpdate {
			// CTUpdate, like CTCancel and CTClearSorting, is listed but gets no default icon
			// class.
			get { return GetCssClass("CTUpdate"); }
			set { SetCssClass("CTUpdate", value); }
		}
		[AutoFormatEnable, Localizable(false), DefaultValue(""), NotifyParentProperty(true)]
		public string IconToolbarCancel {
			get { return GetCssClass("CTCancel"); }
			set { SetCssClass("CTCancel", value); }
		}
		[AutoFormatEnable, Localizable(false), DefaultValue(""), NotifyParentProperty(true)]
		public string IconToolbarRefresh {
			get { return GetCssClass("CTRefresh"); }
			set { SetCssClass("CTRefresh", value); }
		}
		#endregion
		/// <summary>
		/// Runs the base first, then adds ten icon defaults with Dictionary.Add, which throws
		/// ArgumentException if a key is already present. So none of these keys may come from the
		/// base, and none may appear twice here. Filter serves both the header filter icon and the
		/// clear-filter toolbar button. The three panel keys, CTClearSorting, CTUpdate and CTCancel
		/// get nothing.
		/// </summary>
		protected override void PopulateDefaultCssClasses(Dictionary<string, string> cssClasses) {
			base.PopulateDefaultCssClasses(cssClasses);
			cssClasses.Add("IconErrorItem", BootstrapIconCssClasses.GetCssClass(BootstrapIcon.Error));
			cssClasses.Add("IconHeaderFilter", BootstrapIconCssClasses.GetCssClass(BootstrapIcon.Filter));
			cssClasses.Add("IconHeaderSortUp", BootstrapIconCssClasses.GetCssClass(BootstrapIcon.ArrowUp));
			cssClasses.Add("IconHeaderSortDown", BootstrapIconCssClasses.GetCssClass(BootstrapIcon.ArrowDown));
			cssClasses.Add("CTDeleteRow", BootstrapIconCssClasses.GetCssClass(BootstrapIcon.Remove));
			cssClasses.Add("CTEditRow", BootstrapIconCssClasses.GetCssClass(BootstrapIcon.Edit));
			cssClasses.Add("CTClearFilter", BootstrapIconCssClasses.GetCssClass(BootstrapIcon.Filter));
			cssClasses.Add("CTShowSearchPanel", BootstrapIconCssClasses.GetCssClass(BootstrapIcon.Search));
			cssClasses.Add("CTNewRow", BootstrapIconCssClasses.GetCssClass(BootstrapIcon.Plus));
			cssClasses.Add("CTRefresh", BootstrapIconCssClasses.GetCssClass(BootstrapIcon.Refresh));
		}
		/// <summary>
		/// Appends the sixteen keys after the base keys, grouped as panels, header icons and
		/// toolbar commands. The toolbar keys are in alphabetical order here, unlike the order of
		/// their properties.
		/// </summary>
		protected override void PopulateCssClassesList(List<string> list) {
			base.PopulateCssClassesList(list);
			list.AddRange(new List<string> {
				"PanelHeading", "PanelBodyTop", "PanelBodyBottom",
				"IconErrorItem", "IconHeaderFilter", "IconHeaderSortUp", "IconHeaderSortDown",
				"CTCancel", "CTClearFilter", "CTClearSorting", "CTDeleteRow", "CTEditRow", "CTNewRow", "CTRefresh", "CTShowSearchPanel", "CTUpdate"
			});
		}
	}
}
