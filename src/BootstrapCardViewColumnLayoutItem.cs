using System.ComponentModel;
using System.Web.UI;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// Card layout item of a column whose width is set per Bootstrap screen size (Xs, Sm, Md, Lg)
	/// rather than by a single span; with none set it spans the whole card.
	/// </summary>
	public class BootstrapCardViewColumnLayoutItem : CardViewColumnLayoutItem, IBootstrapLayoutItem {
		BootstrapFormLayoutItemCssClasses cssClasses;
		public BootstrapCardViewColumnLayoutItem() { }
		public BootstrapCardViewColumnLayoutItem(string caption, string name) : this() {
			Caption = caption;
			Name = name;
		}
		/// <summary>
		/// Used when the item is built around an existing card view column.
		/// </summary>
		protected internal BootstrapCardViewColumnLayoutItem(IWebGridColumn column) : base(column) { }
		/// <summary>
		/// Each span takes 0 to 12 columns of a Bootstrap row; 0 (the default) sets no span for
		/// that size.
		/// </summary>
		[Category("Layout"), NotifyParentProperty(true), DefaultValue(0), AutoFormatEnable]
		public int ColSpanXs {
			get { return GetIntProperty("ColSpanXs", 0); }
			set { SetColSpan("ColSpanXs", value); }
		}
		[Category("Layout"), NotifyParentProperty(true), DefaultValue(0), AutoFormatEnable]
		public int ColSpanSm {
			get { return GetIntProperty("ColSpanSm", 0); }
			set { SetColSpan("ColSpanSm", value); }
		}
		[Category("Layout"), NotifyParentProperty(true), DefaultValue(0), AutoFormatEnable]
		public int ColSpanMd {
			get { return GetIntProperty("ColSpanMd", 0); }
			set { SetColSpan("ColSpanMd", value); }
		}
		[Category("Layout"), NotifyParentProperty(true), DefaultValue(0), AutoFormatEnable]
		public int ColSpanLg {
			get { return GetIntProperty("ColSpanLg", 0); }
			set { SetColSpan("ColSpanLg", value); }
		}
		void SetColSpan(string name, int value) {
			CommonUtils.CheckValueRange(value, 0, 12, name);
			SetIntProperty(name, 0, value);
			LayoutChanged();
		}
		/// <summary>
		/// When true, the item starts a new row of the card.
		/// </summary>
		[Category("Layout"), NotifyParentProperty(true), DefaultValue(false), AutoFormatDisable]
		public bool BeginRow {
			get { return GetBoolProperty("BeginRow", false); }
			set {
				SetBoolProperty("BeginRow", false, value);
				LayoutChanged();
			}
		}
		[Category("Layout"), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true), AutoFormatEnable]
		public new BootstrapLayoutItemCaptionSettings CaptionSettings {
			get { return (BootstrapLayoutItemCaptionSettings)base.CaptionSettings; }
		}
		[Category("Layout"), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true), AutoFormatEnable]
		public new BootstrapLayoutItemHelpTextSettings HelpTextSettings {
			get { return (BootstrapLayoutItemHelpTextSettings)base.HelpTextSettings; }
		}
		[Category("Appearance"), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), AutoFormatEnable]
		public virtual BootstrapFormLayoutItemCssClasses CssClasses {
			get {
				if(cssClasses == null)
					cssClasses = new BootstrapFormLayoutItemCssClasses();
				return cssClasses;
			}
		}
		/// <summary>
		/// The base single span maps onto ColSpanMd: it reads the default while ColSpanMd is 0 and
		/// only fills ColSpanMd while it is still 0.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
		/// The Bootstrap settings are copied after the base copy, and only from another item of
		/// this type.
		/// </summary>
		public override void Assign(CollectionItem source) {
			base.Assign(source);
			BootstrapCardViewColumnLayoutItem sourceItem = source as BootstrapCardViewColumnLayoutItem;
			if(sourceItem != null) {
				ColSpanXs = sourceItem.ColSpanXs;
				ColSpanSm = sourceItem.ColSpanSm;
				ColSpanMd = sourceItem.ColSpanMd;
				ColSpanLg = sourceItem.ColSpanLg;
				BeginRow = sourceItem.BeginRow;
				CssClasses.Assign(sourceItem.CssClasses);
			}
		}
		protected override IStateManager[] GetStateManagedObjects() {
			return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), CssClasses);
		}
		BootstrapLayoutItemHelpTextPosition IBootstrapLayoutItem.HelpTextPosition { get { return HelpTextSettings.Position; } }
		BootstrapLayoutItemCaptionPosition IBootstrapLayoutItem.CaptionPosition { get { return CaptionSettings.Position; } }
		/// <summary>
		/// A column item with no span fills the card's width.
		/// </summary>
		int IBootstrapLayoutItem.DefaultColSpanMd { get { return 12; } }
	}
}
