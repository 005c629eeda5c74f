// Stand-in for the outside web-control framework: the pager (ASPxPagerBase), its button and
// page-size settings, and the grid's pager settings.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Utils;
using DevExpress.Web.Internal;

namespace DevExpress.Web {
	/// <summary>
	/// Imitates the framework's pager types: the button, page-size and summary settings read and
	/// write named values in the base property store, where each getter passes the value shown when
	/// none was set, and the First, Last and All buttons start hidden through their overridden
	/// defaults. ASPxPagerBase computes its page count by rounded-up division with a floor of one,
	/// so 42 items at 10 per page gives 5 pages. Its numeric buttons are a window of pages centred
	/// on the current one and clamped to the ends, so page index 7 of 20 with 10 buttons shows
	/// pages 2 to 11. The grid's pager settings hold the same button, page-size and summary
	/// objects, each built once on first read, and AssignPagerSettings copies them into a pager.
	/// </summary>
	public enum GridViewPagerMode { ShowPager, ShowAllRecords, EndlessPaging }
	public enum GridViewPagerBarPosition { Top, Bottom, TopAndBottom }
	public enum PagerAlign { Left, Center, Right, Justify }
	public enum PagerPageSizePosition { Left, Right }

	// A pager button: whether it shows, its text and its image.
	public partial class PagerButtonProperties : PropertiesBase {
		ButtonImageProperties image;
		public PagerButtonProperties(IPropertiesOwner owner) : base(owner) { }
		protected virtual bool DefaultVisible { get { return true; } }
		protected virtual string DefaultText { get { return string.Empty; } }
		public virtual bool Visible {
			get { return GetBoolProperty("Visible", DefaultVisible); }
			set { SetBoolProperty("Visible", DefaultVisible, value); Changed(); }
		}
		public virtual string Text {
			get { return GetStringProperty("Text", DefaultText); }
			set { SetStringProperty("Text", DefaultText, value); Changed(); }
		}
		public bool ShowDefaultImage {
			get { return GetBoolProperty("ShowDefaultImage", true); }
			set { SetBoolProperty("ShowDefaultImage", true, value); Changed(); }
		}
		public ButtonImageProperties Image { get { return image ?? (image = new ButtonImageProperties(this.Owner)); } }
		public override void Assign(PropertiesBase source) {
			base.Assign(source);
			PagerButtonProperties button = source as PagerButtonProperties;
			if(button != null) Image.Assign(button.Image);
		}
	}
	public partial class AllButtonProperties : PagerButtonProperties {
		public AllButtonProperties(IPropertiesOwner owner) : base(owner) { }
		protected override bool DefaultVisible { get { return false; } }
		protected override string DefaultText { get { return "All"; } }
	}
	public partial class FirstButtonProperties : PagerButtonProperties {
		public FirstButtonProperties(IPropertiesOwner owner) : base(owner) { }
		protected override bool DefaultVisible { get { return false; } }
		protected override string DefaultText { get { return "First"; } }
	}
	public partial class LastButtonProperties : PagerButtonProperties {
		public LastButtonProperties(IPropertiesOwner owner) : base(owner) { }
		protected override bool DefaultVisible { get { return false; } }
		protected override string DefaultText { get { return "Last"; } }
	}
	public partial class NextButtonProperties : PagerButtonProperties {
		public NextButtonProperties(IPropertiesOwner owner) : base(owner) { }
		protected override string DefaultText { get { return "Next"; } }
	}
	public partial class PrevButtonProperties : PagerButtonProperties {
		public PrevButtonProperties(IPropertiesOwner owner) : base(owner) { }
		protected override string DefaultText { get { return "Prev"; } }
	}

	// The page size chooser of a pager: the sizes offered, its caption and where it stands.
	public partial class PageSizeItemSettings : PropertiesBase {
		static readonly string[] DefaultItems = new string[] { "10", "20", "50", "100", "200" };
		public PageSizeItemSettings(IPropertiesOwner owner) : base(owner) { }
		public bool Visible {
			get { return GetBoolProperty("Visible", false); }
			set { SetBoolProperty("Visible", false, value); Changed(); }
		}
		public virtual string Caption {
			get { return GetStringProperty("Caption", "Page size:"); }
			set { SetStringProperty("Caption", "Page size:", value); Changed(); }
		}
		public string[] Items {
			get { return (string[])GetObjectProperty("Items", DefaultItems); }
			set { SetObjectProperty("Items", DefaultItems, value == null || value.Length == 0 ? DefaultItems : value); Changed(); }
		}
		public bool ShowAllItem {
			get { return GetBoolProperty("ShowAllItem", false); }
			set { SetBoolProperty("ShowAllItem", false, value); Changed(); }
		}
		public string AllItemText {
			get { return GetStringProperty("AllItemText", "All"); }
			set { SetStringProperty("AllItemText", "All", value); Changed(); }
		}
		public PagerPageSizePosition Position {
			get { return (PagerPageSizePosition)GetEnumProperty("Position", PagerPageSizePosition.Right); }
			set { SetEnumProperty("Position", PagerPageSizePosition.Right, value); Changed(); }
		}
	}

