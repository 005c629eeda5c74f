/*
 * Defines the property set for a Bootstrap-styled tag editor, built on the token box's properties.
 * Tag-named members (AllowCustomTags, CaseSensitiveTags, Tags) forward to the inherited token
 * members. Typed getters cast inherited settings objects to Bootstrap types, which works because
 * the protected Create* overrides near the end build those types. A long run of styling, popup and
 * token members is redeclared only to hide it from designers and IntelliSense, while still reading
 * and writing base state. A lazily built SettingsBootstrap object is copied by Assign and joins
 * view-state management, and changing the internal dropdown style also resets the data security
 * mode.
 */
namespace DevExpress.Web.Bootstrap {
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using DevExpress.Utils;
    using DevExpress.Web;
    using DevExpress.Web.Bootstrap.Design;
    using DevExpress.Web.Design;
    using DevExpress.Web.Internal;
    using DevExpress.Web.Bootstrap.Internal;
	using System.Resources;

	/// <summary>
	/// The base class asks the protected Create* overrides below for its sub-objects. Every typed
	/// getter in this class that casts a base member relies on those factories returning the
	/// matching Bootstrap type.
	/// </summary>
	public class BootstrapTagBoxProperties : TokenBoxProperties {
        /// <summary>
        /// Stays null until SettingsBootstrap is first read, and is then created with this object
        /// as its owner.
        /// </summary>
        private BootstrapTagBoxBootstrapSpecificSettings settingsBootstrap;
        public BootstrapTagBoxProperties() {}
        /// <summary>
        /// Hands the owner to the base; CreateValidationSettings later passes the base's Owner to
        /// the validation factory.
        /// </summary>
        public BootstrapTagBoxProperties(IPropertiesOwner owner) : base(owner) {}
		[
		DefaultValue(false), AutoFormatDisable, Localizable(false), NotifyParentProperty(true)
		]
		public bool AllowCustomTags {
			// AllowCustomTokens is itself only a hidden pass-through to the base, so both names
			// read and write one stored value.
			get { return AllowCustomTokens; }
			set { AllowCustomTokens = value; }
		}
		[
		DefaultValue(DefaultBoolean.Default),
		NotifyParentProperty(true),
		AutoFormatDisable,
		Themeable(false)
		]
		public new DefaultBoolean EnableSynchronization {
			// Redeclared with new only to attach different attributes; the value still lives in
			// the base.
			get { return base.EnableSynchronization; }
			set { base.EnableSynchronization = value; }
		}
		[AutoFormatDisable, NotifyParentProperty(true), DefaultValue(true)]
		public bool CaseSensitiveTags {
			// Shares storage with the hidden CaseSensitiveTokens below. The DefaultValue attribute
			// only guides designer serialization; the value returned for an unset property comes
			// from the base.
			get { return CaseSensitiveTokens; }
			set { CaseSensitiveTokens = value; }
		}
		[
			DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), 
			TypeConverter(typeof(BootstrapTagCollectionConverter)),
			AutoFormatDisable,
			NotifyParentProperty(true),
			Editor("System.Windows.Forms.Design.StringCollectionEditor, System.Design", typeof(UITypeEditor))
		]
		public new BootstrapTagCollection Tags {
			// The cast works because Tokens returns the collection that CreateTokens builds, which
			// is a BootstrapTagCollection. The setter stores through Tokens, so Tags and Tokens
			// always expose the same collection.
			get { return (BootstrapTagCollection)Tokens; }
			set { Tokens = value; }
		}
        [
        NotifyParentProperty(true), AutoFormatEnable,
        PersistenceMode(PersistenceMode.InnerProperty),
        DevExpressWebBootstrapLocalizedDescription("BootstrapTagBoxPropertiesSettingsBootstrap"),
        Category("Appearance"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BootstrapTagBoxBootstrapSpecificSettings SettingsBootstrap {
            // Built on first read, so Assign and GetStateManagedObjects, which both read this
            // property, create it if it does not exist yet.
            get {
                if(settingsBootstrap == null)
                    settingsBootstrap = new BootstrapTagBoxBootstrapSpecificSettings(this);
                return settingsBootstrap;
            }
        }
        [PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true), Category("Validation"), AutoFormatEnable]
		public new BootstrapEditorValidationSettings ValidationSettings {
			// The cast holds because CreateValidationSettings builds the settings through the
			// Bootstrap validation factory.
			get { return (BootstrapEditorValidationSettings)base.ValidationSettings; }
		}
		[DevExpressWebBootstrapLocalizedDescription("BootstrapTagBoxPropertiesHelpTextSettings"), NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("Settings"), AutoFormatEnable]
		public new BootstrapTextEditHelpSettings HelpTextSettings {
			// The cast holds because CreateHelpTextSettings returns BootstrapTextEditHelpSettings.
			get { return (BootstrapTextEditHelpSettings)base.HelpTextSettings; }
		}
		[
		AutoFormatDisable, Themeable(false),
		Editor("DevExpress.Web.Bootstrap.Design.BootstrapColumnsPropertiesCommonEditor, DevExpress.Web.Bootstrap.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor)),
		NotifyParentProperty(true), MergableProperty(false), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		public new BootstrapListEditItemCollection Items {
			// No factory in this class builds the item collection, so this cast depends on the
			// base supplying a BootstrapListEditItemCollection. Any other type would make the
			// getter throw InvalidCastException.
			get { return (BootstrapListEditItemCollection)base.Items; }
		}
		[
		AutoFormatDisable, Themeable(false), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		NotifyParentProperty(true), MergableProperty(false)
		]
		public new BootstrapTagBoxClientSideEvents ClientSideEvents {
			// Uses as instead of a cast, so this returns null rather than throwing if the base
			// holds another events type. CreateClientSideEvents supplies the Bootstrap type.
			get { return base.ClientSideEvents as BootstrapTagBoxClientSideEvents; }
		}
		[Category("Data"), NotifyParentProperty(true), AutoFormatDisable, Localizable(false), Themeable(false), TypeConverter("DevExpress.Web.Design.EditPropertiesDataSourceViewSchemaConverter, DevExpress.Web.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a"), DefaultValue("")]
		public new string IconCssClassField {
			// Reads and writes the base ImageUrlField, so the item data field named here is the
			// same one the hidden ImageUrlField below exposes. Setting either property changes
			// both.
			get { return base.ImageUrlField; }
			set { base.ImageUrlField = value; }
		}
		[DefaultValue(true), Category("Layout"), NotifyParentProperty(true), AutoFormatEnable]
		public bool DropDownAutoWidth {
			// Stored under the key "DropDownAutoWidth". Both calls pass true as the default, so an
			// unset value reads as true, in line with the DefaultValue attribute.
			get { return GetBoolProperty("DropDownAutoWidth", true); }
			set { SetBoolProperty("DropDownAutoWidth", true, value); }
		}
		[NotifyParentProperty(true), AutoFormatEnable, PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		protected internal BootstrapEditorCaptionSettings CaptionSettings {
			// Protected internal, so it is not part of the public surface. The cast relies on
			// CreateCaptionSettings returning BootstrapEditorCaptionSettings.
			get { return (BootstrapEditorCaptionSettings)CaptionSettingsInternal; }
		}
		/// <summary>
		/// From here through CaseSensitiveTokens, each member is hidden from the property grid,
		/// IntelliSense and designer serialization, but it still forwards to the base. Code that
		/// sets one of them still changes the editor's state.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public new string CssFilePath {
			get { return base.CssFilePath; }
			set { base.CssFilePath = value; }
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new string CssPostfix {
			get { return base.CssPostfix; }
			set { base.CssPostfix = value; }
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public new EditStyleBase Style {
			get { return base.Style; }
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public new HelpTextStyle HelpTextStyle {
			get { return base.HelpTextStyle; }
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public new EditorDecorationStyle InvalidStyle {
			get { return base.InvalidStyle; }
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public new ReadOnlyStyle ReadOnlyStyle {
			get { return base.ReadOnlyStyle; }
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override bool EnableFocusedStyle {
			get { return base.EnableFocusedStyle; }
			set { base.EnableFocusedStyle = value; }
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override EditorDecorationStyle FocusedStyle {
			// Also an override, so base-typed callers see the same object the base created.
			get { return base.FocusedStyle; }
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override EditorDecorationStyle NullTextStyle {
			get { return base.NullTextStyle; }
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public new int Spacing {
			get { return base.Spacing; }
			set { base.Spacing = value; }
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public new EditButtonStyle ButtonStyle {
			get { return base.ButtonStyle; }
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public new EditButtonStyle ClearButtonStyle {
			get { return base.ClearButtonStyle; }
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public new ExtendedStyleBase TokenStyle {
			get { return base.TokenStyle; }
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public new ExtendedStyleBase TokenHoverStyle {
			get { return base.TokenHoverStyle; }
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public new ExtendedStyleBase TokenTextStyle {
			get { return base.TokenTextStyle; }
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public new ExtendedStyleBase TokenBoxInputStyle {
			get { return base.TokenBoxInputStyle; }
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public new ExtendedStyleBase TokenRemoveButtonStyle {
			get { return base.TokenRemoveButtonStyle; }
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public new ExtendedStyleBase TokenRemoveButtonHoverStyle {
			get { return base.TokenRemoveButtonHoverStyle; }
		}
		[PersistenceMode(PersistenceMode.Attribute), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public new ButtonImageProperties ButtonEditEllipsisImage {
			get { return base.ButtonEditEllipsisImage; }
		}
		[Browsable(false), PersistenceMode(PersistenceMode.Attribute), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new DataSecurityMode DataSecurityMode {
			// Hidden from designers, but OnDropDownStyleChanged writes it each time
			// DropDownStyleInternal is set.
			get { return base.DataSecurityMode; }
			set { base.DataSecurityMode = value; }
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new ListBoxItemStyle ItemStyle {
			get { return base.ItemStyle; }
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public new AppearanceStyleBase ListBoxStyle {
			get { return base.ListBoxStyle; }
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public new CustomButtonsPosition CustomButtonsPosition {
			get { return base.CustomButtonsPosition; }
			set { base.CustomButtonsPosition = value; }
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public new ImageProperties ItemImage {
			get { return base.ItemImage; }
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public new string ImageUrlField {
			// Same storage as IconCssClassField; this is the hidden token-box name for that field.
			get { return base.ImageUrlField; }
			set { base.ImageUrlField = value; }
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public new Unit Height {
			get { return base.Height; }
			set { base.Height = value; }
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new bool Native {
			get { return base.Native; }
			set { base.Native = value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public new Unit DropDownHeight {
			get { return base.DropDownHeight; }
			set { base.DropDownHeight = value; }
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public new Unit DropDownWidth {
			get { return base.DropDownWidth; }
			set { base.DropDownWidth = value; }
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new AnimationType AnimationType {
			get { return base.AnimationType; }
			set { base.AnimationType = value; }
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new PopupHorizontalAlign PopupHorizontalAlign {
			get { return base.PopupHorizontalAlign; }
			set { base.PopupHorizontalAlign = value; }
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public new PopupVerticalAlign PopupVerticalAlign {
			get { return base.PopupVerticalAlign; }
			set { base.PopupVerticalAlign = value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public new DefaultBoolean RenderIFrameForPopupElements {
			get { return base.RenderIFrameForPopupElements; }
			set { base.RenderIFrameForPopupElements = value; }
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new bool ShowShadow {
			get { return base.ShowShadow; }
			set { base.ShowShadow = value; }
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Unit DisplayImageSpacing {
			get { return base.DisplayImageSpacing; }
			set { base.DisplayImageSpacing = value; }
		}
		[AutoFormatDisable, DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public new BootstrapEditButtonCollection Buttons {
			// The cast relies on CreateButtons returning BootstrapEditButtonCollection.
			get { return (BootstrapEditButtonCollection)base.Buttons; }
		}
		[AutoFormatDisable, DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public new BootstrapClearButton ClearButton {
			// The cast relies on CreateClearButton returning BootstrapClearButton.
			get { return (BootstrapClearButton)base.ClearButton; }
		}
		[AutoFormatDisable, DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DefaultValue(null)]
		public new BootstrapDropDownButton DropDownButton {
			// The cast relies on CreateDropDownButton returning BootstrapDropDownButton.
			get { return (BootstrapDropDownButton)base.DropDownButton; }
		}
		[AutoFormatDisable, DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public new TokenCollection Tokens { 
			// The hidden token-named view of the collection; Tags exposes it with the Bootstrap
			// type.
			get { return base.Tokens; } 
			set { base.Tokens = value; }
		}
		[AutoFormatDisable, DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public new bool AllowCustomTokens {
			// The hidden backing name for AllowCustomTags.
			get { return base.AllowCustomTokens; }
			set { base.AllowCustomTokens = value; }
		}
		[AutoFormatDisable, DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public new bool CaseSensitiveTokens {
			// The hidden backing name for CaseSensitiveTags.
			get { return base.CaseSensitiveTokens; }
			set { base.CaseSensitiveTokens = value; }
		}
		#region Internal members
		protected override TokenCollection CreateTokens() {
			// Supplies the collection type that the Tags getter casts to.
			return new BootstrapTagCollection(this);
		}
		protected override DevExpress.Web.ValidationSettings CreateValidationSettings() {
			// Unlike the other factories, this one does not take the properties object. It goes
			// through a static Bootstrap factory and receives Owner, which may be null when the
			// parameterless constructor was used.
			return BootstrapEditorValidationSettings.CreateBootstrapValidationSettings(Owner);
		}
		protected override TextEditHelpTextSettings CreateHelpTextSettings() {
			// The resulting object is what HelpTextSettings casts to.
			return new BootstrapTextEditHelpSettings(this);
		}
		protected override CaptionSettingsBase CreateCaptionSettings() {
			// The resulting object is what CaptionSettings casts to.
			return new BootstrapEditorCaptionSettings(this);
		}
		protected override EditButtonCollection CreateButtons() {
			return new BootstrapEditButtonCollection(this);
		}
		protected override DropDownButton CreateDropDownButton() {
			return new BootstrapDropDownButton(this);
		}
		protected override ClearButton CreateClearButton() {
			return new BootstrapClearButton(this);
		}
		protected override ComboBoxListBoxProperties CreateListBoxProperties() {
			// Gives the dropdown list a Bootstrap-specific list box properties object owned by
			// this one.
			return new BootstrapComboBoxListBoxProperties(this);
		}
		protected override EditorsFactory CreateEditorsFactory() {
			// Makes the base create its editor instances through the Bootstrap factory.
			return new BootstrapEditorsFactory();
		}
		protected override EditClientSideEventsBase CreateClientSideEvents() {
			// The resulting object is what ClientSideEvents returns, through its as cast.
			return new BootstrapTagBoxClientSideEvents(this);
		}
		protected internal override DropDownStyle DropDownStyleInternal {
			// Stored under the key "DropDownStyleInternal", with DropDownList as the default for
			// an unset value.
			get { return (DropDownStyle)GetEnumProperty("DropDownStyleInternal", DropDownStyle.DropDownList); }
			set {
				SetEnumProperty("DropDownStyleInternal", DropDownStyle.DropDownList, value);
                // Runs after the new value is stored, so the handler reads the updated style.
                OnDropDownStyleChanged();
			}
		}
        protected override void OnDropDownStyleChanged() { 
            // Maps the style to a security mode. For example, DropDownList gives Strict, and any
            // other style gives Default. A DataSecurityMode set earlier is overwritten on each
            // style change.
            DataSecurityMode = DropDownStyleInternal == DropDownStyle.DropDownList ? DataSecurityMode.Strict : DataSecurityMode.Default;
        }
		public override void Assign(PropertiesBase source) {
			// Base members are copied first. If the source is not a BootstrapTagBoxProperties,
			// only those base members change.
			base.Assign(source);
			BootstrapTagBoxProperties properties = source as BootstrapTagBoxProperties;
			if(properties != null) {
				this.DropDownAutoWidth = properties.DropDownAutoWidth;
                // Reads SettingsBootstrap on both sides, so it is created on either object if it
                // is still missing, and then its content is copied.
                SettingsBootstrap.Assign(properties.SettingsBootstrap);
            }
		}
        protected override IStateManager[] GetStateManagedObjects() {
            // Appends SettingsBootstrap after the base's own state-managed objects, so its view
            // state is tracked, saved and loaded along with theirs.
            return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(),
                new IStateManager[] { SettingsBootstrap });
        }
        #endregion
    }
}
