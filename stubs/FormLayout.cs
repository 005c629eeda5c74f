// Stand-in for the outside web-control framework: the form layout: its items, groups
// and their collections, the content controls that hold an item's controls, the caption, help
// text and item settings, the layout properties that the form layout control and the grids' edit
// forms share, and the grids' column and command layout items.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Utils;
using DevExpress.Web.Internal;

namespace DevExpress.Web {
	public enum FormLayoutHorizontalAlign { NotSet, Left, Center, Right }
	public enum FormLayoutVerticalAlign { NotSet, Top, Middle, Bottom }
	public enum LayoutItemCaptionLocation { NotSet, Left, Right, Top, Bottom, NoSet }
	public enum GroupBoxDecoration { Default, Box, HeadingLine, None }
	public enum FormLayoutRequiredMarkMode { Auto, RequiredOnly, OptionalOnly, Hidden, All }
	public enum NestedControlSearchMode { Direct, ReplacementOnly, All }

	// Styles of the form layout: they store what is set.
	public partial class LayoutItemCaptionStyle : AppearanceStyleBase { }
	public partial class LayoutItemCellStyle : AppearanceStyleBase { }
	public partial class LayoutGroupCellStyle : AppearanceStyleBase { }
	public partial class LayoutGroupBoxStyle : AppearanceStyleBase { }
	public partial class FormLayoutStyles : StylesBase {
		public FormLayoutStyles(IPropertiesOwner owner) : base(owner) { }
	}
	public partial class FormLayoutAdaptivitySettings : PropertiesBase {
		public FormLayoutAdaptivitySettings(IPropertiesOwner owner) : base(owner) { }
		public int SwitchToSingleColumnAtWindowInnerWidth {
			get { return GetIntProperty("SwitchToSingleColumnAtWindowInnerWidth", 0); }
			set { SetIntProperty("SwitchToSingleColumnAtWindowInnerWidth", 0, value); Changed(); }
		}
	}

	// Where an item's caption stands and how it aligns; NotSet values fall to the owner group's
	// (and then the layout's) item caption settings.
	public partial class LayoutItemCaptionSettings : PropertiesBase {
		public LayoutItemCaptionSettings(IPropertiesOwner owner) : base(owner) { }
		public LayoutItemCaptionLocation Location {
			get { return (LayoutItemCaptionLocation)GetEnumProperty("Location", LayoutItemCaptionLocation.NotSet); }
			set { SetEnumProperty("Location", LayoutItemCaptionLocation.NotSet, value); Changed(); }
		}
		public FormLayoutHorizontalAlign HorizontalAlign {
			get { return (FormLayoutHorizontalAlign)GetEnumProperty("HorizontalAlign", FormLayoutHorizontalAlign.NotSet); }
			set { SetEnumProperty("HorizontalAlign", FormLayoutHorizontalAlign.NotSet, value); Changed(); }
		}
		public FormLayoutVerticalAlign VerticalAlign {
			get { return (FormLayoutVerticalAlign)GetEnumProperty("VerticalAlign", FormLayoutVerticalAlign.NotSet); }
			set { SetEnumProperty("VerticalAlign", FormLayoutVerticalAlign.NotSet, value); Changed(); }
		}
		public bool AllowWrapCaption {
			get { return GetBoolProperty("AllowWrapCaption", true); }
			set { SetBoolProperty("AllowWrapCaption", true, value); Changed(); }
		}
		// The settings a NotSet value falls to: the parent group's item caption settings.
		protected internal LayoutItemCaptionSettings ParentSettings { get; set; }
		public FormLayoutHorizontalAlign GetHorizontalAlign() {
			if(HorizontalAlign != FormLayoutHorizontalAlign.NotSet || ParentSettings == null) return HorizontalAlign;
			return ParentSettings.GetHorizontalAlign();
		}
		public FormLayoutVerticalAlign GetVerticalAlign() {
			if(VerticalAlign != FormLayoutVerticalAlign.NotSet || ParentSettings == null) return VerticalAlign;
			return ParentSettings.GetVerticalAlign();
		}
		public LayoutItemCaptionLocation GetLocation() {
			if(Location != LayoutItemCaptionLocation.NotSet || ParentSettings == null) return Location == LayoutItemCaptionLocation.NotSet ? LayoutItemCaptionLocation.Left : Location;
			return ParentSettings.GetLocation();
		}
	}
	// Where an item's help text stands and how it aligns.
	public partial class LayoutItemHelpTextSettings : PropertiesBase {
		public LayoutItemHelpTextSettings(IPropertiesOwner owner) : base(owner) { }
		public HelpTextPosition Position {
			get { return (HelpTextPosition)GetEnumProperty("Position", HelpTextPosition.Auto); }
			set { SetEnumProperty("Position", HelpTextPosition.Auto, value); Changed(); }
		}
		public HelpTextHorizontalAlign HorizontalAlign {
			get { return (HelpTextHorizontalAlign)GetEnumProperty("HorizontalAlign", HelpTextHorizontalAlign.Auto); }
			set { SetEnumProperty("HorizontalAlign", HelpTextHorizontalAlign.Auto, value); Changed(); }
		}
		public HelpTextVerticalAlign VerticalAlign {
			get { return (HelpTextVerticalAlign)GetEnumProperty("VerticalAlign", HelpTextVerticalAlign.Auto); }
			set { SetEnumProperty("VerticalAlign", HelpTextVerticalAlign.Auto, value); Changed(); }
		}
		public int DisplayDelay {
			get { return GetIntProperty("DisplayDelay", 0); }
			set { SetIntProperty("DisplayDelay", 0, value); Changed(); }
		}
		protected internal LayoutItemHelpTextSettings ParentSettings { get; set; }
		public HelpTextHorizontalAlign GetHorizontalAlign() {
			if(HorizontalAlign != HelpTextHorizontalAlign.Auto || ParentSettings == null) return HorizontalAlign;
			return ParentSettings.GetHorizontalAlign();
		}
		public HelpTextVerticalAlign GetVerticalAlign() {
			if(VerticalAlign != HelpTextVerticalAlign.Auto || ParentSettings == null) return VerticalAlign;
			return ParentSettings.GetVerticalAlign();
		}
		public HelpTextPosition GetPosition() {
			if(Position != HelpTextPosition.Auto || ParentSettings == null) return Position;
			return ParentSettings.GetPosition();
		}
	}
	// What the items of a group share: whether captions show and how items align.
	public partial class LayoutGroupItemSettings : PropertiesBase {
		public LayoutGroupItemSettings(IPropertiesOwner owner) : base(owner) { }
		public DefaultBoolean ShowCaption {
			get { return GetDefaultBooleanProperty("ShowCaption", DefaultBoolean.Default); }
			set { SetDefaultBooleanProperty("ShowCaption", DefaultBoolean.Default, value); Changed(); }
		}
		public FormLayoutHorizontalAlign HorizontalAlign {
			get { return (FormLayoutHorizontalAlign)GetEnumProperty("HorizontalAlign", FormLayoutHorizontalAlign.NotSet); }
			set { SetEnumProperty("HorizontalAlign", FormLayoutHorizontalAlign.NotSet, value); Changed(); }
		}
		public FormLayoutVerticalAlign VerticalAlign {
			get { return (FormLayoutVerticalAlign)GetEnumProperty("VerticalAlign", FormLayoutVerticalAlign.NotSet); }
			set { SetEnumProperty("VerticalAlign", FormLayoutVerticalAlign.NotSet, value); Changed(); }
		}
	}