	// The summary text of a pager ("Page 1 of 5 (42 items)").
	public partial class PagerSummaryProperties : PropertiesBase {
		public PagerSummaryProperties(IPropertiesOwner owner) : base(owner) { }
		public bool Visible {
			get { return GetBoolProperty("Visible", true); }
			set { SetBoolProperty("Visible", true, value); Changed(); }
		}
		public string Text {
			get { return GetStringProperty("Text", "Page {0} of {1} ({2} items)"); }
			set { SetStringProperty("Text", "Page {0} of {1} ({2} items)", value); Changed(); }
		}
		public string AllPagesText {
			get { return GetStringProperty("AllPagesText", "Pages: {0} - {1} ({2} items)"); }
			set { SetStringProperty("AllPagesText", "Pages: {0} - {1} ({2} items)", value); Changed(); }
		}
		public string EmptyText {
			get { return GetStringProperty("EmptyText", string.Empty); }
			set { SetStringProperty("EmptyText", string.Empty, value); Changed(); }
		}
	}

	// The settings a pager shares with the controls that host one: the buttons, the numbers and
	// the page size chooser, each built once by an overridable factory.
	public interface IPagerSettingsOwner {
		AllButtonProperties AllButton { get; }
		FirstButtonProperties FirstPageButton { get; }
		LastButtonProperties LastPageButton { get; }
		NextButtonProperties NextPageButton { get; }
		PrevButtonProperties PrevPageButton { get; }
		PageSizeItemSettings PageSizeItemSettings { get; }
		PagerSummaryProperties Summary { get; }
		int NumericButtonCount { get; }
		bool ShowNumericButtons { get; }
		string CurrentPageNumberFormat { get; }
	}

