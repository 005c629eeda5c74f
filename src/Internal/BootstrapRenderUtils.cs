/*
 * Maps abstract Bootstrap elements, states, colour options and sizes to CSS class names and
 * appends them to ASP.NET WebControls. It also registers the embedded stylesheets and scripts a
 * page needs. A static constructor fills lookup dictionaries once, and each Set* method then
 * builds class names by joining a looked-up element class with a looked-up suffix and handing the
 * result to AppendDefaultDXClassName. The active Bootstrap version, read from configuration on
 * every access, decides which stylesheet is registered and which option classes are emitted.
 * Factory methods build icon, link and button controls on top of these helpers, and two more fill
 * client-side property dictionaries for loading panels and overlays.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Internal;
using System.Web.UI.HtmlControls;

namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// Stateless helper whose members are all static; the only shared state is the set of lookup
	/// dictionaries filled by the static constructor and read by every rendering call.
	/// </summary>
	public class BootstrapRenderUtils {
		/// <summary>
		/// Embedded resource names are built by plain concatenation, so, for example,
		/// IconsCssResourceName is "DevExpress.Web.Bootstrap.Css.icons.css".
		/// ParseBootstrapModeDependantCssSelectors relies on CssResourcePath being a prefix of
		/// every stylesheet name.
		/// </summary>
		private const string ResourcePrefix = "DevExpress.Web.Bootstrap.";
		protected internal const string ScriptsResourcePath = ResourcePrefix + "Scripts.";
		protected internal const string CssResourcePath = ResourcePrefix + "Css.";
		protected internal const string FontResourcePath = ResourcePrefix + "Font.";
		protected internal const string Bootstrap3SystemCssResourceName = CssResourcePath + "system-v3.css";
		protected internal const string Bootstrap4SystemCssResourceName = CssResourcePath + "system-v4.css";
		protected internal const string Bootstrap3SystemDesignModeCssResourceName = CssResourcePath + "system-v3.designmode.css";
		protected internal const string Bootstrap4SystemDesignModeCssResourceName = CssResourcePath + "system-v4.designmode.css";
		protected internal const string GlyphiconDesignModeImageResourceName = CssResourcePath + "glyphicon.designmode.gif";
		protected internal const string ImageLoadingImageResourceName = CssResourcePath + "image-loading.gif";
		protected internal const string IconsCssResourceName = CssResourcePath + "icons.css";
		/// <summary>
		/// Font files for the embedded icon set, one per browser font format; they share
		/// FontResourcePath rather than the CSS path.
		/// </summary>
		protected internal const string IconsFontEotResourceName = FontResourcePath + "dxbs-icons.eot";
		protected internal const string IconsFontSvgResourceName = FontResourcePath + "dxbs-icons.svg";
		protected internal const string IconsFontTtfResourceName = FontResourcePath + "dxbs-icons.ttf";
		protected internal const string IconsFontWoffResourceName = FontResourcePath + "dxbs-icons.woff";
		protected internal const string IconsFontWoff2ResourceName = FontResourcePath + "dxbs-icons.woff2";
		protected internal const string CoreScriptResourceName = ScriptsResourcePath + "Core.js";
		protected internal const string UtilsScriptResourceName = ScriptsResourcePath + "Utils.js";
		/// <summary>
		/// Public class names that callers pass as iconCssClass to the icon factories below.
		/// </summary>
		public const string CaretIconCssClass = "caret";
		public const string CloseIconCssClass = "close";

		/// <summary>
		/// Element-to-class table consulted by every Set* method; looking up an element that the
		/// static constructor did not add throws KeyNotFoundException.
		/// </summary>
		internal static Dictionary<BootstrapRenderElement, BootstrapRenderCssClass> RenderElementCssClasses = 
			new Dictionary<BootstrapRenderElement, BootstrapRenderCssClass>();
		internal static Dictionary<BootstrapRenderState, BootstrapRenderCssClass> RenderStateCssClasses = 
			new Dictionary<BootstrapRenderState, BootstrapRenderCssClass>();
		/// <summary>
		/// Suffixes are appended directly to an element's class, so "btn" plus "-primary" yields
		/// "btn-primary"; None maps to "" so the lookup never fails for it.
		/// </summary>
		internal static Dictionary<BootstrapRenderOption, string> RenderOptionClassSuffixes =
			new Dictionary<BootstrapRenderOption, string>();
		/// <summary>
		/// NotSet and Normal both map to "", and SetRenderElement skips them entirely, so no bare
		/// element class is emitted a second time.
		/// </summary>
		internal static Dictionary<BootstrapSizing, string> SizingClassSuffixes =
			new Dictionary<BootstrapSizing, string>();
		internal static Dictionary<BootstrapGridSizing, string> GridSizingClassSuffixes = 
			new Dictionary<BootstrapGridSizing, string>();
		internal static Dictionary<BootstrapProgressBarRenderOption, string> ProgressBarRenderOptionClassSuffixes =
			new Dictionary<BootstrapProgressBarRenderOption, string>();
		/// <summary>
		/// Only Circle, Responsive, Rounded and Thumbnail are mapped; SetImage with any other value
		/// throws KeyNotFoundException.
		/// </summary>
		internal static Dictionary<BootstrapImageOption, string> ImageClassSuffixes =
			new Dictionary<BootstrapImageOption, string>();
		/// <summary>
		/// Keyed only by Bootstrap3 and Bootstrap4; RegisterSystemCss indexes these with the
		/// configured mode, so any other mode value throws.
		/// </summary>
		internal static Dictionary<BootstrapMode, string> CssResources = new Dictionary<BootstrapMode, string>();
		internal static Dictionary<BootstrapMode, string> DesignModeCssResources = new Dictionary<BootstrapMode, string>();

		#region bs-3-4-classes
		/// <summary>
		/// Runs once before the first static member is used, filling every lookup table.
		/// Dictionary.Add throws on a duplicate key, so each key can be registered only once here.
		/// </summary>
		static BootstrapRenderUtils() {
			// Entries with two arguments pair two names for the same element, following Bootstrap
			// 3 and Bootstrap 4 naming (panel/card, label/badge). Which name a lookup yields is
			// decided inside BootstrapRenderCssClass, not here.
			RenderElementCssClasses.Add(BootstrapRenderElement.Pagination,
				new BootstrapRenderCssClass("pagination"));
			// An empty string in one slot gives that slot no class name, as with page-item, which
			// has no older counterpart.
			RenderElementCssClasses.Add(BootstrapRenderElement.PageItem,
				new BootstrapRenderCssClass("", "page-item"));
			RenderElementCssClasses.Add(BootstrapRenderElement.PageLink,
				new BootstrapRenderCssClass("", "page-link"));
			RenderElementCssClasses.Add(BootstrapRenderElement.PageHeader,
				new BootstrapRenderCssClass("page-header", ""));
			RenderElementCssClasses.Add(BootstrapRenderElement.ButtonGroup,
				new BootstrapRenderCssClass("btn-group"));
			RenderElementCssClasses.Add(BootstrapRenderElement.Button,
				new BootstrapRenderCssClass("btn"));
			RenderElementCssClasses.Add(BootstrapRenderElement.ButtonToolbar,
				new BootstrapRenderCssClass("btn-toolbar"));
			RenderElementCssClasses.Add(BootstrapRenderElement.FormCheckInput,
				new BootstrapRenderCssClass("", "form-check-input"));
			RenderElementCssClasses.Add(BootstrapRenderElement.FormCheckLabel,
				new BootstrapRenderCssClass("", "form-check-label"));
			RenderElementCssClasses.Add(BootstrapRenderElement.CheckBox,
				new BootstrapRenderCssClass("checkbox", "form-check"));
			RenderElementCssClasses.Add(BootstrapRenderElement.InlineCheckBox,
				new BootstrapRenderCssClass("checkbox-inline", "form-check form-check-inline"));
			RenderElementCssClasses.Add(BootstrapRenderElement.RadioButton,
				new BootstrapRenderCssClass("radio", "form-check"));
			RenderElementCssClasses.Add(BootstrapRenderElement.InlineRadioButton,
				new BootstrapRenderCssClass("radio-inline", "form-check form-check-inline"));
			RenderElementCssClasses.Add(BootstrapRenderElement.InputGroup,
				new BootstrapRenderCssClass("input-group"));
			RenderElementCssClasses.Add(BootstrapRenderElement.InputGroupButton,
				new BootstrapRenderCssClass("input-group-btn"));
			RenderElementCssClasses.Add(BootstrapRenderElement.InputGroupAddon,
				new BootstrapRenderCssClass("input-group-addon"));
			RenderElementCssClasses.Add(BootstrapRenderElement.FormHorizontal,
				new BootstrapRenderCssClass("form-horizontal"));
			RenderElementCssClasses.Add(BootstrapRenderElement.FormInline,
				new BootstrapRenderCssClass("form-inline"));
			RenderElementCssClasses.Add(BootstrapRenderElement.FormGroup,
				new BootstrapRenderCssClass("form-group"));
			RenderElementCssClasses.Add(BootstrapRenderElement.FormControl,
				new BootstrapRenderCssClass("form-control"));
			RenderElementCssClasses.Add(BootstrapRenderElement.FormControlFeedback, 
				new BootstrapRenderCssClass("form-control-feedback", "dxbs-feedback"));
			RenderElementCssClasses.Add(BootstrapRenderElement.FormControlLabel,
				new BootstrapRenderCssClass("control-label", "col-form-label"));
			RenderElementCssClasses.Add(BootstrapRenderElement.FormControlStatic, 
				new BootstrapRenderCssClass("form-control-static", "form-control-plaintext"));
			RenderElementCssClasses.Add(BootstrapRenderElement.InvalidFormControl,
				new BootstrapRenderCssClass("", "is-invalid"));
			RenderElementCssClasses.Add(BootstrapRenderElement.InvalidFeedback, 
				new BootstrapRenderCssClass("", "invalid-feedback"));
			RenderElementCssClasses.Add(BootstrapRenderElement.HelpBlock,
				new BootstrapRenderCssClass("help-block", "form-text"));
			RenderElementCssClasses.Add(BootstrapRenderElement.HiddenLabel,
				new BootstrapRenderCssClass("sr-only"));
			RenderElementCssClasses.Add(BootstrapRenderElement.Label,
				new BootstrapRenderCssClass("label", "badge"));
			RenderElementCssClasses.Add(BootstrapRenderElement.DropDownMenu,
				new BootstrapRenderCssClass("dropdown-menu"));
			RenderElementCssClasses.Add(BootstrapRenderElement.DropDownItem,
				new BootstrapRenderCssClass("", "dropdown-item"));
			RenderElementCssClasses.Add(BootstrapRenderElement.DropDownToggle,
				new BootstrapRenderCssClass("dropdown-toggle"));
			RenderElementCssClasses.Add(BootstrapRenderElement.Divider,
				new BootstrapRenderCssClass("divider", "dropdown-divider"));
			RenderElementCssClasses.Add(BootstrapRenderElement.Table,
				new BootstrapRenderCssClass("table"));
			RenderElementCssClasses.Add(BootstrapRenderElement.TableBordered,
				new BootstrapRenderCssClass("table-bordered"));
			RenderElementCssClasses.Add(BootstrapRenderElement.TableStriped,
				new BootstrapRenderCssClass("table-striped"));
			RenderElementCssClasses.Add(BootstrapRenderElement.TableActive,
				new BootstrapRenderCssClass("", "table-active"));
			RenderElementCssClasses.Add(BootstrapRenderElement.TableHover,
				new BootstrapRenderCssClass("table-hover"));
			RenderElementCssClasses.Add(BootstrapRenderElement.TableCondensed,
				new BootstrapRenderCssClass("table-condensed", "table-sm"));
			RenderElementCssClasses.Add(BootstrapRenderElement.PanelGroup,
				new BootstrapRenderCssClass("panel-group"));
			RenderElementCssClasses.Add(BootstrapRenderElement.Panel,
				new BootstrapRenderCssClass("panel", "card"));
			RenderElementCssClasses.Add(BootstrapRenderElement.PanelHeading,
				new BootstrapRenderCssClass("panel-heading", "card-header"));
			RenderElementCssClasses.Add(BootstrapRenderElement.PanelTitle,
				new BootstrapRenderCssClass("panel-title", "card-title"));
			RenderElementCssClasses.Add(BootstrapRenderElement.PanelBody,
				new BootstrapRenderCssClass("panel-body", "card-body"));
			RenderElementCssClasses.Add(BootstrapRenderElement.PanelFooter,
				new BootstrapRenderCssClass("panel-footer", "card-footer"));
			RenderElementCssClasses.Add(BootstrapRenderElement.Modal,
				new BootstrapRenderCssClass("modal"));
			RenderElementCssClasses.Add(BootstrapRenderElement.ModalBackDrop,
				new BootstrapRenderCssClass("modal-backdrop"));
			// Both slots hold two space-separated classes, so a single lookup appends the backdrop
			// class together with its visible-state class.
			RenderElementCssClasses.Add(BootstrapRenderElement.ModalBackDropIn,
				new BootstrapRenderCssClass("modal-backdrop in", "modal-backdrop show"));
			RenderElementCssClasses.Add(BootstrapRenderElement.ModalDialog,
				new BootstrapRenderCssClass("modal-dialog"));
			RenderElementCssClasses.Add(BootstrapRenderElement.ModalContent,
				new BootstrapRenderCssClass("modal-content"));
			RenderElementCssClasses.Add(BootstrapRenderElement.ModalHeader,
				new BootstrapRenderCssClass("modal-header"));
			RenderElementCssClasses.Add(BootstrapRenderElement.ModalFooter,
				new BootstrapRenderCssClass("modal-footer"));
			RenderElementCssClasses.Add(BootstrapRenderElement.ModalBody,
				new BootstrapRenderCssClass("modal-body"));
			RenderElementCssClasses.Add(BootstrapRenderElement.ModalTitle,
				new BootstrapRenderCssClass("modal-title"));
			RenderElementCssClasses.Add(BootstrapRenderElement.Nav,
				new BootstrapRenderCssClass("nav"));
			RenderElementCssClasses.Add(BootstrapRenderElement.NavItem,
				new BootstrapRenderCssClass("", "nav-item"));
			RenderElementCssClasses.Add(BootstrapRenderElement.NavLink,
				new BootstrapRenderCssClass("", "nav-link"));
			RenderElementCssClasses.Add(BootstrapRenderElement.NavPills,
				new BootstrapRenderCssClass("nav-pills"));
			RenderElementCssClasses.Add(BootstrapRenderElement.NavTabs,
				new BootstrapRenderCssClass("nav-tabs"));
			RenderElementCssClasses.Add(BootstrapRenderElement.NavStacked,
				new BootstrapRenderCssClass("nav-stacked", "flex-column"));
			RenderElementCssClasses.Add(BootstrapRenderElement.NavJustified,
				new BootstrapRenderCssClass("nav-justified"));
			RenderElementCssClasses.Add(BootstrapRenderElement.NavBar,
				new BootstrapRenderCssClass("navbar"));
			RenderElementCssClasses.Add(BootstrapRenderElement.NavBarCollapse,
				new BootstrapRenderCssClass("navbar-collapse"));
			RenderElementCssClasses.Add(BootstrapRenderElement.NavBarNav,
				new BootstrapRenderCssClass("navbar-nav"));
			RenderElementCssClasses.Add(BootstrapRenderElement.NavBarInverse,
				new BootstrapRenderCssClass("navbar-inverse"));
			RenderElementCssClasses.Add(BootstrapRenderElement.Row,
				new BootstrapRenderCssClass("row"));
			RenderElementCssClasses.Add(BootstrapRenderElement.Column,
				new BootstrapRenderCssClass("col"));
			RenderElementCssClasses.Add(BootstrapRenderElement.TabContent,
				new BootstrapRenderCssClass("tab-content"));
			RenderElementCssClasses.Add(BootstrapRenderElement.TabPane,
				new BootstrapRenderCssClass("tab-pane"));
			RenderElementCssClasses.Add(BootstrapRenderElement.Alert,
				new BootstrapRenderCssClass("alert"));
			RenderElementCssClasses.Add(BootstrapRenderElement.PreformattedScrollable,
				new BootstrapRenderCssClass("pre-scrollable"));
			RenderElementCssClasses.Add(BootstrapRenderElement.Text,
				new BootstrapRenderCssClass("text"));
			RenderElementCssClasses.Add(BootstrapRenderElement.TextMuted,
				new BootstrapRenderCssClass("text-muted"));
			RenderElementCssClasses.Add(BootstrapRenderElement.Background,
				new BootstrapRenderCssClass("bg"));
			RenderElementCssClasses.Add(BootstrapRenderElement.Clearfix,
				new BootstrapRenderCssClass("clearfix"));
			RenderElementCssClasses.Add(BootstrapRenderElement.Progress,
				new BootstrapRenderCssClass("progress"));
			RenderElementCssClasses.Add(BootstrapRenderElement.ProgressBar,
				new BootstrapRenderCssClass("progress-bar"));
			RenderElementCssClasses.Add(BootstrapRenderElement.ListUnstyled,
				new BootstrapRenderCssClass("list-unstyled"));
			RenderElementCssClasses.Add(BootstrapRenderElement.ListGroup,
				new BootstrapRenderCssClass("list-group"));
			RenderElementCssClasses.Add(BootstrapRenderElement.ListGroupItem,
				new BootstrapRenderCssClass("list-group-item"));
			RenderElementCssClasses.Add(BootstrapRenderElement.ListGroupItemAction,
				new BootstrapRenderCssClass("", "list-group-item-action"));
			RenderElementCssClasses.Add(BootstrapRenderElement.Badge,
				new BootstrapRenderCssClass("badge"));
			RenderElementCssClasses.Add(BootstrapRenderElement.Image,
				new BootstrapRenderCssClass("img")); 
			RenderElementCssClasses.Add(BootstrapRenderElement.Well,
				new BootstrapRenderCssClass("well"));

			// Colour suffixes shared by buttons, labels, tables, badges, panels and backgrounds;
			// see SetRenderElement for how Bootstrap 4 remaps Default.
			RenderOptionClassSuffixes.Add(BootstrapRenderOption.None, "");
			RenderOptionClassSuffixes.Add(BootstrapRenderOption.Default, "-default");
			RenderOptionClassSuffixes.Add(BootstrapRenderOption.Primary, "-primary");
			RenderOptionClassSuffixes.Add(BootstrapRenderOption.Success, "-success");
			RenderOptionClassSuffixes.Add(BootstrapRenderOption.Info, "-info");
			RenderOptionClassSuffixes.Add(BootstrapRenderOption.Warning, "-warning");
			RenderOptionClassSuffixes.Add(BootstrapRenderOption.Danger, "-danger");
			RenderOptionClassSuffixes.Add(BootstrapRenderOption.Link, "-link");

			// State classes are appended as-is by SetRenderState and, for Active, by the Bootstrap
			// 3 progress-bar animation path.
			RenderStateCssClasses.Add(BootstrapRenderState.Active,
				new BootstrapRenderCssClass("active"));
			RenderStateCssClasses.Add(BootstrapRenderState.Disabled,
				new BootstrapRenderCssClass("disabled"));
			RenderStateCssClasses.Add(BootstrapRenderState.Readonly,
				new BootstrapRenderCssClass("readonly"));
			// HasError and HasFeedback have an empty second slot, so they contribute no class name
			// when the second name is the one in effect.
			RenderStateCssClasses.Add(BootstrapRenderState.HasError,
				new BootstrapRenderCssClass("has-error", ""));
			RenderStateCssClasses.Add(BootstrapRenderState.HasFeedback,
				new BootstrapRenderCssClass("has-feedback", ""));
			RenderStateCssClasses.Add(BootstrapRenderState.Hidden,
				new BootstrapRenderCssClass("hidden", "dxbs-hidden"));

			RenderStateCssClasses.Add(BootstrapRenderState.Success,
				new BootstrapRenderCssClass("success"));
			RenderStateCssClasses.Add(BootstrapRenderState.Info,
				new BootstrapRenderCssClass("info"));
			RenderStateCssClasses.Add(BootstrapRenderState.Warning,
				new BootstrapRenderCssClass("warning"));
			RenderStateCssClasses.Add(BootstrapRenderState.Danger,
				new BootstrapRenderCssClass("danger"));

			// Separate from RenderOptionClassSuffixes because progress bars accept no Default,
			// Primary or Link colour.
			ProgressBarRenderOptionClassSuffixes.Add(BootstrapProgressBarRenderOption.None, "");
			ProgressBarRenderOptionClassSuffixes.Add(BootstrapProgressBarRenderOption.Success, "-success");
			ProgressBarRenderOptionClassSuffixes.Add(BootstrapProgressBarRenderOption.Info, "-info");
			ProgressBarRenderOptionClassSuffixes.Add(BootstrapProgressBarRenderOption.Warning, "-warning");
			ProgressBarRenderOptionClassSuffixes.Add(BootstrapProgressBarRenderOption.Danger, "-danger");
			// No entry for any other image option; see ImageClassSuffixes.
			ImageClassSuffixes.Add(BootstrapImageOption.Circle, "-circle");
			ImageClassSuffixes.Add(BootstrapImageOption.Responsive, "-responsive");
			ImageClassSuffixes.Add(BootstrapImageOption.Rounded, "-rounded");
			ImageClassSuffixes.Add(BootstrapImageOption.Thumbnail, "-thumbnail");

			// Small and Large are the only sizes that produce a class; the others are skipped by
			// the switch in SetRenderElement.
			SizingClassSuffixes.Add(BootstrapSizing.NotSet, "");
			SizingClassSuffixes.Add(BootstrapSizing.Small, "-sm");
			SizingClassSuffixes.Add(BootstrapSizing.Normal, "");
			SizingClassSuffixes.Add(BootstrapSizing.Large, "-lg");

			// Grid breakpoints; only these four values can be passed to SetColumnElement without a
			// KeyNotFoundException.
			GridSizingClassSuffixes.Add(BootstrapGridSizing.ExtraSmall, "-xs");
			GridSizingClassSuffixes.Add(BootstrapGridSizing.Small, "-sm");
			GridSizingClassSuffixes.Add(BootstrapGridSizing.Medium, "-md");
			GridSizingClassSuffixes.Add(BootstrapGridSizing.Large, "-lg");

			// One system stylesheet per supported Bootstrap version, plus a design-mode stylesheet
			// registered only when the control is being edited in a designer.
			CssResources.Add(BootstrapMode.Bootstrap3, Bootstrap3SystemCssResourceName);
			CssResources.Add(BootstrapMode.Bootstrap4, Bootstrap4SystemCssResourceName);
			DesignModeCssResources.Add(BootstrapMode.Bootstrap3, Bootstrap3SystemDesignModeCssResourceName);
			DesignModeCssResources.Add(BootstrapMode.Bootstrap4, Bootstrap4SystemDesignModeCssResourceName);
		}
		#endregion

		/// <summary>
		/// Not cached: each access reads BootstrapConfigurationSettings again, so a configuration
		/// change is seen by the next rendering call.
		/// </summary>
		public static BootstrapMode BootstrapMode { get { return BootstrapConfigurationSettings.BootstrapMode; } }
		public static BootstrapIconSet BootstrapIconSet { get { return BootstrapConfigurationSettings.BootstrapIconSet; } }

		/// <summary>
		/// Registers the system stylesheet for the configured version, then the design-mode
		/// stylesheet when designMode is true. The icon stylesheet is registered only when the
		/// embedded icon set is selected, so pages using another icon set do not load those fonts.
		/// </summary>
		public static void RegisterSystemCss(Page page, bool designMode = false) {
			ResourceManager.RegisterCssResource(page, typeof(BootstrapRenderUtils), CssResources[BootstrapMode]);
			if (designMode)
				ResourceManager.RegisterCssResource(page, typeof(BootstrapRenderUtils), DesignModeCssResources[BootstrapMode]);
			if (BootstrapIconSet == BootstrapIconSet.Embedded)
				ResourceManager.RegisterCssResource(page, typeof(BootstrapRenderUtils), IconsCssResourceName);
		}
		/// <summary>
		/// Core.js is registered before Utils.js, the order in which the two are handed to the
		/// ResourceManager.
		/// </summary>
		public static void RegisterBaseScripts(Page page) {
			ResourceManager.RegisterScriptResource(page, typeof(BootstrapRenderUtils), CoreScriptResourceName);
			ResourceManager.RegisterScriptResource(page, typeof(BootstrapRenderUtils), UtilsScriptResourceName);
		}

		/// <summary>
		/// Appends only each element's base class, with no option or sizing; an empty array appends
		/// nothing.
		/// </summary>
		public static void SetRenderElement(WebControl control, params BootstrapRenderElement[] elements) {
			foreach (BootstrapRenderElement element in elements)
				SetRenderElement(control, element, BootstrapRenderOption.None, BootstrapSizing.Normal, false);
		}
		/// <summary>
		/// Applies sizing with no colour option; with setSizingOnly true the base element class is
		/// skipped, so only the size class, such as "btn-lg", is added.
		/// </summary>
		public static void SetRenderElement(WebControl control, BootstrapRenderElement element, 
				BootstrapSizing sizing, bool setSizingOnly = false) {
			SetRenderElement(control, element, BootstrapRenderOption.None, sizing, setSizingOnly);
		}
		/// <summary>
		/// Applies a colour option at Normal size; with setOptionOnly true only the option class is
		/// added, which suits a control that already carries the base class.
		/// </summary>
		public static void SetRenderElement(WebControl control, BootstrapRenderElement element,
				BootstrapRenderOption option, bool setOptionOnly = false) {
			SetRenderElement(control, element, option, BootstrapSizing.Normal, setOptionOnly);
		}
		/// <summary>
		/// Central overload that the others forward to. It appends up to three classes in order:
		/// base element class, size class, colour class.
		/// </summary>
		public static void SetRenderElement(WebControl control, BootstrapRenderElement element, 
				BootstrapRenderOption option, BootstrapSizing sizing, bool setOptionSizingOnly = false) {
			// Skipped when the caller has already applied the base class and wants only the
			// modifiers.
			if (!setOptionSizingOnly)
				control.AppendDefaultDXClassName(RenderElementCssClasses[element].ToString());
			// Only non-default sizes add a class. Button with Large gives "btn" + "-lg" =
			// "btn-lg".
			switch (sizing) {
				case BootstrapSizing.NotSet:
				case BootstrapSizing.Normal:
					break;
				default:
					// A modal dialog takes its size class from the Modal entry rather than its
					// own, so a Large dialog gets "modal-lg" instead of "modal-dialog-lg".
					if (element == BootstrapRenderElement.ModalDialog)
						control.AppendDefaultDXClassName(RenderElementCssClasses[BootstrapRenderElement.Modal] + SizingClassSuffixes[sizing]);
					else
						control.AppendDefaultDXClassName(RenderElementCssClasses[element] + SizingClassSuffixes[sizing]);
					break;
			}

			// None adds no colour class in either version.
			if (option != BootstrapRenderOption.None) {
				// Relies on enum ordering: any mode declared after Bootstrap3 takes the newer
				// naming rules.
				if (BootstrapMode > BootstrapMode.Bootstrap3) {
					switch (element) {
						case BootstrapRenderElement.Panel:
						case BootstrapRenderElement.Background:
							// Panels and backgrounds get no class for Default. Any other option
							// appends the element class plus the suffix, for example the
							// background class plus "-danger".
							if (option != BootstrapRenderOption.Default) {
								control.AppendDefaultDXClassName(RenderElementCssClasses[element] + RenderOptionClassSuffixes[option]);
								// Panels additionally get the element class plus "-inverse", so a
								// Primary panel receives both the "-primary" and the "-inverse"
								// variants.
								if (element == BootstrapRenderElement.Panel)
									control.AppendDefaultDXClassName(RenderElementCssClasses[element] + "-inverse");
							}
							break;
						case BootstrapRenderElement.Button:
						case BootstrapRenderElement.Label:
						case BootstrapRenderElement.Table:
						case BootstrapRenderElement.Badge:
							// For these four elements Default becomes "-secondary": a Default
							// button yields "btn-secondary", while Primary still yields
							// "btn-primary". Every other element gets no colour class under the
							// newer mode.
							control.AppendDefaultDXClassName(RenderElementCssClasses[element] + (option != BootstrapRenderOption.Default ? RenderOptionClassSuffixes[option] : "-secondary"));
							break;
						default:
							break;
					}
				} else {
					// Under Bootstrap 3 every element takes the suffix unchanged, so Default gives
					// "btn-default" and Link gives "btn-link".
					control.AppendDefaultDXClassName(RenderElementCssClasses[element] + RenderOptionClassSuffixes[option]);
				}
			}
		}
		/// <summary>
		/// Appends colour, stripe and animation classes to a control that is expected to already
		/// carry the progress-bar class. With Success, striped and animated under Bootstrap 3 the
		/// result is "progress-bar-success", "progress-bar-striped" and "active".
		/// </summary>
		public static void SetProgressBarRenderStyle(WebControl control,
				BootstrapProgressBarRenderOption option, bool striped, bool animated) {
			if (option != BootstrapProgressBarRenderOption.None) {
				control.AppendDefaultDXClassName(RenderElementCssClasses[BootstrapRenderElement.ProgressBar]
					+ ProgressBarRenderOptionClassSuffixes[option]);
			}
			if (striped) {
				control.AppendDefaultDXClassName(RenderElementCssClasses[BootstrapRenderElement.ProgressBar]
					+ "-striped");
			}
			if (animated) {
				// The newer mode uses a dedicated "-animated" class; Bootstrap 3 animates a
				// striped bar through the Active state class instead.
				if (BootstrapMode > BootstrapMode.Bootstrap3)
					control.AppendDefaultDXClassName(RenderElementCssClasses[BootstrapRenderElement.ProgressBar]
						+ "-animated");
				else
					control.AppendDefaultDXClassName(RenderStateCssClasses[BootstrapRenderState.Active].ToString());
			}
		}
		/// <summary>
		/// Yields the image class plus a suffix, such as "img" + "-circle"; options outside
		/// ImageClassSuffixes throw.
		/// </summary>
		public static void SetImage(WebControl control, BootstrapImageOption option) {
			control.AppendDefaultDXClassName(RenderElementCssClasses[BootstrapRenderElement.Image]
				+ ImageClassSuffixes[option]);
		}
		/// <summary>
		/// Spans outside 1 to 12 are silently ignored, matching the 12-column grid. Medium with 6
		/// yields "col" + "-md" + "-" + 6 = "col-md-6".
		/// </summary>
		public static void SetColumnElement(WebControl control, BootstrapGridSizing sizing, int colSpan) {
			if (1 <= colSpan && colSpan <= 12)
				control.AppendDefaultDXClassName(RenderElementCssClasses[BootstrapRenderElement.Column]
					+ GridSizingClassSuffixes[sizing] + "-" + colSpan);
		}
		/// <summary>
		/// Appends whichever state class the lookup yields; HasError and HasFeedback can contribute
		/// an empty string under the newer naming.
		/// </summary>
		public static void SetRenderState(WebControl control, BootstrapRenderState state) {
			control.AppendDefaultDXClassName(RenderStateCssClasses[state].ToString());
		}
		/// <summary>
		/// NotSet and any other alignment fall through the switch and add nothing.
		/// </summary>
		public static void SetTextAlign(WebControl control, HorizontalAlign align) {
			switch (align) {
				case HorizontalAlign.Left:
					control.AppendDefaultDXClassName("text-left");
					break;
				case HorizontalAlign.Center:
					control.AppendDefaultDXClassName("text-center");
					break;
				case HorizontalAlign.Right:
					control.AppendDefaultDXClassName("text-right");
					break;
				case HorizontalAlign.Justify:
					control.AppendDefaultDXClassName("text-justify");
					break;
			}
		}
		public static void SetClearFix(WebControl control) {
			control.AppendDefaultDXClassName("clearfix");
		}
		public static WebControl CreateIconControl() {
			return CreateIconControl(string.Empty, false);
		}
		/// <summary>
		/// Icons render as an empty span carrying the icon class; accessibility adds aria-hidden so
		/// screen readers skip the decorative glyph.
		/// </summary>
		public static WebControl CreateIconControl(string iconCssClass, bool IsAccessibilityEnabled) {
			WebControl iconPlaceholder = RenderUtils.CreateWebControl(HtmlTextWriterTag.Span);
			PrepareIconControl(iconPlaceholder, iconCssClass, IsAccessibilityEnabled);
			return iconPlaceholder;
		}
		public static WebControl CreateLinkIconControl() {
			return CreateLinkIconControl(string.Empty, false);
		}
		/// <summary>
		/// With accessibility enabled the icon class goes on a nested span marked aria-hidden,
		/// leaving the anchor itself unclassed; otherwise the anchor carries the icon class
		/// directly.
		/// </summary>
		public static WebControl CreateLinkIconControl(string iconCssClass, bool IsAccessibilityEnabled) {
			WebControl linkIconPlaceholder = RenderUtils.CreateWebControl(HtmlTextWriterTag.A);
			if (IsAccessibilityEnabled) {
				linkIconPlaceholder.Controls.Add(CreateIconControl(iconCssClass, true));
			} else {
				PrepareIconControl(linkIconPlaceholder, iconCssClass);
			}
			// "javascript:;" gives the anchor an href, so it renders as a link, while clicking it
			// does not navigate.
			RenderUtils.SetStringAttribute(linkIconPlaceholder, "href", "javascript:;");
			return linkIconPlaceholder;
		}
		/// <summary>
		/// Adds the icon class, an optional designer preview image and an optional aria-hidden
		/// attribute. An empty or null iconCssClass skips both the class and the preview image but
		/// still honours the accessibility flag.
		/// </summary>
		public static void PrepareIconControl(WebControl control, string iconCssClass, bool isAccessibilityEnabled = false, bool isDesignMode = false) {
			// When the control wraps exactly one WebControl, that child is decorated instead, so a
			// caller can pass a link built by CreateLinkIconControl and still reach the inner icon
			// span.
			if (control.Controls.Count == 1 && control.Controls[0] is WebControl) {
				control = (WebControl)control.Controls[0];
			}
			if (!string.IsNullOrEmpty(iconCssClass)) {
				control.AppendDefaultDXClassName(iconCssClass);
				// The designer shows a static glyph image as a background, resolved to a client
				// URL through the control's page, because the icon font is not rendered there.
				if (isDesignMode) {
					string resource = ResourceManager.GetResourceUrl(control.Page, typeof(BootstrapRenderUtils), GlyphiconDesignModeImageResourceName);
					string backgroundUrl = String.Format("url('{0}') no-repeat left top", ResourceManager.ResolveClientUrl(control, resource));
					RenderUtils.SetStyleStringAttribute(control, "background", backgroundUrl);
				}
			}
			// Set on the control chosen above, which is the inner span when one exists.
			if (isAccessibilityEnabled)
				RenderUtils.SetStringAttribute(control, "aria-hidden", "true");
		}
		/// <summary>
		/// Creates a control of the given tag and, unless element is null, applies element, option
		/// and size classes. The defaults give a Default-coloured, normal-size button.
		/// </summary>
		public static WebControl CreateButtonControl(
				System.Web.UI.HtmlTextWriterTag tag = System.Web.UI.HtmlTextWriterTag.Button, 
				System.Nullable<BootstrapRenderElement> element = BootstrapRenderElement.Button,
				BootstrapRenderOption option = BootstrapRenderOption.Default, BootstrapSizing sizing = BootstrapSizing.Normal) {
			WebControl buttonControl = RenderUtils.CreateWebControl(tag);
			if (element != null)
				SetRenderElement(buttonControl, (BootstrapRenderElement)element, option, sizing);
			// An HTML button element defaults to type submit; forcing type="button" keeps clicks
			// from submitting the page's form. Other tags, such as A, get no type attribute.
			if (tag == HtmlTextWriterTag.Button)
				buttonControl.Attributes["type"] = "button";
			return buttonControl;
		}
		/// <summary>
		/// Same as above but always uses the Button element, for callers that only vary tag, option
		/// and size.
		/// </summary>
		public static WebControl CreateButtonControl(System.Web.UI.HtmlTextWriterTag tag = System.Web.UI.HtmlTextWriterTag.Button,
				BootstrapRenderOption option = BootstrapRenderOption.Default, BootstrapSizing sizing = BootstrapSizing.Normal) {
			return CreateButtonControl(tag, BootstrapRenderElement.Button, option, sizing);
		}
		/// <summary>
		/// A button with the Link option: "btn btn-link" in either Bootstrap version, because Link
		/// is not Default.
		/// </summary>
		public static WebControl CreateLinkButtonControl() {
			return CreateButtonControl(System.Web.UI.HtmlTextWriterTag.Button, 
				BootstrapRenderElement.Button, BootstrapRenderOption.Link);
		}
		public static WebControl CreateDefaultButtonControl() {
			return CreateButtonControl(System.Web.UI.HtmlTextWriterTag.Button, BootstrapRenderElement.Button);
		}
		/// <summary>
		/// Passing null for element skips every class, producing a bare button element with only
		/// type="button".
		/// </summary>
		public static WebControl CreateNativeButtonControl() {
			return CreateButtonControl(System.Web.UI.HtmlTextWriterTag.Button, null);
		}
		/// <summary>
		/// Builds a Hashtable of loading-panel settings and stores it under "loadingPanel" in the
		/// caller's property dictionary for client-side use.
		/// </summary>
		public static void CreateLoadingPanelProperties(IDictionary properties, SettingsLoadingPanel settingsLoadingPanel, bool fadeBackground) {
			Hashtable loadingPanelProperties = new Hashtable();
			// Only values that differ from the defaults are sent: the text "Loading&hellip;", a
			// visible image, left image position, and a faded background. This keeps the property
			// bag small.
			if (settingsLoadingPanel.Text != "Loading&hellip;")
				loadingPanelProperties.Add("text", settingsLoadingPanel.Text);
			if (!settingsLoadingPanel.ShowImage)
				loadingPanelProperties.Add("showImage", settingsLoadingPanel.ShowImage);
			else {
				if (settingsLoadingPanel.ImagePosition != ImagePosition.Left)
					loadingPanelProperties.Add("imagePosition", settingsLoadingPanel.ImagePosition);
				// Supplies the Refresh icon class only when the image is shown and the embedded
				// icon set is not in use; with the embedded set no imageCssClass entry is added.
				if (BootstrapIconSet != BootstrapIconSet.Embedded)
					loadingPanelProperties.Add("imageCssClass", BootstrapIconCssClasses.GetCssClass(BootstrapIcon.Refresh));
			}
			// Fading is the default, so only false is sent.
			if (!fadeBackground)
				loadingPanelProperties.Add("fade", false);
			properties.Add("loadingPanel", loadingPanelProperties);
		}
		/// <summary>
		/// Always adds an "overlay" entry, empty when no CSS class is given, so the client receives
		/// the key in every case.
		/// </summary>
		public static void CreateOverlayProperties(IDictionary properties, string cssClass) {
			Hashtable overlayProperties = new Hashtable();
			if (!string.IsNullOrEmpty(cssClass))
				overlayProperties.Add("cssClass", cssClass);
			properties.Add("overlay", overlayProperties);
		}
		/// <summary>
		/// Rewrites class selectors in an embedded stylesheet so they use the class name currently
		/// in effect. For an entry whose DefaultCssClass is "panel" and whose ToString is "card", "
		/// .panel:hover" becomes " .card:hover".
		/// </summary>
		private static string ParseBootstrapModeDependantCssSelectors(string resourceName, string content) {
			// Only resources under the CSS path ending in ".css" are rewritten; any other resource
			// content is returned unchanged.
			if (resourceName.StartsWith(CssResourcePath) && resourceName.EndsWith(".css")) {
				foreach (BootstrapRenderCssClass elementCssClass in RenderElementCssClasses.Values) {
					// Entries with an empty default name, or whose default already equals the
					// active name, need no rewriting and are skipped.
					if (!String.IsNullOrEmpty(elementCssClass.DefaultCssClass) && !String.Equals(elementCssClass.DefaultCssClass, elementCssClass.ToString())) {
						// The pattern needs whitespace before the dot and whitespace, a colon or a
						// dot after the name. So " .panel-heading" is not touched by the "panel"
						// entry, and a selector at the very start of the content or followed by a
						// comma is not matched.
						Regex r = new Regex(
							@"\s\." + elementCssClass.DefaultCssClass + @"(\s|:|\.)", 
							RegexOptions.Singleline);
						// The replacement acts only inside the matched text, keeping the leading
						// whitespace and the trailing delimiter, so surrounding selectors stay as
						// they are.
						content = r.Replace(content, delegate(System.Text.RegularExpressions.Match match) {
							return match.Value.Replace(elementCssClass.DefaultCssClass, elementCssClass.ToString());
						});
					}
				}
			}
			return content;
		}
	}
}
