namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// What the items of a Bootstrap layout group share (whether captions show, their alignment),
	/// kept by the base group item settings.
	/// </summary>
	public class BootstrapLayoutGroupItemSettings : LayoutGroupItemSettings {
		public BootstrapLayoutGroupItemSettings(IPropertiesOwner owner) : base(owner) { }
	}
}