	// An item of a form layout: caption, help text, span, size, alignment and appearance.
	public abstract partial class LayoutItemBase : CollectionItem, IPropertiesOwner {
		LayoutItemCaptionSettings captionSettings;
		LayoutItemHelpTextSettings helpTextSettings;
		LayoutGroupCellStyle parentContainerStyle;
		TabImageProperties tabImage;
		BackgroundImage backgroundImage;
		BorderWrapper border;
		Border borderLeft, borderTop, borderRight, borderBottom;
		Paddings paddings;
		protected LayoutItemBase() { }
		protected LayoutItemBase(string caption) : this() { Caption = caption; }
		void IPropertiesOwner.Changed(PropertiesBase properties) { LayoutChanged(); }
		public virtual string Caption {
			get { return GetStringProperty("Caption", string.Empty); }
			set { SetStringProperty("Caption", string.Empty, value); LayoutChanged(); }
		}
		public virtual string Name {
			get { return GetStringProperty("Name", string.Empty); }
			set { SetStringProperty("Name", string.Empty, value); Changed(); }
		}
		public virtual bool Visible {
			get { return GetBoolProperty("Visible", true); }
			set { SetBoolProperty("Visible", true, value); LayoutChanged(); }
		}
		public bool ClientVisible {
			get { return GetBoolProperty("ClientVisible", true); }
			set { SetBoolProperty("ClientVisible", true, value); LayoutChanged(); }
		}
		public DefaultBoolean ShowCaption {
			get { return GetDefaultBooleanProperty("ShowCaption", DefaultBoolean.Default); }
			set { SetDefaultBooleanProperty("ShowCaption", DefaultBoolean.Default, value); LayoutChanged(); }
		}
		public string HelpText {
			get { return GetStringProperty("HelpText", string.Empty); }
			set { SetStringProperty("HelpText", string.Empty, value); LayoutChanged(); }
		}
		public virtual int ColSpan {
			get { return GetIntProperty("ColSpan", 1); }
			set { CommonUtils.CheckNegativeValue(value, "ColSpan"); SetIntProperty("ColSpan", 1, value); LayoutChanged(); }
		}
		public virtual int RowSpan {
			get { return GetIntProperty("RowSpan", 1); }
			set { CommonUtils.CheckNegativeOrZeroValue(value, "RowSpan"); SetIntProperty("RowSpan", 1, value); LayoutChanged(); }
		}
		public virtual Unit Width {
			get { return GetUnitProperty("Width", Unit.Empty); }
			set { SetUnitProperty("Width", Unit.Empty, value); LayoutChanged(); }
		}
		public virtual Unit Height {
			get { return GetUnitProperty("Height", Unit.Empty); }
			set { SetUnitProperty("Height", Unit.Empty, value); LayoutChanged(); }
		}
		public virtual FormLayoutHorizontalAlign HorizontalAlign {
			get { return (FormLayoutHorizontalAlign)GetEnumProperty("HorizontalAlign", FormLayoutHorizontalAlign.NotSet); }
			set { SetEnumProperty("HorizontalAlign", FormLayoutHorizontalAlign.NotSet, value); LayoutChanged(); }
		}
		public virtual FormLayoutVerticalAlign VerticalAlign {
			get { return (FormLayoutVerticalAlign)GetEnumProperty("VerticalAlign", FormLayoutVerticalAlign.NotSet); }
			set { SetEnumProperty("VerticalAlign", FormLayoutVerticalAlign.NotSet, value); LayoutChanged(); }
		}
		public string CssClass {
			get { return GetStringProperty("CssClass", string.Empty); }
			set { SetStringProperty("CssClass", string.Empty, value); LayoutChanged(); }
		}
		public virtual Color BackColor {
			get { return (Color)GetObjectProperty("BackColor", Color.Empty); }
			set { SetObjectProperty("BackColor", Color.Empty, value); LayoutChanged(); }
		}
		public virtual BackgroundImage BackgroundImage { get { return backgroundImage ?? (backgroundImage = new BackgroundImage()); } }
		public virtual BorderWrapper Border { get { return border ?? (border = new BorderWrapper()); } }
		public virtual Border BorderLeft { get { return borderLeft ?? (borderLeft = new Border()); } }
		public virtual Border BorderTop { get { return borderTop ?? (borderTop = new Border()); } }
		public virtual Border BorderRight { get { return borderRight ?? (borderRight = new Border()); } }
		public virtual Border BorderBottom { get { return borderBottom ?? (borderBottom = new Border()); } }
		public virtual Paddings Paddings { get { return paddings ?? (paddings = new Paddings()); } }
		public virtual LayoutGroupCellStyle ParentContainerStyle { get { return parentContainerStyle ?? (parentContainerStyle = new LayoutGroupCellStyle()); } }
		public virtual TabImageProperties TabImage { get { return tabImage ?? (tabImage = new TabImageProperties(this)); } }
		public LayoutItemCaptionSettings CaptionSettings {
			get {
				if(captionSettings == null) captionSettings = CreateCaptionSettings();
				captionSettings.ParentSettings = ParentGroup != null ? ParentGroup.SettingsItemCaptions : null;
				return captionSettings;
			}
		}
		public LayoutItemHelpTextSettings HelpTextSettings {
			get {
				if(helpTextSettings == null) helpTextSettings = CreateHelpTextSettings();
				helpTextSettings.ParentSettings = ParentGroup != null ? ParentGroup.SettingsItemHelpTexts : null;
				return helpTextSettings;
			}
		}
		protected virtual LayoutItemCaptionSettings CreateCaptionSettings() { return new LayoutItemCaptionSettings(this); }
		protected virtual LayoutItemHelpTextSettings CreateHelpTextSettings() { return new LayoutItemHelpTextSettings(this); }
		// The group whose Items hold this item.
		public LayoutGroupBase ParentGroup {
			get {
				LayoutItemCollection collection = Collection as LayoutItemCollection;
				return collection != null ? collection.OwnerGroup : null;
			}
		}
		// The layout properties the item belongs to, through its groups.
		public FormLayoutProperties OwnerProperties {
			get {
				LayoutGroupBase group = this as LayoutGroupBase ?? ParentGroup;
				while(group != null && group.ParentGroup != null) group = group.ParentGroup;
				return group != null ? group.OwnerProperties : null;
			}
		}
		public new FormLayoutProperties Owner { get { return OwnerProperties; } }
		public ASPxFormLayout FormLayout { get { return OwnerProperties != null ? OwnerProperties.FormLayout : null; } }
		// The path of indices from the root group, e.g. "0_2".
		public string Path {
			get {
				LayoutGroupBase parent = ParentGroup;
				if(parent == null) return Index.ToString();
				string parentPath = parent.ParentGroup == null ? string.Empty : parent.Path + "_";
				return parentPath + Index;
			}
		}
		public bool IsVisible() {
			if(!Visible) return false;
			return ParentGroup == null || ParentGroup.IsVisible();
		}
		// Whether the caption shows: the item's setting, else the group's item setting, else
		// whether it has one.
		public virtual bool HasCaption() {
			if(ShowCaption != DefaultBoolean.Default) return ShowCaption == DefaultBoolean.True && !string.IsNullOrEmpty(GetItemCaption());
			if(ParentGroup != null && ParentGroup.SettingsItems.ShowCaption != DefaultBoolean.Default)
				return ParentGroup.SettingsItems.ShowCaption == DefaultBoolean.True && !string.IsNullOrEmpty(GetItemCaption());
			return !string.IsNullOrEmpty(GetItemCaption());
		}
		public virtual string GetItemCaption() { return Caption; }
		// The item's alignment, else the nearest group's item alignment.
		public FormLayoutHorizontalAlign GetHorizontalAlign() {
			if(HorizontalAlign != FormLayoutHorizontalAlign.NotSet) return HorizontalAlign;
			for(LayoutGroupBase group = ParentGroup; group != null; group = group.ParentGroup)
				if(group.SettingsItems.HorizontalAlign != FormLayoutHorizontalAlign.NotSet) return group.SettingsItems.HorizontalAlign;
			return FormLayoutHorizontalAlign.NotSet;
		}
		protected internal override void LayoutChanged() {
			base.LayoutChanged();
			FormLayoutProperties owner = OwnerProperties;
			if(owner != null) owner.LayoutChanged();
		}
		protected override IStateManager[] GetStateManagedObjects() {
			return new IStateManager[] { CaptionSettings, HelpTextSettings, TabImage };
		}
		public override void Assign(CollectionItem source) {
			base.Assign(source);
			LayoutItemBase item = source as LayoutItemBase;
			if(item != null) {
				CaptionSettings.Assign(item.CaptionSettings);
				HelpTextSettings.Assign(item.HelpTextSettings);
			}
		}
		public override string ToString() {
			if(!string.IsNullOrEmpty(Caption)) return Caption;
			if(!string.IsNullOrEmpty(Name)) return Name;
			return GetType().Name;
		}
	}

