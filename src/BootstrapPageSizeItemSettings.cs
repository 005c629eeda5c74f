namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// The page size chooser of the Bootstrap grid's pager: the sizes offered, its caption and
	/// position, kept by the base settings.
	/// </summary>
	public class BootstrapPageSizeItemSettings : PageSizeItemSettings {
		public BootstrapPageSizeItemSettings(IPropertiesOwner owner) : base(owner) { }
	}
}
