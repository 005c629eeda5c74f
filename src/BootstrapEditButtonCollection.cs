namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// The custom buttons of a Bootstrap editor; buttons added by text are Bootstrap buttons.
	/// </summary>
	public class BootstrapEditButtonCollection : EditButtonCollection {
		public BootstrapEditButtonCollection() { }
		public BootstrapEditButtonCollection(IPropertiesOwner owner) : base(owner) { }
		public new BootstrapEditButton this[int index] { get { return GetItem(index) as BootstrapEditButton; } }
		public void Add(BootstrapEditButton button) {
			base.Add(button);
		}
		public new BootstrapEditButton Add(string text) {
			return (BootstrapEditButton)base.Add(text);
		}
		protected override EditButton CreateButton() {
			return new BootstrapEditButton();
		}
		protected override System.Type GetKnownType() { return typeof(BootstrapEditButton); }
	}
}