	// An item that holds a control (an editor bound to FieldName, or any nested controls).
	public partial class LayoutItem : LayoutItemBase {
		LayoutItemCaptionStyle captionStyle;
		LayoutItemCellStyle captionCellStyle;
		LayoutItemCellStyle nestedControlCellStyle;
		HelpTextStyle helpTextStyle;
		public LayoutItem() { }
		public LayoutItem(string caption) : base(caption) { }
		public virtual string FieldName {
			get { return GetStringProperty("FieldName", string.Empty); }
			set { SetStringProperty("FieldName", string.Empty, value); LayoutChanged(); }
		}
		public virtual LayoutItemCaptionStyle CaptionStyle { get { return captionStyle ?? (captionStyle = new LayoutItemCaptionStyle()); } }
		public virtual LayoutItemCellStyle CaptionCellStyle { get { return captionCellStyle ?? (captionCellStyle = new LayoutItemCellStyle()); } }
		public virtual LayoutItemCellStyle NestedControlCellStyle { get { return nestedControlCellStyle ?? (nestedControlCellStyle = new LayoutItemCellStyle()); } }
		public virtual HelpTextStyle HelpTextStyle { get { return helpTextStyle ?? (helpTextStyle = new HelpTextStyle()); } }
		public FormLayoutRequiredMarkMode RequiredMarkDisplayMode {
			get { return (FormLayoutRequiredMarkMode)GetEnumProperty("RequiredMarkDisplayMode", FormLayoutRequiredMarkMode.Auto); }
			set { SetEnumProperty("RequiredMarkDisplayMode", FormLayoutRequiredMarkMode.Auto, value); LayoutChanged(); }
		}
		public bool AllowEllipsisInText {
			get { return GetBoolProperty("AllowEllipsisInText", false); }
			set { SetBoolProperty("AllowEllipsisInText", false, value); LayoutChanged(); }
		}
		public bool AssignCaptionForAttributeOnClient { get; set; }
		// The item's content: the content controls that hold its nested controls (markup fills it);
		// the first one is the nested control container, made when the item has none. The form layout
		// is told when content joins, as it is of its own.
		ContentControlCollection contentCollection;
		public ContentControlCollection LayoutItemNestedControlCollection {
			get { return contentCollection ?? (contentCollection = CreateContentControlCollection(new ContentOwner(this))); }
		}
		class ContentOwner : Control {
			readonly LayoutItem item;
			public ContentOwner(LayoutItem item) { this.item = item; }
			protected override void AddedControl(Control control, int index) {
				base.AddedControl(control, index);
				if(item.FormLayout != null) item.FormLayout.ContentJoined();
			}
		}
		protected internal virtual ContentControlCollection CreateContentControlCollection(Control ownerControl) { return new ContentControlCollection(ownerControl); }
		protected internal virtual ContentControl CreateContentControl() { return new LayoutItemNestedControlContainer(this); }
		public ContentControl NestedControlContainer {
			get {
				if(LayoutItemNestedControlCollection.Count == 0) LayoutItemNestedControlCollection.Add(CreateContentControl());
				return LayoutItemNestedControlCollection[0];
			}
		}
		// The type of the bound field, known once the item is made from a data item's field.
		public Type DataType { get; protected internal set; }
		// Puts the editor for the bound field in place when the item holds no control yet.
		protected internal Control EnsureNestedControl() {
			Control nested = GetNestedControl();
			if(nested != null) return nested;
			nested = CreateNestedControl();
			if(nested != null) NestedControlContainer.Controls.Add(nested);
			return nested;
		}
		/// <summary>
		/// The base item creates no editor here, so EnsureNestedControl adds nothing and an item
		/// bound to a field stays empty unless it already holds a control. DevExpress's form
		/// layout, unlike this stub, makes an editor that fits the field's type when it binds to
		/// data.
		/// </summary>
		protected virtual Control CreateNestedControl() { return null; }
		// The first control among the nested ones (a replaced one inside templates with mode All).
		public Control GetNestedControl() { return GetNestedControl(NestedControlSearchMode.Direct); }
		/// <summary>
		/// The mode argument is ignored here: every mode returns the first child of the container
		/// that is not a literal. DevExpress's layout item, unlike this stub, also looks for
		/// controls replaced inside templates when the mode asks for them.
		/// </summary>
		public Control GetNestedControl(NestedControlSearchMode mode) {
			foreach(Control control in NestedControlContainer.Controls)
				if(!(control is LiteralControl)) return control;
			return null;
		}
		public void EnsureNestedControlIdAssigned(Control control) {
			if(control != null && string.IsNullOrEmpty(control.ID)) control.ID = "LI" + Path + "_E";
		}
		public bool IsCaptionCellRequired() { return HasCaption(); }
		public override string GetItemCaption() {
			if(!string.IsNullOrEmpty(Caption)) return Caption;
			return CaptionHelper.GetCaptionFromFieldName(!string.IsNullOrEmpty(FieldName) ? FieldName : Name);
		}
		public override void Assign(CollectionItem source) {
			base.Assign(source);
		}
	}
	// The container that hosts a layout item's nested controls.
	public partial class LayoutItemNestedControlContainer : ContentControl {
		public LayoutItemNestedControlContainer(LayoutItem item) { LayoutItem = item; }
		public LayoutItem LayoutItem { get; private set; }
	}

