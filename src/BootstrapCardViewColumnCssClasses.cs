/*
 * Exposes a Header CSS class for one card view column and registers it as a known key; the base
 * constructor receives the column's card view rather than the column itself.
 */
using System.Collections.Generic;
using DevExpress.Web;
using System.ComponentModel;
namespace DevExpress.Web.Bootstrap {
	public class BootstrapCardViewColumnCssClasses:BootstrapCssClasses {
		public BootstrapCardViewColumnCssClasses(CardViewColumn column) : base(column.CardView) { }
		[
		LocalizableAttribute(false),
		NotifyParentPropertyAttribute(true),
		DefaultValue(""),
		AutoFormatEnable]
		public string Header { get { return GetCssClass("Header"); } set { SetCssClass("Header", value); } }
		/// <summary>
		/// Hidden from designers, serialization and IntelliSense, yet still reads and writes the
		/// inherited value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		new public string Control { get { return base.Control; } set { base.Control = value; } }
		protected override void PopulateCssClassesList(List<string> list) {
			base.PopulateCssClassesList(list);
			list.AddRange(new List<string>() { "Header" });
		}
	}
}
