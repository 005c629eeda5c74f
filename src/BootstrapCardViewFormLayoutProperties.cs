using System.ComponentModel;
using DevExpress.Utils;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// Form layout settings of a BootstrapCardView card and edit form. Like the grid view's edit
	/// form settings, they lay items out on a 12-column Bootstrap grid and carry the layout type
	/// that the Bootstrap form layout copies from them.
	/// </summary>
	public class BootstrapCardViewFormLayoutProperties : CardViewFormLayoutProperties, IBootstrapFormLayoutProperties {
		public BootstrapCardViewFormLayoutProperties() : this(null) { }
		public BootstrapCardViewFormLayoutProperties(IPropertiesOwner owner) : base(owner) {
			// 12 columns match the 0 to 12 range of the Bootstrap item spans.
			ColCount = 12;
		}
		[AutoFormatEnable, NotifyParentProperty(true), DefaultValue(FormLayoutType.Horizontal), Category("Layout")]
		public FormLayoutType LayoutType {
			get { return (FormLayoutType)GetEnumProperty("LayoutType", FormLayoutType.Horizontal); }
			set { SetEnumProperty("LayoutType", FormLayoutType.Horizontal, value); }
		}
		/// <summary>
		/// LayoutType is copied only from another Bootstrap layout properties object.
		/// </summary>
		public override void Assign(PropertiesBase source) {
			base.Assign(source);
			IBootstrapFormLayoutProperties src = source as IBootstrapFormLayoutProperties;
			if(src != null)
				LayoutType = src.LayoutType;
		}
	}
}