	// The items of a group, and the group that owns them.
	public partial class LayoutItemCollection : Collection<LayoutItemBase> {
		public LayoutItemCollection() { }
		public LayoutItemCollection(IWebControlObject owner) : base(owner) { OwnerGroup = owner as LayoutGroupBase; }
		public LayoutGroupBase OwnerGroup { get; internal set; }
		protected override Type[] GetKnownTypes() { return new Type[] { typeof(LayoutItem), typeof(LayoutGroup), typeof(EmptyLayoutItem) }; }
		public LayoutItemBase GetVisibleItem(int index) {
			int i = 0;
			foreach(LayoutItemBase item in this) {
				if(!item.Visible) continue;
				if(i++ == index) return item;
			}
			return null;
		}
		// The visible item or group at a place among the visible ones.
		public LayoutItemBase GetVisibleItemOrGroup(int index) { return this.Where(i => i.Visible).ElementAtOrDefault(index); }
		public int GetVisibleItemCount() { return this.Count(i => i.Visible); }
		public bool IsEmpty { get { return Count == 0; } }
		public LayoutItemBase FindByName(string name) { return Find(i => i.Name == name); }
		public override void Insert(int index, CollectionItem item) {
			base.Insert(index, item);
		}
	}
	public partial class EmptyLayoutItem : LayoutItemBase {
		public EmptyLayoutItem() { }
	}

	// A group of items: its items, column count and the settings its items share.
	public abstract partial class LayoutGroupBase : LayoutItemBase, IWebControlObject {
		LayoutItemCollection items;
		LayoutGroupItemSettings settingsItems;
		LayoutItemCaptionSettings settingsItemCaptions;
		LayoutItemHelpTextSettings settingsItemHelpTexts;
		LayoutGroupBoxStyle groupBoxStyle;
		LayoutGroupCellStyle cellStyle;
		protected LayoutGroupBase() { }
		protected LayoutGroupBase(string caption) : base(caption) { }
		protected LayoutGroupBase(FormLayoutProperties owner) : this() { OwnerPropertiesInternal = owner; }
		protected internal FormLayoutProperties OwnerPropertiesInternal { get; set; }
		public new FormLayoutProperties OwnerProperties {
			get { return OwnerPropertiesInternal ?? (ParentGroup != null ? ParentGroup.OwnerProperties : null); }
		}
		public LayoutItemCollection Items {
			get {
				if(items == null) {
					items = CreateItems();
					items.OwnerGroup = this;
				}
				return items;
			}
		}
		protected virtual LayoutItemCollection CreateItems() { return new LayoutItemCollection(this); }
		public int ColCount {
			get { return GetIntProperty("ColCount", 1); }
			set { CommonUtils.CheckNegativeOrZeroValue(value, "ColCount"); SetIntProperty("ColCount", 1, value); LayoutChanged(); }
		}
		public GroupBoxDecoration GroupBoxDecoration {
			get { return (GroupBoxDecoration)GetEnumProperty("GroupBoxDecoration", GroupBoxDecoration.Default); }
			set { SetEnumProperty("GroupBoxDecoration", GroupBoxDecoration.Default, value); LayoutChanged(); }
		}
		public LayoutGroupItemSettings SettingsItems { get { return settingsItems ?? (settingsItems = CreateItemSettings()); } }
		protected virtual LayoutGroupItemSettings CreateItemSettings() { return new LayoutGroupItemSettings(this); }
		public LayoutItemCaptionSettings SettingsItemCaptions {
			get {
				if(settingsItemCaptions == null) settingsItemCaptions = CreateCaptionSettings();
				settingsItemCaptions.ParentSettings = ParentGroup != null ? ParentGroup.SettingsItemCaptions : null;
				return settingsItemCaptions;
			}
		}
		public LayoutItemHelpTextSettings SettingsItemHelpTexts {
			get {
				if(settingsItemHelpTexts == null) settingsItemHelpTexts = CreateHelpTextSettings();
				settingsItemHelpTexts.ParentSettings = ParentGroup != null ? ParentGroup.SettingsItemHelpTexts : null;
				return settingsItemHelpTexts;
			}
		}
		public virtual LayoutGroupBoxStyle GroupBoxStyle { get { return groupBoxStyle ?? (groupBoxStyle = new LayoutGroupBoxStyle()); } }
		public virtual LayoutGroupCellStyle CellStyle { get { return cellStyle ?? (cellStyle = new LayoutGroupCellStyle()); } }
		protected override IStateManager[] GetStateManagedObjects() {
			return base.GetStateManagedObjects().Concat(new IStateManager[] { Items, SettingsItems, SettingsItemCaptions, SettingsItemHelpTexts }).ToArray();
		}
		public override void Assign(CollectionItem source) {
			base.Assign(source);
			LayoutGroupBase group = source as LayoutGroupBase;
			if(group != null) {
				Items.Assign(group.Items);
				SettingsItems.Assign(group.SettingsItems);
				SettingsItemCaptions.Assign(group.SettingsItemCaptions);
				SettingsItemHelpTexts.Assign(group.SettingsItemHelpTexts);
			}
		}
		// All items below this group, groups included, depth first.
		public IEnumerable<LayoutItemBase> GetAllItems() {
			foreach(LayoutItemBase item in Items) {
				yield return item;
				LayoutGroupBase group = item as LayoutGroupBase;
				if(group != null) foreach(LayoutItemBase child in group.GetAllItems()) yield return child;
			}
		}
		bool IWebControlObject.IsDesignMode() { return FormLayout != null && FormLayout.IsDesignMode(); }
		bool IWebControlObject.IsLoading() { return false; }
		bool IWebControlObject.IsRendering() { return false; }
		void IWebControlObject.LayoutChanged() { LayoutChanged(); }
		void IWebControlObject.TemplatesChanged() { LayoutChanged(); }
	}
	public partial class LayoutGroup : LayoutGroupBase {
		public LayoutGroup() { }
		public LayoutGroup(string caption) : base(caption) { }
		protected internal LayoutGroup(FormLayoutProperties owner) : base(owner) { }
	}
	public partial class TabbedLayoutGroup : LayoutGroupBase {
		public TabbedLayoutGroup() { }
		public TabbedLayoutGroup(string caption) : base(caption) { }
	}

