namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// A layout item of BootstrapFormLayout about to bind to its field of the data item.
	/// </summary>
	public class BootstrapLayoutItemDataBindingEventArgs : LayoutItemDataBindingEventArgs {
		public BootstrapLayoutItemDataBindingEventArgs(LayoutItem layoutItem)
			: base(layoutItem) {
		}
	}
	/// <summary>
	/// A layout item of BootstrapFormLayout bound to its field: NestedControlValue is the value
	/// its nested control got.
	/// </summary>
	public class BootstrapLayoutItemDataBoundEventArgs : LayoutItemDataBoundEventArgs {
		public BootstrapLayoutItemDataBoundEventArgs(LayoutItem layoutItem, object nestedControlValue)
			: base(layoutItem, nestedControlValue) {
		}
	}
}
