/*
 * Defines a chart axis strip, which is a range between a start and an end value with an optional
 * label and CSS class, and the collection that holds the strips of one axis. A value set while the
 * strip sits in a collection is converted to the owning axis's value type. Both values are
 * converted again when the collection inserts the strip, because values set before insertion had
 * no axis to convert against. Each strip serializes its label and a randomly generated fill color,
 * using a Random instance shared by its collection.
 */
using DevExpress.Utils;
using DevExpress.Utils.Text;
using DevExpress.Web;
using DevExpress.Web.Bootstrap;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.ComponentModel;
using System.Drawing.Design;
namespace DevExpress.Web.Bootstrap {
    [ControlBuilder(typeof(DevExpress.Web.Bootstrap.Internal.BootstrapChartStripBuilder))]
    public class BootstrapChartStrip : JsonCollectionItem {
        /// <summary>
        /// Both bounds default to null, which ConvertStartValue and ConvertEndValue leave
        /// untouched.
        /// </summary>
        internal const object DefaultStartValue = null;
        internal const object DefaultEndValue = null;
        internal const string DefaultLabelText = "";
        public BootstrapChartStrip() : base() { }
        public BootstrapChartStrip(object startValue, object endValue)
            : this() {
            StartValue = startValue;
            EndValue = endValue;
        }
        public BootstrapChartStrip(object startValue, object endValue, string labelText)
           : this(startValue, endValue) {
            LabelText = labelText;
        }
        [JsonBasicProperty, AutoFormatDisable, DefaultValue(DefaultStartValue), NotifyParentProperty(true),
        TypeConverter(typeof(StringToObjectTypeConverter))]
        public virtual object StartValue {
            get { return GetObjectProperty("StartValue", DefaultStartValue); }
            set {
                // Conversion happens on write, so the stored value already has the axis type;
                // outside a strip collection the value is stored as given.
                SetObjectProperty("StartValue", DefaultStartValue, ConvertValueInternal(value));
            }
        }
        [JsonBasicProperty, AutoFormatDisable, DefaultValue(DefaultEndValue), NotifyParentProperty(true),
        TypeConverter(typeof(StringToObjectTypeConverter))]
        public virtual object EndValue {
            get { return GetObjectProperty("EndValue", DefaultEndValue); }
            set {
                SetObjectProperty("EndValue", DefaultEndValue, ConvertValueInternal(value));
            }
        }
        [NotifyParentProperty(true), AutoFormatDisable, DefaultValue(DefaultLabelText), Localizable(true)]
        public virtual string LabelText {
            get { return GetStringProperty("LabelText", DefaultLabelText); }
            set {
                SetStringProperty("LabelText", DefaultLabelText, value);
            }
        }
        [NotifyParentProperty(true), AutoFormatEnable, DefaultValue(""), Localizable(false)]
        public string CssClass {
            get { return GetStringProperty("CssClass", ""); }
            set {
                SetStringProperty("CssClass", "", value);
            }
        }
        [NotifyParentProperty(true), AutoFormatDisable, DefaultValue(""), Localizable(false), Browsable(false)]
        public string StartValueString {
            // The getter always returns an empty string, matching DefaultValue, so only the setter
            // matters: it routes a string into StartValue, whose setter converts it.
            get { return string.Empty; }
            set { StartValue = value; }
        }
        [NotifyParentProperty(true), AutoFormatDisable, DefaultValue(""), Localizable(false), Browsable(false)]
        public string EndValueString {
            get { return string.Empty; }
            set { EndValue = value; }
        }
        /// <summary>
        /// Copies the base item state, then the strip fields when the source is a strip. The bounds
        /// pass through this strip's setters, so they are converted to this collection's axis type
        /// rather than the source's.
        /// </summary>
        public override void Assign(CollectionItem source) {
            base.Assign(source);
            BootstrapChartStrip chartStrip = (source as BootstrapChartStrip);
            if(chartStrip != null) {
                StartValue = chartStrip.StartValue;
                EndValue = chartStrip.EndValue;
                LabelText = chartStrip.LabelText;
                CssClass = chartStrip.CssClass;
            }
        }
        public override string ToString() {
            // Shows the label when one is set, otherwise the runtime type name, for example
            // BootstrapChartStrip.
            return LabelText != DefaultLabelText ? LabelText : base.GetType().Name;
        }
        public override void CollectCustomProperties(List<JsonPropertyInfo> jsonPropertiesInfo) {
            base.CollectCustomProperties(jsonPropertiesInfo); 
            jsonPropertiesInfo.Add(new JsonPropertyInfo("label", new JsonNestedProperties(new List<JsonPropertyInfo> {
                new JsonPropertyInfo("text", () => LabelText, DefaultLabelText)
            })));
            // The Random belongs to the collection, so this cast needs the strip to be inside a
            // BootstrapChartStripCollection.
            Random randPart = ((BootstrapChartStripCollection)(Collection)).RandPart;
            // Alpha is fixed once per call, ranges from 0 to 0.5 and is raised to at least 0.2:
            // NextDouble 0.3 gives 0.15, which is sent as 0.2, while 0.8 gives 0.4. Red, green and
            // blue are drawn inside the lambda, so each evaluation yields new values from 0 to
            // 255.
            double alpha = Math.Round(randPart.NextDouble() * 0.5, 2);
            jsonPropertiesInfo.Add(new JsonPropertyInfo("color",
                () => string.Format("rgba({0},{1},{2},{3})", randPart.Next(256), randPart.Next(256), randPart.Next(256), alpha < 0.2 ? 0.2 : alpha)));
        }
        protected internal virtual void OnAddedToCollection() {
            ConvertStartValue();
            ConvertEndValue();
        }
        protected internal void ConvertStartValue() {
            if(StartValue == null)
                return;
            object convertedValue = ConvertValueInternal(StartValue);
            // The value is reassigned only when conversion changed it, and the reassignment goes
            // through the converting setter.
            if(!StartValue.Equals(convertedValue))
                StartValue = convertedValue;
        }
        protected internal void ConvertEndValue() {
            if(EndValue == null)
                return;
            object convertedValue = ConvertValueInternal(EndValue);
            if(!EndValue.Equals(convertedValue))
                EndValue = convertedValue;
        }
        /// <summary>
        /// Returns the value unchanged outside a strip collection, or when the owning axis reports
        /// object as its value type. Otherwise it converts the value to that type, passing the
        /// strip type name to the conversion helper. The cast requires the collection's owner to be
        /// axis settings.
        /// </summary>
        protected internal object ConvertValueInternal(object value) {
            BootstrapChartStripCollection stripCollection = Collection as BootstrapChartStripCollection;
            if(stripCollection == null)
                return value;
            Type axisArgumentType = ((BootstrapChartAxisSettingsBase)stripCollection.InnerOwner).AxisValueType;
            return axisArgumentType != typeof(object) ? CommonUtils.GetConvertedArgumentValue(value, axisArgumentType, "BootstrapChartStrip") : value;
        }
    }

