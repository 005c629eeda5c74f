/*
 * Builds the drop-down menu that lists a widget's export actions, and declares the
 * JsonBasicProperty attribute used to mark properties. The menu opens below its anchor, aligned to
 * the right sides. It holds an optional Print entry followed by one entry per format from the
 * export settings' GetFormats.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Bootstrap;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	internal class BootstrapUIWidgetExportMenuControl : ASPxInternalWebControl {
		protected BootstrapWebClientUIWidget Widget { get; private set; }
		protected BootstrapPopupMenu PopupMenu { get; private set; }

		public BootstrapUIWidgetExportMenuControl(BootstrapWebClientUIWidget widget) {
			Widget = widget;
		}
		protected override void CreateControlHierarchy() {
			PopupMenu = new BootstrapPopupMenu();
			PopupMenu.PopupVerticalAlign = PopupVerticalAlign.Below;
			PopupMenu.PopupHorizontalAlign = PopupHorizontalAlign.RightSides;
			PopupMenu.ClientSideEvents.ItemClick = "function(s, e){}";
			Controls.Add(PopupMenu);

			string fileItemTextTemplate = "{0} file";
			if(Widget.SettingsExport.PrintingEnabled) {
				PopupMenu.Items.Add("Print", "print");
			}
			foreach(string format in Widget.SettingsExport.GetFormats()) {
				PopupMenu.Items.Add(string.Format(fileItemTextTemplate, format), format);
			}
			// Example: with printing on and formats PNG and PDF the items are Print, PNG file and
			// PDF file, and item 1 (PNG file) starts a new group after Print. With no formats only
			// Print exists, and no group is set.
			if(Widget.SettingsExport.PrintingEnabled && PopupMenu.Items.Count > 1) {
				PopupMenu.Items[1].BeginGroup = true;
			}
		}
	}
}

namespace System.ComponentModel {
	/// <summary>
	/// Applies only to properties and is inherited by overriding properties. Name stays null when
	/// the parameterless constructor is used.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property, Inherited = true)]
	public class JsonBasicPropertyAttribute : Attribute {
		public JsonBasicPropertyAttribute() { }
		public JsonBasicPropertyAttribute(string name) {
			Name = name;
		}
		public string Name { get; private set; }
	}
}
