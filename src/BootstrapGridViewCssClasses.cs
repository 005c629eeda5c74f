/*
 * Stores the grid view's style slots (table, rows, command column, icons and toolbar icons) as CSS
 * class strings. Each property reads and writes through the inherited GetCssClass/SetCssClass
 * using a string key. PopulateDefaultCssClasses seeds default values for some of those keys,
 * PopulateCssClassesList names the keys this class adds, and PopulateClientCssClasses passes a few
 * resolved values on under short names. The three overrides and the properties are linked only by
 * matching key strings, so renaming a key means changing it everywhere it appears. For example,
 * IconToolbarFullExpand is stored under "CTFullExpand", not under its property name.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;
using DevExpress.Data;

namespace DevExpress.Web.Bootstrap
{
    /// <summary>
    /// Holds no fields of its own beyond constants; every property value lives in the storage that
    /// the base class reaches through GetCssClass and SetCssClass.
    /// </summary>
    public class BootstrapGridViewCssClasses : BootstrapGridCssClasses
    {
        /// <summary>
        /// Value registered under ControlCssClassKey in PopulateDefaultCssClasses, so it becomes
        /// the default class of the control itself.
        /// </summary>
        public const string GridViewSystemCssClass = "dxbs-gridview";
        /// <summary>
        /// Public constants that other code can reference by name; in this class only some of them
        /// feed the defaults below.
        /// </summary>
        public const string GridViewWrappedPanelSystemCssClass = "dxbs-sg-wrapped";
        public const string GridViewCheckBoxSystemCssClass = "dxbs-data-cb";
        public const string GridViewCommandCellSystemCssClass = "dxbs-cmd-cell";
        public const string GridViewCommandCheckBoxSystemCssClass = "dxbs-cmd-cb";

        public const string GridViewSearchPanelSystemCssClass = "dxbs-search-panel";
        public const string GridViewGroupPanelSystemCssClass = "dxbs-group-panel";
        
        /// <summary>
        /// Constant for panel header cells; PopulateDefaultCssClasses does not add it as a default.
        /// </summary>
        public const string GridViewPanelHeaderSystemCssClass = "dxbs-th";
        public const string GridViewHeaderIndentSystemCssClass = "dxbs-header-indent";

        #region new bs css specific

        /// <summary>
        /// Default value for the "GroupRow" key.
        /// </summary>
        public const string GridViewGroupRowSystemCssClass = "dxbs-group-row";
        public const string GridViewMasterDetailButtonCellSystemCssClass = "dxbs-md-btn-cell";

        public const string GridViewExpandedSystemCssClass = "dxbs-expanded";
        /// <summary>
        /// Default value for the "GroupFooterRow" key, even though the constant's name says
        /// GroupFooterRow and its value is the shorter "dxbs-groupf".
        /// </summary>
        public const string GridViewGroupFooterRowSystemCssClass = "dxbs-groupf";

        public const string GridViewGroupExpandButtonSystemCssClass = "dxbs-expcol-button";
        public const string GridViewIndentCellSystemCssClass = "dxbs-indent-cell";
        /// <summary>
        /// Default value for the "FooterRow" key.
        /// </summary>
        public const string GridViewFooterRowSystemCssClass = "dxbs-footer-row";

        /// <summary>
        /// Default for the "InlineEditRow" key, not for a key named EditRow, so searching by the
        /// constant's name alone will not find where it applies.
        /// </summary>
        public const string GridViewEditRowSystemCssClass = "dxbs-edit-row";
        /// <summary>
        /// Default for the "EditForm" key.
        /// </summary>
        public const string GridViewEditFormSystemCssClass = "dxbs-editform";
        /// <summary>
        /// Default for the "FilterRow" key.
        /// </summary>
        public const string GridViewFilterRowSystemCssClass = "dxbs-filter-row";

        /// <summary>
        /// Class string for the adaptive panel; it is not added as a default in this class.
        /// </summary>
        public const string GridViewAdaptivePanelSystemCssClass = "dxbs-ap";

        // Customization Dialog
        public const string GridViewCustomizationDialogHeaderSystemCssClass = "dxbs-cd-header";
        /// <summary>
        /// Customization dialog class strings; the dialog's icon defaults are added under their own
        /// keys in PopulateDefaultCssClasses and do not use these constants.
        /// </summary>
        public const string GridViewCustomizationDialogContentSystemCssClass = "dxbs-cd-content";
        public const string GridViewCustomizationDialogDragAreaSystemCssClass = "dxbs-cd-drag-area";
        public const string GridViewCustomizationDialogListAreaSystemCssClass = "dxbs-cd-list-area";
        public const string GridViewCustomizationDialogColumnItemSystemCssClass = "dxbs-cd-column-item";
        public const string GridViewCustomizationDialogFilterItemSystemCssClass = "dxbs-cd-filter-item";

        // Buttons/check/drag
        public const string GridViewCustomizationDialogButtonSystemCssClass = "dxbs-cd-btn";
        /// <summary>
        /// Last of the customization dialog constants; none of them appear in the default
        /// dictionary built here.
        /// </summary>
        public const string GridViewCustomizationDialogToggleSystemCssClass = "dxbs-cd-toggle";
        #endregion

        /// <summary>
        /// Passes the owning control to the base class and adds no setup of its own, so all
        /// defaults come from the Populate overrides.
        /// </summary>
        public BootstrapGridViewCssClasses(ASPxWebControl control) : base(control) { }

        [
        DefaultValue(""), AutoFormatEnable, Localizable(false), NotifyParentProperty(true),
        DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewCssClassesTable")
        ]
        public string Table
        {
            // PopulateDefaultCssClasses adds no default for "Table", so this slot is filled only
            // by what the base class or the page provides.
            get { return GetCssClass("Table"); }
            set { SetCssClass("Table", value); }
        }
        [
        DefaultValue(""), AutoFormatEnable, NotifyParentProperty(true), Localizable(false),
        DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewCssClassesRow")
        ]
        public string Row
        {
            // PopulateDefaultCssClasses adds no default for "Row".
            get { return GetCssClass("Row"); }
            set { SetCssClass("Row", value); }
        }
        [
        DefaultValue(""), AutoFormatEnable, NotifyParentProperty(true), Localizable(false),
        DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewCssClassesCommandColumn")
        ]
        public string CommandColumn
        {
            // "CommandColumn" and "CommandColumnItem" are listed in PopulateCssClassesList, but no
            // default is added for them here.
            get { return GetCssClass("CommandColumn"); }
            set { SetCssClass("CommandColumn", value); }
        }
        [
        DefaultValue(""), AutoFormatEnable, NotifyParentProperty(true), Localizable(false),
        DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewCssClassesCommandColumnItem")
        ]
        public string CommandColumnItem
        {
            get { return GetCssClass("CommandColumnItem"); }
            set { SetCssClass("CommandColumnItem", value); }
        }
        [
        DefaultValue(""), AutoFormatEnable, NotifyParentProperty(true), Localizable(false),
        DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewCssClassesEditForm")
        ]
        public string EditForm
        {
            // When nothing is set, this slot starts from GridViewEditFormSystemCssClass, which
            // PopulateDefaultCssClasses seeds.
            get { return GetCssClass("EditForm"); }
            set { SetCssClass("EditForm", value); }
        }
        [
        DefaultValue(""), AutoFormatEnable, NotifyParentProperty(true), Localizable(false),
        DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewCssClassesFilterRow")
        ]
        public string FilterRow
        {
            // Default comes from GridViewFilterRowSystemCssClass.
            get { return GetCssClass("FilterRow"); }
            set { SetCssClass("FilterRow", value); }
        }
        [
        DefaultValue(""), AutoFormatEnable, NotifyParentProperty(true), Localizable(false),
        DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewCssClassesFooterRow")
        ]
        public string FooterRow
        {
            get { return GetCssClass("FooterRow"); }
            set { SetCssClass("FooterRow", value); }
        }
        [
        DefaultValue(""), AutoFormatEnable, NotifyParentProperty(true), Localizable(false),
        DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewCssClassesGroupRow")
        ]
        public string GroupRow
        {
            // Default comes from GridViewGroupRowSystemCssClass.
            get { return GetCssClass("GroupRow"); }
            set { SetCssClass("GroupRow", value); }
        }
        [
        DefaultValue(""), AutoFormatEnable, NotifyParentProperty(true), Localizable(false),
        DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewCssClassesGroupFooterRow")
        ]
        public string GroupFooterRow
        {
            // Default comes from GridViewGroupFooterRowSystemCssClass.
            get { return GetCssClass("GroupFooterRow"); }
            set { SetCssClass("GroupFooterRow", value); }
        }
        [
        DefaultValue(""), AutoFormatEnable, NotifyParentProperty(true), Localizable(false),
        DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewCssClassesHeaderRow")
        ]
        public string HeaderRow
        {
            // No default is seeded here for "HeaderRow".
            get { return GetCssClass("HeaderRow"); }
            set { SetCssClass("HeaderRow", value); }
        }
        [
        DefaultValue(""), AutoFormatEnable, NotifyParentProperty(true), Localizable(false),
        DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewCssClassesInlineEditRow")
        ]
        public string InlineEditRow
        {
            // Shares its key name with the property, but its default is
            // GridViewEditRowSystemCssClass.
            get { return GetCssClass("InlineEditRow"); }
            set { SetCssClass("InlineEditRow", value); }
        }
        [
        DefaultValue(""), AutoFormatEnable, NotifyParentProperty(true), Localizable(false),
        DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewCssClassesPreviewRow")
        ]
        public string PreviewRow
        {
            // No default is seeded here for "PreviewRow".
            get { return GetCssClass("PreviewRow"); }
            set { SetCssClass("PreviewRow", value); }
        }
        [
        DefaultValue(""), AutoFormatEnable, NotifyParentProperty(true), Localizable(false),
        DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewCssClassesSelectedRow")
        ]
        public string SelectedRow
        {
            // The resolved value is also passed to the client under "sr" in
            // PopulateClientCssClasses, so a change here reaches client-side row selection styling
            // too.
            get { return GetCssClass("SelectedRow"); }
            set { SetCssClass("SelectedRow", value); }
        }
        [
        DefaultValue(""), AutoFormatEnable, NotifyParentProperty(true), Localizable(false)
        ]
        public string FocusedRow
        {
            // The resolved value goes to the client under "fr"; no default for "FocusedRow" is
            // seeded in this class.
            get { return GetCssClass("FocusedRow"); }
            set { SetCssClass("FocusedRow", value); }
        }
        [
        DefaultValue(""), AutoFormatEnable, NotifyParentProperty(true), Localizable(false),
        DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewCssClassesIconExpandButton")
        ]
        public string IconExpandButton
        {
            // Defaults to the AngleRight icon class, while IconCollapseButton defaults to
            // AngleDown, so a collapsed group shows a right-pointing angle.
            get { return GetCssClass("IconExpandButton"); }
            set { SetCssClass("IconExpandButton", value); }
        }
        [
        DefaultValue(""), AutoFormatEnable, NotifyParentProperty(true), Localizable(false),
        DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewCssClassesIconCollapseButton")
        ]
        public string IconCollapseButton
        {
            get { return GetCssClass("IconCollapseButton"); }
            set { SetCssClass("IconCollapseButton", value); }
        }
        [
        DefaultValue(""), AutoFormatEnable, NotifyParentProperty(true), Localizable(false),
        DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewCssClassesIconDragAndDropArrowDown")
        ]
        public string IconDragAndDropArrowDown
        {
            // Defaults to the ArrowDown icon and is passed to the client as "idadad" through
            // GetIconCssClassForRender.
            get { return GetCssClass("IconDragAndDropArrowDown"); }
            set { SetCssClass("IconDragAndDropArrowDown", value); }
        }
        [
        DefaultValue(""), AutoFormatEnable, NotifyParentProperty(true), Localizable(false),
        DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewCssClassesIconDragAndDropArrowUp")
        ]
        public string IconDragAndDropArrowUp
        {
            // Defaults to the ArrowUp icon and is passed to the client as "idadau".
            get { return GetCssClass("IconDragAndDropArrowUp"); }
            set { SetCssClass("IconDragAndDropArrowUp", value); }
        }
        [
        DefaultValue(""), AutoFormatEnable, NotifyParentProperty(true), Localizable(false),
        DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewCssClassesIconDetailExpandButton")
        ]
        public string IconDetailExpandButton
        {
            // Detail rows default to Plus and Minus icons, which keeps them visually distinct from
            // the angle icons used for group rows.
            get { return GetCssClass("IconDetailExpandButton"); }
            set { SetCssClass("IconDetailExpandButton", value); }
        }
        [
        DefaultValue(""), AutoFormatEnable, NotifyParentProperty(true), Localizable(false),
        DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewCssClassesIconDetailCollapseButton")
        ]
        public string IconDetailCollapseButton
        {
            get { return GetCssClass("IconDetailCollapseButton"); }
            set { SetCssClass("IconDetailCollapseButton", value); }
        }
        [
        DefaultValue(""), AutoFormatEnable, NotifyParentProperty(true), Localizable(false),
        DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewCssClassesIconHideAdaptiveDetailButton")
        ]
        public string IconHideAdaptiveDetailButton
        {
            // Defaults to the Remove icon, the same icon used for several customization dialog
            // keys.
            get { return GetCssClass("IconHideAdaptiveDetailButton"); }
            set { SetCssClass("IconHideAdaptiveDetailButton", value); }
        }
        [
        DefaultValue(""), AutoFormatEnable, NotifyParentProperty(true), Localizable(false),
        DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewCssClassesIconShowAdaptiveDetailButton")
        ]
        public string IconShowAdaptiveDetailButton
        {
            // Defaults to the Ellipsis icon.
            get { return GetCssClass("IconShowAdaptiveDetailButton"); }
            set { SetCssClass("IconShowAdaptiveDetailButton", value); }
        }
        [
        DefaultValue(""), AutoFormatEnable, NotifyParentProperty(true), Localizable(false),
        DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewCssClassesIconFilterRowButton")
        ]
        public string IconFilterRowButton
        {
            // Defaults to the Filter icon.
            get { return GetCssClass("IconFilterRowButton"); }
            set { SetCssClass("IconFilterRowButton", value); }
        }
        [
        DefaultValue(""), AutoFormatEnable, NotifyParentProperty(true), Localizable(false),
        DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewCssClassesIconParentGroupRows")
        ]
        public string IconParentGroupRows
        {
            // Defaults to the List icon; CTFullExpand uses the same icon.
            get { return GetCssClass("IconParentGroupRows"); }
            set { SetCssClass("IconParentGroupRows", value); }
        }
        [
        DefaultValue(""), AutoFormatEnable, NotifyParentProperty(true), Localizable(false),
        DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewCssClassesIconParentGroupRows")]
        public string IconCustomizationDialogApply
        {
            // Defaults to the Check icon.
            get { return GetCssClass("IconCustomizationDialogApply"); }
            set { SetCssClass("IconCustomizationDialogApply", value); }
        }
        [
        DefaultValue(""), AutoFormatEnable, NotifyParentProperty(true), Localizable(false),
        DevExpressWebBootstrapLocalizedDescription("BootstrapGridViewCssClassesIconParentGroupRows")]
        public string IconCustomizationDialogClose
        {
            // Defaults to the Remove icon.
            get { return GetCssClass("IconCustomizationDialogClose"); }
            set { SetCssClass("IconCustomizationDialogClose", value); }
        }

        // Toolbar
        [
        DefaultValue(""), AutoFormatEnable, NotifyParentProperty(true), Localizable(false),
        ]
        public string IconToolbarFullExpand {
            // Toolbar icon properties use "CT" keys instead of their property names. This one,
            // CTFullExpand, has a seeded default.
            get { return GetCssClass("CTFullExpand"); }
            set { SetCssClass("CTFullExpand", value); }
        }
        [
        DefaultValue(""), AutoFormatEnable, NotifyParentProperty(true), Localizable(false),
        ]
        public string IconToolbarFullCollapse
        {
            // "CTFullCollapse" gets no default in this class, unlike its counterpart CTFullExpand.
            get { return GetCssClass("CTFullCollapse"); }
            set { SetCssClass("CTFullCollapse", value); }
        }
        [
        DefaultValue(""), AutoFormatEnable, NotifyParentProperty(true), Localizable(false),
        ]
        public string IconToolbarShowFilterRow
        {
            // No default is seeded for "CTShowFilterRow".
            get { return GetCssClass("CTShowFilterRow"); }
            set { SetCssClass("CTShowFilterRow", value); }
        }
        [
        DefaultValue(""), AutoFormatEnable, NotifyParentProperty(true), Localizable(false),
        ]
        public string IconToolbarShowFilterRowMenu
        {
            // No default is seeded for "CTShowFilterRowMenu".
            get { return GetCssClass("CTShowFilterRowMenu"); }
            set { SetCssClass("CTShowFilterRowMenu", value); }
        }
        [
        DefaultValue(""), AutoFormatEnable, NotifyParentProperty(true), Localizable(false),
        ]
        public string IconToolbarClearGrouping
        {
            // No default is seeded for "CTClearGrouping".
            get { return GetCssClass("CTClearGrouping"); }
            set { SetCssClass("CTClearGrouping", value); }
        }
        [
        DefaultValue(""), AutoFormatEnable, NotifyParentProperty(true), Localizable(false),
        ]
        public string IconToolbarShowGroupPanel
        {
            // No default is seeded for "CTShowGroupPanel".
            get { return GetCssClass("CTShowGroupPanel"); }
            set { SetCssClass("CTShowGroupPanel", value); }
        }
        [
        DefaultValue(""), AutoFormatEnable, NotifyParentProperty(true), Localizable(false),
        ]
        public string IconToolbarExpandRow
        {
            // Defaults to the SquareDown icon, the same as CTExpandDetailRow.
            get { return GetCssClass("CTExpandRow"); }
            set { SetCssClass("CTExpandRow", value); }
        }
        [
        DefaultValue(""), AutoFormatEnable, NotifyParentProperty(true), Localizable(false),
        ]
        public string IconToolbarCollapseRow
        {
            // Defaults to the SquareUp icon, the same as CTCollapseDetailRow.
            get { return GetCssClass("CTCollapseRow"); }
            set { SetCssClass("CTCollapseRow", value); }
        }
        [
        DefaultValue(""), AutoFormatEnable, NotifyParentProperty(true), Localizable(false),
        ]
        public string IconToolbarExpandDetailRow
        {
            // Shares SquareDown with CTExpandRow, so the toolbar shows the same icon for both
            // kinds of expand.
            get { return GetCssClass("CTExpandDetailRow"); }
            set { SetCssClass("CTExpandDetailRow", value); }
        }
        [
        DefaultValue(""), AutoFormatEnable, NotifyParentProperty(true), Localizable(false),
        ]
        public string IconToolbarCollapseDetailRow
        {
            // Shares SquareUp with CTCollapseRow.
            get { return GetCssClass("CTCollapseDetailRow"); }
            set { SetCssClass("CTCollapseDetailRow", value); }
        }
        [
        DefaultValue(""), AutoFormatEnable, NotifyParentProperty(true), Localizable(false),
        ]
        public string IconToolbarShowFooter
        {
            // No default is seeded for "CTShowFooter".
            get { return GetCssClass("CTShowFooter"); }
            set { SetCssClass("CTShowFooter", value); }
        }
        [
        DefaultValue(""), AutoFormatEnable, NotifyParentProperty(true), Localizable(false),
        ]
        public string IconToolbarShowCustomizationDialog
        {
            // The key is the shortened "CTShowCustDialog", and this exact spelling must match the
            // default entry (Gear icon) and the list entry.
            get { return GetCssClass("CTShowCustDialog"); }
            set { SetCssClass("CTShowCustDialog", value); }
        }

        /// <summary>
        /// Builds the key-to-default-class map. Base defaults go in first, then this class's
        /// entries. Dictionary.Add throws ArgumentException on a duplicate key, so each key here
        /// must be new both within this method and against anything the base already added.
        /// </summary>
        protected override void PopulateDefaultCssClasses(Dictionary<string, string> cssClasses)
        {
            // Calling base first keeps inherited defaults, and it also means a key the base
            // already seeds cannot be added again below without an exception.
            base.PopulateDefaultCssClasses(cssClasses);
            // ControlCssClassKey is the inherited key for the control's root element; here it is
            // mapped to "dxbs-gridview".
            cssClasses.Add(ControlCssClassKey, GridViewSystemCssClass);
            cssClasses.Add("EditForm", GridViewEditFormSystemCssClass);
            cssClasses.Add("FilterRow", GridViewFilterRowSystemCssClass);
            cssClasses.Add("FooterRow", GridViewFooterRowSystemCssClass);
            cssClasses.Add("GroupRow", GridViewGroupRowSystemCssClass);
            cssClasses.Add("GroupFooterRow", GridViewGroupFooterRowSystemCssClass);
            // The "InlineEditRow" key maps to the edit-row constant, not to a constant with a
            // matching name.
            cssClasses.Add("InlineEditRow", GridViewEditRowSystemCssClass);

            // BootstrapIconCssClasses.GetCssClass turns a BootstrapIcon value into the icon's
            // class string, so defaults follow whatever that mapping returns.
            cssClasses.Add("IconExpandButton", BootstrapIconCssClasses.GetCssClass(BootstrapIcon.AngleRight));
            cssClasses.Add("IconCollapseButton", BootstrapIconCssClasses.GetCssClass(BootstrapIcon.AngleDown));

            // Drag-and-drop arrow defaults, which PopulateClientCssClasses later passes on to the
            // client.
            cssClasses.Add("IconDragAndDropArrowDown", BootstrapIconCssClasses.GetCssClass(BootstrapIcon.ArrowDown));
            cssClasses.Add("IconDragAndDropArrowUp", BootstrapIconCssClasses.GetCssClass(BootstrapIcon.ArrowUp));

            // Plus and Minus for detail rows.
            cssClasses.Add("IconDetailExpandButton", BootstrapIconCssClasses.GetCssClass(BootstrapIcon.Plus));
            cssClasses.Add("IconDetailCollapseButton", BootstrapIconCssClasses.GetCssClass(BootstrapIcon.Minus));

            // The Remove icon is reused as a value under several keys; only keys must be unique,
            // values may repeat.
            cssClasses.Add("IconHideAdaptiveDetailButton", BootstrapIconCssClasses.GetCssClass(BootstrapIcon.Remove));
            cssClasses.Add("IconShowAdaptiveDetailButton", BootstrapIconCssClasses.GetCssClass(BootstrapIcon.Ellipsis));

            // Filter icon for the filter row button and List icon for parent group rows.
            cssClasses.Add("IconFilterRowButton", BootstrapIconCssClasses.GetCssClass(BootstrapIcon.Filter));
            cssClasses.Add("IconParentGroupRows", BootstrapIconCssClasses.GetCssClass(BootstrapIcon.List));

            // CD
            cssClasses.Add("IconCustomizationDialogApply", BootstrapIconCssClasses.GetCssClass(BootstrapIcon.Check));
            // Close, Remove and ClearFilter in the dialog all default to the same Remove icon.
            cssClasses.Add("IconCustomizationDialogClose", BootstrapIconCssClasses.GetCssClass(BootstrapIcon.Remove));
            // Keys such as IconCustomizationDialogDrag, Remove, ClearFilter, Expand, Collapse,
            // Checked and Unchecked have no property in this class; they can be reached only by
            // their key strings.
            cssClasses.Add("IconCustomizationDialogDrag", BootstrapIconCssClasses.GetCssClass(BootstrapIcon.Hamburger));
            cssClasses.Add("IconCustomizationDialogRemove", BootstrapIconCssClasses.GetCssClass(BootstrapIcon.Remove));
            cssClasses.Add("IconCustomizationDialogClearFilter", BootstrapIconCssClasses.GetCssClass(BootstrapIcon.Remove));
            // TriangleBottom for expand and TriangleTop for collapse, unlike the angle icons used
            // for group rows.
            cssClasses.Add("IconCustomizationDialogExpand", BootstrapIconCssClasses.GetCssClass(BootstrapIcon.TriangleBottom));
            cssClasses.Add("IconCustomizationDialogCollapse", BootstrapIconCssClasses.GetCssClass(BootstrapIcon.TriangleTop));
            // Checked and Unchecked icons for the dialog's check states.
            cssClasses.Add("IconCustomizationDialogChecked", BootstrapIconCssClasses.GetCssClass(BootstrapIcon.Checked));
            cssClasses.Add("IconCustomizationDialogUnchecked", BootstrapIconCssClasses.GetCssClass(BootstrapIcon.Unchecked));
            // Tlb
            cssClasses.Add("CTFullExpand", BootstrapIconCssClasses.GetCssClass(BootstrapIcon.List));
            cssClasses.Add("CTShowCustDialog", BootstrapIconCssClasses.GetCssClass(BootstrapIcon.Gear));
            // Row and detail-row expand share SquareDown, and both collapse keys share SquareUp.
            cssClasses.Add("CTExpandDetailRow", BootstrapIconCssClasses.GetCssClass(BootstrapIcon.SquareDown));
            cssClasses.Add("CTExpandRow", BootstrapIconCssClasses.GetCssClass(BootstrapIcon.SquareDown));
            cssClasses.Add("CTCollapseDetailRow", BootstrapIconCssClasses.GetCssClass(BootstrapIcon.SquareUp));
            cssClasses.Add("CTCollapseRow", BootstrapIconCssClasses.GetCssClass(BootstrapIcon.SquareUp));
        }
        /// <summary>
        /// Adds this class's key names to the list the base builds. List.AddRange does not remove
        /// duplicates, so a key repeated here or already added by the base would appear twice.
        /// </summary>
        protected override void PopulateCssClassesList(List<string> list)
        {
            base.PopulateCssClassesList(list);
            // Some listed keys, such as CTShowCustomizationWindow and CTShowFilterEditor, have
            // neither a property nor a default in this class. Keys with properties, such as
            // FocusedRow, must be spelled exactly as in their accessors.
            list.AddRange(new List<string>() {
                    "Table", "Row", "CommandColumn", "CommandColumnItem",
                    "EditForm", "FilterRow", "FooterRow", "GroupRow", "GroupFooterRow",
                    "HeaderRow", "InlineEditRow", "PreviewRow", "SelectedRow",
                    "IconExpandButton", "IconCollapseButton", "IconDetailExpandButton", "IconDetailCollapseButton", "IconHideAdaptiveDetailButton",
                    "IconShowAdaptiveDetailButton", "IconFilterRowButton", "IconParentGroupRows",
                    "IconDragAndDropArrowDown", "IconDragAndDropArrowUp",
                    "FocusedRow", "IconCustomizationDialogApply", "IconCustomizationDialogClose",
                    "IconCustomizationDialogDrag", "IconCustomizationDialogRemove",
                    "IconCustomizationDialogClearFilter", "IconCustomizationDialogExpand",
                    "IconCustomizationDialogCollapse", "IconCustomizationDialogChecked",
                    "IconCustomizationDialogUnchecked",
                    "CTClearGrouping", "CTCollapseDetailRow", "CTCollapseRow", "CTExpandDetailRow",
                    "CTExpandRow", "CTFullCollapse", "CTFullExpand", "CTShowCustDialog", "CTShowCustomizationWindow",
                    "CTShowFilterEditor", "CTShowFilterRowMenu", "CTShowFilterRow", "CTShowFooter", "CTShowGroupPanel"
                });
        }
        /// <summary>
        /// Passes a few resolved classes on to the client under short names. It uses
        /// Dictionary.Add, so a short name already added by the base throws instead of being
        /// overwritten.
        /// </summary>
        protected override void PopulateClientCssClasses(Dictionary<string, string> dictionary)
        {
            // Base client entries are added first; the short names below must not clash with them.
            base.PopulateClientCssClasses(dictionary);
            // Reads "IconErrorItem", a key this class does not declare, list or seed, so its value
            // depends entirely on the base class.
            dictionary.Add("iei", GetIconCssClassForRender("IconErrorItem"));
            // Icon keys are resolved with GetIconCssClassForRender, while the row keys below use
            // GetCssClassForRender.
            dictionary.Add("idadad", GetIconCssClassForRender("IconDragAndDropArrowDown"));
            dictionary.Add("idadau", GetIconCssClassForRender("IconDragAndDropArrowUp"));
            // Selected and focused row classes go to the client as "sr" and "fr"; renaming those
            // short names changes what the client receives.
            dictionary.Add("sr", GetCssClassForRender("SelectedRow"));
            dictionary.Add("fr", GetCssClassForRender("FocusedRow"));
        }
    }
}
