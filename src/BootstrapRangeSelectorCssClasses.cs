/*
 * Holds the CSS class names for a Bootstrap range selector widget in a string-keyed store reached
 * through GetCssClass and SetCssClass. It adds four keys, hides the two tooltip keys inherited
 * from the base, and gives the export button icon a default Bootstrap icon class.
 * PopulateCssClassesList and PopulateDefaultCssClasses must stay in step with the property names,
 * because each property reads and writes by the same literal key.
 */
using System.Collections.Generic;
using System.ComponentModel;

using DevExpress.Utils;

namespace DevExpress.Web.Bootstrap {
	public class BootstrapRangeSelectorCssClasses : BootstrapUIWidgetCssClasses {
		/// <summary>
		/// Fixed class name for the widget. Because it is a public const, its value is compiled
		/// into every assembly that references it.
		/// </summary>
		public const string RangeSelectorSystemCssClass = "dxbs-range-selector";

		public BootstrapRangeSelectorCssClasses(ASPxWebControl control) : base(control) { }
#region ClientCssClasses

		[AutoFormatEnable, NotifyParentProperty(true), LocalizableAttribute(false), DefaultValue("")]
		public string Shutter {
			// The key literal must match the one appended in PopulateCssClassesList; otherwise
			// this property's key would not appear in that list.
			get { return GetCssClass("Shutter"); }
			set { SetCssClass("Shutter", value); }
		}

		[DefaultValue(""), NotifyParentProperty(true), LocalizableAttribute(false), AutoFormatEnable]
		public string SliderHandle {
			get { return GetCssClass("SliderHandle"); }
			set { SetCssClass("SliderHandle", value); }
		}

		[NotifyParentProperty(true), LocalizableAttribute(false), DefaultValue(""), AutoFormatEnable]
		public string SelectedRange {
			get { return GetCssClass("SelectedRange"); }
			set { SetCssClass("SelectedRange", value); }
		}
		
		[AutoFormatEnable, DefaultValue(""), LocalizableAttribute(false), NotifyParentProperty(true)]
		public string IconExportButton {
			get { return GetCssClass("IconExportButton"); }
			set { SetCssClass("IconExportButton", value); }
		}
		/// <summary>
		/// Hidden from the property grid, IntelliSense and code serialization.
		/// PopulateCssClassesList also removes its key, so it drops out of the listed classes.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new string TooltipText
		{
			get { return base.TooltipText; }
			set { base.TooltipText = value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public new string TooltipCloud
		{
			get { return base.TooltipCloud; }
			set { base.TooltipCloud = value; }
		}
		/// <summary>
		/// Starts from the base keys, appends the four properties declared here, then drops the two
		/// tooltip keys. List.Remove removes only the first match and does nothing if the key is
		/// absent.
		/// </summary>
		protected override void PopulateCssClassesList(List<string> list) {
			base.PopulateCssClassesList(list);
			list.AddRange(new List<string> { "Shutter", "SliderHandle", "SelectedRange", "IconExportButton" });
			list.Remove("TooltipText");
			list.Remove("TooltipCloud");
		}

		protected override void PopulateDefaultCssClasses(Dictionary<string, string> cssClasses) {
			base.PopulateDefaultCssClasses(cssClasses);
			// Only IconExportButton gets a default, the hamburger icon class. Dictionary.Add
			// throws ArgumentException if the base call already added this key.
			cssClasses.Add("IconExportButton", Internal.BootstrapIconCssClasses.GetCssClass(Internal.BootstrapIcon.Hamburger));
		}

#endregion
	}
}
