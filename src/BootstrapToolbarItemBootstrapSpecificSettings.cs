/*
 * Stores the render option of a toolbar item in the base property store and copies it between
 * settings objects.
 */
using System.ComponentModel;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// Toolbar item options that only apply to Bootstrap rendering: the button's color option.
	/// </summary>
	public class BootstrapToolbarItemBootstrapSpecificSettings : PropertiesBase {
		public BootstrapToolbarItemBootstrapSpecificSettings(IPropertiesOwner owner)
			: base(owner) {
		}
		[AutoFormatEnable, NotifyParentProperty(true), Category("Appearance"), DefaultValue(BootstrapRenderOption.Default)]
		public BootstrapRenderOption RenderOption {
			get { return (BootstrapRenderOption)GetEnumProperty("RenderOption", BootstrapRenderOption.Default); }
			set {
				SetEnumProperty("RenderOption", BootstrapRenderOption.Default, value);
				// Changed runs after every assignment, even when the value equals the old one.
				Changed();
			}
		}
		public override void Assign(PropertiesBase source) {
			base.Assign(source);
			BootstrapToolbarItemBootstrapSpecificSettings src = source as BootstrapToolbarItemBootstrapSpecificSettings;
			// A source of another type copies only the base part.
			if(src != null)
				RenderOption = src.RenderOption;
		}
	}
}
