using System.ComponentModel;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// The flow layout of BootstrapCardView's pages: six cards a page unless ItemsPerPage says
	/// otherwise (two rows of the default three cards).
	/// </summary>
	public class BootstrapCardViewFlowLayoutSettings : CardViewFlowLayoutSettings {
		public BootstrapCardViewFlowLayoutSettings(ASPxCardView grid) : base(grid) { }
		[DefaultValue(6), NotifyParentProperty(true), AutoFormatDisable]
		public override int ItemsPerPage {
			get { return GetIntProperty("ItemsPerPage", 6); }
			set {
				CommonUtils.CheckNegativeOrZeroValue(value, "ItemsPerPage");
				SetIntProperty("ItemsPerPage", 6, value);
				Changed();
			}
		}
	}
}
