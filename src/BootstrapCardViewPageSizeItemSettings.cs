namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// The page size chooser of the Bootstrap card view's pager: the card counts offered, its
	/// caption and position, kept by the base settings.
	/// </summary>
	public class BootstrapCardViewPageSizeItemSettings : PageSizeItemSettings {
		public BootstrapCardViewPageSizeItemSettings(IPropertiesOwner owner) : base(owner) { }
	}
}
