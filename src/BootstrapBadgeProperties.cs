/*
 * Holds a badge's CSS class, icon CSS class and text as string properties whose default is empty,
 * and lets an owner rewrite the text before it is shown. Each setter stores its value in the base
 * property store and then calls Changed. Assign does the base copy first and then copies the three
 * values through those setters, so Changed is raised once per property. A source of any other type
 * gets only the base copy.
 */
using System.ComponentModel;

namespace DevExpress.Web.Bootstrap {
	public class BootstrapBadgeProperties : PropertiesBase {
		public BootstrapBadgeProperties(IPropertiesOwner owner) 
			: base(owner) {
		}
		[CategoryAttribute("Appearance")]
		[DefaultValueAttribute("")]
		[LocalizableAttribute(false)]
		[AutoFormatEnableAttribute]
		[NotifyParentPropertyAttribute(true)]
		[DevExpressWebBootstrapLocalizedDescription("BootstrapBadgePropertiesCssClass")]
		public string CssClass {
			get { return base.GetStringProperty("CssClass", ""); }
			set {
				base.SetStringProperty("CssClass", "", value);
				Changed();
			}
		}
		[CategoryAttribute("Appearance")]
		[DefaultValueAttribute("")]
		[LocalizableAttribute(false)]
		[AutoFormatEnableAttribute]
		[NotifyParentPropertyAttribute(true)]
		[DevExpressWebBootstrapLocalizedDescription("BootstrapBadgePropertiesIconCssClass")]
		public string IconCssClass {
			get { return base.GetStringProperty("IconCssClass", ""); }
			set {
				base.SetStringProperty("IconCssClass", "", value);
				Changed();
			}
		}
		[DefaultValueAttribute("")]
		[LocalizableAttribute(false)]
		[AutoFormatDisableAttribute]
		[NotifyParentPropertyAttribute(true)]
		[DevExpressWebBootstrapLocalizedDescription("BootstrapBadgePropertiesText")]
		public string Text {
			get { return base.GetStringProperty("Text", ""); }
			set {
				base.SetStringProperty("Text", "", value);
				Changed(); 
			}
		}
		public override void Assign(PropertiesBase source) {
			base.Assign(source);
			BootstrapBadgeProperties sourceBadge = source as BootstrapBadgeProperties;
			if(sourceBadge != null) {
				this.CssClass = sourceBadge.CssClass;
				this.IconCssClass = sourceBadge.IconCssClass;
				this.Text = sourceBadge.Text;
			}
		}
		/// <summary>
		/// Returns Text unchanged when the owner does not implement IBSBadgeOwner. Otherwise it
		/// returns the result of the owner's ProcessBadgeText applied to Text.
		/// </summary>
		protected internal string GetBadgeText() {
			DevExpress.Web.Bootstrap.Internal.IBSBadgeOwner badgeOwner = this.Owner as DevExpress.Web.Bootstrap.Internal.IBSBadgeOwner;
			return badgeOwner == null ? Text : badgeOwner.ProcessBadgeText(Text);
		}
	}
}
