using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// The Update and Cancel item of a Bootstrap edit form layout. Its width is set per Bootstrap
	/// screen size (Xs, Sm, Md, Lg) like the column items; unset, it spans the whole row.
	/// </summary>
	public class BootstrapEditModeCommandLayoutItem : EditModeCommandLayoutItem, IBootstrapLayoutItem {
		BootstrapFormLayoutItemCssClasses cssClasses;
		public BootstrapEditModeCommandLayoutItem() : base() { }
		[DefaultValue(0), NotifyParentProperty(true), AutoFormatEnable, Category("Layout")]
		public int ColSpanXs {
			get { return GetIntProperty("ColSpanXs", 0); }
			set {
				// 0 to 12 columns of a Bootstrap row; 0 means not set for this screen size.
				CommonUtils.CheckValueRange(value, 0, 12, "ColSpanXs");
				SetIntProperty("ColSpanXs", 0, value);
				LayoutChanged();
			}
		}
		[DefaultValue(0), NotifyParentProperty(true), AutoFormatEnable, Category("Layout")]
		public int ColSpanSm {
			get { return GetIntProperty("ColSpanSm", 0); }
			set {
				CommonUtils.CheckValueRange(value, 0, 12, "ColSpanSm");
				SetIntProperty("ColSpanSm", 0, value);
				LayoutChanged();
			}
		}
		[DefaultValue(0), NotifyParentProperty(true), AutoFormatEnable, Category("Layout")]
		public int ColSpanMd {
			get { return GetIntProperty("ColSpanMd", 0); }
			set {
				CommonUtils.CheckValueRange(value, 0, 12, "ColSpanMd");
				SetIntProperty("ColSpanMd", 0, value);
				LayoutChanged();
			}
		}
		[DefaultValue(0), NotifyParentProperty(true), AutoFormatEnable, Category("Layout")]
		public int ColSpanLg {
			get { return GetIntProperty("ColSpanLg", 0); }
			set {
				CommonUtils.CheckValueRange(value, 0, 12, "ColSpanLg");
				SetIntProperty("ColSpanLg", 0, value);
				LayoutChanged();
			}
		}
		[DefaultValue(false), NotifyParentProperty(true), AutoFormatDisable, Category("Layout")]
		public bool BeginRow {
			get { return GetBoolProperty("BeginRow", false); }
			set {
				SetBoolProperty("BeginRow", false, value);
				LayoutChanged();
			}
		}
		[PersistenceMode(PersistenceMode.InnerProperty), AutoFormatEnable, RefreshProperties(RefreshProperties.All),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true), Category("Layout")]
		public new BootstrapLayoutItemCaptionSettings CaptionSettings {
			// The cast holds because CreateCaptionSettings builds the Bootstrap type.
			get { return (BootstrapLayoutItemCaptionSettings)base.CaptionSettings; }
		}
		[PersistenceMode(PersistenceMode.InnerProperty), AutoFormatEnable, RefreshProperties(RefreshProperties.All),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true), Category("Layout")]
		public new BootstrapLayoutItemHelpTextSettings HelpTextSettings {
			get { return (BootstrapLayoutItemHelpTextSettings)base.HelpTextSettings; }
		}
		[PersistenceMode(PersistenceMode.InnerProperty), AutoFormatEnable, DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("Appearance")]
		public virtual BootstrapFormLayoutItemCssClasses CssClasses {
			get {
				if(cssClasses == null)
					cssClasses = new BootstrapFormLayoutItemCssClasses();
				return cssClasses;
			}
		}
		/// <summary>
		/// Maps the base single span onto ColSpanMd: while ColSpanMd is 0 it reports the full row
		/// (12), and a base assignment only seeds ColSpanMd while it is still 0.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public override int ColSpan {
			get { return ColSpanMd > 0 ? ColSpanMd : ((IBootstrapLayoutItem)this).DefaultColSpanMd; }
			set {
				if(ColSpanMd == 0)
					ColSpanMd = value;
			}
		}
		protected override LayoutItemCaptionSettings CreateCaptionSettings() {
			return new BootstrapLayoutItemCaptionSettings(this);
		}
		protected override LayoutItemHelpTextSettings CreateHelpTextSettings() {
			return new BootstrapLayoutItemHelpTextSettings(this);
		}
		/// <summary>
		/// The Bootstrap settings are copied after the base copy, and only from an item of this
		/// type.
		/// </summary>
		public override void Assign(CollectionItem source) {
			base.Assign(source);
			BootstrapEditModeCommandLayoutItem sourceItem = source as BootstrapEditModeCommandLayoutItem;
			if(sourceItem != null) {
				ColSpanLg = sourceItem.ColSpanLg;
				ColSpanMd = sourceItem.ColSpanMd;
				ColSpanSm = sourceItem.ColSpanSm;
				ColSpanXs = sourceItem.ColSpanXs;
				BeginRow = sourceItem.BeginRow;
				CssClasses.Assign(sourceItem.CssClasses);
			}
		}
		protected override IStateManager[] GetStateManagedObjects() {
			return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), new IStateManager[] { CssClasses });
		}
		BootstrapLayoutItemHelpTextPosition IBootstrapLayoutItem.HelpTextPosition { get { return HelpTextSettings.Position; } }
		BootstrapLayoutItemCaptionPosition IBootstrapLayoutItem.CaptionPosition { get { return CaptionSettings.Position; } }
		/// <summary>
		/// The command item spans the whole 12-column row when ColSpanMd is unset.
		/// </summary>
		int IBootstrapLayoutItem.DefaultColSpanMd { get { return 12; } }
	}
}
