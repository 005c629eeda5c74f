/*
 * Renders one check box that sits inside a check box list. It takes its HTML-encoding setting from
 * the owning list and turns off its own error frame. It emits no startup script, stylesheets or
 * include scripts of its own.
 */
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.Web;
using DevExpress.Web.Internal;
using DevExpress.Web.Bootstrap.Internal;

namespace DevExpress.Web.Bootstrap {
	[ToolboxItemAttribute(false)]
	public class BootstrapCheckBoxListItemControl : BootstrapCheckBox {
		public BootstrapCheckBoxListItemControl(BootstrapCheckBoxList checkBoxList, BootstrapListEditItem listEditItem) {
			CheckBoxList = checkBoxList;
			UsingInsideList = true;
		}
		protected internal override bool IsErrorFrameRequired { get { return false; } }
		protected BootstrapCheckBoxList CheckBoxList { get; private set; }
		protected override void CreateControlHierarchy() {
			base.CreateControlHierarchy();
		}
		protected override void PrepareControlHierarchy() {
			// Copied before base.PrepareControlHierarchy runs, so the base rendering encodes the
			// caption with the list's setting rather than this control's own.
			EncodeHtml = CheckBoxList.EncodeHtml;
			base.PrepareControlHierarchy();
		}
		/// <summary>
		/// Returns an empty string, so each item adds no client startup script of its own.
		/// </summary>
		protected override string GetStartupScript() {
			return string.Empty;
		}
		public override void RegisterStyleSheets() {
		}
		public override void RegisterEditorIncludeScripts() {
		}
	}
}
