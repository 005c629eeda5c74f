using System.ComponentModel;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// Help text settings of a Bootstrap layout item or group: the help text stands above or below
	/// the control. NotSet on an item defers to the form-wide setting.
	/// </summary>
	public class BootstrapLayoutItemHelpTextSettings : LayoutItemHelpTextSettings {
		public BootstrapLayoutItemHelpTextSettings(IPropertiesOwner owner) : base(owner) { }
		[NotifyParentProperty(true), DefaultValue(BootstrapLayoutItemHelpTextPosition.NotSet), AutoFormatEnable]
		public new BootstrapLayoutItemHelpTextPosition Position {
			get { return (BootstrapLayoutItemHelpTextPosition)GetEnumProperty("BootstrapPosition", BootstrapLayoutItemHelpTextPosition.NotSet); }
			set {
				SetEnumProperty("BootstrapPosition", BootstrapLayoutItemHelpTextPosition.NotSet, value);
				Changed();
			}
		}
		public override void Assign(PropertiesBase source) {
			base.Assign(source);
			BootstrapLayoutItemHelpTextSettings settings = source as BootstrapLayoutItemHelpTextSettings;
			if(settings != null)
				Position = settings.Position;
		}
	}
}
