/*
 * Defines the Bootstrap grid's data column and the settings objects it owns. The column and its
 * header filter settings override factory methods so that they return Bootstrap variants. Their
 * retyped properties then cast the base objects back to those variants, so each factory and its
 * cast must stay in step or the getter throws an InvalidCastException. Many inherited style and
 * layout members are re-declared only to hide them from designers, IntelliSense and serialization,
 * with reads and writes passed to the base. A column collection, a command column custom button
 * and the badge text hook complete the Bootstrap column model.
 */
using System;
using System.Collections.Generic;
using DevExpress.Web;
using System.ComponentModel;
using DevExpress.Web.Internal;
using DevExpress.Utils;
using System.Collections;
using System.Drawing.Design;
using System.Web.UI;
using DevExpress.Web.Resources;
using System.Web.UI.WebControls;
using DevExpress.Web.Bootstrap.Internal;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// Keeps cell merging, text ellipsis and filter-control visibility usable from code, but hides
	/// them from design-time tools and markup serialization; each passes straight through to the
	/// base.
	/// </summary>
	public class BootstrapGridViewDataColumnSettings : GridViewDataColumnSettings {
		protected internal BootstrapGridViewDataColumnSettings(GridDataColumnAdapter columnAdapter) : base(columnAdapter) { }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public new DefaultBoolean AllowCellMerge {
			get { return base.AllowCellMerge; }
			set { base.AllowCellMerge = value; }
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public new DefaultBoolean AllowEllipsisInText {
			get { return base.AllowEllipsisInText; }
			set { base.AllowEllipsisInText = value; }
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new DefaultBoolean ShowInFilterControl {
			get { return base.ShowInFilterControl; }
			set { base.ShowInFilterControl = value; }
		}
	}
	/// <summary>
	/// The two date range properties below cast base objects to Bootstrap types. The casts hold
	/// only because CreateCalendarSettings and CreateDateRangePickerSettings return those types.
	/// </summary>
	public class BootstrapGridViewDataColumnHeaderFilterSettings : GridViewDataColumnHeaderFilterSettings {
		protected internal BootstrapGridViewDataColumnHeaderFilterSettings(GridDataColumnAdapter columnAdapter) : base(columnAdapter) { }
		[NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content), AutoFormatDisable]
		public new BootstrapGridViewColumnDateRangeCalendarSettings DateRangeCalendarSettings {
			get { return (BootstrapGridViewColumnDateRangeCalendarSettings)base.DateRangeCalendarSettings; }
		}
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true), AutoFormatDisable]
		public new BootstrapGridViewColumnDateRangePickerSettings DateRangePickerSettings {
			get { return (BootstrapGridViewColumnDateRangePickerSettings)base.DateRangePickerSettings; }
		}

		protected override GridColumnDateRangeCalendarSettings CreateCalendarSettings() {
			return new BootstrapGridViewColumnDateRangeCalendarSettings();
		}
		protected override GridColumnDateRangePickerSettings CreateDateRangePickerSettings() {
			return new BootstrapGridViewColumnDateRangePickerSettings();
		}

		/// <summary>
		/// The list box search UI settings stay reachable from code but are hidden from tools and
		/// not serialized.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public new GridHeaderFilterListBoxSearchUISettings ListBoxSearchUISettings {
			get { return base.ListBoxSearchUISettings; }
		}
	}
	/// <summary>
	/// Picker settings whose CreateProperties returns BootstrapDateEditProperties, and whose
	/// FastNavProperties casts the base object to the Bootstrap fast-nav type.
	/// </summary>
	public class BootstrapGridViewColumnDateRangePickerSettings : GridViewColumnDateRangePickerSettings {
		public BootstrapGridViewColumnDateRangePickerSettings() {}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content), AutoFormatDisable, PersistenceMode(PersistenceMode.InnerProperty), NotifyParentProperty(true)]
		public new BootstrapCalendarFastNavProperties FastNavProperties {
			get { return (BootstrapCalendarFastNavProperties)base.FastNavProperties; }
		}
		protected override DateEditProperties CreateProperties() {
			return new BootstrapDateEditProperties();
		}
	}
	/// <summary>
	/// Calendar counterpart of the picker settings above: CreateProperties returns
	/// BootstrapCalendarProperties, and FastNavProperties is cast to the Bootstrap fast-nav type.
	/// </summary>
	public class BootstrapGridViewColumnDateRangeCalendarSettings : GridViewColumnDateRangeCalendarSettings {
		public BootstrapGridViewColumnDateRangeCalendarSettings() { }
		[NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), AutoFormatDisable]
		public new BootstrapCalendarFastNavProperties FastNavProperties {
			get { return (BootstrapCalendarFastNavProperties)base.FastNavProperties; }
		}
		protected override CalendarProperties CreateProperties() {
			return new BootstrapCalendarProperties();
		}
	}
	/// <summary>
	/// GetKnownType names the Bootstrap column interface as the known item type. Grid casts the
	/// base owner to BootstrapGridView, so the owner must be that type or null.
	/// </summary>
	public class BootstrapGridViewColumnCollection : GridViewColumnCollection {
		public BootstrapGridViewColumnCollection(IWebControlObject webControlObject) : base(webControlObject) { }
		[Browsable(false)]
		public virtual BootstrapGridView Grid { get { return (BootstrapGridView)base.Grid; } }
		protected override Type GetKnownType() {
			return typeof(DevExpress.Web.Bootstrap.Internal.IBootstrapGridViewColumn);
		}
	}
	/// <summary>
	/// Adds horizontal alignment, a header badge and CSS classes to the data column. It also
	/// supplies Bootstrap settings objects through the factory overrides near the end of the class.
	/// </summary>
	public class BootstrapGridViewDataColumn : GridViewDataColumn, DevExpress.Web.Bootstrap.Internal.IBootstrapGridViewColumn, IBSBadgeOwner {
		public BootstrapGridViewDataColumn() {}
		public BootstrapGridViewDataColumn(string fieldName) : base(fieldName) { }
		public BootstrapGridViewDataColumn(string fieldName, string caption) : base(fieldName, caption) { }

		#region HorizontalAlign
		[DefaultValue(HorizontalAlign.NotSet), AutoFormatEnable, Category("Layout")]
		public HorizontalAlign HorizontalAlign {
			// Stored in the property bag; reads return NotSet until a value is set, and NotSet is
			// also the value left out of markup.
			get { return (HorizontalAlign)GetEnumProperty("HorizontalAlign", HorizontalAlign.NotSet); }
			set { SetEnumProperty("HorizontalAlign", HorizontalAlign.NotSet, value); }
		}
		#endregion

		/// <summary>
		/// Created on the first read of HeaderBadge with this column, an IBSBadgeOwner, passed as
		/// the badge's owner.
		/// </summary>
		private BootstrapBadgeProperties badge;
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content), PersistenceMode(PersistenceMode.InnerProperty), AutoFormatEnable, Category("Appearance"), DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewDataColumnHeaderBadge")]
		public BootstrapBadgeProperties HeaderBadge {
			get {
				if(badge == null) {
					badge = new BootstrapBadgeProperties(this);
				}
				return badge;
			}
		}

		/// <summary>
		/// Created on the first read with this column as owner. Assign reads CssClasses on both
		/// columns, so copying a column creates it on each.
		/// </summary>
		private BootstrapGridViewColumnCssClasses cssClasses;
		[Category("Appearance"), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewDataColumnCssClasses"), AutoFormatEnable]
		public virtual BootstrapGridViewColumnCssClasses CssClasses {
			get {
				if(cssClasses == null) {
					cssClasses = new BootstrapGridViewColumnCssClasses(this);
				}
				return cssClasses;
			}
		}

		[Category("Behavior"), PersistenceMode(PersistenceMode.InnerProperty), NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewDataColumnSettings")]
		public new BootstrapGridViewDataColumnSettings Settings {
			// The cast relies on CreateSettings producing BootstrapGridViewDataColumnSettings.
			get { return (BootstrapGridViewDataColumnSettings)base.Settings; }
		}
		[PersistenceMode(PersistenceMode.InnerProperty), NotifyParentProperty(true), Category("Behavior"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new BootstrapGridViewDataColumnHeaderFilterSettings SettingsHeaderFilter {
			get { return (BootstrapGridViewDataColumnHeaderFilterSettings)base.SettingsHeaderFilter; }
		}
		/// <summary>
		/// Returns the base EditFormSettings object, which CreateEditFormSettings below makes a
		/// BootstrapGridColumnEditFormSettings, so the cast holds.
		/// </summary>
		[Category("Behavior"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true), DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewDataColumnSettingsEditForm"), PersistenceMode(PersistenceMode.InnerProperty)]
		public new BootstrapGridColumnEditFormSettings SettingsEditForm { get { return (BootstrapGridColumnEditFormSettings)base.EditFormSettings; } }
		/// <summary>
		/// A visible name for the base ShowInCustomizationForm; it and the hidden
		/// ShowInCustomizationForm below read and write the same value, so they never differ.
		/// </summary>
		[DefaultValue(true), AutoFormatDisable, Category("Behavior"), NotifyParentProperty(true)]
		public bool ShowInCustomizationDialog {
			get { return base.ShowInCustomizationForm; }
			set { base.ShowInCustomizationForm = value; }
		}

		/// <summary>
		/// From here, inherited style, width, span and band members are hidden from designers and
		/// not serialized; each returns or sets the base value unchanged.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public new GridViewCellStyle BatchEditModifiedCellStyle { get { return base.BatchEditModifiedCellStyle; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public override GridViewHeaderStyle HeaderStyle { get { return base.HeaderStyle; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override GridViewCellStyle CellStyle { get { return base.CellStyle; } }

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new GridViewEditCellStyle EditCellStyle { get { return base.EditCellStyle; } }
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new GridViewEditFormCaptionStyle EditFormCaptionStyle { get { return base.EditFormCaptionStyle; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public new GridViewFilterCellStyle FilterCellStyle { get { return base.FilterCellStyle; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public new GridViewFooterStyle FooterCellStyle { get { return base.FooterCellStyle; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public new GridViewGroupFooterStyle GroupFooterCellStyle { get { return base.GroupFooterCellStyle; } }
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override GridViewExportAppearance ExportCellStyle { get { return base.ExportCellStyle; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public new GridViewColumnFixedStyle FixedStyle {
			get { return base.FixedStyle; }
			set { base.FixedStyle = value; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new bool ShowInCustomizationForm {
			get { return base.ShowInCustomizationForm; }
			set { base.ShowInCustomizationForm = value; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new bool ShowInFilterControl { get { return base.ShowInFilterControl; } }
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new GridViewColumnCollection Columns { get { return base.Columns; } }
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new GridColumnEditFormSettings EditFormSettings { get { return base.EditFormSettings; } }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public new int MinWidth {
			get { return base.MinWidth; }
			set { base.MinWidth = value; }
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new int CellRowSpan {
			get { return base.CellRowSpan; }
			set { base.CellRowSpan = value; }
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public new GridViewColumn ParentBand { get { return base.ParentBand; } }
		/// <summary>
		/// Casting a null base Grid yields null, which is the case ProcessBadgeText checks for.
		/// </summary>
		[Browsable(false)]
		public virtual BootstrapGridView Grid { get { return (BootstrapGridView)base.Grid; } }
		protected override GridColumnEditFormSettings CreateEditFormSettings() {
			return new BootstrapGridColumnEditFormSettings(this);
		}
		/// <summary>
		/// Returns a factory, not an instance; it takes the column adapter and builds the Bootstrap
		/// settings that the Settings getter casts to.
		/// </summary>
		protected override Func<GridDataColumnAdapter, GridDataColumnSettings> CreateSettings() {
			return (a) => new BootstrapGridViewDataColumnSettings(a);
		}
		protected override Func<GridDataColumnAdapter, GridDataColumnHeaderFilterSettings> CreateSettingsHeaderFilter() {
			return (a) => new BootstrapGridViewDataColumnHeaderFilterSettings(a);
		}
		/// <summary>
		/// Outside design mode this returns null and no edit properties are created. In design mode
		/// it returns a Bootstrap text box properties object built with a null owner.
		/// </summary>
		protected override EditPropertiesBase CreateEditProperties() {
			if(!this.IsDesignMode()) return null;
			return new BootstrapTextBoxProperties(null);
		}
		/// <summary>
		/// Returns null in place of a design-time item list.
		/// </summary>
		protected override IList GetDesignTimeItems() { return null; }
		
		/// <summary>
		/// Base state is copied first. Alignment, CSS classes and the badge are copied only when
		/// the source is also a BootstrapGridViewDataColumn, so assigning from a plain
		/// GridViewDataColumn leaves them as they were.
		/// </summary>
		public override void Assign(CollectionItem source) {
			base.Assign(source);
			BootstrapGridViewDataColumn origin = source as BootstrapGridViewDataColumn;
			if(origin != null) {
				HorizontalAlign = origin.HorizontalAlign;
				CssClasses.Assign(origin.CssClasses);
				HeaderBadge.Assign(origin.HeaderBadge);
			}
		}
		/// <summary>
		/// With no grid, the text comes back unchanged, so "&lt;b&gt;" stays "&lt;b&gt;". Once the
		/// column is in a grid, the grid HTML-encodes the text.
		/// </summary>
		string IBSBadgeOwner.ProcessBadgeText(string text) {
			if(Grid == null) return text;
			return Grid.HtmlEncode(text);
		}

	}
	/// <summary>
	/// Hides the image and style objects but exposes one string from each. IconCssClass maps to the
	/// image sprite CSS class, and CssClass maps to the button style CSS class.
	/// </summary>
	public class BootstrapGridViewCommandColumnCustomButton : GridViewCommandColumnCustomButton {
		public BootstrapGridViewCommandColumnCustomButton() {
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new ImageProperties Image { get { return base.Image; } }
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ButtonControlStyles Styles {
			get { return base.Styles; }
		}
		[DefaultValue(""), Localizable(false), NotifyParentProperty(true), DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewCommandColumnCustomButtonIconCssClass"), AutoFormatDisable]
		public string IconCssClass {
			get { return this.Image.SpriteProperties.CssClass; }
			set { this.Image.SpriteProperties.CssClass = value; }
		}
		[AutoFormatDisable, NotifyParentProperty(true), DefaultValue(""), Localizable(false)]
		public string CssClass {
			get { return this.Styles.Style.CssClass; }
			set { this.Styles.Style.CssClass = value; }
		}
		/// <summary>
		/// Returns the base Text directly rather than the base GetText result, so the button shows
		/// only what Text holds.
		/// </summary>
		protected internal override string GetText() {
			return base.Text;
		}
	}
}
