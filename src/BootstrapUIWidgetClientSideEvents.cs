/*
 * Defines four client-side event sets for widgets and charts, each level deriving from the one
 * before. Every level declares name constants and one string property per event. Each property
 * reads and writes its handler script through GetEventHandler and SetEventHandler under the
 * matching name. Each level overrides AddEventNames, calls base first, then appends its own names.
 * The most derived class, BootstrapChartClientSideEvents, therefore reports the base names
 * followed by the 6 widget, 7 chart, 4 coordinate-system and 2 zoom names, in that order.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;

namespace DevExpress.Web.Bootstrap {
    /// <summary>
    /// Holds the events shared by every widget: lifecycle, drawing, incidents, and the export and
    /// file-saving steps.
    /// </summary>
    public class BootstrapUIWidgetClientSideEventsBase : ClientSideEvents {
        /// <summary>
        /// Each constant is the single key for both a property's storage and its entry in
        /// AddEventNames. Renaming one changes the name reported for that event as well as where
        /// its handler is kept.
        /// </summary>
        internal const string DisposingEventName = "Disposing",
            DrawnEventName = "Drawn",
            IncidentOccurredEventName = "IncidentOccurred",
            ExportedEventName = "Exported",
            ExportingEventName = "Exporting",
            FileSavingEventName = "FileSaving";

        public BootstrapUIWidgetClientSideEventsBase() { }

        /// <summary>
        /// The editor is named by an assembly-qualified string, so the designer assembly is not
        /// needed at compile time. DefaultValue("") makes an empty script count as unset.
        /// NotifyParentProperty marks the owning control as changed when this is edited.
        /// Localizable(false) keeps the script out of localization resources.
        /// </summary>
        [EditorAttribute("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Localizable(false)]
        public string Disposing {
            // Getter and setter share one name key, so a script set here is exactly what is read
            // back.
            get { return GetEventHandler(DisposingEventName); }
            set { SetEventHandler(DisposingEventName, value); }
        }

        [EditorAttribute("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Localizable(false)]
        public string Drawn {
            get { return GetEventHandler(DrawnEventName); }
            set { SetEventHandler(DrawnEventName, value); }
        }

        [EditorAttribute("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Localizable(false)]
        public string IncidentOccurred {
            get { return GetEventHandler(IncidentOccurredEventName); }
            set { SetEventHandler(IncidentOccurredEventName, value); }
        }

        [EditorAttribute("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Localizable(false)]
        public string Exported {
            get { return GetEventHandler(ExportedEventName); }
            set { SetEventHandler(ExportedEventName, value); }
        }

        [EditorAttribute("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Localizable(false)]
        public string Exporting {
            get { return GetEventHandler(ExportingEventName); }
            set { SetEventHandler(ExportingEventName, value); }
        }

        [EditorAttribute("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Localizable(false)]
        public string FileSaving {
            get { return GetEventHandler(FileSavingEventName); }
            set { SetEventHandler(FileSavingEventName, value); }
        }
        /// <summary>
        /// Calls base first so inherited names come before this level's, followed by this level's
        /// names in declaration order.
        /// </summary>
        protected override void AddEventNames(List<string> names) {
            base.AddEventNames(names);
            names.Add(DisposingEventName);
            names.Add(DrawnEventName);
            names.Add(IncidentOccurredEventName);
            names.Add(ExportedEventName);
            names.Add(ExportingEventName);
            names.Add(FileSavingEventName);
        }
    }

    /// <summary>
    /// Adds the events common to chart types: completion, point and legend interaction, and tooltip
    /// display.
    /// </summary>
    public class BootstrapChartClientSideEventsBase: BootstrapUIWidgetClientSideEventsBase {
        internal const string DoneEventName = "Done",
            PointClickEventName = "PointClick",
            PointHoverChangedEventName = "PointHoverChanged",
            PointSelectionChangedEventName = "PointSelectionChanged",
            LegendClickEventName = "LegendClick",
            TooltipHiddenEventName = "TooltipHidden",
            TooltipShownEventName = "TooltipShown";

        public BootstrapChartClientSideEventsBase() { }

        [EditorAttribute("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Localizable(false)]
        public string Done {
            // The Done handler is stored under its own key like every other event here; it has no
            // special handling at this level.
            get { return GetEventHandler(DoneEventName); }
            set { SetEventHandler(DoneEventName, value); }
        }

        [EditorAttribute("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Localizable(false)]
        public string PointClick {
            get { return GetEventHandler(PointClickEventName); }
            set { SetEventHandler(PointClickEventName, value); }
        }

        [EditorAttribute("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Localizable(false)]
        public string PointHoverChanged {
            get { return GetEventHandler(PointHoverChangedEventName); }
            set { SetEventHandler(PointHoverChangedEventName, value); }
        }

        [EditorAttribute("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Localizable(false)]
        public string PointSelectionChanged {
            get { return GetEventHandler(PointSelectionChangedEventName); }
            set { SetEventHandler(PointSelectionChangedEventName, value); }
        }

        [EditorAttribute("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Localizable(false)]
        public string LegendClick {
            get { return GetEventHandler(LegendClickEventName); }
            set { SetEventHandler(LegendClickEventName, value); }
        }

        [EditorAttribute("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Localizable(false)]
        public string TooltipHidden {
            get { return GetEventHandler(TooltipHiddenEventName); }
            set { SetEventHandler(TooltipHiddenEventName, value); }
        }

        [EditorAttribute("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Localizable(false)]
        public string TooltipShown {
            get { return GetEventHandler(TooltipShownEventName); }
            set { SetEventHandler(TooltipShownEventName, value); }
        }
        protected override void AddEventNames(List<string> names) {
            // Inherited widget names precede these seven, keeping the list ordered from the most
            // general level to the most specific.
            base.AddEventNames(names);
            names.Add(DoneEventName);
            names.Add(PointClickEventName);
            names.Add(PointHoverChangedEventName);
            names.Add(PointSelectionChangedEventName);
            names.Add(LegendClickEventName);
            names.Add(TooltipHiddenEventName);
            names.Add(TooltipShownEventName);
        }
    }

    /// <summary>
    /// Adds events tied to argument axes and series, on top of the point-level events inherited
    /// from BootstrapChartClientSideEventsBase.
    /// </summary>
    public class BootstrapCoordinateSystemChartClientSideEvents : BootstrapChartClientSideEventsBase {
        internal const string ArgumentAxisClickEventName = "ArgumentAxisClick",
            SeriesClickEventName = "SeriesClick",
            SeriesHoverChangedEventName = "SeriesHoverChanged",
            SeriesSelectionChangedEventName = "SeriesSelectionChanged";

        public BootstrapCoordinateSystemChartClientSideEvents() { }

        [EditorAttribute("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Localizable(false)]
        public string ArgumentAxisClick {
            get { return GetEventHandler(ArgumentAxisClickEventName); }
            set { SetEventHandler(ArgumentAxisClickEventName, value); }
        }

        [EditorAttribute("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Localizable(false)]
        public string SeriesClick {
            // Clicks on a whole series are kept under a separate key from PointClick, so the two
            // handlers are independent.
            get { return GetEventHandler(SeriesClickEventName); }
            set { SetEventHandler(SeriesClickEventName, value); }
        }

        [EditorAttribute("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Localizable(false)]
        public string SeriesHoverChanged {
            get { return GetEventHandler(SeriesHoverChangedEventName); }
            set { SetEventHandler(SeriesHoverChangedEventName, value); }
        }

        [EditorAttribute("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Localizable(false)]
        public string SeriesSelectionChanged {
            get { return GetEventHandler(SeriesSelectionChangedEventName); }
            set { SetEventHandler(SeriesSelectionChangedEventName, value); }
        }
        protected override void AddEventNames(List<string> names) {
            // With base called first, names from all three earlier levels come ahead of these
            // four.
            base.AddEventNames(names);
            names.Add(ArgumentAxisClickEventName);
            names.Add(SeriesClickEventName);
            names.Add(SeriesHoverChangedEventName);
            names.Add(SeriesSelectionChangedEventName);
        }
    }

    /// <summary>
    /// The most derived set adds only zoom start and end; every other event is inherited.
    /// </summary>
    public class BootstrapChartClientSideEvents: BootstrapCoordinateSystemChartClientSideEvents {
        internal const string ZoomEndEventName = "ZoomEnd",
            ZoomStartEventName = "ZoomStart";
        public BootstrapChartClientSideEvents() { }

        [EditorAttribute("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Localizable(false)]
        public string ZoomEnd {
            // ZoomEnd and ZoomStart are separate keys, so either can be set without the other.
            get { return GetEventHandler(ZoomEndEventName); }
            set { SetEventHandler(ZoomEndEventName, value); }
        }


        [EditorAttribute("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [Localizable(false)]
        public string ZoomStart {
            get { return GetEventHandler(ZoomStartEventName); }
            set { SetEventHandler(ZoomStartEventName, value); }
        }
        protected override void AddEventNames(List<string> names) {
            // Ends the chain: the full list is the base names, the widget names, the chart names,
            // the coordinate-system names, then these two.
            base.AddEventNames(names);
            names.Add(ZoomEndEventName);
            names.Add(ZoomStartEventName);
        }
    }
}
