using System.ComponentModel;
using System.Web.UI;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// A grid column whose cells show their values as Bootstrap links; with ShowUrlAsDisplayText
	/// a cell without link text shows the URL itself.
	/// </summary>
	public class BootstrapGridViewHyperLinkColumn : BootstrapGridViewDataColumn {
		public BootstrapGridViewHyperLinkColumn() { }
		public BootstrapGridViewHyperLinkColumn(string fieldName) : base(fieldName) { }
		public BootstrapGridViewHyperLinkColumn(string fieldName, string caption) : base(fieldName, caption) { }
		[Category("Data"), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), AutoFormatDisable]
		public BootstrapHyperLinkProperties PropertiesHyperLinkEdit {
			get { return (BootstrapHyperLinkProperties)PropertiesEdit; }
		}
		[DefaultValue(false), Category("Behavior"), AutoFormatDisable, NotifyParentProperty(true)]
		public bool ShowUrlAsDisplayText {
			get { return GetBoolProperty("ShowUrlAsDisplayText", false); }
			set { SetBoolProperty("ShowUrlAsDisplayText", false, value); Changed(); }
		}
		protected override EditPropertiesBase CreateEditProperties() {
			return new BootstrapHyperLinkProperties(this);
		}
	}
}
