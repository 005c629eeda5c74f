/*
 * Adapts the grid pager settings to the Bootstrap grid. Each button and page-size property is
 * re-exposed under its Bootstrap type by casting the object the base class holds. The Create*
 * overrides at the bottom supply those Bootstrap instances, which is what lets the casts succeed.
 * Image and separator options are pinned to false and hidden, the page-number format declares its
 * own default, and the Mode setter rejects endless paging before passing any other mode to the
 * base.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Security.Permissions;
using System.Web;
using System.Web.Configuration;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Web.Internal;
using System.Drawing.Design;
using DevExpress.Utils.Design;
using System;
using System.Web.UI.Design;

namespace DevExpress.Web.Bootstrap {
	public class BootstrapGridViewPagerSettings : ASPxGridViewPagerSettings {
		/// <summary>
		/// The owner parameter is narrowed to BootstrapGridView, and the grid is handed to the base
		/// unchanged.
		/// </summary>
		public BootstrapGridViewPagerSettings(BootstrapGridView grid)
			: base(grid) {
		}
		/// <summary>
		/// Hides the base property with a typed view of the same object. The cast throws
		/// InvalidCastException if the base holds an object not made by CreateAllButtonProperties
		/// below, and the next five properties follow the same rule.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewPagerSettingsAllButton"), NotifyParentProperty(true), AutoFormatEnable]
		public new BootstrapAllButtonProperties AllButton { get { return (BootstrapAllButtonProperties)base.AllButton; } }
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewPagerSettingsFirstPageButton"), NotifyParentProperty(true), AutoFormatEnable]
		public new BootstrapFirstButtonProperties FirstPageButton { get { return (BootstrapFirstButtonProperties)base.FirstPageButton; } }
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewPagerSettingsLastPageButton"), NotifyParentProperty(true), AutoFormatEnable]
		public new BootstrapLastButtonProperties LastPageButton { get { return (BootstrapLastButtonProperties)base.LastPageButton; } }
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewPagerSettingsNextPageButton"), NotifyParentProperty(true), AutoFormatEnable]
		public new BootstrapNextButtonProperties NextPageButton { get { return (BootstrapNextButtonProperties)base.NextPageButton; } }
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewPagerSettingsPrevPageButton"), NotifyParentProperty(true), AutoFormatEnable]
		public new BootstrapPrevButtonProperties PrevPageButton { get { return (BootstrapPrevButtonProperties)base.PrevPageButton; } }
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewPagerSettingsPageSizeItemSettings"), NotifyParentProperty(true), AutoFormatEnable]
		public new BootstrapPageSizeItemSettings PageSizeItemSettings { get { return (BootstrapPageSizeItemSettings)base.PageSizeItemSettings; } }
		/// <summary>
		/// DefaultValue matches the "{0}" fallback passed to the getter and setter, so the designer
		/// treats that value as unset and does not persist it.
		/// </summary>
		[DefaultValue("{0}"), DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewPagerSettingsCurrentPageNumberFormat")]
		public override string CurrentPageNumberFormat {
			get { return base.GetStringProperty("CurrentPageNumberFormat", "{0}"); }
			set { base.SetStringProperty("CurrentPageNumberFormat", "{0}", value); }
		}
		/// <summary>
		/// The getter ignores any stored state and always returns false, and the setter discards
		/// the value. The attributes keep the property out of the designer, markup and
		/// IntelliSense.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public override bool ShowDefaultImages {
			get { return false; }
			set {  }
		}
		/// <summary>
		/// Follows the same pattern as ShowDefaultImages: it always reads false and assignments are
		/// dropped.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public override bool ShowSeparators {
			get { return false; }
			set { }
		}
		[DefaultValue(GridViewPagerMode.ShowPager), DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewPagerSettingsMode"), NotifyParentProperty(true), AutoFormatDisable]
		public new GridViewPagerMode Mode {
			get { return base.Mode; }
			set {
				// EndlessPaging fails with NotImplementedException before anything is stored, so
				// the previous mode stays in place. Any other value, such as ShowPager, is
				// forwarded unchanged.
				if(value == GridViewPagerMode.EndlessPaging) {
					throw new System.NotImplementedException("BootstrapGridView doesn't support the EndlessPaging mode yet");
				}
				base.Mode = value;
			}
		}
		/// <summary>
		/// Supplies the exact types that the typed properties above cast to, so changing a return
		/// type here makes the matching getter throw.
		/// </summary>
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
			return new BootstrapPageSizeItemSettings(owner);
		}
	}
}
