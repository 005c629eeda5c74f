using System.Web.UI;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// Makes Bootstrap editors, items and display controls for Bootstrap editor settings: list
	/// items and fields are Bootstrap items and fields, a check value shows as a Bootstrap check
	/// box and a link as a Bootstrap link. A factory of a control (a grid, a card view, a form
	/// layout) makes the editors for that owner, which checks the licence; without an owner each
	/// editor is made as a page author makes it and checks the licence itself.
	/// </summary>
	public class BootstrapEditorsFactory : EditorsFactory {
		public BootstrapEditorsFactory() { }
		public BootstrapEditorsFactory(ASPxWebControl owner) : base(owner) { }
		public override ListEditItemCollection CreateListEditItemCollection(IWebControlObject owner) {
			return new BootstrapListEditItemCollection(owner);
		}
		public override ListBoxColumnCollection CreateListBoxColumnCollection(IWebControlObject owner) {
			return new BootstrapListBoxFieldCollection(owner);
		}
		public override ASPxEditBase CreateTextBox() {
			return Owner != null ? new BootstrapTextBox(Owner, null) : new BootstrapTextBox();
		}
		public override ASPxEditBase CreateMemo() {
			return Owner != null ? new BootstrapMemo(Owner, null) : new BootstrapMemo();
		}
		public override ASPxEditBase CreateButtonEdit() {
			return Owner != null ? new BootstrapButtonEdit(Owner, null) : new BootstrapButtonEdit();
		}
		public override ASPxEditBase CreateDropDownEdit() {
			return Owner != null ? new BootstrapDropDownEdit(Owner, null) : new BootstrapDropDownEdit();
		}
		public override ASPxEditBase CreateComboBox() {
			return Owner != null ? new BootstrapComboBox(Owner, null) : new BootstrapComboBox();
		}
		public override ASPxEditBase CreateTokenBox() {
			return Owner != null ? new BootstrapTagBox(Owner, null) : new BootstrapTagBox();
		}
		public override ASPxEditBase CreateListBox() {
			return Owner != null ? new BootstrapListBox(Owner, null) : new BootstrapListBox();
		}
		public override ASPxEditBase CreateCheckBox() {
			return Owner != null ? new BootstrapCheckBox(Owner, null) : new BootstrapCheckBox();
		}
		public override ASPxEditBase CreateCheckBoxList() {
			return Owner != null ? new BootstrapCheckBoxList(Owner, null) : new BootstrapCheckBoxList();
		}
		public override ASPxEditBase CreateSpinEdit() {
			return Owner != null ? new BootstrapSpinEdit(Owner, null) : new BootstrapSpinEdit();
		}
		public override ASPxEditBase CreateDateEdit() {
			return Owner != null ? new BootstrapDateEdit(Owner, null) : new BootstrapDateEdit();
		}
		public override ASPxEditBase CreateHyperLink() {
			return Owner != null ? new BootstrapHyperLink(Owner, null) : new BootstrapHyperLink();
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