	// A pager control: the page index, the page count worked out from the item count and the
	// page size, and the settings of its buttons.
	public partial class ASPxPagerBase : ASPxWebControl, IPagerSettingsOwner {
		AllButtonProperties allButton;
		FirstButtonProperties firstButton;
		LastButtonProperties lastButton;
		NextButtonProperties nextButton;
		PrevButtonProperties prevButton;
		PageSizeItemSettings pageSizeItemSettings;
		PagerSummaryProperties summary;
		public ASPxPagerBase() { }
		public virtual int ItemCount {
			get { return GetIntProperty("ItemCount", 0); }
			set { CommonUtils.CheckNegativeValue(value, "ItemCount"); SetIntProperty("ItemCount", 0, value); LayoutChanged(); }
		}
		public virtual int ItemsPerPage {
			get { return GetIntProperty("ItemsPerPage", 10); }
			set { CommonUtils.CheckNegativeValue(value, "ItemsPerPage"); SetIntProperty("ItemsPerPage", 10, value); LayoutChanged(); }
		}
		// -1 shows all the items on one page.
		public virtual int PageIndex {
			get { return GetIntProperty("PageIndex", 0); }
			set { SetIntProperty("PageIndex", 0, Math.Max(-1, value)); LayoutChanged(); }
		}
		public virtual int PageCount {
			get {
				if(ItemsPerPage <= 0 || PageIndex == -1) return 1;
				return Math.Max(1, (ItemCount + ItemsPerPage - 1) / ItemsPerPage);
			}
		}
		public bool IsAllPagesMode { get { return PageIndex == -1; } }
		public virtual int NumericButtonCount {
			get { return GetIntProperty("NumericButtonCount", 10); }
			set { CommonUtils.CheckNegativeOrZeroValue(value, "NumericButtonCount"); SetIntProperty("NumericButtonCount", 10, value); LayoutChanged(); }
		}
		public virtual bool ShowNumericButtons {
			get { return GetBoolProperty("ShowNumericButtons", true); }
			set { SetBoolProperty("ShowNumericButtons", true, value); LayoutChanged(); }
		}
		public virtual bool ShowDefaultImages {
			get { return GetBoolProperty("ShowDefaultImages", true); }
			set { SetBoolProperty("ShowDefaultImages", true, value); LayoutChanged(); }
		}
		public virtual bool ShowSeparators {
			get { return GetBoolProperty("ShowSeparators", false); }
			set { SetBoolProperty("ShowSeparators", false, value); LayoutChanged(); }
		}
		public virtual string CurrentPageNumberFormat {
			get { return GetStringProperty("CurrentPageNumberFormat", "[{0}]"); }
			set { SetStringProperty("CurrentPageNumberFormat", "[{0}]", value); LayoutChanged(); }
		}
		public virtual bool SeoFriendly {
			get { return GetBoolProperty("SeoFriendly", false); }
			set { SetBoolProperty("SeoFriendly", false, value); }
		}
		public AllButtonProperties AllButton { get { return allButton ?? (allButton = CreateAllButtonProperties(this)); } }
		public FirstButtonProperties FirstPageButton { get { return firstButton ?? (firstButton = CreateFirstButtonProperties(this)); } }
		public LastButtonProperties LastPageButton { get { return lastButton ?? (lastButton = CreateLastButtonProperties(this)); } }
		public NextButtonProperties NextPageButton { get { return nextButton ?? (nextButton = CreateNextButtonProperties(this)); } }
		public PrevButtonProperties PrevPageButton { get { return prevButton ?? (prevButton = CreatePrevButtonProperties(this)); } }
		public PageSizeItemSettings PageSizeItemSettings { get { return pageSizeItemSettings ?? (pageSizeItemSettings = CreatePageSizeItemSettings(this)); } }
		public PagerSummaryProperties Summary { get { return summary ?? (summary = new PagerSummaryProperties(this)); } }
		protected virtual AllButtonProperties CreateAllButtonProperties(IPropertiesOwner owner) { return new AllButtonProperties(owner); }
		protected virtual FirstButtonProperties CreateFirstButtonProperties(IPropertiesOwner owner) { return new FirstButtonProperties(owner); }
		protected virtual LastButtonProperties CreateLastButtonProperties(IPropertiesOwner owner) { return new LastButtonProperties(owner); }
		protected virtual NextButtonProperties CreateNextButtonProperties(IPropertiesOwner owner) { return new NextButtonProperties(owner); }
		protected virtual PrevButtonProperties CreatePrevButtonProperties(IPropertiesOwner owner) { return new PrevButtonProperties(owner); }
		protected virtual PageSizeItemSettings CreatePageSizeItemSettings(IPropertiesOwner owner) { return new PageSizeItemSettings(owner); }
		// Copies the button, number and page size settings of a host (a grid's pager settings).
		public virtual void AssignPagerSettings(IPagerSettingsOwner source) {
			if(source == null) return;
			AllButton.Assign(source.AllButton);
			FirstPageButton.Assign(source.FirstPageButton);
			LastPageButton.Assign(source.LastPageButton);
			NextPageButton.Assign(source.NextPageButton);
			PrevPageButton.Assign(source.PrevPageButton);
			PageSizeItemSettings.Assign(source.PageSizeItemSettings);
			Summary.Assign(source.Summary);
			NumericButtonCount = source.NumericButtonCount;
			ShowNumericButtons = source.ShowNumericButtons;
			CurrentPageNumberFormat = source.CurrentPageNumberFormat;
		}
		// The page numbers to show as buttons: a window of NumericButtonCount pages around the
		// current page.
		public IList<int> GetVisiblePageIndices() {
			List<int> result = new List<int>();
			int count = PageCount;
			if(IsAllPagesMode || !ShowNumericButtons) return result;
			int buttonCount = Math.Min(NumericButtonCount, count);
			int start = Math.Max(0, Math.Min(PageIndex - buttonCount / 2, count - buttonCount));
			for(int i = start; i < start + buttonCount; i++)
				result.Add(i);
			return result;
		}
	}

