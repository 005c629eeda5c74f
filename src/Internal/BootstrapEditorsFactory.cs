using System.Web.UI;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// Makes Bootstrap editors, items and display controls for Bootstrap editor settings: list
	/// items and fields are Bootstrap items and fields, a check value shows as a Bootstrap check
	/// box and a link as a Bootstrap link.
	/// </summary>
	public class BootstrapEditorsFactory : EditorsFactory {
		public BootstrapEditorsFactory() { }
		public override ListEditItemCollection CreateListEditItemCollection(IWebControlObject owner) {
			return new BootstrapListEditItemCollection(owner);
		}
		public override ListBoxColumnCollection CreateListBoxColumnCollection(IWebControlObject owner) {
			return new BootstrapListBoxFieldCollection(owner);
		}
		public override ASPxEditBase CreateTextBox() {
			return new BootstrapTextBox();
		}
		public override ASPxEditBase CreateMemo() {
			return new BootstrapMemo();
		}
		public override ASPxEditBase CreateButtonEdit() {
			return new BootstrapButtonEdit();
		}
		public override ASPxEditBase CreateComboBox() {
			return new BootstrapComboBox();
		}
		public override ASPxEditBase CreateListBox() {
			return new BootstrapListBox();
		}
		public override ASPxEditBase CreateCheckBox() {
			return new BootstrapCheckBox();
		}
		public override ASPxEditBase CreateHyperLink() {
			return new BootstrapHyperLink();
		}
		public override ASPxEditBase CreateBinaryImage() {
			return new BootstrapBinaryImage();
		}
		public override Control CreateCheckEditDisplayControl(CheckBoxProperties properties, CreateDisplayControlArgs args) {
			return new BootstrapCheckEditDisplayControl(properties, args, true, false, string.Empty);
		}
		public override HyperLinkDisplayControl CreateHyperLinkDisplayControl() {
			return new BootstrapHyperLinkDisplayControl();
		}
	}
}
