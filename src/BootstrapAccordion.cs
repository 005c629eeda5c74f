/*
 * Turns the inherited nav bar control into an accordion. Factory overrides replace the group
 * collection, item collection, groups, items and data-field objects with accordion subclasses, and
 * typed properties cast the base values back to those subclasses. Each event is re-declared with
 * accordion argument types and raised by wrapping the base arguments. Rendering uses one child
 * control plus the control's own stylesheet and script registration, and the inherited appearance
 * properties are hidden from designers and serialization. The CssClasses object is created lazily
 * and added to the view-state objects, so its settings survive postbacks.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;

using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.PropertiesSerialization;
using DevExpress.Web.Bootstrap;
using DevExpress.Web.Internal;
using DevExpress.Web.Bootstrap.Internal;

namespace DevExpress.Web.Bootstrap {
    /// <summary>
    /// The designer and editor attributes name design-time types by string, so renaming those types
    /// means changing these strings. The class relies on its Create overrides: every typed cast
    /// below assumes the base created accordion subclasses.
    /// </summary>
    [
     ToolboxTabName("DX.17.2: Bootstrap Controls"),
     DXWebToolboxItem(true),
     Designer("DevExpress.Web.Bootstrap.Design.BootstrapAccordionDesigner, DevExpress.Web.Bootstrap.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a"),
     LicenseProvider(typeof(DevExpress.Web.Bootstrap.Internal.BootstrapLicenseProvider))
    ]
    public class BootstrapAccordion : ASPxNavBar, ISimpleRenderControl {
        /// <summary>
        /// Manifest resource name of the client script that RegisterIncludeScripts registers. It
        /// must match the embedded resource name exactly, or the script is not served.
        /// </summary>
        protected internal const string BSAccordionScriptResourceName = "DevExpress.Web.Bootstrap.Scripts.Accordion.js";
        /// <summary>
        /// Backing field for CssClasses. It stays null until the getter or GetStateManagedObjects
        /// first reads the property.
        /// </summary>
        BootstrapAccordionCssClasses cssClasses;

        /// <summary>
        /// The base constructor runs first and sets up the collections through the factory
        /// overrides below. The license check then runs on every instance.
        /// </summary>
        public BootstrapAccordion()
            : base() {
            // Validates against this exact type rather than the runtime type of a subclass, which
            // matches what GetLicenseType returns.
            LicenseUtils.ValidateLicense(typeof(BootstrapAccordion));
        }

        [
        DevExpressWebBootstrapLocalizedDescription("BootstrapAccordionCssClasses"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        Category("Appearance"),
        AutoFormatEnable,
        PersistenceMode(PersistenceMode.InnerProperty)
        ]
        public virtual BootstrapAccordionCssClasses CssClasses {
            // Lazy creation means a control whose CSS classes are never touched allocates nothing
            // here. Passing this makes the control the owner of the object.
            get {
                // The first read creates the object. Later reads return the same instance, so
                // changes made through it persist on the control and reach view state.
                if(cssClasses == null)
                    cssClasses = new BootstrapAccordionCssClasses(this);
                return cssClasses;
            }
        }

        /// <summary>
        /// The cast succeeds only because CreateGroupsCollection returns a
        /// BootstrapAccordionGroupCollection. If that factory changes, this property throws
        /// InvalidCastException.
        /// </summary>
        [
        DevExpressWebBootstrapLocalizedDescription("BootstrapAccordionGroups"),
        MergableProperty(false),
        Category("Misc"),
        PersistenceMode(PersistenceMode.InnerProperty),
        AutoFormatDisable,
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(System.Drawing.Design.UITypeEditor))
        ]
        public new BootstrapAccordionGroupCollection Groups { get { return (BootstrapAccordionGroupCollection)base.Groups; } }

        /// <summary>
        /// The getter casts the base value, so a non-accordion group in the base would throw. The
        /// setter accepts only accordion groups and passes the value, including null, straight to
        /// the base.
        /// </summary>
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new BootstrapAccordionGroup ActiveGroup { get { return (BootstrapAccordionGroup)base.ActiveGroup; } set { base.ActiveGroup = value; } }

        /// <summary>
        /// The value lives in the control's property storage under the key "EnableAnimation" with a
        /// default of true. The DefaultValue attribute must stay equal to that default, or
        /// designers persist or omit the value wrongly.
        /// </summary>
        [
        DevExpressWebBootstrapLocalizedDescription("BootstrapAccordionEnableAnimation"),
        DefaultValue(true),
        Category("Behavior"),
        AutoFormatDisable
        ]
        public override bool EnableAnimation { get { return GetBoolProperty("EnableAnimation", true); } set { SetBoolProperty("EnableAnimation", true, value); } }

        /// <summary>
        /// Typed view of the base data fields, valid because CreateGroupDataFields returns the
        /// accordion subclass. DataBindGroupProperties reads the header icon field name from it.
        /// </summary>
        [
        DevExpressWebBootstrapLocalizedDescription("BootstrapAccordionGroupDataFields"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        Category("Data"),
        PersistenceMode(PersistenceMode.InnerProperty),
        AutoFormatDisable
        ]
        public new BootstrapAccordionGroupDataFields GroupDataFields { get { return (BootstrapAccordionGroupDataFields)base.GroupDataFields; } }

        /// <summary>
        /// Typed view of the base item data fields, backed by GreateItemDataFields.
        /// DataBindItemProperties reads the icon class field name from it.
        /// </summary>
        [
        DevExpressWebBootstrapLocalizedDescription("BootstrapAccordionItemDataFields"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        Category("Data"),
        PersistenceMode(PersistenceMode.InnerProperty),
        AutoFormatDisable
        ]
        public new BootstrapAccordionItemDataFields ItemDataFields { get { return (BootstrapAccordionItemDataFields)base.ItemDataFields; } }

        #region Events
        /// <summary>
        /// Each re-declared event stores its handlers in the control's Events list under the
        /// inherited key. The matching On override later looks the delegate up under that same key
        /// and invokes it with accordion-typed arguments.
        /// </summary>
        [
        DevExpressWebBootstrapLocalizedDescription("BootstrapAccordionItemClick"),
        Category("Action")]
        public new event BootstrapAccordionItemEventHandler ItemClick {
            // Adding several handlers combines them into one multicast delegate under
            // EventItemClick, and removing a handler that was never added has no effect.
            add { Events.AddHandler(EventItemClick, value); }
            remove { Events.RemoveHandler(EventItemClick, value); }
        }

        /// <summary>
        /// Raised from OnExpandedChanged after a group's expanded state has changed. Handlers get
        /// BootstrapAccordionGroupEventArgs, not the base type.
        /// </summary>
        [
        DevExpressWebBootstrapLocalizedDescription("BootstrapAccordionExpandedChanged"),
        Category("Behavior")]
        public new event BootstrapAccordionGroupEventHandler ExpandedChanged {
            add { Events.AddHandler(EventExpandedChanged, value); }
            remove { Events.RemoveHandler(EventExpandedChanged, value); }
        }

        /// <summary>
        /// Cancelable. OnExpandedChanging hands the new argument object back to its caller by ref,
        /// so the caller sees what the handlers set.
        /// </summary>
        [
        DevExpressWebBootstrapLocalizedDescription("BootstrapAccordionExpandedChanging"),
        Category("Behavior")]
        public new event BootstrapAccordionGroupCancelEventHandler ExpandedChanging {
            add { Events.AddHandler(EventExpandedChanging, value); }
            remove { Events.RemoveHandler(EventExpandedChanging, value); }
        }

        /// <summary>
        /// Also cancelable and passed back by ref in the same way through OnHeaderClick.
        /// </summary>
        [
        DevExpressWebBootstrapLocalizedDescription("BootstrapAccordionHeaderClick"),
        Category("Action")]
        public new event BootstrapAccordionGroupCancelEventHandler HeaderClick {
            add { Events.AddHandler(EventHeaderClick, value); }
            remove { Events.RemoveHandler(EventHeaderClick, value); }
        }

        /// <summary>
        /// Handlers receive the group together with a command source and name/argument pair rebuilt
        /// by OnGroupCommand.
        /// </summary>
        [
        DevExpressWebBootstrapLocalizedDescription("BootstrapAccordionGroupCommand"),
        Category("Action")]
        public new event BootstrapAccordionGroupCommandEventHandler GroupCommand {
            add { Events.AddHandler(EventGroupCommand, value); }
            remove { Events.RemoveHandler(EventGroupCommand, value); }
        }

        /// <summary>
        /// Handlers receive the item with the command data rebuilt by OnItemCommand.
        /// </summary>
        [
        DevExpressWebBootstrapLocalizedDescription("BootstrapAccordionItemCommand"),
        Category("Action")]
        public new event BootstrapAccordionItemCommandEventHandler ItemCommand {
            add { Events.AddHandler(EventItemCommand, value); }
            remove { Events.RemoveHandler(EventItemCommand, value); }
        }

        /// <summary>
        /// Raised once per item during data binding, through OnItemDataBound.
        /// </summary>
        [
        DevExpressWebBootstrapLocalizedDescription("BootstrapAccordionItemDataBound"),
        Category("Data")]
        public new event BootstrapAccordionItemEventHandler ItemDataBound {
            add { Events.AddHandler(EventItemDataBound, value); }
            remove { Events.RemoveHandler(EventItemDataBound, value); }
        }

        /// <summary>
        /// Raised once per group during data binding, through OnGroupDataBound.
        /// </summary>
        [
        DevExpressWebBootstrapLocalizedDescription("BootstrapAccordionGroupDataBound"),
        Category("Data")]
        public new event BootstrapAccordionGroupEventHandler GroupDataBound {
            add { Events.AddHandler(EventGroupDataBound, value); }
            remove { Events.RemoveHandler(EventGroupDataBound, value); }
        }
        #endregion

        /// <summary>
        /// Same casting rule as ActiveGroup. CreateNavBarItem guarantees that items the control
        /// builds are accordion items.
        /// </summary>
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new BootstrapAccordionItem SelectedItem { get { return (BootstrapAccordionItem)base.SelectedItem; } set { base.SelectedItem = value; } }

        #region ASPxNavBar properties

        // not supported
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override string Theme { get { return base.Theme; } set { base.Theme = value; }
        }
        /// <summary>
        /// Each override in this block only forwards to the base. The attributes keep it out of
        /// IntelliSense, the property grid and markup serialization without changing runtime
        /// behavior.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override string CssFilePath { get { return base.CssFilePath; } set { base.CssFilePath = value; } }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override string CssPostfix { get { return base.CssPostfix; } set { base.CssPostfix = value; } }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color BackColor { get { return base.BackColor; } set { base.BackColor = value; } }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override BackgroundImage BackgroundImage { get { return base.BackgroundImage; } }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override BorderWrapper Border { get { return base.Border; } }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Border BorderBottom { get { return base.BorderBottom; } }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Border BorderLeft { get { return base.BorderLeft; } }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Border BorderRight { get { return base.BorderRight; } }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Border BorderTop { get { return base.BorderTop; } }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color BorderColor { get { return base.BorderColor; } set { base.BorderColor = value; } }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override BorderStyle BorderStyle { get { return base.BorderStyle; } set { base.BorderStyle = value; } }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Unit BorderWidth { get { return base.BorderWidth; } set { base.BorderWidth = value; } }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override FontInfo Font { get { return base.Font; } }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color ForeColor { get { return base.ForeColor; } set { base.ForeColor = value; } }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Localizable(false)]
        public override string CssClass { get { return base.CssClass; } set { base.CssClass = value; } }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override string Cursor { get { return base.Cursor; } set { base.Cursor = value; } }

        // inapplicable
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Paddings Paddings { get { return base.Paddings; } }
        /// <summary>
        /// The members here are redeclared with new rather than overridden, so the hiding
        /// attributes apply only when code uses the BootstrapAccordion type. Code typed as the base
        /// class still sees and can set them.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Unit GroupSpacing { get { return base.GroupSpacing; } set { base.GroupSpacing = value; } }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override DisabledStyle DisabledStyle { get { return base.DisabledStyle; } }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new LoadingPanelStyle LoadingPanelStyle { get { return base.LoadingPanelStyle; } }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new NavBarItemStyle ItemStyle { get { return base.ItemStyle; } }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new NavBarGroupContentStyle GroupContentStyle { get { return base.GroupContentStyle; } }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new NavBarGroupHeaderStyle GroupHeaderStyle { get { return base.GroupHeaderStyle; } }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new NavBarGroupHeaderStyle GroupHeaderStyleCollapsed { get { return base.GroupHeaderStyleCollapsed; } }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new LinkStyle LinkStyle { get { return base.LinkStyle; } }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new string ImageFolder { get { return base.ImageFolder; } set { base.ImageFolder = value; } }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new string SpriteCssFilePath { get { return base.SpriteCssFilePath; } set { base.SpriteCssFilePath = value; } }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new string SpriteImageUrl { get { return base.SpriteImageUrl; } set { base.SpriteImageUrl = value; } }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new ImageProperties CollapseImage { get { return base.CollapseImage; } }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new ImageProperties ExpandImage { get { return base.ExpandImage; } }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new ImageProperties GroupHeaderImage { get { return base.GroupHeaderImage; } }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new ImageProperties GroupHeaderImageCollapsed { get { return base.GroupHeaderImageCollapsed; } }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new ItemImageProperties ItemImage { get { return base.ItemImage; } }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new ImageProperties LoadingPanelImage { get { return base.LoadingPanelImage; } }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new bool AccessibilityCompliant { get { return base.AccessibilityCompliant; } set { base.AccessibilityCompliant = value; } }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new bool EnableHotTrack { get { return base.EnableHotTrack; } set { base.EnableHotTrack = value; } }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new ItemLinkMode ItemLinkMode { get { return base.ItemLinkMode; } set { base.ItemLinkMode = value; } }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new DefaultBoolean RightToLeft { get { return base.RightToLeft; } set { base.RightToLeft = value; } }

        /// <summary>
        /// Height, ParentImages and ParentStyles are hidden the same way. Their values still reach
        /// the base unchanged.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Unit Height { get { return base.Height; } set { base.Height = value; } }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new ImagesBase ParentImages { get { return base.ParentImages; } set { base.ParentImages = value; } }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new StylesBase ParentStyles { get { return base.ParentStyles; } set { base.ParentStyles = value; } }

        #endregion
        /// <summary>
        /// Typed view of the base items, valid because CreateNavBarItems returns
        /// BootstrapAccordionItems. It is hidden from the designer and never serialized.
        /// </summary>
        [
        BrowsableAttribute(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        AutoFormatDisable
        ]
        public new virtual BootstrapAccordionItems Items { get { return (BootstrapAccordionItems)base.Items; } }

        #region ASPxNavBase Implementation


        /// <summary>
        /// Factory called by the base class to create its items collection. Returning the accordion
        /// subclass is what makes the Items cast safe.
        /// </summary>
        protected override NavBarItems CreateNavBarItems() {
            return new BootstrapAccordionItems(this);
        }

        /// <summary>
        /// Gives the base the type to check for licensing, the same type the constructor validates.
        /// </summary>
        protected override Type GetLicenseType() {
            return typeof(BootstrapAccordion);
        }

        /// <summary>
        /// Factory for the groups collection. Groups and the designer collection editor depend on
        /// this exact type.
        /// </summary>
        protected override NavBarGroupCollection CreateGroupsCollection() {
            return new BootstrapAccordionGroupCollection(this);
        }
        /// <summary>
        /// Returns the design-time items owner type as a name string, so no design-time assembly is
        /// loaded at runtime.
        /// </summary>
        protected override string GetControlDesignerType() {
            return "DevExpress.Web.Bootstrap.Design.AccordionItemsOwner";
        }

        /// <summary>
        /// Every On override below follows one pattern: fetch the delegate stored under the event
        /// key, and only if one exists, build accordion-typed arguments and invoke it. The base
        /// method is not called, so when nothing is subscribed nothing is raised and no arguments
        /// are allocated.
        /// </summary>
        protected override void OnItemClick(NavBarItemEventArgs e) {
            BootstrapAccordionItemEventHandler handler = (BootstrapAccordionItemEventHandler)Events[EventItemClick];
            if(handler != null) {
                // e.Item is cast to BootstrapAccordionItem. This holds because the control creates
                // its items through CreateNavBarItem.
                e = new BootstrapAccordionItemEventArgs((BootstrapAccordionItem)e.Item);
                handler(this, (BootstrapAccordionItemEventArgs)e);
            }
        }
        /// <summary>
        /// Builds fresh group arguments from e.Group. Only the group carries over into the new
        /// object.
        /// </summary>
        protected override void OnExpandedChanged(NavBarGroupEventArgs e) {
            BootstrapAccordionGroupEventHandler handler = (BootstrapAccordionGroupEventHandler)Events[EventExpandedChanged];
            if(handler != null) {
                e = new BootstrapAccordionGroupEventArgs((BootstrapAccordionGroup)e.Group);
                handler(this, (BootstrapAccordionGroupEventArgs)e);
            }
        }
        /// <summary>
        /// e is passed by ref, so replacing it with the new cancel arguments lets the caller read
        /// the Cancel flag the handlers set. Writing to a local copy would lose that flag.
        /// </summary>
        protected override void OnExpandedChanging(ref NavBarGroupCancelEventArgs e) {
            BootstrapAccordionGroupCancelEventHandler handler = (BootstrapAccordionGroupCancelEventHandler)Events[EventExpandedChanging];
            if(handler != null) {
                // The new object is built from the group alone, so it starts with the default
                // Cancel value rather than any value already on the incoming arguments.
                e = new BootstrapAccordionGroupCancelEventArgs((BootstrapAccordionGroup)e.Group);
                handler(this, (BootstrapAccordionGroupCancelEventArgs)e);
            }
        }
        /// <summary>
        /// Same by-ref replacement as OnExpandedChanging, so a handler that cancels a header click
        /// is seen by the caller.
        /// </summary>
        protected override void OnHeaderClick(ref NavBarGroupCancelEventArgs e) {
            BootstrapAccordionGroupCancelEventHandler handler = (BootstrapAccordionGroupCancelEventHandler)Events[EventHeaderClick];
            if(handler != null) {
                e = new BootstrapAccordionGroupCancelEventArgs((BootstrapAccordionGroup)e.Group);
                handler(this, (BootstrapAccordionGroupCancelEventArgs)e);
            }
        }
        /// <summary>
        /// The accordion argument constructor takes a CommandEventArgs, so CommandName and
        /// CommandArgument are repacked into one before the group and command source are passed
        /// along.
        /// </summary>
        protected override void OnGroupCommand(NavBarGroupCommandEventArgs e) {
            BootstrapAccordionGroupCommandEventHandler handler = (BootstrapAccordionGroupCommandEventHandler)Events[EventGroupCommand];
            if(handler != null) {
                // Built before e is reassigned, because e.CommandName and e.CommandArgument must
                // be read from the original arguments.
                CommandEventArgs arg = new CommandEventArgs(e.CommandName, e.CommandArgument);
                e = new BootstrapAccordionGroupCommandEventArgs((BootstrapAccordionGroup)e.Group, e.CommandSource, arg);
                handler(this, (BootstrapAccordionGroupCommandEventArgs)e);
            }
        }
        /// <summary>
        /// Item version of OnGroupCommand. The command data is repacked the same way before e is
        /// replaced.
        /// </summary>
        protected override void OnItemCommand(NavBarItemCommandEventArgs e) {
            BootstrapAccordionItemCommandEventHandler handler = (BootstrapAccordionItemCommandEventHandler)Events[EventItemCommand];
            if(handler != null) {
                CommandEventArgs arg = new CommandEventArgs(e.CommandName, e.CommandArgument);
                e = new BootstrapAccordionItemCommandEventArgs((BootstrapAccordionItem)e.Item, e.CommandSource, arg);
                handler(this, (BootstrapAccordionItemCommandEventArgs)e);
            }
        }
        /// <summary>
        /// Wraps each data-bound item so handlers can work with it as a BootstrapAccordionItem, for
        /// example to set IconCssClass.
        /// </summary>
        protected override void OnItemDataBound(NavBarItemEventArgs e) {
            BootstrapAccordionItemEventHandler handler = (BootstrapAccordionItemEventHandler)Events[EventItemDataBound];
            if(handler != null) {
                e = new BootstrapAccordionItemEventArgs((BootstrapAccordionItem)e.Item);
                handler(this, (BootstrapAccordionItemEventArgs)e);
            }
        }
        /// <summary>
        /// Group version of OnItemDataBound, with the same wrapping.
        /// </summary>
        protected override void OnGroupDataBound(NavBarGroupEventArgs e) {
            BootstrapAccordionGroupEventHandler handler = (BootstrapAccordionGroupEventHandler)Events[EventGroupDataBound];
            if(handler != null) {
                e = new BootstrapAccordionGroupEventArgs((BootstrapAccordionGroup)e.Group);
                handler(this, (BootstrapAccordionGroupEventArgs)e);
            }
        }

        #endregion

        /// <summary>
        /// Replaces the base stylesheet registration entirely, since base is not called, and
        /// registers only the shared system CSS. DesignMode is passed so registration can differ in
        /// the designer.
        /// </summary>
        public override void RegisterStyleSheets() {
            BootstrapRenderUtils.RegisterSystemCss(Page, DesignMode);
        }

        #region Base Scripts

        /// <summary>
        /// Ties inclusion of the state-management script to whether client scripting is enabled for
        /// this control.
        /// </summary>
        protected override bool IsStateIncludeScriptEnabled() {
            return IsScriptEnabled();
        }

        /// <summary>
        /// Order of calls: the base include scripts first, then the state scripts, then the shared
        /// base scripts, then the accordion script. Each is registered after the one it follows.
        /// </summary>
        protected override void RegisterIncludeScripts() {
            base.RegisterIncludeScripts();
            RegisterStateIncludeScripts();
            BootstrapRenderUtils.RegisterBaseScripts(Page);
            // The resource is found by name in the assembly of the type passed as the second
            // argument.
            ResourceManager.RegisterScriptResource(Page, typeof(BootstrapMemo), BSAccordionScriptResourceName);
        }

        #endregion

        #region Rendering

        /// <summary>
        /// Base properties are collected first, and loading panel settings are added on top only
        /// when a loading panel exists and is enabled. Otherwise the client object gets no loading
        /// panel properties from this step.
        /// </summary>
        protected override void GetCreateClientObjectProperties(IDictionary properties) {
            base.GetCreateClientObjectProperties(properties);
            if(HasLoadingPanel() && SettingsLoadingPanel.Enabled) {
                // HasLoadingDiv() tells the helper whether a separate loading div accompanies the
                // panel.
                BootstrapRenderUtils.CreateLoadingPanelProperties(properties, SettingsLoadingPanel, HasLoadingDiv());
            }
        }

        /// <summary>
        /// The client object is created from the class with this name, so a renamed client class
        /// must be renamed here too.
        /// </summary>
        protected override string GetClientObjectClassName() {
            return "dx.BootstrapClientAccordion";
        }

        /// <summary>
        /// The whole rendered tree comes from one main child control, which receives this control
        /// as its owner.
        /// </summary>
        protected override void CreateControlHierarchy() {
            Controls.Add(new BootstrapAccordionMainControl(this));
        }

        /// <summary>
        /// With this left empty, none of the base preparation runs against the hierarchy built in
        /// CreateControlHierarchy.
        /// </summary>
        protected override void PrepareControlHierarchy() {
            //Do not call base method
        }

        #endregion

        #region Data binding and access
        /// <summary>
        /// Factory for GroupDataFields. The accordion subclass adds the header icon class field
        /// that DataBindGroupProperties reads.
        /// </summary>
        protected override NavBarGroupDataFields CreateGroupDataFields() {
            return new BootstrapAccordionGroupDataFields(this);
        }

        /// <summary>
        /// The base binds the standard group fields first, and then the header icon class is added.
        /// bsGroup relies on CreateNavBarGroup producing accordion groups, because as would yield
        /// null otherwise.
        /// </summary>
        protected override void DataBindGroupProperties(NavBarGroup group, object groupObject) {
            base.DataBindGroupProperties(group, groupObject);
            var bsGroup = group as BootstrapAccordionGroup;
            // Site map nodes are read through their string indexer by field name. Any other data
            // object is read through its component model properties.
            if(groupObject is SiteMapNode) {
                SiteMapNode node = groupObject as SiteMapNode;
                // The value is assigned only when the node returns a non-null value for the field,
                // so a missing entry leaves HeaderIconCssClass as it was.
                if(node[GroupDataFields.headerIconCssClassFieldName] != null) {
                    bsGroup.HeaderIconCssClass = node[GroupDataFields.headerIconCssClassFieldName];
                }
            } else {
                // Reflects the data object's properties once per group so the helper can find the
                // configured field among them.
                PropertyDescriptorCollection props = TypeDescriptor.GetProperties(groupObject);
                if(props != null) {
                    // The helper reads the named property as a string and passes it to the
                    // callback, which stores it on the group.
                    DataUtils.GetPropertyValue<string>(groupObject, GroupDataFields.headerIconCssClassFieldName, props, value => {
                        bsGroup.HeaderIconCssClass = value;
                    });
                }
            }
        }

        /// <summary>
        /// Factory for ItemDataFields, which adds the icon class field name used when binding
        /// items.
        /// </summary>
        protected override NavBarItemDataFields GreateItemDataFields() {
            return new BootstrapAccordionItemDataFields(this);
        }

        /// <summary>
        /// Item version of DataBindGroupProperties: the base binds the standard item fields first,
        /// then IconCssClass is read either from the site map node or from the object's properties.
        /// </summary>
        protected override void DataBindItemProperties(NavBarItem item, object itemObject) {
            base.DataBindItemProperties(item, itemObject);
            var bsItem = item as BootstrapAccordionItem;
            if(itemObject is SiteMapNode) {
                SiteMapNode node = itemObject as SiteMapNode;
                // As with groups, a null node value leaves the current IconCssClass unchanged.
                if(node[ItemDataFields.iconCssClassFieldName] != null) {
                    bsItem.IconCssClass = node[ItemDataFields.iconCssClassFieldName];
                }
            } else {
                // Property descriptors are fetched for each bound item object and then handed to
                // the helper.
                PropertyDescriptorCollection props = TypeDescriptor.GetProperties(itemObject);
                if(props != null) {
                    DataUtils.GetPropertyValue<string>(itemObject, ItemDataFields.iconCssClassFieldName, props, value => {
                        bsItem.IconCssClass = value;
                    });
                }
            }
        }

        /// <summary>
        /// Every item the control creates is an accordion item, which the item casts in the On
        /// overrides and SelectedItem rely on.
        /// </summary>
        protected override NavBarItem CreateNavBarItem() {
            return new BootstrapAccordionItem();
        }

        /// <summary>
        /// Group counterpart of CreateNavBarItem. ActiveGroup, the group event wrappers and
        /// DataBindGroupProperties cast to this type.
        /// </summary>
        protected override NavBarGroup CreateNavBarGroup() {
            return new BootstrapAccordionGroup();
        }

        #endregion

        #region StateManagement
        /// <summary>
        /// Adds CssClasses to the base's state-managed objects so its settings are saved and
        /// restored across postbacks. Reading CssClasses here creates it if it does not exist yet.
        /// </summary>
        protected override IStateManager[] GetStateManagedObjects() {
            return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), new IStateManager[] { CssClasses });
        }
        #endregion
    }
}
