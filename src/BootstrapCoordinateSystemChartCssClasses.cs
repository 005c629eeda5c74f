/*
 * Holds CSS class names for the axis-related parts of a chart with argument and value axes. For
 * the common, argument and value axes there are slots for the axis itself, the major and minor
 * grid, the title, and the major and minor labels. Each of the three axes also has a constant line
 * with its label and a strip with its label. Every property is a thin wrapper over the inherited
 * GetCssClass and SetCssClass, keyed by a string equal to its own name. PopulateCssClassesList
 * lets the base register its keys first and then appends all thirty keys in declaration order.
 * BootstrapChartCssClasses extends the list again the same way.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;

namespace DevExpress.Web.Bootstrap {
    /// <summary>
    /// A subclass adds slots by overriding PopulateCssClassesList and calling this version first,
    /// as BootstrapChartCssClasses does. That keeps these thirty keys ahead of the subclass keys.
    /// </summary>
    public class BootstrapCoordinateSystemChartCssClasses : BootstrapChartCssClassesBase {
        /// <summary>
        /// Passes the control to the base and stores nothing itself, so this class has no state
        /// beyond what the base keeps.
        /// </summary>
        public BootstrapCoordinateSystemChartCssClasses(ASPxWebControl control)
            : base(control) {
        }
        /// <summary>
        /// Specifies the AXIS CssClass for a given CssControlPart
        /// </summary>
        [NotifyParentProperty(true)]
        [AutoFormatEnable()]
        [LocalizableAttribute(false)]
        [DevExpressWebBootstrapLocalizedDescription("BootstrapCoordinateSystemChartCssClassesCommonAxis")]
        [System.ComponentModel.DefaultValue("")]
        public string CommonAxis {
            // Reads the key "CommonAxis". The Common, Argument and Value groups repeat one suffix
            // pattern: nothing, Grid, MinorGrid, Title, Label and MinorLabel. A key is therefore
            // the axis prefix plus a suffix, for example "ValueAxis" + "MinorGrid" gives
            // ValueAxisMinorGrid.
            get { return GetCssClass("CommonAxis"); }
            // The value goes to SetCssClass unchanged, with no check or trimming here, so null or
            // an empty string is passed on as given. An empty string also equals the declared
            // DefaultValue, which designers treat as not set.
            set { SetCssClass("CommonAxis", value); }
        }

        /// <summary>
        /// Specifies the GRID CssClass for a given CssControlPart
        /// </summary>
        [NotifyParentProperty(true)]
        [AutoFormatEnable()]
        [LocalizableAttribute(false)]
        [DevExpressWebBootstrapLocalizedDescription("BootstrapCoordinateSystemChartCssClassesCommonAxisGrid")]
        [System.ComponentModel.DefaultValue("")]
        public string CommonAxisGrid {
            // CommonAxisGrid and CommonAxisMinorGrid are separate keys, so the major and minor
            // grid classes are read and written independently.
            get { return GetCssClass("CommonAxisGrid"); }
            set { SetCssClass("CommonAxisGrid", value); }
        }

        /// <summary>
        /// Specifies the MINORGRID CssClass for a given CssControlPart
        /// </summary>
        [NotifyParentProperty(true)]
        [AutoFormatEnable()]
        [LocalizableAttribute(false)]
        [DevExpressWebBootstrapLocalizedDescription("BootstrapCoordinateSystemChartCssClassesCommonAxisMinorGrid")]
        [System.ComponentModel.DefaultValue("")]
        public string CommonAxisMinorGrid {
            // The getter and setter must name the same literal. If only one were changed, the
            // property would read a key it never writes.
            get { return GetCssClass("CommonAxisMinorGrid"); }
            set { SetCssClass("CommonAxisMinorGrid", value); }
        }

        /// <summary>
        /// Specifies the TITLE CssClass for a given CssControlPart
        /// </summary>
        [NotifyParentProperty(true)]
        [AutoFormatEnable()]
        [LocalizableAttribute(false)]
        [DevExpressWebBootstrapLocalizedDescription("BootstrapCoordinateSystemChartCssClassesCommonAxisTitle")]
        [System.ComponentModel.DefaultValue("")]
        public string CommonAxisTitle {
            // One of the six Common keys that PopulateCssClassesList appends first among this
            // class's entries, directly after whatever the base adds.
            get { return GetCssClass("CommonAxisTitle"); }
            set { SetCssClass("CommonAxisTitle", value); }
        }

        /// <summary>
        /// Specifies the LABEL CssClass for a given CssControlPart
        /// </summary>
        [NotifyParentProperty(true)]
        [AutoFormatEnable()]
        [LocalizableAttribute(false)]
        [DevExpressWebBootstrapLocalizedDescription("BootstrapCoordinateSystemChartCssClassesCommonAxisLabel")]
        [System.ComponentModel.DefaultValue("")]
        public string CommonAxisLabel {
            // Major labels use the plain Label suffix and minor labels use MinorLabel, so the two
            // never share a key.
            get { return GetCssClass("CommonAxisLabel"); }
            set { SetCssClass("CommonAxisLabel", value); }
        }

        /// <summary>
        /// Specifies the MINORLABEL CssClass for a given CssControlPart
        /// </summary>
        [NotifyParentProperty(true)]
        [AutoFormatEnable()]
        [LocalizableAttribute(false)]
        [DevExpressWebBootstrapLocalizedDescription("BootstrapCoordinateSystemChartCssClassesCommonAxisMinorLabel")]
        [System.ComponentModel.DefaultValue("")]
        public string CommonAxisMinorLabel {
            // Last of the Common group. The Argument group that follows repeats the same six
            // suffixes under the ArgumentAxis prefix.
            get { return GetCssClass("CommonAxisMinorLabel"); }
            set { SetCssClass("CommonAxisMinorLabel", value); }
        }

        /// <summary>
        /// Specifies the AXIS CssClass for a given CssControlPart
        /// </summary>
        [NotifyParentProperty(true)]
        [AutoFormatEnable()]
        [LocalizableAttribute(false)]
        [DevExpressWebBootstrapLocalizedDescription("BootstrapCoordinateSystemChartCssClassesArgumentAxis")]
        [System.ComponentModel.DefaultValue("")]
        public string ArgumentAxis {
            // Starts the Argument group and is the seventh of the thirty keys appended here,
            // matching its declaration order.
            get { return GetCssClass("ArgumentAxis"); }
            set { SetCssClass("ArgumentAxis", value); }
        }

        /// <summary>
        /// Specifies the GRID CssClass for a given CssControlPart
        /// </summary>
        [NotifyParentProperty(true)]
        [AutoFormatEnable()]
        [LocalizableAttribute(false)]
        [DevExpressWebBootstrapLocalizedDescription("BootstrapCoordinateSystemChartCssClassesArgumentAxisGrid")]
        [System.ComponentModel.DefaultValue("")]
        public string ArgumentAxisGrid {
            // This getter does not fall back to the Common entry. It returns exactly what
            // GetCssClass gives for "ArgumentAxisGrid".
            get { return GetCssClass("ArgumentAxisGrid"); }
            set { SetCssClass("ArgumentAxisGrid", value); }
        }

        /// <summary>
        /// Specifies the MINORGRID CssClass for a given CssControlPart
        /// </summary>
        [NotifyParentProperty(true)]
        [AutoFormatEnable()]
        [LocalizableAttribute(false)]
        [DevExpressWebBootstrapLocalizedDescription("BootstrapCoordinateSystemChartCssClassesArgumentAxisMinorGrid")]
        [System.ComponentModel.DefaultValue("")]
        public string ArgumentAxisMinorGrid {
            // Key ArgumentAxisMinorGrid, the ninth key appended by PopulateCssClassesList.
            get { return GetCssClass("ArgumentAxisMinorGrid"); }
            set { SetCssClass("ArgumentAxisMinorGrid", value); }
        }

        /// <summary>
        /// Specifies the TITLE CssClass for a given CssControlPart
        /// </summary>
        [NotifyParentProperty(true)]
        [AutoFormatEnable()]
        [LocalizableAttribute(false)]
        [DevExpressWebBootstrapLocalizedDescription("BootstrapCoordinateSystemChartCssClassesArgumentAxisTitle")]
        [System.ComponentModel.DefaultValue("")]
        public string ArgumentAxisTitle {
            // As with every property here, the localized description key on the attribute is the
            // class name followed by the same property name, here
            // BootstrapCoordinateSystemChartCssClassesArgumentAxisTitle.
            get { return GetCssClass("ArgumentAxisTitle"); }
            set { SetCssClass("ArgumentAxisTitle", value); }
        }

        /// <summary>
        /// Specifies the LABEL CssClass for a given CssControlPart
        /// </summary>
        [NotifyParentProperty(true)]
        [AutoFormatEnable()]
        [LocalizableAttribute(false)]
        [DevExpressWebBootstrapLocalizedDescription("BootstrapCoordinateSystemChartCssClassesArgumentAxisLabel")]
        [System.ComponentModel.DefaultValue("")]
        public string ArgumentAxisLabel {
            // Key ArgumentAxisLabel. The attributes above apply to the property as a whole, so
            // both the getter and the setter are covered.
            get { return GetCssClass("ArgumentAxisLabel"); }
            set { SetCssClass("ArgumentAxisLabel", value); }
        }

        /// <summary>
        /// Specifies the MINORLABEL CssClass for a given CssControlPart
        /// </summary>
        [NotifyParentProperty(true)]
        [AutoFormatEnable()]
        [LocalizableAttribute(false)]
        [DevExpressWebBootstrapLocalizedDescription("BootstrapCoordinateSystemChartCssClassesArgumentAxisMinorLabel")]
        [System.ComponentModel.DefaultValue("")]
        public string ArgumentAxisMinorLabel {
            // Ends the Argument group at position twelve. The Value group then repeats the six
            // suffixes under ValueAxis.
            get { return GetCssClass("ArgumentAxisMinorLabel"); }
            set { SetCssClass("ArgumentAxisMinorLabel", value); }
        }

        /// <summary>
        /// Specifies the AXIS CssClass for a given CssControlPart
        /// </summary>
        [NotifyParentProperty(true)]
        [AutoFormatEnable()]
        [LocalizableAttribute(false)]
        [DevExpressWebBootstrapLocalizedDescription("BootstrapCoordinateSystemChartCssClassesValueAxis")]
        [System.ComponentModel.DefaultValue("")]
        public string ValueAxis {
            // ValueAxis opens the third group and is the thirteenth key in the appended list.
            get { return GetCssClass("ValueAxis"); }
            set { SetCssClass("ValueAxis", value); }
        }

        /// <summary>
        /// Specifies the GRID CssClass for a given CssControlPart
        /// </summary>
        [NotifyParentProperty(true)]
        [AutoFormatEnable()]
        [LocalizableAttribute(false)]
        [DevExpressWebBootstrapLocalizedDescription("BootstrapCoordinateSystemChartCssClassesValueAxisGrid")]
        [System.ComponentModel.DefaultValue("")]
        public string ValueAxisGrid {
            // Key ValueAxisGrid, kept distinct from the Common and Argument grid keys.
            get { return GetCssClass("ValueAxisGrid"); }
            set { SetCssClass("ValueAxisGrid", value); }
        }

        /// <summary>
        /// Specifies the MINORGRID CssClass for a given CssControlPart
        /// </summary>
        [NotifyParentProperty(true)]
        [AutoFormatEnable()]
        [LocalizableAttribute(false)]
        [DevExpressWebBootstrapLocalizedDescription("BootstrapCoordinateSystemChartCssClassesValueAxisMinorGrid")]
        [System.ComponentModel.DefaultValue("")]
        public string ValueAxisMinorGrid {
            // Key ValueAxisMinorGrid, the fifteenth key appended.
            get { return GetCssClass("ValueAxisMinorGrid"); }
            set { SetCssClass("ValueAxisMinorGrid", value); }
        }

        /// <summary>
        /// Specifies the TITLE CssClass for a given CssControlPart
        /// </summary>
        [NotifyParentProperty(true)]
        [AutoFormatEnable()]
        [LocalizableAttribute(false)]
        [DevExpressWebBootstrapLocalizedDescription("BootstrapCoordinateSystemChartCssClassesValueAxisTitle")]
        [System.ComponentModel.DefaultValue("")]
        public string ValueAxisTitle {
            // Key ValueAxisTitle. NotifyParentProperty(true) on this and every other property
            // signals a change to the owning parent property in the designer.
            get { return GetCssClass("ValueAxisTitle"); }
            set { SetCssClass("ValueAxisTitle", value); }
        }

        /// <summary>
        /// Specifies the LABEL CssClass for a given CssControlPart
        /// </summary>
        [NotifyParentProperty(true)]
        [AutoFormatEnable()]
        [LocalizableAttribute(false)]
        [DevExpressWebBootstrapLocalizedDescription("BootstrapCoordinateSystemChartCssClassesValueAxisLabel")]
        [System.ComponentModel.DefaultValue("")]
        public string ValueAxisLabel {
            // Key ValueAxisLabel, the seventeenth key appended.
            get { return GetCssClass("ValueAxisLabel"); }
            set { SetCssClass("ValueAxisLabel", value); }
        }

        /// <summary>
        /// Specifies the MINORLABEL CssClass for a given CssControlPart
        /// </summary>
        [NotifyParentProperty(true)]
        [AutoFormatEnable()]
        [LocalizableAttribute(false)]
        [DevExpressWebBootstrapLocalizedDescription("BootstrapCoordinateSystemChartCssClassesValueAxisMinorLabel")]
        [System.ComponentModel.DefaultValue("")]
        public string ValueAxisMinorLabel {
            // Closes the three six-suffix groups. That makes 18 keys, since 3 axes times 6
            // suffixes is 18.
            get { return GetCssClass("ValueAxisMinorLabel"); }
            set { SetCssClass("ValueAxisMinorLabel", value); }
        }

        /// <summary>
        /// Specifies the CONSTANTLINE CssClass for a given CssControlPart
        /// </summary>
        [NotifyParentProperty(true)]
        [AutoFormatEnable()]
        [LocalizableAttribute(false)]
        [DevExpressWebBootstrapLocalizedDescription("BootstrapCoordinateSystemChartCssClassesCommonAxisConstantLine")]
        [System.ComponentModel.DefaultValue("")]
        public string CommonAxisConstantLine {
            // From here on, each of the three axis prefixes gets a ConstantLine key and a
            // ConstantLineLabel key, ordered by axis (Common, Argument, Value) rather than by
            // suffix.
            get { return GetCssClass("CommonAxisConstantLine"); }
            set { SetCssClass("CommonAxisConstantLine", value); }
        }

        /// <summary>
        /// Specifies the CONSTANTLINELABEL CssClass for a given CssControlPart
        /// </summary>
        [NotifyParentProperty(true)]
        [AutoFormatEnable()]
        [LocalizableAttribute(false)]
        [DevExpressWebBootstrapLocalizedDescription("BootstrapCoordinateSystemChartCssClassesCommonAxisConstantLineLabel")]
        [System.ComponentModel.DefaultValue("")]
        public string CommonAxisConstantLineLabel {
            // The label key only appends "Label" to the constant-line key, so it is a separate
            // entry, not a part of CommonAxisConstantLine.
            get { return GetCssClass("CommonAxisConstantLineLabel"); }
            set { SetCssClass("CommonAxisConstantLineLabel", value); }
        }


        /// <summary>
        /// Specifies the CONSTANTLINE CssClass for a given CssControlPart
        /// </summary>
        [NotifyParentProperty(true)]
        [AutoFormatEnable()]
        [LocalizableAttribute(false)]
        [DevExpressWebBootstrapLocalizedDescription("BootstrapCoordinateSystemChartCssClassesArgumentAxisConstantLine")]
        [System.ComponentModel.DefaultValue("")]
        public string ArgumentAxisConstantLine {
            // Key ArgumentAxisConstantLine, listed twenty-first, directly after the Common
            // constant-line pair.
            get { return GetCssClass("ArgumentAxisConstantLine"); }
            set { SetCssClass("ArgumentAxisConstantLine", value); }
        }

        /// <summary>
        /// Specifies the CONSTANTLINELABEL CssClass for a given CssControlPart
        /// </summary>
        [NotifyParentProperty(true)]
        [AutoFormatEnable()]
        [LocalizableAttribute(false)]
        [DevExpressWebBootstrapLocalizedDescription("BootstrapCoordinateSystemChartCssClassesArgumentAxisConstantLineLabel")]
        [System.ComponentModel.DefaultValue("")]
        public string ArgumentAxisConstantLineLabel {
            // Key ArgumentAxisConstantLineLabel, the second half of the Argument constant-line
            // pair.
            get { return GetCssClass("ArgumentAxisConstantLineLabel"); }
            set { SetCssClass("ArgumentAxisConstantLineLabel", value); }
        }


        /// <summary>
        /// Specifies the CONSTANTLINE CssClass for a given CssControlPart
        /// </summary>
        [NotifyParentProperty(true)]
        [AutoFormatEnable()]
        [LocalizableAttribute(false)]
        [DevExpressWebBootstrapLocalizedDescription("BootstrapCoordinateSystemChartCssClassesValueAxisConstantLine")]
        [System.ComponentModel.DefaultValue("")]
        public string ValueAxisConstantLine {
            // Key ValueAxisConstantLine, the twenty-third key appended.
            get { return GetCssClass("ValueAxisConstantLine"); }
            set { SetCssClass("ValueAxisConstantLine", value); }
        }

        /// <summary>
        /// Specifies the CONSTANTLINELABEL CssClass for a given CssControlPart
        /// </summary>
        [NotifyParentProperty(true)]
        [AutoFormatEnable()]
        [LocalizableAttribute(false)]
        [DevExpressWebBootstrapLocalizedDescription("BootstrapCoordinateSystemChartCssClassesValueAxisConstantLineLabel")]
        [System.ComponentModel.DefaultValue("")]
        public string ValueAxisConstantLineLabel {
            // Closes the six constant-line keys, which sit at positions 19 to 24 of the thirty.
            get { return GetCssClass("ValueAxisConstantLineLabel"); }
            set { SetCssClass("ValueAxisConstantLineLabel", value); }
        }

        /// <summary>
        /// Specifies the STRIP CssClass for a given CssControlPart
        /// </summary>
        [NotifyParentProperty(true)]
        [AutoFormatEnable()]
        [LocalizableAttribute(false)]
        [DevExpressWebBootstrapLocalizedDescription("BootstrapCoordinateSystemChartCssClassesCommonAxisStrip")]
        [System.ComponentModel.DefaultValue("")]
        public string CommonAxisStrip {
            // The strip keys follow the same scheme as the constant lines: a Strip key and a
            // StripLabel key for each axis, again ordered Common, Argument, Value.
            get { return GetCssClass("CommonAxisStrip"); }
            set { SetCssClass("CommonAxisStrip", value); }
        }

        /// <summary>
        /// Specifies the STRIPLABEL CssClass for a given CssControlPart
        /// </summary>
        [NotifyParentProperty(true)]
        [AutoFormatEnable()]
        [LocalizableAttribute(false)]
        [DevExpressWebBootstrapLocalizedDescription("BootstrapCoordinateSystemChartCssClassesCommonAxisStripLabel")]
        [System.ComponentModel.DefaultValue("")]
        public string CommonAxisStripLabel {
            // Key CommonAxisStripLabel, read and written under its own literal, separately from
            // CommonAxisStrip.
            get { return GetCssClass("CommonAxisStripLabel"); }
            set { SetCssClass("CommonAxisStripLabel", value); }
        }


        /// <summary>
        /// Specifies the STRIP CssClass for a given CssControlPart
        /// </summary>
        [NotifyParentProperty(true)]
        [AutoFormatEnable()]
        [LocalizableAttribute(false)]
        [DevExpressWebBootstrapLocalizedDescription("BootstrapCoordinateSystemChartCssClassesArgumentAxisStrip")]
        [System.ComponentModel.DefaultValue("")]
        public string ArgumentAxisStrip {
            // Key ArgumentAxisStrip, the twenty-seventh key appended.
            get { return GetCssClass("ArgumentAxisStrip"); }
            set { SetCssClass("ArgumentAxisStrip", value); }
        }

        /// <summary>
        /// Specifies the STRIPLABEL CssClass for a given CssControlPart
        /// </summary>
        [NotifyParentProperty(true)]
        [AutoFormatEnable()]
        [LocalizableAttribute(false)]
        [DevExpressWebBootstrapLocalizedDescription("BootstrapCoordinateSystemChartCssClassesArgumentAxisStripLabel")]
        [System.ComponentModel.DefaultValue("")]
        public string ArgumentAxisStripLabel {
            // Key ArgumentAxisStripLabel, the second half of the Argument strip pair.
            get { return GetCssClass("ArgumentAxisStripLabel"); }
            set { SetCssClass("ArgumentAxisStripLabel", value); }
        }


        /// <summary>
        /// Specifies the STRIP CssClass for a given CssControlPart
        /// </summary>
        [NotifyParentProperty(true)]
        [AutoFormatEnable()]
        [LocalizableAttribute(false)]
        [DevExpressWebBootstrapLocalizedDescription("BootstrapCoordinateSystemChartCssClassesValueAxisStrip")]
        [System.ComponentModel.DefaultValue("")]
        public string ValueAxisStrip {
            // Key ValueAxisStrip, the twenty-ninth key appended.
            get { return GetCssClass("ValueAxisStrip"); }
            set { SetCssClass("ValueAxisStrip", value); }
        }

        /// <summary>
        /// Specifies the STRIPLABEL CssClass for a given CssControlPart
        /// </summary>
        [NotifyParentProperty(true)]
        [AutoFormatEnable()]
        [LocalizableAttribute(false)]
        [DevExpressWebBootstrapLocalizedDescription("BootstrapCoordinateSystemChartCssClassesValueAxisStripLabel")]
        [System.ComponentModel.DefaultValue("")]
        public string ValueAxisStripLabel {
            // Last property and last key of the thirty. In a BootstrapChartCssClasses instance,
            // ScrollBar is appended right after it.
            get { return GetCssClass("ValueAxisStripLabel"); }
            set { SetCssClass("ValueAxisStripLabel", value); }
        }

        /// <summary>
        /// Builds the key list by adding to the caller's list in place rather than returning a new
        /// one. This lets each level of the hierarchy append its own keys.
        /// </summary>
        protected override void PopulateCssClassesList(List<string> list) {
            // Calling the base first keeps the base keys ahead of these thirty. Without this call
            // the base keys would not be added to the list at all.
            base.PopulateCssClassesList(list);
            // Thirty keys in property declaration order: 18 from the three six-suffix groups, then
            // 6 constant-line keys, then 6 strip keys, which is 18 + 6 + 6 = 30. Each string
            // matches a getter literal exactly, and nothing but this hand-kept order ties the list
            // to the properties.
            list.AddRange(new List<string>(){
                "CommonAxis",
                "CommonAxisGrid",
                "CommonAxisMinorGrid",
                "CommonAxisTitle",
                "CommonAxisLabel",
                "CommonAxisMinorLabel",
                "ArgumentAxis",
                "ArgumentAxisGrid",
                "ArgumentAxisMinorGrid",
                "ArgumentAxisTitle",
                "ArgumentAxisLabel",
                "ArgumentAxisMinorLabel",
                "ValueAxis",
                "ValueAxisGrid",
                "ValueAxisMinorGrid",
                "ValueAxisTitle",
                "ValueAxisLabel",
                "ValueAxisMinorLabel",
                "CommonAxisConstantLine",
                "CommonAxisConstantLineLabel",
                "ArgumentAxisConstantLine",
                "ArgumentAxisConstantLineLabel",
                "ValueAxisConstantLine",
                "ValueAxisConstantLineLabel",
                "CommonAxisStrip",
                "CommonAxisStripLabel",
                "ArgumentAxisStrip",
                "ArgumentAxisStripLabel",
                "ValueAxisStrip",
                "ValueAxisStripLabel"});
        }
    }
}