    [Editor("DevExpress.Web.Design.CollectionEditor, DevExpress.Web.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
    public class BootstrapChartStripCollection : Collection<BootstrapChartStrip>, IAxisVizElementCollection {
        IWebControlObject innerOwner;
        public BootstrapChartStripCollection() : base() { }
        public BootstrapChartStripCollection(IWebControlObject owner)
            : this() {
            innerOwner = owner;
        }
        /// <summary>
        /// Strips built here are inserted through the base Add, so OnInsertComplete converts their
        /// values to the axis type.
        /// </summary>
        public BootstrapChartStrip Add(object startValue, object endValue) {
            BootstrapChartStrip strip = new BootstrapChartStrip(startValue, endValue);
            base.Add(strip);
            return strip;
        }
        public BootstrapChartStrip Add(object startValue, object endValue, string labelText) {
            BootstrapChartStrip strip = new BootstrapChartStrip(startValue, endValue, labelText);
            base.Add(strip);
            return strip;
        }
        /// <summary>
        /// Adds a clone of each strip in the source, so the originals are not placed in this
        /// collection; items that are not strips are skipped.
        /// </summary>
        public void AddRange(ICollection collection) {
            foreach(object o in collection) {
                BootstrapChartStrip s = o as BootstrapChartStrip;
                if(s != null) {
                    base.Add((BootstrapChartStrip)CloneItem(s));
                }
            }
        }
        /// <summary>
        /// Returns one class per strip, empty ones included, so positions match strip indexes, but
        /// only if at least one strip has a class. Classes "" and "a" give ["", "a"], while
        /// all-empty classes give an empty list.
        /// </summary>
        public List<string> GetCustomizedCssClasses() {
            return this.Any(s => !string.IsNullOrEmpty(s.CssClass)) ? this.Select(s => s.CssClass).ToList() : new List<string>();
        }
        protected internal IWebControlObject InnerOwner { get { return innerOwner; } }
        protected override Type GetKnownType() {
            return typeof(BootstrapChartStrip);
        }
        protected override void OnInsertComplete(int index, object value) {
            base.OnInsertComplete(index, value);
            BootstrapChartStrip s = value as BootstrapChartStrip;
            if(s != null)
                s.OnAddedToCollection();
        }
        /// <summary>
        /// One generator per collection, shared by all its strips when they build their colors.
        /// </summary>
        internal readonly System.Random RandPart = new System.Random();
    }
}
