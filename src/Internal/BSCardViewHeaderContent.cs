/*
 * Renders a card view column header on top of the shared Bootstrap grid header base. It supplies
 * the card-view data-toggle names for sorting and filtering and reads the filter state from the
 * column adapter. When the column is a BootstrapCardViewColumn whose header badge has text or an
 * icon class, it adds a badge after the caption.
 */
using DevExpress.Web.Internal;
using DevExpress.Web.Rendering;

namespace DevExpress.Web.Bootstrap.Internal {
	public class BSCardViewHeaderContent : BSGridHeaderContentBase {
		public BSCardViewHeaderContent(CardViewRenderHelper renderHelper, CardViewColumn column)
			: base(renderHelper, column, GridHeaderLocation.Row) {
		}
		public new CardViewColumn Column { get { return (CardViewColumn)base.Column; } }
		public new BootstrapCardView Grid { get { return (BootstrapCardView)base.Grid; } }
		public new CardViewRenderHelper RenderHelper { get { return (CardViewRenderHelper)base.RenderHelper; } }
		protected override bool ShowFilterButton { get { return Column.ColumnAdapter.HasFilterButton; } }
		protected override bool IsFilterActive { get { return Column.ColumnAdapter.IsFiltered; } }
		protected override string SortingDataToggle { get { return "cardview-column-sort"; } }
		protected override string FilteringDataToggle { get { return "cardview-column-filterpopup"; } }
		protected BootstrapBadgeControl BadgeControl { get; private set; }		
		protected override void CreateTextCellContent() {
			base.CreateTextCellContent();
			// Only BootstrapCardViewColumn has HeaderBadge. The badge is created when either its
			// text or its icon class is set, and it is appended after the caption that the base
			// adds.
			if(Column as BootstrapCardViewColumn != null) {
				BootstrapBadgeProperties badgeProps = ((BootstrapCardViewColumn)Column).HeaderBadge;
				if(!string.IsNullOrEmpty(badgeProps.Text) || !string.IsNullOrEmpty(badgeProps.IconCssClass)) {
					BadgeControl = new BootstrapBadgeControl(badgeProps);
					Controls.Add(BadgeControl);
				}
			}
		}
		protected override void PrepareControlHierarchy() {
			base.PrepareControlHierarchy();
			// The badge render element is set only when a badge exists and the Bootstrap mode is
			// above Bootstrap 3; under Bootstrap 3 the badge keeps its own rendering.
			if (BadgeControl != null && BootstrapRenderUtils.BootstrapMode > BootstrapMode.Bootstrap3)
				BootstrapRenderUtils.SetRenderElement(BadgeControl, BootstrapRenderElement.Badge, BootstrapRenderOption.Default, true);
		}
	}
}
