/*
 * Editor property set for Bootstrap hyperlinks. It reuses the image-URL storage of
 * HyperLinkProperties to hold an icon CSS class, and it hides image-size, image-URL and CSS-file
 * options from designers. It also adds a lazily created badge, which Assign copies, which is
 * included in view-state tracking, and which is handed to the Bootstrap display control when one
 * is created. When the owner is a grid hyperlink column, that column's ShowUrlAsDisplayText
 * decides whether the edit value is shown as text.
 */
using DevExpress.Utils;
using DevExpress.Web.Bootstrap.EditorHelpers;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web.Bootstrap {
	public class BootstrapHyperLinkProperties : HyperLinkProperties, Internal.IBSBadgeOwner {
		/// <summary>
		/// Stays null until Badge is first read. It is then created with this object as its owner.
		/// </summary>
		BootstrapBadgeProperties badge;
		public BootstrapHyperLinkProperties() : base() { }
		public BootstrapHyperLinkProperties(IPropertiesOwner owner) : base(owner) { }
		/// <summary>
		/// The icon class is stored in the inherited ImageUrl slot, so setting IconCssClass changes
		/// ImageUrl and the reverse.
		/// </summary>
		[LocalizableAttribute(false), AutoFormatDisable, NotifyParentPropertyAttribute(true), DevExpressWebBootstrapLocalizedDescription("BootstrapHyperLinkPropertiesIconCssClass"), BindableAttribute(true), DefaultValue("")]
		public string IconCssClass { get { return ImageUrl; } set { ImageUrl = value; } }
		/// <summary>
		/// Names the data field that supplies the icon class, stored in the inherited ImageUrlField
		/// slot.
		/// </summary>
		[LocalizableAttribute(false), AutoFormatDisable, NotifyParentPropertyAttribute(true), DevExpressWebBootstrapLocalizedDescription("BootstrapHyperLinkPropertiesIconCssClassField"), DefaultValueAttribute(""), TypeConverter("System.Web.UI.Design.DataSourceViewSchemaConverter")]
		public string IconCssClassField { get { return ImageUrlField; } set { ImageUrlField = value; } }
		[AutoFormatEnable, NotifyParentPropertyAttribute(true), DevExpressWebBootstrapLocalizedDescription("BootstrapHyperLinkPropertiesBadge"), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public BootstrapBadgeProperties Badge {
			get {
				// Lazy creation means Badge never returns null. Assign and GetStateManagedObjects
				// both read it, so either call creates it.
				if(badge == null)
					badge = new BootstrapBadgeProperties(this);
				return badge;
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public override string CssFilePath {
			get { return base.CssFilePath; }
			set { base.CssFilePath = value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public override string CssPostfix {
			get { return base.CssPostfix; }
			set { base.CssPostfix = value; }
		}
		[EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public new EditStyleBase Style { get { return base.Style; } }
		[EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public new Unit ImageHeight { get { return base.ImageHeight; } set { base.ImageHeight = value; } }
		[EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public new Unit ImageWidth { get { return base.ImageWidth; } set { base.ImageWidth = value; } }
		[EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public new string ImageUrl { get { return base.ImageUrl; } set { base.ImageUrl = value; } }
		[EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public new string ImageUrlField { get { return base.ImageUrlField; } set { base.ImageUrlField = value; } }
		/// <summary>
		/// The cast relies on the caption settings being the BootstrapEditorCaptionSettingsBase
		/// instance that CreateCaptionSettings returns.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		protected internal new BootstrapEditorCaptionSettingsBase CaptionSettings { get { return (BootstrapEditorCaptionSettingsBase)CaptionSettingsInternal; } }
		public override void Assign(PropertiesBase source) {
			base.Assign(source);
			// The badge is copied only when the source is also a BootstrapHyperLinkProperties; any
			// other source transfers just the base properties.
			BootstrapHyperLinkProperties props = source as BootstrapHyperLinkProperties;
			if(props != null) {
				Badge.Assign(props.Badge);
			}
		}
		protected override CaptionSettingsBase CreateCaptionSettings() {
			return new BootstrapEditorCaptionSettingsBase(this);
		}
		/// <summary>
		/// Returns badge text unchanged when EncodeHtml is off. Otherwise the text is HTML-encoded,
		/// so "&lt;b&gt;" becomes "&amp;lt;b&amp;gt;".
		/// </summary>
		string Internal.IBSBadgeOwner.ProcessBadgeText(string text) {
			if (!EncodeHtml) {
				return text;
			}
			return HttpUtility.HtmlEncode(text);
		}
		protected override bool ShowEditValueAsDisplayText {
			get {
				// Only a BootstrapGridViewHyperLinkColumn owner replaces the base decision; every
				// other owner, including null, falls back to the base value.
				BootstrapGridViewHyperLinkColumn column = Owner as BootstrapGridViewHyperLinkColumn;
				if (column == null) return base.ShowEditValueAsDisplayText;
				return column.ShowUrlAsDisplayText;
			}
		}
		/// <summary>
		/// The badge is attached after the base builds the control, and only when that control is a
		/// BootstrapHyperLinkDisplayControl. Any other control type is returned without a badge.
		/// </summary>
		protected override Control CreateDisplayControlInstance(CreateDisplayControlArgs args, EditorsFactory factory) {
			Control actualInstance = base.CreateDisplayControlInstance(args, factory);
			var bsDispCtrl = actualInstance as Internal.BootstrapHyperLinkDisplayControl;
			if (bsDispCtrl != null)
				bsDispCtrl.Badge = this.Badge;
			return actualInstance;
		}
		/// <summary>
		/// Starts from base.GetDisplayText rather than the base render method. With no icon, the
		/// text goes through CheckEmptyRenderText; with an icon, the raw text is kept even when it
		/// is empty, so the link can render as icon-only.
		/// </summary>
		protected override string GetDisplayTextForRender(CreateDisplayControlArgs args, EditorsFactory factory) {
			var text = base.GetDisplayText(args, factory);
			if (string.IsNullOrEmpty(IconCssClass)) return RenderUtils.CheckEmptyRenderText(text);
			return text;
		}
		/// <summary>
		/// Appends Badge to the base state-managed objects, so its view state is tracked together
		/// with these properties.
		/// </summary>
		protected override IStateManager[] GetStateManagedObjects() {
			return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(),
				new IStateManager[] { Badge });
		}
	}
}
