/*
 * Wraps the base list box editor as a Bootstrap-styled control. It hides most of the inherited
 * appearance, style and image members from the designer, IntelliSense and serialization, and
 * exposes Bootstrap replacements instead: CSS class settings, caption settings, validation
 * settings and typed item and field collections. Rendering goes through a single child control,
 * BootstrapListBoxControl, created in CreateControlHierarchy. Stylesheets and client scripts are
 * swapped for the Bootstrap ones. The client object receives the row count, loading panel settings
 * and CSS classes rather than state styles. CssClasses is merged into the view-state managed
 * objects so its values persist alongside the base state.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Collections;
using System.Collections.Generic;
using DevExpress.Web;
using DevExpress.Web.Internal;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Design;
using System.Drawing.Design;
using System.Drawing;
using System.Security.Permissions;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Bootstrap;

namespace DevExpress.Web.Bootstrap {
	#region BootstrapListBox
	/// <summary>
	/// The attributes put the control in the toolbox, link its design-time designer and license
	/// provider, and place it on a named toolbox tab; the class also implements the simple-render
	/// and Bootstrap CSS-class-owner interfaces.
	/// </summary>
	[
	DXWebToolboxItem(true),
	Designer("DevExpress.Web.Bootstrap.Design.BootstrapListBoxDesigner, DevExpress.Web.Bootstrap.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a"),
	LicenseProvider(typeof(BootstrapLicenseProvider)),
	ToolboxTabName("DX.17.2: Bootstrap Controls")
	]
	public class BootstrapListBox : ASPxListBox, ISimpleRenderControl, IBootstrapEditorCssClassesOwner {
		/// <summary>
		/// The embedded client script resource, registered in RegisterEditorIncludeScripts only
		/// after the base editor scripts and the Bootstrap base scripts.
		/// </summary>
		protected internal const string BSListEditScriptResourceName = "DevExpress.Web.Bootstrap.Scripts.ListEdit.js";

		/// <summary>
		/// Backing field for CssClasses, created on first access rather than in the constructors.
		/// </summary>
		private BootstrapListEditCssClasses cssClasses;

		/// <summary>
		/// The parameterless constructor is the one used on pages, and it validates the license on
		/// construction.
		/// </summary>
		public BootstrapListBox() {
			LicenseUtils.ValidateLicense(typeof(BootstrapListBox));
		}

		/// <summary>
		/// Used when the list box is built by an owner control with shared properties; no license
		/// check happens here.
		/// </summary>
		public BootstrapListBox(ASPxWebControl ownerControl, ListBoxProperties properties)
			: base(ownerControl, properties) {
		}

		/// <summary>
		/// Makes license validation in the base class use this Bootstrap type.
		/// </summary>
		protected override Type GetLicenseType() {
			return typeof(BootstrapListBox);
		}

		#region CssClasses
		[Category("Appearance")]
		[DevExpressWebBootstrapLocalizedDescription("BootstrapListBoxCssClasses")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[AutoFormatEnable]
		public virtual BootstrapListEditCssClasses CssClasses {
			get {
				// Lazy creation passes this control as owner. GetStateManagedObjects also reads
				// CssClasses, so the object exists whenever state is saved or loaded.
				if(cssClasses == null) {
					cssClasses = new BootstrapListEditCssClasses(this);
				}
				return cssClasses;
			}
		}
		#endregion

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		DevExpressWebBootstrapLocalizedDescription("BootstrapListBoxItems"),
		Category("Misc"), AutoFormatDisable,
		Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(System.Drawing.Design.UITypeEditor)),
		PersistenceMode(PersistenceMode.InnerProperty),
		MergableProperty(false)]
		public new BootstrapListEditItemCollection Items {
			// Re-types the inherited item collection. The explicit cast throws
			// InvalidCastException unless the base collection was actually created as a
			// BootstrapListEditItemCollection.
			get { return (BootstrapListEditItemCollection)base.Items; }
		}

		#region Columns
		[
		AutoFormatDisable,
		Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(System.Drawing.Design.UITypeEditor)),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Category("Misc"),
		MergableProperty(false),
		PersistenceMode(PersistenceMode.InnerProperty)
		]
		public new BootstrapListBoxFieldCollection Fields {
			// Returns the same collection as the hidden Columns property, cast to the Bootstrap
			// field collection type, so Fields and Columns always hold the same entries.
			get { return (BootstrapListBoxFieldCollection)Columns; }
		}
		#endregion

		#region IconCssClassField
		[
		DefaultValue(""), Themeable(false), Category("Data"), Localizable(false),
		TypeConverter(typeof(System.Web.UI.Design.DataSourceViewSchemaConverter)),
		AutoFormatDisable
		]
		public string IconCssClassField {
			// IconCssClassField has no storage of its own and reads and writes ImageUrlField.
			// Setting IconCssClassField to "icon" therefore makes ImageUrlField return "icon" as
			// well.
			get { return ImageUrlField; }
			set { ImageUrlField = value; }
		}
		#endregion

		/// <summary>
		/// Redeclared with a default of 5. ValidateProperties compares it against CallbackPageSize,
		/// and it is sent to the client only when the control is stand-alone.
		/// </summary>
		[Category("Layout"), DefaultValue(5), DevExpressWebBootstrapLocalizedDescription("BootstrapListBoxRows"), AutoFormatDisable]
		public new int Rows {
			get { return base.Rows; }
			set { base.Rows = value; }
		}

		#region NonUseDataSecurityMode
		/// <summary>
		/// Marked obsolete with the error flag set, so any compiled use is rejected;
		/// AllowCustomValues is the replacement. The accessors still forward to the base property.
		/// </summary>
		[DefaultValue(DataSecurityMode.Strict),
		NotifyParentProperty(true), Themeable(false), Category("Behavior"),
		AutoFormatDisable,
		Browsable(false),
		EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Obsolete("This property is now obsolete. Use the AllowCustomValues property instead. Refer to http://www.vendor.example/bcid=BC4140 to learn more.", true)]
		public new DataSecurityMode DataSecurityMode {
			get { return base.DataSecurityMode; }
			set { base.DataSecurityMode = value; }
		}
		#endregion

		#region AllowCustomValues
		[DefaultValue(false)]
		[AutoFormatDisable]
		[Category("Behavior"), Localizable(false)]
		public bool AllowCustomValues {
			// The getter is true only when the properties' DataSecurityMode is Default: Default
			// gives true, Strict gives false. The setter acts only when Properties is a
			// BootstrapListBoxProperties; for any other properties type the assigned value is
			// silently ignored.
			get { return Properties.DataSecurityMode == DataSecurityMode.Default; }
			set {
				var properties = Properties as BootstrapListBoxProperties;
				if(properties != null)
					properties.AllowCustomValues = value;
			}
		}
		#endregion

		/// <summary>
		/// Redeclared only to attach Bootstrap metadata. The client-side default for
		/// synchronization is set separately by GetClientSyncEnabledDefaultValue.
		/// </summary>
		[DefaultValue(DefaultBoolean.Default),
		AutoFormatDisable,
		DevExpressWebBootstrapLocalizedDescription("BootstrapListBoxEnableSynchronization"),
		Themeable(false), NotifyParentProperty(true), Category("Behavior")]
		public new DefaultBoolean EnableSynchronization {
			get { return base.EnableSynchronization; }
			set { base.EnableSynchronization = value; }
		}

		#region Not Supported members
		/// <summary>
		/// Every member in this region is hidden from the property grid, IntelliSense and
		/// serialization, but still forwards to the base. Values set from code are therefore
		/// stored, even though the Bootstrap rendering path is not shown to use them.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public override string Theme {
			get { return base.Theme; }
			set { base.Theme = value; }
		}

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string CssFilePath {
			get { return base.CssFilePath; }
			set { base.CssFilePath = value; }
		}

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string CssPostfix {
			get { return base.CssPostfix; }
			set { base.CssPostfix = value; }
		}

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override System.Drawing.Color BackColor {
			get { return base.BackColor; }
			set { base.BackColor = value; }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public override BackgroundImage BackgroundImage {
			get { return base.BackgroundImage; }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public override BorderWrapper Border {
			get { return base.Border; }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public override Border BorderBottom {
			get { return base.BorderBottom; }
		}

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Border BorderLeft {
			get { return base.BorderLeft; }
		}

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Border BorderRight {
			get { return base.BorderRight; }
		}

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Border BorderTop {
			get { return base.BorderTop; }
		}

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override System.Drawing.Color BorderColor {
			get { return base.BorderColor; }
			set { base.BorderColor = value; }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public override System.Web.UI.WebControls.BorderStyle BorderStyle {
			get { return base.BorderStyle; }
			set { base.BorderStyle = value; }
		}

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override System.Web.UI.WebControls.Unit BorderWidth {
			get { return base.BorderWidth; }
			set { base.BorderWidth = value; }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public override System.Web.UI.WebControls.FontInfo Font {
			get { return base.Font; }
		}

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override System.Drawing.Color ForeColor {
			get { return base.ForeColor; }
			set { base.ForeColor = value; }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Localizable(false)]
		public override string CssClass {
			get { return base.CssClass; }
			set { base.CssClass = value; }
		}

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string Cursor {
			get { return base.Cursor; }
			set { base.Cursor = value; }
		}

		/// <summary>
		/// Read-only style objects are hidden here; styling is expected to come through CssClasses.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public override DisabledStyle DisabledStyle {
			get { return base.DisabledStyle; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new EditorCaptionCellStyle CaptionCellStyle {
			get { return base.CaptionCellStyle; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new EditorCaptionStyle CaptionStyle {
			get { return base.CaptionStyle; }
		}

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override bool EnableFocusedStyle {
			get { return base.EnableFocusedStyle; }
			set { base.EnableFocusedStyle = value; }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public override EditorDecorationStyle FocusedStyle {
			get { return base.FocusedStyle; }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new string ImageFolder {
			get { return base.ImageFolder; }
			set { base.ImageFolder = value; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new EditorDecorationStyle InvalidStyle {
			get { return base.InvalidStyle; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new ReadOnlyStyle ReadOnlyStyle {
			get { return base.ReadOnlyStyle; }
		}

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new bool AccessibilityCompliant {
			get { return base.AccessibilityCompliant; }
			set { base.AccessibilityCompliant = value; }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new DevExpress.Utils.DefaultBoolean RightToLeft {
			get { return base.RightToLeft; }
			set { base.RightToLeft = value; }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new EditorRootStyle RootStyle {
			get { return base.RootStyle; }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new string SpriteCssFilePath {
			get { return base.SpriteCssFilePath; }
			set { base.SpriteCssFilePath = value; }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new string SpriteImageUrl {
			get { return base.SpriteImageUrl; }
			set { base.SpriteImageUrl = value; }
		}

		/// <summary>
		/// The checkbox images and styles of the base list box are hidden the same way as the other
		/// inherited appearance members.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new InternalCheckBoxImageProperties CheckBoxCheckedImage {
			get { return base.CheckBoxCheckedImage; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new InternalCheckBoxImageProperties CheckBoxUncheckedImage {
			get { return base.CheckBoxUncheckedImage; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new InternalCheckBoxImageProperties CheckBoxGrayedImage {
			get { return base.CheckBoxGrayedImage; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new EditorDecorationStyle CheckBoxFocusedStyle {
			get { return base.CheckBoxFocusedStyle; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new EditorDecorationStyle CheckBoxStyle {
			get { return base.CheckBoxStyle; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new ListBoxItemStyle ItemStyle {
			get { return base.ItemStyle; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new AppearanceStyle SelectAllStyle {
			get { return base.SelectAllStyle; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new AppearanceStyle FilterEditorStyle {
			get { return base.FilterEditorStyle; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new AppearanceStyle FilterStyle {
			get { return base.FilterStyle; }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new LoadingPanelStyle LoadingPanelStyle {
			get { return base.LoadingPanelStyle; }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new ImageProperties LoadingPanelImage {
			get { return base.LoadingPanelImage; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new ImageProperties ItemImage {
			get { return base.ItemImage; }
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new bool NativeCheckBoxes {
			get { return base.NativeCheckBoxes; }
			set { base.NativeCheckBoxes = value; }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new System.Web.UI.WebControls.Unit Height {
			get { return base.Height; }
			set { base.Height = value; }
		}

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new bool Native {
			get { return base.Native; }
			set { base.Native = value; }
		}

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ListBoxColumnCollection Columns {
			get { return base.Columns; }
		}

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new string ImageUrlField {
			// Hidden because IconCssClassField is the public alias that reads and writes this
			// value.
			get { return base.ImageUrlField; }
			set { base.ImageUrlField = value; }
		}

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ImagesBase ParentImages {
			get { return base.ParentImages; }
			set { base.ParentImages = value; }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new StylesBase ParentStyles {
			get { return base.ParentStyles; }
			set { base.ParentStyles = value; }
		}

		/// <summary>
		/// Select-all support and its text are hidden from design-time use but remain settable from
		/// code.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new bool EnableSelectAll {
			get { return base.EnableSelectAll; }
			set { base.EnableSelectAll = value; }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new string SelectAllText {
			get { return base.SelectAllText; }
			set { base.SelectAllText = value; }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new ListBoxFilteringSettings FilteringSettings {
			get { return base.FilteringSettings; }
		}

		/// <summary>
		/// The per-item cell and row preparation events are hidden, though handlers added from code
		/// are still attached to the base events.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new event EventHandler<ListBoxItemTextCellPreparedEventArgs> ItemTextCellPrepared {
			add { base.ItemTextCellPrepared += value; }
			remove { base.ItemTextCellPrepared -= value; }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new event EventHandler<ListBoxItemRowPreparedEventArgs> ItemRowPrepared {
			add { base.ItemRowPrepared += value; }
			remove { base.ItemRowPrepared -= value; }
		}
		#endregion Not Supported members

		[DevExpressWebBootstrapLocalizedDescription("BootstrapListBoxCaptionSettings"),
		Category("Settings"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		AutoFormatEnable,
		PersistenceMode(PersistenceMode.InnerProperty)]
		public BootstrapEditorCaptionSettings CaptionSettings {
			// Checks for the combo-box variant of the properties first. Otherwise it casts to
			// BootstrapListBoxProperties, which throws InvalidCastException if Properties is of
			// neither type.
			get {
				if(Properties is BootstrapComboBoxListBoxProperties)
					return ((BootstrapComboBoxListBoxProperties)Properties).CaptionSettings;
				return ((BootstrapListBoxProperties)Properties).CaptionSettings;
			}
		}

		#region ValidationSettings

		[PersistenceMode(PersistenceMode.InnerProperty),
		Category("Validation"),
		AutoFormatEnable,
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		DevExpressWebBootstrapLocalizedDescription("BootstrapListBoxValidationSettings")]
		public new BootstrapEditorValidationSettings ValidationSettings {
			// Re-types the inherited validation settings; the cast throws unless the base created
			// a BootstrapEditorValidationSettings instance.
			get { return (BootstrapEditorValidationSettings)base.ValidationSettings; }
		}

		#endregion

		#region Captions stuff

		/// <summary>
		/// Raises the base caption lookup to protected internal, so code elsewhere in this assembly
		/// can read the resolved caption.
		/// </summary>
		protected internal string GetActualCaption() {
			return base.GetActualCaption();
		}

		protected internal string GetRequiredMark() {
			// Returns an empty string when the base decides no required mark is shown. Otherwise
			// it returns the mark text from CaptionSettings.
			if(!base.ShowRequiredMark()) return "";
			return CaptionSettings.RequiredMark;
		}

		protected internal string GetOptionalMark() {
			// Mirrors GetRequiredMark for the optional mark: empty when the base hides it, the
			// CaptionSettings text otherwise.
			if(!base.ShowOptionalMark()) return "";
			return CaptionSettings.OptionalMark;
		}

		#endregion

		#region ValidateProperties
		/// <summary>
		/// Replaces the base validation without calling it. The check runs only in callback mode
		/// and compares CallbackPageSize with Rows: with Rows 5, a page size of 10 passes the
		/// greater-or-equal check and a page size of 3 does not.
		/// </summary>
		protected internal override void ValidateProperties() {
			if(EnableCallbackMode)
				CommonUtils.CheckGreaterOrEqual(CallbackPageSize, Rows, "CallbackPageSize", "Rows");
		}
		#endregion

		/// <summary>
		/// Creates BootstrapListBoxProperties, which is the type that AllowCustomValues and
		/// CaptionSettings cast Properties to.
		/// </summary>
		protected override ListBoxProperties CreatePropertiesCore() {
			return new BootstrapListBoxProperties(this);
		}

		/// <summary>
		/// Names the common form designer used at design time.
		/// </summary>
		protected override string GetControlDesignerType() {
			return "DevExpress.Web.Bootstrap.Design.BootstrapListBoxCommonFormDesigner";
		}

		/// <summary>
		/// Registers only the Bootstrap system CSS and does not call the base, so the base editor
		/// stylesheets are not registered.
		/// </summary>
		public override void RegisterStyleSheets() {
			BootstrapRenderUtils.RegisterSystemCss(Page, DesignMode);
		}

		/// <summary>
		/// Include scripts for state are enabled exactly when scripts are enabled for the control.
		/// </summary>
		protected override bool IsStateIncludeScriptEnabled() {
			return IsScriptEnabled();
		}

		/// <summary>
		/// The order matters: the base editor scripts come first, then the Bootstrap base scripts,
		/// then the list box script that builds on both.
		/// </summary>
		public override void RegisterEditorIncludeScripts() {
			base.RegisterEditorIncludeScripts();
			BootstrapRenderUtils.RegisterBaseScripts(Page);
			RegisterIncludeScript(typeof(BootstrapListBox), BSListEditScriptResourceName);
		}

		#region ISimpleRenderControl
		/// <summary>
		/// These divider flags are only stored here; nothing in this class reads them.
		/// </summary>
		protected internal bool TopDividerRequired { get; set; }
		protected internal bool BottomDividerRequired { get; set; }
		/// <summary>
		/// All rendering is delegated to one BootstrapListBoxControl child that receives this list
		/// box.
		/// </summary>
		protected override void CreateControlHierarchy() {
			Controls.Add(new BootstrapListBoxControl(this));
		}

		/// <summary>
		/// Left empty so the base step that prepares the hierarchy does not run against the
		/// Bootstrap child control.
		/// </summary>
		protected override void PrepareControlHierarchy() {
		}
		#endregion

		#region ClientSide

		/// <summary>
		/// Stand-alone means no ParentSkinOwner is set; an owner that supplies skinning makes this
		/// false.
		/// </summary>
		protected internal bool IsStandAlone() {
			return ParentSkinOwner == null;
		}

		/// <summary>
		/// The base properties are collected first. Rows is added only for a stand-alone list box.
		/// Loading panel properties are added only when a loading panel exists and is enabled in
		/// SettingsLoadingPanel. CSS classes are added every time.
		/// </summary>
		protected override void GetCreateClientObjectProperties(IDictionary properties) {
			base.GetCreateClientObjectProperties(properties);
			if(IsStandAlone())
				properties.Add("rows", Rows);
			if(HasLoadingPanel() && SettingsLoadingPanel.Enabled)
				BootstrapRenderUtils.CreateLoadingPanelProperties(properties, SettingsLoadingPanel, HasLoadingDiv());
			properties.Add("cssClasses", CssClasses.GetClientCssClasses());
		}

		/// <summary>
		/// The client-side class that the registered list edit script is expected to provide.
		/// </summary>
		protected override string GetClientObjectClassName() { return "dx.BootstrapClientListBox"; }

		/// <summary>
		/// Empty, so no state-style properties reach the client; client styling comes from the
		/// cssClasses entry instead.
		/// </summary>
		protected override void GetCreateClientObjectStateStyleProperties(IDictionary properties) {
		}

		/// <summary>
		/// Client synchronization is off unless EnableSynchronization turns it on.
		/// </summary>
		protected override bool GetClientSyncEnabledDefaultValue() { return false; }
		#endregion

		#region IStateManager

		/// <summary>
		/// Appends CssClasses to the base state-managed objects so its settings are tracked, saved
		/// and restored with view state; reading CssClasses here creates it if needed.
		/// </summary>
		protected override IStateManager[] GetStateManagedObjects() {
			return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), CssClasses);
		}

		#endregion

		#region IBootstrapEditorCssClassesOwner

		/// <summary>
		/// Explicit interface implementation that returns the same lazily created object as the
		/// public CssClasses property.
		/// </summary>
		BootstrapEditorCssClassesBase IBootstrapEditorCssClassesOwner.CssClasses {
			get { return CssClasses; }
		}

		#endregion

		#region NotSupported IsolationStyle
		/// <summary>
		/// The filter button images are hidden like the other inherited appearance members, though
		/// they stay reachable from code.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new DevExpress.Web.ButtonImageProperties FilterImage {
			get { return base.FilterImage; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new DevExpress.Web.ButtonImageProperties HideFilterImage {
			get { return base.HideFilterImage; }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new DevExpress.Web.ButtonImageProperties HideFilterRtlImage {
			get { return base.HideFilterRtlImage; }
		}
		#endregion
	}
	#endregion
}
