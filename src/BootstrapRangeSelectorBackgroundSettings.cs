/*
 * Holds the background options of a Bootstrap range selector (visibility, CSS class, image
 * location and image URL) and turns them into client JSON. Each property reads and writes a keyed
 * entry through the JsonProperties helpers, and its getter and setter pass the same default.
 * CollectCustomProperties groups the image values under one nested "image" object. It adds a fixed
 * white "color" only when the background is visible and a CSS class is set. Assign copies all four
 * values from another instance of the same type.
 */
namespace DevExpress.Web.Bootstrap {
    using DevExpress.Web.Bootstrap.Internal;
    using DevExpress.Web.Internal;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Web.UI.Design;
    using System.Web.UI;

    public class BootstrapRangeSelectorBackgroundSettings : JsonProperties {
        /// <summary>
        /// Equals the literal Full used by ImageLocation and by its DefaultValue attribute; nothing
        /// links the three, so they have to be changed together.
        /// </summary>
        internal const BackgroundImageLocation DefaultImageLocation = BackgroundImageLocation.Full;
        /// <summary>
        /// Sent as the "color" entry only when a CSS class styles a visible background; see
        /// CollectCustomProperties.
        /// </summary>
        internal const string InitialBackColor = "#ffffff";
        public BootstrapRangeSelectorBackgroundSettings(IPropertiesOwner owner) : base(owner) { }
        [
        AutoFormatDisable,
        DefaultValue(true),
        JsonBasicProperty,
        NotifyParentProperty(true),
        ]
        public bool Visible {
            get { return GetBoolProperty("Visible", true); }
            set { SetBoolProperty("Visible", true, value); }
        }
        [
        AutoFormatEnable,
        DefaultValue(""),
        Localizable(false),
        NotifyParentProperty(true),
        ]
        public string CssClass {
            get { return GetStringProperty("CssClass", ""); }
            set { SetStringProperty("CssClass", "", value); }
        }
        [
        AutoFormatDisable,
        DefaultValue(BackgroundImageLocation.Full),
        Localizable(false),
        NotifyParentProperty(true),
        ]
        public BackgroundImageLocation ImageLocation {
            get { return (BackgroundImageLocation)GetEnumProperty("ImageLocation", BackgroundImageLocation.Full); }
            set { SetEnumProperty("ImageLocation", BackgroundImageLocation.Full, value); }
        }
        [
        AutoFormatEnable,
        AutoFormatUrlProperty,
        Bindable(true),
        DefaultValue(""),
        Editor(typeof(UrlEditor), typeof(System.Drawing.Design.UITypeEditor)),
        Localizable(false),
        NotifyParentProperty(true),
        UrlProperty
        ]
        public string ImageUrl {
            get { return GetStringProperty("ImageUrl", ""); }
            set { SetStringProperty("ImageUrl", "", value); }
        }

        /// <summary>
        /// The base copy runs first; when source is another settings type the cast yields null and
        /// only the base part is copied.
        /// </summary>
        public override void Assign(PropertiesBase source) {
            base.Assign(source);
            var src = source as BootstrapRangeSelectorBackgroundSettings;
            if(src != null) {
                Visible = src.Visible;
                CssClass = src.CssClass;
                ImageUrl = src.ImageUrl;
                ImageLocation = src.ImageLocation;
            }
        }
        public override void CollectCustomProperties(List<JsonPropertyInfo> jsonPropertiesInfo) {
            base.CollectCustomProperties(jsonPropertiesInfo);
            // ImageLocation and ImageUrl carry no JsonBasicProperty and are emitted here, nested
            // as image.location and image.url; the delegates read the properties when invoked, not
            // when the entry is added.
            jsonPropertiesInfo.Add(new JsonPropertyInfo("image", new JsonNestedProperties(new List<JsonPropertyInfo> {
                new JsonPropertyInfo("location", delegate { return ImageLocation; }, BackgroundImageLocation.Full),
                new JsonPropertyInfo("url", delegate { return ImageUrl; }, string.Empty)
            })));

            // Example: Visible true and CssClass "bg-dark" add color "#ffffff"; an empty CssClass
            // or Visible false adds no color entry at all.
            if(Visible && !string.IsNullOrEmpty(CssClass))
                jsonPropertiesInfo.Add(new JsonPropertyInfo("color", delegate { return InitialBackColor; }, string.Empty));
        }
    }
}
