using System.ComponentModel;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// The data fields a Bootstrap list shows for each item (the list box columns under a
	/// Bootstrap name).
	/// </summary>
	public class BootstrapListBoxFieldCollection : ListBoxColumnCollection {
		public BootstrapListBoxFieldCollection() { }
		public BootstrapListBoxFieldCollection(IWebControlObject owner) : base(owner) { }
		public new BootstrapListBoxField this[int index] { get { return GetItem(index) as BootstrapListBoxField; } }
		public void Add(BootstrapListBoxField field) {
			base.Add(field);
		}
		public new BootstrapListBoxField Add(string fieldName) {
			return (BootstrapListBoxField)base.Add(fieldName);
		}
		protected override ListBoxColumn CreateColumn() {
			return new BootstrapListBoxField();
		}
		protected override System.Type GetKnownType() { return typeof(BootstrapListBoxField); }
	}
	/// <summary>
	/// One data field of a Bootstrap list; the width of the classic column is not used.
	/// </summary>
	public class BootstrapListBoxField : ListBoxColumn {
		public BootstrapListBoxField() { }
		public BootstrapListBoxField(string fieldName) : base(fieldName) { }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new System.Web.UI.WebControls.Unit Width { get { return base.Width; } set { base.Width = value; } }
	}
}