	// The layout of a form: the root group and what its items share; a form layout control, a
	// grid's edit form or a card owns it.
	public partial class FormLayoutProperties : PropertiesBase, IPropertiesOwner {
		LayoutGroup root;
		FormLayoutStyles styles;
		FormLayoutAdaptivitySettings settingsAdaptivity;
		Paddings paddings;
		public FormLayoutProperties() { }
		public FormLayoutProperties(IPropertiesOwner owner) : base(owner) { }
		void IPropertiesOwner.Changed(PropertiesBase properties) { Changed(); }
		public ASPxFormLayout FormLayout { get { return Owner as ASPxFormLayout; } }
		object dataOwner;
		// The owner of data-bound items (the form layout or the grid); the owner unless set.
		public object DataOwner { get { return dataOwner ?? Owner; } set { dataOwner = value; } }
		// False when the layout is part of another control (a card of a card view).
		public bool IsStandalone { get; set; } = true;
		public LayoutGroup Root {
			get {
				if(root == null) {
					root = CreateRootGroup();
					root.OwnerPropertiesInternal = this;
				}
				return root;
			}
		}
		protected virtual LayoutGroup CreateRootGroup() { return new LayoutGroup(this); }
		public LayoutItemCollection Items { get { return Root.Items; } }
		public int ColCount { get { return Root.ColCount; } set { Root.ColCount = value; } }
		public LayoutGroupItemSettings SettingsItems { get { return Root.SettingsItems; } }
		public LayoutItemCaptionSettings SettingsItemCaptions { get { return Root.SettingsItemCaptions; } }
		public LayoutItemHelpTextSettings SettingsItemHelpTexts { get { return Root.SettingsItemHelpTexts; } }
		public virtual bool AlignItemCaptions {
			get { return GetBoolProperty("AlignItemCaptions", true); }
			set { SetBoolProperty("AlignItemCaptions", true, value); Changed(); }
		}
		public virtual bool AlignItemCaptionsInAllGroups {
			get { return GetBoolProperty("AlignItemCaptionsInAllGroups", false); }
			set { SetBoolProperty("AlignItemCaptionsInAllGroups", false, value); Changed(); }
		}
		public virtual int LeftAndRightCaptionsWidth {
			get { return GetIntProperty("LeftAndRightCaptionsWidth", 0); }
			set { SetIntProperty("LeftAndRightCaptionsWidth", 0, value); Changed(); }
		}
		public virtual Unit NestedControlWidth {
			get { return GetUnitProperty("NestedControlWidth", Unit.Empty); }
			set { SetUnitProperty("NestedControlWidth", Unit.Empty, value); Changed(); }
		}
		public bool UseDefaultPaddings {
			get { return GetBoolProperty("UseDefaultPaddings", true); }
			set { SetBoolProperty("UseDefaultPaddings", true, value); Changed(); }
		}
		public FormLayoutRequiredMarkMode RequiredMarkDisplayMode {
			get { return (FormLayoutRequiredMarkMode)GetEnumProperty("RequiredMarkDisplayMode", FormLayoutRequiredMarkMode.Auto); }
			set { SetEnumProperty("RequiredMarkDisplayMode", FormLayoutRequiredMarkMode.Auto, value); Changed(); }
		}
		public string RequiredMark {
			get { return GetStringProperty("RequiredMark", "*"); }
			set { SetStringProperty("RequiredMark", "*", value); Changed(); }
		}
		public string OptionalMark {
			get { return GetStringProperty("OptionalMark", "(optional)"); }
			set { SetStringProperty("OptionalMark", "(optional)", value); Changed(); }
		}
		public StylesBase ParentStyles { get; set; }
		// True while a designer edits the layout.
		public bool DesignTimeEditingMode { get; set; }
		public virtual FormLayoutAdaptivitySettings SettingsAdaptivity { get { return settingsAdaptivity ?? (settingsAdaptivity = new FormLayoutAdaptivitySettings(this)); } }
		public Paddings Paddings { get { return paddings ?? (paddings = new Paddings()); } }
		public FormLayoutStyles Styles { get { return styles ?? (styles = new FormLayoutStyles(this)); } }
		protected internal void LayoutChanged() { Changed(); }
		public override void Assign(PropertiesBase source) {
			base.Assign(source);
			FormLayoutProperties properties = source as FormLayoutProperties;
			if(properties != null) Root.Assign(properties.Root);
		}
		protected override IStateManager[] GetStateManagedObjects() { return new IStateManager[] { Root, SettingsAdaptivity }; }
	}

