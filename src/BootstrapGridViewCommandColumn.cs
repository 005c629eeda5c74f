/*
 * Extends the framework grid's command column for the Bootstrap grid, and gives it a custom button
 * collection typed for Bootstrap buttons. Alignment is kept in the column's property state through
 * the enum getters and setters. The header badge and CSS classes are built on first use and joined
 * to the base view state objects, so they are saved and restored with the column. Assign and the
 * explicit interface members let the grid copy the column and read its classes and badge text
 * without knowing the Bootstrap type.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// Command column of the Bootstrap grid: adds alignment, a header badge and CSS classes, and
	/// holds Bootstrap custom buttons.
	/// </summary>
	public class BootstrapGridViewCommandColumn : GridViewCommandColumn, IBootstrapGridViewColumn, IBSBadgeOwner {
		/// <summary>
		/// Null until HeaderBadge is first read; the getter creates it with this column as owner.
		/// </summary>
		BootstrapBadgeProperties badge;
		/// <summary>
		/// Null until CssClasses is first read; the getter creates it with this column as owner.
		/// </summary>
		BootstrapGridViewCommandColumnCssClasses cssClasses;
		public BootstrapGridViewCommandColumn() { }
		public BootstrapGridViewCommandColumn(string caption) : base(caption) { }

		[DefaultValue(HorizontalAlign.NotSet), AutoFormatEnable, Category("Layout")]
		public HorizontalAlign HorizontalAlign {
			// NotSet leaves alignment to the grid's own styling.
			get { return (HorizontalAlign)GetEnumProperty("HorizontalAlign", HorizontalAlign.NotSet); }
			set { SetEnumProperty("HorizontalAlign", HorizontalAlign.NotSet, value); }
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content), PersistenceMode(PersistenceMode.InnerProperty), AutoFormatEnable, Category("Appearance")]
		public BootstrapBadgeProperties HeaderBadge {
			get {
				// Reading the property is enough to create the badge, so callers never see null.
				if(badge == null)
					badge = new BootstrapBadgeProperties(this);
				return badge;
			}
		}
		[Category("Appearance"), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), AutoFormatEnable]
		public virtual BootstrapGridViewCommandColumnCssClasses CssClasses {
			get {
				if(cssClasses == null)
					cssClasses = new BootstrapGridViewCommandColumnCssClasses(this);
				return cssClasses;
			}
		}
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), AutoFormatDisable, Category("Buttons")]
		public new BootstrapGridViewCommandColumnCustomButtonCollection CustomButtons {
			// The cast holds because CreateCustomButtonCollection builds the Bootstrap collection.
			get { return (BootstrapGridViewCommandColumnCustomButtonCollection)base.CustomButtons; }
		}
		[Browsable(false)]
		public virtual BootstrapGridView Grid { get { return (BootstrapGridView)base.Grid; } }
		/// <summary>
		/// The base class calls this to build its button collection, which makes the cast in
		/// CustomButtons hold.
		/// </summary>
		protected override GridViewCommandColumnCustomButtonCollection CreateCustomButtonCollection() {
			return new BootstrapGridViewCommandColumnCustomButtonCollection(this);
		}
		/// <summary>
		/// Base values are copied first; alignment, CSS classes and badge are copied only from
		/// another BootstrapGridViewCommandColumn.
		/// </summary>
		public override void Assign(CollectionItem source) {
			base.Assign(source);
			BootstrapGridViewCommandColumn origin = source as BootstrapGridViewCommandColumn;
			// For a plain command column the Bootstrap alignment, classes and badge keep their
			// current values.
			if(origin != null) {
				HorizontalAlign = origin.HorizontalAlign;
				CssClasses.Assign(origin.CssClasses);
				HeaderBadge.Assign(origin.HeaderBadge);
			}
		}
		protected override IStateManager[] GetStateManagedObjects() {
			// Reading HeaderBadge and CssClasses here creates them if needed, so both always take
			// part in view state tracking after the base objects.
			return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), new IStateManager[] { HeaderBadge, CssClasses });
		}
		/// <summary>
		/// Lets the grid read the command column's classes through the common column interface.
		/// </summary>
		BootstrapGridViewColumnCssClasses IBootstrapGridViewColumn.CssClasses { get { return CssClasses; } }
		string IBSBadgeOwner.ProcessBadgeText(string text) {
			// A column not yet in a grid returns the badge text unchanged; once in a grid, the
			// text is HTML-encoded by it.
			if(Grid == null) return text;
			return Grid.HtmlEncode(text);
		}
	}
	/// <summary>
	/// The custom buttons of a Bootstrap command column; only Bootstrap custom buttons are known.
	/// </summary>
	public class BootstrapGridViewCommandColumnCustomButtonCollection : GridViewCommandColumnCustomButtonCollection {
		public BootstrapGridViewCommandColumnCustomButtonCollection(BootstrapGridViewCommandColumn column) : base() {
			Column = column;
		}
		protected internal BootstrapGridViewCommandColumn Column { get; private set; }
		/// <summary>
		/// The cast holds because GetKnownType restricts items to the Bootstrap custom button.
		/// </summary>
		public new BootstrapGridViewCommandColumnCustomButton this[int index] { get { return (BootstrapGridViewCommandColumnCustomButton)GetItem(index); } }
		/// <summary>
		/// Looks the button up by its ID; the base lookup's result is cast to the Bootstrap button
		/// type.
		/// </summary>
		public new BootstrapGridViewCommandColumnCustomButton this[string id] { get { return (BootstrapGridViewCommandColumnCustomButton)base[id]; } }
		protected override Type GetKnownType() {
			return typeof(BootstrapGridViewCommandColumnCustomButton);
		}
	}
}
