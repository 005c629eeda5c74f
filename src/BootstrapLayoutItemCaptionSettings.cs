using System.ComponentModel;
using DevExpress.Utils;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// Caption settings of a Bootstrap layout item or group: the caption stands before or after
	/// the control. NotSet on an item defers to the form-wide setting.
	/// </summary>
	public class BootstrapLayoutItemCaptionSettings : LayoutItemCaptionSettings {
		public BootstrapLayoutItemCaptionSettings(IPropertiesOwner owner) : base(owner) { }
		[NotifyParentProperty(true), DefaultValue(BootstrapLayoutItemCaptionPosition.NotSet), AutoFormatEnable]
		public BootstrapLayoutItemCaptionPosition Position {
			get { return (BootstrapLayoutItemCaptionPosition)GetEnumProperty("Position", BootstrapLayoutItemCaptionPosition.NotSet); }
			set {
				SetEnumProperty("Position", BootstrapLayoutItemCaptionPosition.NotSet, value);
				Changed();
			}
		}
		public override void Assign(PropertiesBase source) {
			base.Assign(source);
			BootstrapLayoutItemCaptionSettings settings = source as BootstrapLayoutItemCaptionSettings;
			if(settings != null)
				Position = settings.Position;
		}
	}
}