	// The edit form layout of a grid.
	public partial class GridFormLayoutProperties : FormLayoutProperties {
		public GridFormLayoutProperties() { }
		public GridFormLayoutProperties(IPropertiesOwner owner) : base(owner) { }
		public ASPxGridBase Grid { get { return Owner as ASPxGridBase; } }
		public bool IsEmpty { get { return Items.Count == 0; } }
	}
	public partial class GridViewFormLayoutProperties : GridFormLayoutProperties {
		public GridViewFormLayoutProperties() { }
		public GridViewFormLayoutProperties(IPropertiesOwner owner) : base(owner) { }
		protected override LayoutGroup CreateRootGroup() { return new GridViewLayoutGroup(this); }
		// Throws when a column item names a column the owner grid does not have.
		public void ValidateLayoutItemColumnNames() {
			foreach(ColumnLayoutItem item in Root.GetAllItems().OfType<ColumnLayoutItem>())
				if(!string.IsNullOrEmpty(item.ColumnName) && item.Column == null)
					throw new InvalidOperationException(string.Format("The column '{0}' of a layout item is not found.", item.ColumnName));
		}
	}
	public partial class CardViewFormLayoutProperties : GridFormLayoutProperties {
		public CardViewFormLayoutProperties() { }
		public CardViewFormLayoutProperties(IPropertiesOwner owner) : base(owner) { }
		protected override LayoutGroup CreateRootGroup() { return new CardViewLayoutGroup(this); }
	}
	public partial class GridViewLayoutGroup : LayoutGroup {
		public GridViewLayoutGroup() { }
		public GridViewLayoutGroup(string caption) : base(caption) { }
		protected internal GridViewLayoutGroup(FormLayoutProperties owner) : base(owner) { }
		protected override LayoutItemCollection CreateItems() { return new GridViewLayoutItemCollection(this); }
	}
	public partial class CardViewLayoutGroup : LayoutGroup {
		public CardViewLayoutGroup() { }
		public CardViewLayoutGroup(string caption) : base(caption) { }
		protected internal CardViewLayoutGroup(FormLayoutProperties owner) : base(owner) { }
		protected override LayoutItemCollection CreateItems() { return new CardViewLayoutItemCollection(this); }
	}
	public partial class GridViewLayoutItemCollection : LayoutItemCollection {
		public GridViewLayoutItemCollection() { }
		public GridViewLayoutItemCollection(IWebControlObject owner) : base(owner) { }
		protected override Type[] GetKnownTypes() { return new Type[] { typeof(GridViewColumnLayoutItem), typeof(EditModeCommandLayoutItem), typeof(GridViewLayoutGroup), typeof(EmptyLayoutItem) }; }
	}
	public partial class CardViewLayoutItemCollection : LayoutItemCollection {
		public CardViewLayoutItemCollection() { }
		public CardViewLayoutItemCollection(IWebControlObject owner) : base(owner) { }
		protected override Type[] GetKnownTypes() { return new Type[] { typeof(CardViewColumnLayoutItem), typeof(CardViewCommandLayoutItem), typeof(EditModeCommandLayoutItem), typeof(CardViewLayoutGroup), typeof(EmptyLayoutItem) }; }
	}

	// A layout item whose content is put in by its owner (a grid's column cell) rather than by
	// a nested control of its own.
	public partial class ContentPlaceholderLayoutItem : LayoutItem {
		public ContentPlaceholderLayoutItem() { }
		public ContentPlaceholderLayoutItem(string caption) : base(caption) { }
	}
	// A layout item of a grid's edit form or card that shows a column, named or given.
	public partial class ColumnLayoutItem : ContentPlaceholderLayoutItem {
		IWebGridColumn column;
		public ColumnLayoutItem() { }
		public ColumnLayoutItem(IWebGridColumn column) : this() { this.column = column; }
		public string ColumnName {
			get { return GetStringProperty("ColumnName", string.Empty); }
			set { SetStringProperty("ColumnName", string.Empty, value); LayoutChanged(); }
		}
		// The column: the given one, else the one ColumnName names in the owner grid.
		public IWebGridColumn Column {
			get {
				if(column != null) return column;
				FormLayoutProperties owner = OwnerProperties;
				ASPxGridBase grid = owner != null ? owner.Owner as ASPxGridBase : null;
				return grid != null && !string.IsNullOrEmpty(ColumnName) ? grid.ColumnHelper.FindColumnByKey(ColumnName) : null;
			}
		}
		public override string FieldName {
			get {
				IWebGridDataColumnBase dataColumn = Column as IWebGridDataColumnBase;
				return dataColumn != null ? dataColumn.FieldName : base.FieldName;
			}
			set { base.FieldName = value; }
		}
		public override string GetItemCaption() {
			if(!string.IsNullOrEmpty(Caption)) return Caption;
			IWebGridColumn col = Column;
			if(col is GridViewDataColumn) return ((GridViewDataColumn)col).EditFormCaption;
			if(col is CardViewColumn) return ((CardViewColumn)col).GetCaption();
			return col != null ? col.Caption : base.GetItemCaption();
		}
		public override void Assign(CollectionItem source) {
			base.Assign(source);
			ColumnLayoutItem item = source as ColumnLayoutItem;
			if(item != null && item.column != null) column = item.column;
		}
	}
	public partial class GridViewColumnLayoutItem : ColumnLayoutItem {
		public GridViewColumnLayoutItem() { }
		public GridViewColumnLayoutItem(IWebGridColumn column) : base(column) { }
		public ITemplate Template { get; set; }
	}
	public partial class CardViewColumnLayoutItem : ColumnLayoutItem {
		public CardViewColumnLayoutItem() { }
		public CardViewColumnLayoutItem(IWebGridColumn column) : base(column) { }
		public ITemplate Template { get; set; }
	}
	// The Update and Cancel buttons of an edit form.
	public partial class EditModeCommandLayoutItem : LayoutItemBase {
		public EditModeCommandLayoutItem() { }
		public bool ShowUpdateButton {
			get { return GetBoolProperty("ShowUpdateButton", true); }
			set { SetBoolProperty("ShowUpdateButton", true, value); LayoutChanged(); }
		}
		public bool ShowCancelButton {
			get { return GetBoolProperty("ShowCancelButton", true); }
			set { SetBoolProperty("ShowCancelButton", true, value); LayoutChanged(); }
		}
	}
	// The command buttons of a card.
	public partial class CardViewCommandLayoutItem : LayoutItem {
		public CardViewCommandLayoutItem() { }
		bool Get(string name) { return GetBoolProperty(name, false); }
		void Set(string name, bool value) { SetBoolProperty(name, false, value); LayoutChanged(); }
		public bool ShowEditButton { get { return Get("ShowEditButton"); } set { Set("ShowEditButton", value); } }
		public bool ShowNewButton { get { return Get("ShowNewButton"); } set { Set("ShowNewButton", value); } }
		public bool ShowDeleteButton { get { return Get("ShowDeleteButton"); } set { Set("ShowDeleteButton", value); } }
		public bool ShowSelectButton { get { return Get("ShowSelectButton"); } set { Set("ShowSelectButton", value); } }
		public bool ShowSelectCheckbox { get { return Get("ShowSelectCheckbox"); } set { Set("ShowSelectCheckbox", value); } }
		public bool ShowCancelButton { get { return Get("ShowCancelButton"); } set { Set("ShowCancelButton", value); } }
		public bool ShowUpdateButton { get { return Get("ShowUpdateButton"); } set { Set("ShowUpdateButton", value); } }
	}