	// The pager settings of a grid: the pager mode, page size, position and buttons.
	public abstract partial class ASPxGridPagerSettings : ASPxGridSettingsBase, IPagerSettingsOwner, IPropertiesOwner {
		AllButtonProperties allButton;
		FirstButtonProperties firstButton;
		LastButtonProperties lastButton;
		NextButtonProperties nextButton;
		PrevButtonProperties prevButton;
		PageSizeItemSettings pageSizeItemSettings;
		PagerSummaryProperties summary;
		protected ASPxGridPagerSettings(ASPxGridBase grid) : base(grid) { }
		void IPropertiesOwner.Changed(PropertiesBase properties) { Changed(); }
		public virtual GridViewPagerMode Mode {
			get { return (GridViewPagerMode)GetEnumProperty("Mode", GridViewPagerMode.ShowPager); }
			set { SetEnumProperty("Mode", GridViewPagerMode.ShowPager, value); Changed(); }
		}
		protected internal virtual int PageSize {
			get { return GetIntProperty("PageSize", 10); }
			set {
				CommonUtils.CheckNegativeOrZeroValue(value, "PageSize");
				if(value == PageSize) return;
				SetIntProperty("PageSize", 10, value);
				Changed();
			}
		}
		public bool Visible {
			get { return GetBoolProperty("Visible", true); }
			set { SetBoolProperty("Visible", true, value); Changed(); }
		}
		public bool AlwaysShowPager {
			get { return GetBoolProperty("AlwaysShowPager", false); }
			set { SetBoolProperty("AlwaysShowPager", false, value); Changed(); }
		}
		public GridViewPagerBarPosition Position {
			get { return (GridViewPagerBarPosition)GetEnumProperty("Position", GridViewPagerBarPosition.Bottom); }
			set { SetEnumProperty("Position", GridViewPagerBarPosition.Bottom, value); Changed(); }
		}
		public PagerAlign PagerAlign {
			get { return (PagerAlign)GetEnumProperty("PagerAlign", PagerAlign.Left); }
			set { SetEnumProperty("PagerAlign", PagerAlign.Left, value); Changed(); }
		}
		public int NumericButtonCount {
			get { return GetIntProperty("NumericButtonCount", 10); }
			set { CommonUtils.CheckNegativeOrZeroValue(value, "NumericButtonCount"); SetIntProperty("NumericButtonCount", 10, value); Changed(); }
		}
		public bool ShowNumericButtons {
			get { return GetBoolProperty("ShowNumericButtons", true); }
			set { SetBoolProperty("ShowNumericButtons", true, value); Changed(); }
		}
		public virtual bool ShowDefaultImages {
			get { return GetBoolProperty("ShowDefaultImages", true); }
			set { SetBoolProperty("ShowDefaultImages", true, value); Changed(); }
		}
		public virtual bool ShowSeparators {
			get { return GetBoolProperty("ShowSeparators", false); }
			set { SetBoolProperty("ShowSeparators", false, value); Changed(); }
		}
		public virtual string CurrentPageNumberFormat {
			get { return GetStringProperty("CurrentPageNumberFormat", "[{0}]"); }
			set { SetStringProperty("CurrentPageNumberFormat", "[{0}]", value); Changed(); }
		}
		public bool EnableAdaptivity {
			get { return GetBoolProperty("EnableAdaptivity", false); }
			set { SetBoolProperty("EnableAdaptivity", false, value); Changed(); }
		}
		public AllButtonProperties AllButton { get { return allButton ?? (allButton = CreateAllButtonProperties(this)); } }
		public FirstButtonProperties FirstPageButton { get { return firstButton ?? (firstButton = CreateFirstButtonProperties(this)); } }
		public LastButtonProperties LastPageButton { get { return lastButton ?? (lastButton = CreateLastButtonProperties(this)); } }
		public NextButtonProperties NextPageButton { get { return nextButton ?? (nextButton = CreateNextButtonProperties(this)); } }
		public PrevButtonProperties PrevPageButton { get { return prevButton ?? (prevButton = CreatePrevButtonProperties(this)); } }
		public PageSizeItemSettings PageSizeItemSettings { get { return pageSizeItemSettings ?? (pageSizeItemSettings = CreatePageSizeItemSettings(this)); } }
		public PagerSummaryProperties Summary { get { return summary ?? (summary = new PagerSummaryProperties(this)); } }
		protected virtual AllButtonProperties CreateAllButtonProperties(IPropertiesOwner owner) { return new AllButtonProperties(owner); }
		protected virtual FirstButtonProperties CreateFirstButtonProperties(IPropertiesOwner owner) { return new FirstButtonProperties(owner); }
		protected virtual LastButtonProperties CreateLastButtonProperties(IPropertiesOwner owner) { return new LastButtonProperties(owner); }
		protected virtual NextButtonProperties CreateNextButtonProperties(IPropertiesOwner owner) { return new NextButtonProperties(owner); }
		protected virtual PrevButtonProperties CreatePrevButtonProperties(IPropertiesOwner owner) { return new PrevButtonProperties(owner); }
		protected virtual PageSizeItemSettings CreatePageSizeItemSettings(IPropertiesOwner owner) { return new PageSizeItemSettings(owner); }
		protected override IStateManager[] GetStateManagedObjects() {
			return new IStateManager[] { AllButton, FirstPageButton, LastPageButton, NextPageButton, PrevPageButton, PageSizeItemSettings, Summary };
		}
	}
	public partial class ASPxGridViewPagerSettings : ASPxGridPagerSettings {
		public ASPxGridViewPagerSettings(ASPxGridView grid) : base(grid) { }
		protected ASPxGridView Grid { get { return (ASPxGridView)GridBase; } }
		public new int PageSize {
			get { return base.PageSize; }
			set { base.PageSize = value; }
		}
		public bool ShowEmptyDataRows {
			get { return GetBoolProperty("ShowEmptyDataRows", false); }
			set { SetBoolProperty("ShowEmptyDataRows", false, value); Changed(); }
		}
	}
}
