/*
 * Adapts the card view pager settings to the Bootstrap control. Factory overrides supply Bootstrap
 * button, page-size-item and flow-layout objects, and `new` properties return those same objects
 * cast to their Bootstrap types. Page size is tied to the flow layout's ItemsPerPage, so PageSize,
 * ItemsPerPage and SettingsFlowLayout all share one stored value. Table-layout, default-image and
 * separator options are hidden or forced off, and setting Mode to endless paging is rejected with
 * an exception.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using DevExpress.Utils;

namespace DevExpress.Web.Bootstrap {
    public class BootstrapCardViewPagerSettings : ASPxCardViewPagerSettings {
        public BootstrapCardViewPagerSettings(BootstrapCardView grid)
            : base(grid) {
        }

        /// <summary>
        /// Each typed button property depends on the matching Create*ButtonProperties override
        /// further down. If a factory returned a non-Bootstrap type, this cast would throw
        /// InvalidCastException.
        /// </summary>
        [NotifyParentProperty(true)]
        [AutoFormatEnable]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new BootstrapAllButtonProperties AllButton {
            get { return (BootstrapAllButtonProperties)base.AllButton; }
        }
        [NotifyParentProperty(true)]
        [AutoFormatEnable]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new BootstrapFirstButtonProperties FirstPageButton {
            get { return (BootstrapFirstButtonProperties)base.FirstPageButton; }
        }
        [NotifyParentProperty(true)]
        [AutoFormatEnable]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new BootstrapLastButtonProperties LastPageButton {
            get { return (BootstrapLastButtonProperties)base.LastPageButton; }
        }
        [NotifyParentProperty(true)]
        [AutoFormatEnable]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new BootstrapNextButtonProperties NextPageButton {
            get { return (BootstrapNextButtonProperties)base.NextPageButton; }
        }
        [NotifyParentProperty(true)]
        [AutoFormatEnable]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new BootstrapPrevButtonProperties PrevPageButton {
            get { return (BootstrapPrevButtonProperties)base.PrevPageButton; }
        }
        [NotifyParentProperty(true)]
        [AutoFormatEnable]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new BootstrapCardViewPageSizeItemSettings PageSizeItemSettings {
            get { return (BootstrapCardViewPageSizeItemSettings)base.PageSizeItemSettings; }
        }

        /// <summary>
        /// The default format inserts only the number, so page 3 renders as "3". The key string and
        /// the "{0}" default are repeated in both accessors and in the DefaultValue attribute, and
        /// must match for default-value handling to stay consistent.
        /// </summary>
        [DefaultValue("{0}")]
        public override string CurrentPageNumberFormat {
            get { return GetStringProperty("CurrentPageNumberFormat", "{0}"); }
            set { SetStringProperty("CurrentPageNumberFormat", "{0}", value); }
        }

        /// <summary>
        /// The value is stored on the flow layout settings, not on the pager itself. Setting
        /// ItemsPerPage = 12 writes SettingsFlowLayout.ItemsPerPage = 12, and a later read of
        /// PageSize also returns 12.
        /// </summary>
        [DefaultValue(6), NotifyParentProperty(true), AutoFormatDisable]
        public int ItemsPerPage {
            get { return SettingsFlowLayout.ItemsPerPage; }
            set { SettingsFlowLayout.ItemsPerPage = value; }
        }

        /// <summary>
        /// Internal paging reads and writes the page size through ItemsPerPage. This keeps a single
        /// source of truth instead of a separate page-size field.
        /// </summary>
        protected internal override int PageSize {
            get { return ItemsPerPage; }
            set { ItemsPerPage = value; }
        }

        /// <summary>
        /// Still reachable from code, since ItemsPerPage depends on it, but hidden from the
        /// designer and not serialized. Its value is therefore persisted only through ItemsPerPage.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public new CardViewFlowLayoutSettings SettingsFlowLayout {
            get { return base.SettingsFlowLayout; }
        }
        [EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public new CardViewTableLayoutSettings SettingsTableLayout {
            get { return base.SettingsTableLayout; }
        }
        /// <summary>
        /// Always reports false, and the setter discards its input, so assigning true has no
        /// effect.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override bool ShowDefaultImages {
            get { return false; }
            set { }
        }
        [EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override bool ShowSeparators {
            // Same pattern as ShowDefaultImages: separators stay off whatever value is assigned.
            get { return false; }
            set { }
        }

        [DefaultValue(GridViewPagerMode.ShowPager), NotifyParentProperty(true), AutoFormatDisable]
        public new GridViewPagerMode Mode {
            get { return base.Mode; }
            set {
                // The check runs before the base assignment, so a rejected EndlessPaging value
                // leaves the previous mode in place.
                if(value == GridViewPagerMode.EndlessPaging) {
                    throw new NotImplementedException("BootstrapGridView doesn't support the EndlessPaging mode yet");
                }
                base.Mode = value;
            }
        }

        protected override AllButtonProperties CreateAllButtonProperties(IPropertiesOwner owner) {
            return new BootstrapAllButtonProperties(owner);
        }
        protected override FirstButtonProperties CreateFirstButtonProperties(IPropertiesOwner owner) {
            return new BootstrapFirstButtonProperties(owner);
        }
        protected override LastButtonProperties CreateLastButtonProperties(IPropertiesOwner owner) {
            return new BootstrapLastButtonProperties(owner);
        }
        protected override NextButtonProperties CreateNextButtonProperties(IPropertiesOwner owner) {
            return new BootstrapNextButtonProperties(owner);
        }
        protected override PrevButtonProperties CreatePrevButtonProperties(IPropertiesOwner owner) {
            return new BootstrapPrevButtonProperties(owner);
        }
        protected override PageSizeItemSettings CreatePageSizeItemSettings(IPropertiesOwner owner) {
            return new BootstrapCardViewPageSizeItemSettings(owner);
        }
        /// <summary>
        /// Supplies the Bootstrap flow layout object that SettingsFlowLayout returns, and through
        /// it the storage that ItemsPerPage and PageSize use.
        /// </summary>
        protected override CardViewFlowLayoutSettings CreateFlowLayoutSettings() {
            return new BootstrapCardViewFlowLayoutSettings(Grid);
        }
    }
}