	// A layout item as it binds to data: the form layout's data binding events.
	public partial class LayoutItemDataBindingEventArgs : EventArgs {
		public LayoutItemDataBindingEventArgs(LayoutItem layoutItem) { LayoutItem = layoutItem; }
		public LayoutItem LayoutItem { get; private set; }
	}
	public partial class LayoutItemDataBoundEventArgs : LayoutItemDataBindingEventArgs {
		public LayoutItemDataBoundEventArgs(LayoutItem layoutItem, object nestedControlValue) : base(layoutItem) { NestedControlValue = nestedControlValue; }
		public object NestedControlValue { get; private set; }
	}
	public delegate void LayoutItemDataBindingEventHandler(object sender, LayoutItemDataBindingEventArgs e);
	public delegate void LayoutItemDataBoundEventHandler(object sender, LayoutItemDataBoundEventArgs e);

	// The form layout control: its layout properties, and the items it creates from a data item.
	public partial class ASPxFormLayout : ASPxDataWebControl {
		protected static readonly object EventLayoutItemDataBinding = new object();
		protected static readonly object EventLayoutItemDataBound = new object();
		FormLayoutProperties properties;
		FormLayoutStyles styles;
		BackgroundImage backgroundImage;
		BorderWrapper border;
		Border borderLeft, borderTop, borderRight, borderBottom;
		Paddings paddings;
		public ASPxFormLayout() { }
		protected internal FormLayoutProperties Properties { get { return properties ?? (properties = CreateProperties()); } }
		protected internal virtual FormLayoutProperties CreateProperties() { return new FormLayoutProperties(this); }
		public LayoutItemCollection Items { get { return Properties.Items; } }
		public LayoutGroup Root { get { return Properties.Root; } }
		public int ColCount { get { return Properties.ColCount; } set { Properties.ColCount = value; } }
		public virtual bool AlignItemCaptions { get { return Properties.AlignItemCaptions; } set { Properties.AlignItemCaptions = value; } }
		public virtual bool AlignItemCaptionsInAllGroups { get { return Properties.AlignItemCaptionsInAllGroups; } set { Properties.AlignItemCaptionsInAllGroups = value; } }
		public virtual int LeftAndRightCaptionsWidth { get { return Properties.LeftAndRightCaptionsWidth; } set { Properties.LeftAndRightCaptionsWidth = value; } }
		public virtual Unit NestedControlWidth { get { return Properties.NestedControlWidth; } set { Properties.NestedControlWidth = value; } }
		public bool UseDefaultPaddings { get { return Properties.UseDefaultPaddings; } set { Properties.UseDefaultPaddings = value; } }
		public virtual FormLayoutAdaptivitySettings SettingsAdaptivity { get { return Properties.SettingsAdaptivity; } }
		public LayoutGroupItemSettings SettingsItems { get { return Properties.SettingsItems; } }
		public LayoutItemCaptionSettings SettingsItemCaptions { get { return Properties.SettingsItemCaptions; } }
		public LayoutItemHelpTextSettings SettingsItemHelpTexts { get { return Properties.SettingsItemHelpTexts; } }
		public string RequiredMark { get { return Properties.RequiredMark; } set { Properties.RequiredMark = value; } }
		public string OptionalMark { get { return Properties.OptionalMark; } set { Properties.OptionalMark = value; } }
		public FormLayoutRequiredMarkMode RequiredMarkDisplayMode { get { return Properties.RequiredMarkDisplayMode; } set { Properties.RequiredMarkDisplayMode = value; } }
		public virtual FormLayoutStyles Styles { get { return styles ?? (styles = new FormLayoutStyles(this)); } }
		public new virtual bool AccessibilityCompliant { get { return base.AccessibilityCompliant; } set { base.AccessibilityCompliant = value; } }
		public new DefaultBoolean RightToLeft { get { return RightToLeftInternal; } set { RightToLeftInternal = value; } }
		public virtual string Theme {
			get { return GetStringProperty("Theme", string.Empty); }
			set { SetStringProperty("Theme", string.Empty, value); }
		}
		public virtual string Cursor {
			get { return GetStringProperty("Cursor", string.Empty); }
			set { SetStringProperty("Cursor", string.Empty, value); }
		}
		public virtual BackgroundImage BackgroundImage { get { return backgroundImage ?? (backgroundImage = new BackgroundImage()); } }
		public virtual BorderWrapper Border { get { return border ?? (border = new BorderWrapper()); } }
		public virtual Border BorderLeft { get { return borderLeft ?? (borderLeft = new Border()); } }
		public virtual Border BorderTop { get { return borderTop ?? (borderTop = new Border()); } }
		public virtual Border BorderRight { get { return borderRight ?? (borderRight = new Border()); } }
		public virtual Border BorderBottom { get { return borderBottom ?? (borderBottom = new Border()); } }
		public virtual Paddings Paddings { get { return paddings ?? (paddings = new Paddings()); } }
		public ImagesBase ParentImages { get; set; }
		public StylesBase ParentStyles { get { return Properties.ParentStyles; } set { Properties.ParentStyles = value; } }
		public string HtmlEncode(string text) { return EncodeHtml ? HtmlConvertor.EncodeHtml(text) : text; }
		// Runs an action on every item and group of the layout, depth first.
		public void ForEach(Action<LayoutItemBase> action) {
			foreach(LayoutItemBase item in Root.GetAllItems().ToList()) action(item);
		}
		// Whether an item's caption shows the required or the optional mark: the item's mode, else
		// the layout's, says which marks show (Auto: the required one), and an item is required
		// when its editor requires a value.
		public bool ShowItemRequiredMark(LayoutItem item) {
			FormLayoutRequiredMarkMode mode = GetRequiredMarkMode(item);
			return (mode == FormLayoutRequiredMarkMode.Auto || mode == FormLayoutRequiredMarkMode.RequiredOnly || mode == FormLayoutRequiredMarkMode.All) && IsItemRequired(item);
		}
		public bool ShowItemOptionalMark(LayoutItem item) {
			FormLayoutRequiredMarkMode mode = GetRequiredMarkMode(item);
			return (mode == FormLayoutRequiredMarkMode.OptionalOnly || mode == FormLayoutRequiredMarkMode.All) && !IsItemRequired(item);
		}
		FormLayoutRequiredMarkMode GetRequiredMarkMode(LayoutItem item) {
			return item.RequiredMarkDisplayMode != FormLayoutRequiredMarkMode.Auto ? item.RequiredMarkDisplayMode : RequiredMarkDisplayMode;
		}
		protected virtual bool IsItemRequired(LayoutItem item) {
			ASPxEdit editor = item.GetNestedControl() as ASPxEdit;
			return editor != null && editor.ValidationSettings.RequiredField.IsRequired;
		}
		public virtual Unit GetNestedControlDefaultWidth(LayoutItem item) { return NestedControlWidth; }
		// The layout renders in flow (one column of blocks) when it adapts to the window width.
		public bool IsFlowRender { get { return SettingsAdaptivity.SwitchToSingleColumnAtWindowInnerWidth > 0; } }
		// Whether some group is drawn with no box, and so without the group paddings.
		public bool ContainsGroupsWithoutDefaultPaddings() {
			return Root.GetAllItems().OfType<LayoutGroupBase>().Any(g => g.GroupBoxDecoration == GroupBoxDecoration.None);
		}

