using System.ComponentModel;
using System.Web.UI;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// Column of the Bootstrap card view: adds a header badge and CSS classes to the base column.
	/// </summary>
	public class BootstrapCardViewColumn : CardViewColumn, IBootstrapCardViewColumn, IBSBadgeOwner {
		BootstrapBadgeProperties headerBadge;
		BootstrapCardViewColumnCssClasses cssClasses;
		public BootstrapCardViewColumn() { }
		public BootstrapCardViewColumn(string fieldName) : base(fieldName) { }
		public BootstrapCardViewColumn(string fieldName, string caption) : base(fieldName, caption) { }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content), PersistenceMode(PersistenceMode.InnerProperty), AutoFormatEnable, Category("Appearance")]
		public BootstrapBadgeProperties HeaderBadge {
			get {
				if(headerBadge == null)
					headerBadge = new BootstrapBadgeProperties(this);
				return headerBadge;
			}
		}
		/// <summary>
		/// Created on first read against the owning card view, so the column must belong to one
		/// by then.
		/// </summary>
		[Category("Appearance"), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), AutoFormatEnable]
		public virtual BootstrapCardViewColumnCssClasses CssClasses {
			get {
				if(cssClasses == null)
					cssClasses = new BootstrapCardViewColumnCssClasses(this);
				return cssClasses;
			}
		}
		/// <summary>
		/// CSS classes and badge are copied only from another BootstrapCardViewColumn.
		/// </summary>
		public override void Assign(CollectionItem source) {
			base.Assign(source);
			BootstrapCardViewColumn origin = source as BootstrapCardViewColumn;
			if(origin != null) {
				CssClasses.Assign(origin.CssClasses);
				HeaderBadge.Assign(origin.HeaderBadge);
			}
		}
		/// <summary>
		/// Badge text is HTML-encoded by the card view; with no card view yet, the text is returned
		/// unchanged.
		/// </summary>
		string IBSBadgeOwner.ProcessBadgeText(string text) {
			if(CardView == null)
				return text;
			return CardView.HtmlEncode(text);
		}
	}
}
