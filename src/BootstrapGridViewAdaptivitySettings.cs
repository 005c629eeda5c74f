/*
 * Adapts the grid's adaptivity settings to Bootstrap. The factory override creates the layout
 * properties object as BootstrapGridViewFormLayoutProperties for the owning grid.
 * HideDataCellsAtWindowInnerWidth reads and writes the base value but is edited through a
 * Bootstrap resolution converter.
 */
using DevExpress.Web;
using System.ComponentModel;
using System.Web.UI;

namespace DevExpress.Web.Bootstrap {
	public class BootstrapGridViewAdaptivitySettings : ASPxGridViewAdaptivitySettings {

		public BootstrapGridViewAdaptivitySettings(ASPxGridView grid)
			: base(grid) {
		}

		[AutoFormatDisable, NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		, PersistenceMode(PersistenceMode.InnerProperty)]
		public new BootstrapGridViewFormLayoutProperties AdaptiveDetailLayoutProperties {
			// The getter casts the base layout object to the Bootstrap type, and the factory
			// override below creates objects of that type, so the two must change together.
			get { return (BootstrapGridViewFormLayoutProperties)base.AdaptiveDetailLayoutProperties; }
		}
		[TypeConverter(typeof(BootstrapResolutionConverter))]
		[AutoFormatDisable, NotifyParentProperty(true)]
		[DefaultValue(0)]
		public new int HideDataCellsAtWindowInnerWidth {
			get { return base.HideDataCellsAtWindowInnerWidth; }
			set { base.HideDataCellsAtWindowInnerWidth = value; }
		}

		protected override GridViewFormLayoutProperties CreateEditFormLayoutProperties() {
			return new BootstrapGridViewFormLayoutProperties(Grid);
		}
	}
}