		// Data binding to one data item (the data source itself, or its first row): with no items,
		// one item per field of the data item is created; each item bound to a field raises
		// LayoutItemDataBinding, gets the editor for the field's type unless it holds a control,
		// hands the field's value to its editor and raises LayoutItemDataBound.
		protected internal override void PerformDataBinding(string dataHelperName, IEnumerable data) {
			object dataItem = data == null ? DataSource : null;
			if(data != null) foreach(object item in data) { dataItem = item; break; }
			if(dataItem == null) return;
			if(Items.Count == 0) CreatePlainLayoutByData(dataItem);
			PropertyDescriptorCollection descriptors = TypeDescriptor.GetProperties(dataItem);
			foreach(LayoutItem item in Root.GetAllItems().OfType<LayoutItem>().ToList()) {
				PropertyDescriptor descriptor = string.IsNullOrEmpty(item.FieldName) ? null : descriptors.Find(item.FieldName, false);
				if(descriptor == null) continue;
				OnLayoutItemDataBinding(new LayoutItemDataBindingEventArgs(item));
				if(item.DataType == null) item.DataType = descriptor.PropertyType;
				object value = descriptor.GetValue(dataItem);
				ASPxEdit editor = item.EnsureNestedControl() as ASPxEdit;
				if(editor != null) editor.Value = value;
				OnLayoutItemDataBound(new LayoutItemDataBoundEventArgs(item, value));
			}
		}
		protected virtual void CreatePlainLayoutByData(object dataItem) {
			foreach(PropertyDescriptor descriptor in TypeDescriptor.GetProperties(dataItem)) AddNewLayoutItem(descriptor);
		}
		protected virtual LayoutItem CreateNewLayoutItem() { return new LayoutItem(); }
		protected LayoutItem AddNewLayoutItem(PropertyDescriptor descriptor) {
			LayoutItem item = CreateNewLayoutItem();
			item.FieldName = descriptor.Name;
			item.DataType = descriptor.PropertyType;
			Items.Add(item);
			return item;
		}
		protected virtual void OnLayoutItemDataBinding(LayoutItemDataBindingEventArgs e) {
			LayoutItemDataBindingEventHandler handler = Events[EventLayoutItemDataBinding] as LayoutItemDataBindingEventHandler;
			if(handler != null) handler(this, e);
		}
		protected virtual void OnLayoutItemDataBound(LayoutItemDataBoundEventArgs e) {
			LayoutItemDataBoundEventHandler handler = Events[EventLayoutItemDataBound] as LayoutItemDataBoundEventHandler;
			if(handler != null) handler(this, e);
		}
		public event LayoutItemDataBindingEventHandler LayoutItemDataBinding { add { Events.AddHandler(EventLayoutItemDataBinding, value); } remove { Events.RemoveHandler(EventLayoutItemDataBinding, value); } }
		public event LayoutItemDataBoundEventHandler LayoutItemDataBound { add { Events.AddHandler(EventLayoutItemDataBound, value); } remove { Events.RemoveHandler(EventLayoutItemDataBound, value); } }
		protected override IStateManager[] GetStateManagedObjects() { return new IStateManager[] { Properties }; }
		protected override bool HoldsContent { get { return true; } }
		// Its items hold their content in collections of their own.
		protected override List<Control> GetPartsContent() {
			return Root.GetAllItems().OfType<LayoutItem>().SelectMany(item => item.LayoutItemNestedControlCollection.Cast<Control>()).ToList();
		}
	}
}

// Namespaces the form layout's files import although nothing they use lives there.
namespace DevExpress.Utils.Base { internal static class FormLayoutNamespaceMarker { } }
namespace DevExpress.Utils.Internal { internal static class FormLayoutNamespaceMarker { } }
namespace DevExpress.Data.Helpers.DataBinding { internal static class FormLayoutNamespaceMarker { } }

namespace DevExpress.Web {
	// A container of content controls (a panel's or a layout item's content), parented to its owner.
	public partial class ContentControlCollection : ControlCollection {
		public ContentControlCollection(Control owner) : base(owner) { }
		public new ContentControl this[int index] { get { return (ContentControl)base[index]; } }
	}
	// A check box told that a label outside it names it, so it writes no caption label of its own.
	public partial class ASPxCheckBox {
		public bool HasExternalLabel { get; set; }
	}
	// Holds content: renders its child controls and no tag of its own.
	public partial class ContentControl : Control {
		public ContentControl() { }
		// Set while its holder takes it out of render controls that it rebuilds: ASP.NET unloads the
		// children a removed control counts, and these stay as they are.
		internal bool Lifted;
		protected override ControlCollection CreateControlCollection() { return new ContentChildren(this); }
		class ContentChildren : ControlCollection {
			public ContentChildren(ContentControl owner) : base(owner) { }
			public override int Count { get { return ((ContentControl)Owner).Lifted ? 0 : base.Count; } }
		}
		public override bool Visible {
			get {
				ASPxWebControl holder = Parent as ASPxWebControl;
				return (holder == null || !holder.HoldsAside(this)) && base.Visible;
			}
			set { base.Visible = value; }
		}
		// Enabled unless a web control it sits in is disabled.
		public bool IsEnabled() {
			for(Control control = Parent; control != null; control = control.Parent) {
				WebControl webControl = control as WebControl;
				if(webControl != null && !webControl.Enabled) return false;
			}
			return true;
		}
	}
}

namespace DevExpress.Web.Internal {
	public static partial class WebControlExtensions {
		public static void SetStringAttribute(this WebControl control, string name, string value) {
			RenderUtils.SetStringAttribute(control, name, value);
		}
		public static void SetStyleAttribute(this WebControl control, string name, object value, object defaultValue) {
			RenderUtils.SetStyleAttribute(control, name, value, defaultValue);
		}
		public static void AllowEllipsisInText(this WebControl control, bool allow) {
			RenderUtils.AllowEllipsisInText(control, allow);
		}
	}
}
