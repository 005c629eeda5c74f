/*
 * Defines the CSS-class option sets for Bootstrap grid editors, pagers, form layouts and columns.
 * Each string property reads and writes one named slot through GetCssClass and SetCssClass, and
 * each PopulateCssClassesList override appends its slot names after the base class's names. The
 * editor set also seeds a default for the checked check-column icon from the Bootstrap icon table.
 * The command-column set derives from the column set, exposes Cell as another name for DataCell,
 * and hides DataCell and EditCell from designers.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI.WebControls;
using DevExpress.Web.Internal;
using DevExpress.Web.Bootstrap.Internal;
using System.Web.UI;

namespace DevExpress.Web.Bootstrap {
	public class BootstrapGridViewEditorCssClasses : BootstrapGridEditorCssClasses {
		public BootstrapGridViewEditorCssClasses(ASPxWebControl control) : base(control) { }
		[LocalizableAttribute(false), NotifyParentPropertyAttribute(true), AutoFormatEnableAttribute, DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewEditorCssClassesIconCheckColumnChecked"), DefaultValueAttribute("")]
		public string IconCheckColumnChecked {
			get { return GetCssClass("IconCheckColumnChecked"); }
			set { SetCssClass("IconCheckColumnChecked", value); }
		}
		[LocalizableAttribute(false), NotifyParentPropertyAttribute(true), AutoFormatEnableAttribute, DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewEditorCssClassesIconCheckColumnUnchecked"), DefaultValueAttribute("")]
		public string IconCheckColumnUnchecked {
			get { return GetCssClass("IconCheckColumnUnchecked"); }
			set { SetCssClass("IconCheckColumnUnchecked", value); }
		}
		[LocalizableAttribute(false), NotifyParentPropertyAttribute(true), AutoFormatEnableAttribute, DefaultValueAttribute("")]
		public string IconCheckColumnIndeterminate {
			get { return GetCssClass("IconCheckColumnIndeterminate"); }
			set { SetCssClass("IconCheckColumnIndeterminate", value); }
		}
		/// <summary>
		/// Calls the base first so inherited names stay in the list, then appends the three icon
		/// slot names; these strings must match the keys the properties above pass to GetCssClass
		/// and SetCssClass, because both sides address the same slot by name.
		/// </summary>
		protected override void PopulateCssClassesList(List<string> list) {
			base.PopulateCssClassesList(list);
			list.AddRange(new List<string>() {
				"IconCheckColumnChecked",
				"IconCheckColumnUnchecked",
				"IconCheckColumnIndeterminate"
			});
		}
		/// <summary>
		/// Only the checked icon gets a default here, taken from the Bootstrap Check icon;
		/// unchecked and indeterminate start with none. Dictionary.Add throws on a duplicate key,
		/// so this fails if the base call has already added this key.
		/// </summary>
		protected override void PopulateDefaultCssClasses(Dictionary<string, string> cssClasses) {
			base.PopulateDefaultCssClasses(cssClasses);
			cssClasses.Add("IconCheckColumnChecked", Internal.BootstrapIconCssClasses.GetCssClass(BootstrapIcon.Check));
		}
	}

	/// <summary>
	/// Adds nothing to its base beyond requiring a BootstrapGridView owner in the constructor; the
	/// form layout set below follows the same pattern.
	/// </summary>
	public class BootstrapGridViewPagerCssClasses : BootstrapGridPagerCssClasses {
		public BootstrapGridViewPagerCssClasses(BootstrapGridView grid) : base(grid) { }
	}

	public class BootstrapGridViewFormLayoutCssClasses : BootstrapGridFormLayoutCssClasses {
		public BootstrapGridViewFormLayoutCssClasses(BootstrapGridView grid) : base(grid) { }
	}

	public class BootstrapGridViewColumnCssClasses : BootstrapCssClasses {
		/// <summary>
		/// The base receives column.Grid rather than the column itself, so the class set is tied to
		/// the grid the column belongs to at construction.
		/// </summary>
		public BootstrapGridViewColumnCssClasses(GridViewColumn column) : base(column.Grid) { }
		[LocalizableAttribute(false), NotifyParentPropertyAttribute(true), AutoFormatEnableAttribute, DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewColumnCssClassesDataCell"), DefaultValueAttribute("")]
		public string DataCell {
			get { return GetCssClass("DataCell"); }
			set { SetCssClass("DataCell", value); }
		}
		[LocalizableAttribute(false), NotifyParentPropertyAttribute(true), AutoFormatEnableAttribute, DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewColumnCssClassesEditCell"), DefaultValueAttribute("")]
		public string EditCell {
			get { return GetCssClass("EditCell"); }
			set { SetCssClass("EditCell", value); }
		}
		[LocalizableAttribute(false), NotifyParentPropertyAttribute(true), AutoFormatEnableAttribute, DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewColumnCssClassesHeaderCell"), DefaultValueAttribute("")]
		public string HeaderCell {
			get { return GetCssClass("HeaderCell"); }
			set { SetCssClass("HeaderCell", value); }
		}
		[LocalizableAttribute(false), NotifyParentPropertyAttribute(true), AutoFormatEnableAttribute, DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewColumnCssClassesFilterCell"), DefaultValueAttribute("")]
		public string FilterCell {
			get { return GetCssClass("FilterCell"); }
			set { SetCssClass("FilterCell", value); }
		}
		[LocalizableAttribute(false), NotifyParentPropertyAttribute(true), AutoFormatEnableAttribute, DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewColumnCssClassesFooterCell"), DefaultValueAttribute("")]
		public string FooterCell {
			get { return GetCssClass("FooterCell"); }
			set { SetCssClass("FooterCell", value); }
		}
		[LocalizableAttribute(false), NotifyParentPropertyAttribute(true), AutoFormatEnableAttribute, DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewColumnCssClassesGroupFooterCell"), DefaultValueAttribute("")]
		public string GroupFooterCell {
			get { return GetCssClass("GroupFooterCell"); }
			set { SetCssClass("GroupFooterCell", value); }
		}

		/// <summary>
		/// Re-declared with new only to hide Control from designers, IntelliSense and
		/// serialization; reads and writes still go straight to the base.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public new string Control {
			get { return base.Control; }
			set { base.Control = value; }
		}

		/// <summary>
		/// Adds the six cell slot names after the base names, in the same order as the properties
		/// above.
		/// </summary>
		protected override void PopulateCssClassesList(List<string> list) {
			base.PopulateCssClassesList(list);
			list.AddRange(new List<string>() {
				"DataCell",
				"EditCell",
				"HeaderCell",
				"FilterCell",
				"FooterCell",
				"GroupFooterCell"
			});
		}

	}
	/// <summary>
	/// Inherits all six column cell slots. Data and edit cells are reachable only through the Cell
	/// alias or by code that knows the hidden names.
	/// </summary>
	public class BootstrapGridViewCommandColumnCssClasses : BootstrapGridViewColumnCssClasses {
		public BootstrapGridViewCommandColumnCssClasses(GridViewColumn column) : base(column) { }
		[LocalizableAttribute(false), NotifyParentPropertyAttribute(true), AutoFormatEnableAttribute, DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewCommandColumnCssClassesCell"), DefaultValueAttribute("")]
		public string Cell {
			// Cell is an alias and stores nothing of its own. Reading or writing it goes to the
			// DataCell slot, so setting Cell and then DataCell keeps only the later value.
			get { return DataCell; }
			set { DataCell = value; }
		}
		/// <summary>
		/// DataCell and EditCell are hidden with new, but they still forward to the base, so their
		/// slots remain in the list and keep working.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public new string DataCell {
			get { return base.DataCell; }
			set { base.DataCell = value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public new string EditCell {
			get { return base.EditCell; }
			set { base.EditCell = value; }
		}
	}
}
