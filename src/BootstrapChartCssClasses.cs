/*
 * Adds five chart-level CSS class slots, one for the scroll bar and four for crosshair parts, on
 * top of the axis, grid, label, constant-line and strip slots inherited from
 * BootstrapCoordinateSystemChartCssClasses. Each string property reads and writes through the
 * inherited GetCssClass and SetCssClass, using a key equal to the property's own name.
 * PopulateCssClassesList lets the base classes register their keys first and then appends the same
 * five keys, so the list and the properties stay matched.
 */
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Data;
using System.Web.UI;

namespace DevExpress.Web.Bootstrap {
    /// <summary>
    /// Last level of a three-level chain. Its key list holds whatever BootstrapChartCssClassesBase
    /// adds, then the thirty coordinate-system keys, then the five added here.
    /// </summary>
    public class BootstrapChartCssClasses : BootstrapCoordinateSystemChartCssClasses {
        /// <summary>
        /// The control is only handed on to the base constructor. This level keeps no fields, so
        /// every value lives wherever GetCssClass and SetCssClass keep it.
        /// </summary>
        public BootstrapChartCssClasses(ASPxWebControl control) : base(control) {
        }
        #region ScrollBar
        /// <summary>
        /// Specifies the scroll bar CssClass for a given CssControlPart 
        /// </summary>
        [NotifyParentProperty(true)]
        [AutoFormatEnable()]
        [LocalizableAttribute(false)]
        [DevExpressWebBootstrapLocalizedDescription("BootstrapChartCssClassesScrollBar")]
        [System.ComponentModel.DefaultValue("")]
        public string ScrollBar {
            // The getter, the setter and PopulateCssClassesList all use the literal "ScrollBar".
            // Renaming the property without changing these strings leaves it bound to the old key.
            get { return GetCssClass("ScrollBar"); }
            set { SetCssClass("ScrollBar", value); }
        }
        #endregion
        #region Crosshair

        /// <summary>
        /// Specifies the crosshair line CssClass for a given CssControlPart 
        /// </summary>
        [NotifyParentProperty(true)]
        [AutoFormatEnable()]
        [LocalizableAttribute(false)]
        [DevExpressWebBootstrapLocalizedDescription("BootstrapChartCssClassesCrossHairLine")]
        [System.ComponentModel.DefaultValue("")]
        public string CrossHairLine {
            // The crosshair keys are spelled CrossHair with a capital H, while the region is named
            // Crosshair. Only the strings are looked up, so the region name has no effect.
            get { return GetCssClass("CrossHairLine"); }
            set { SetCssClass("CrossHairLine", value); }
        }

        /// <summary>
        /// Specifies the crosshair circle CssClass for a given CssControlPart 
        /// </summary>
        [NotifyParentProperty(true)]
        [AutoFormatEnable()]
        [LocalizableAttribute(false)]
        [DevExpressWebBootstrapLocalizedDescription("BootstrapChartCssClassesCrossHairCircle")]
        [System.ComponentModel.DefaultValue("")]
        public string CrossHairCircle {
            get { return GetCssClass("CrossHairCircle"); }
            set { SetCssClass("CrossHairCircle", value); }
        }

        /// <summary>
        /// Specifies the crosshair label's text CssClass for a given CssControlPart 
        /// </summary>
        [NotifyParentProperty(true)]
        [AutoFormatEnable()]
        [LocalizableAttribute(false)]
        [DevExpressWebBootstrapLocalizedDescription("BootstrapChartCssClassesCrossHairLabelText")]
        [System.ComponentModel.DefaultValue("")]
        public string CrossHairLabelText {
            get { return GetCssClass("CrossHairLabelText"); }
            set { SetCssClass("CrossHairLabelText", value); }
        }

        /// <summary>
        /// Specifies the crosshair label's rect CssClass for a given CssControlPart 
        /// </summary>
        [NotifyParentProperty(true)]
        [AutoFormatEnable()]
        [LocalizableAttribute(false)]
        [DevExpressWebBootstrapLocalizedDescription("BootstrapChartCssClassesCrossHairLabelRect")]
        [System.ComponentModel.DefaultValue("")]
        public string CrossHairLabelRect {
            get { return GetCssClass("CrossHairLabelRect"); }
            set { SetCssClass("CrossHairLabelRect", value); }
        }
        #endregion

        /// <summary>
        /// The base runs first so its keys come before these. After it returns, the last key is
        /// ValueAxisStripLabel, and ScrollBar is appended right after it.
        /// </summary>
        protected override void PopulateCssClassesList(List<string> list) {
            base.PopulateCssClassesList(list);
            // Holds the five getter keys in declaration order, and none of them repeats a key from
            // the base list shown. A new property here needs its key added to this list as well.
            list.AddRange(new List<string>() { "ScrollBar", "CrossHairLine", "CrossHairCircle", "CrossHairLabelText", "CrossHairLabelRect" });
        }
    }
}
