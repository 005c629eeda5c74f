namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// The pager buttons of the Bootstrap grids (All, First, Last, Next, Prev): whether each shows
	/// and its text, kept by the base button settings.
	/// </summary>
	public class BootstrapAllButtonProperties : AllButtonProperties {
		public BootstrapAllButtonProperties(IPropertiesOwner owner) : base(owner) { }
	}
	public class BootstrapFirstButtonProperties : FirstButtonProperties {
		public BootstrapFirstButtonProperties(IPropertiesOwner owner) : base(owner) { }
	}
	public class BootstrapLastButtonProperties : LastButtonProperties {
		public BootstrapLastButtonProperties(IPropertiesOwner owner) : base(owner) { }
	}
	public class BootstrapNextButtonProperties : NextButtonProperties {
		public BootstrapNextButtonProperties(IPropertiesOwner owner) : base(owner) { }
	}
	public class BootstrapPrevButtonProperties : PrevButtonProperties {
		public BootstrapPrevButtonProperties(IPropertiesOwner owner) : base(owner) { }
	}
}
