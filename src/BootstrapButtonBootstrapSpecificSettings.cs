/*
 * Holds the Bootstrap-only settings of a button, its sizing and render option, in the base
 * property store. Each setter stores its value with the same default its getter reads, then calls
 * Changed. Assign copies the base state first, then the two enum values.
 */
using System.ComponentModel;
namespace DevExpress.Web.Bootstrap {
	public class BootstrapButtonBootstrapSpecificSettings : PropertiesBase {
		public BootstrapButtonBootstrapSpecificSettings(ASPxWebControl owner)
			: base(owner) {
			}
		[AutoFormatEnable]
		[NotifyParentProperty(true)]
		[Category("Appearance")]
		[DefaultValue(BootstrapSizing.NotSet)]
		public virtual BootstrapSizing Sizing {
			get { return (BootstrapSizing)GetEnumProperty("Sizing", BootstrapSizing.NotSet); }
			set {
				// The default given here must match the one in the getter, or an unset property
				// and a property set to the default could read back differently.
				SetEnumProperty("Sizing", BootstrapSizing.NotSet, value);
				Changed();
			}
		}
		[AutoFormatEnable]
		[NotifyParentProperty(true)]
		[Category("Appearance")]
		[DefaultValue(BootstrapRenderOption.Default)]
		public BootstrapRenderOption RenderOption {
			get { return (BootstrapRenderOption)GetEnumProperty("RenderOption", BootstrapRenderOption.Default); }
			set {
				SetEnumProperty("RenderOption", BootstrapRenderOption.Default, value);
				Changed();
			}
		}
		public override void Assign(PropertiesBase source) {
			base.Assign(source);
			BootstrapButtonBootstrapSpecificSettings src = source as BootstrapButtonBootstrapSpecificSettings;
			// When source is some other PropertiesBase type, only the part handled by base.Assign
			// is copied and Sizing and RenderOption keep their current values.
			if(src != null) {
				Sizing = src.Sizing;
				RenderOption = src.RenderOption;
			}
		}
	}
}
