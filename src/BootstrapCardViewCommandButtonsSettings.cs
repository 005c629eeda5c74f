/*
 * The Bootstrap version of the card view's command button collection. Each button property
 * re-exposes the inherited button object under a Bootstrap settings type by a direct downcast. The
 * two factory overrides return those Bootstrap types, and the downcasts succeed only for objects
 * of those types. The designer attributes make each button persist as a nested markup element
 * whose contents are serialized. The endless-paging button stays reachable from code but is hidden
 * from designers and serialization.
 */
using System.ComponentModel;
using System.Web.UI;

namespace DevExpress.Web.Bootstrap {
	public class BootstrapCardViewCommandButtonsSettings : ASPxCardViewCommandButtonSettings {
		public BootstrapCardViewCommandButtonsSettings(ASPxCardView grid) : base(grid) { }
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true), AutoFormatDisable]
		public new BootstrapCardViewCommandButtonSettings NewButton { get { return (BootstrapCardViewCommandButtonSettings)base.NewButton; } }
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true), AutoFormatDisable]
		public new BootstrapCardViewCommandButtonSettings UpdateButton { get { return (BootstrapCardViewCommandButtonSettings)base.UpdateButton; } }
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true), AutoFormatDisable]
		public new BootstrapCardViewCommandButtonSettings CancelButton { get { return (BootstrapCardViewCommandButtonSettings)base.CancelButton; } }
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true), AutoFormatDisable]
		public new BootstrapCardViewCommandButtonSettings EditButton { get { return (BootstrapCardViewCommandButtonSettings)base.EditButton; } }
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true), AutoFormatDisable]
		public new BootstrapCardViewCommandButtonSettings DeleteButton { get { return (BootstrapCardViewCommandButtonSettings)base.DeleteButton; } }
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true), AutoFormatDisable]
		public new BootstrapCardViewCommandButtonSettings RecoverButton { get { return (BootstrapCardViewCommandButtonSettings)base.RecoverButton; } }
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true), AutoFormatDisable]
		public new BootstrapCardViewCommandButtonSettings SelectButton { get { return (BootstrapCardViewCommandButtonSettings)base.SelectButton; } }
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true), AutoFormatDisable]
		public new BootstrapCardViewSearchPanelCommandButtonSettings SearchPanelApplyButton { get { return (BootstrapCardViewSearchPanelCommandButtonSettings)base.SearchPanelApplyButton; } }
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true), AutoFormatDisable]
		public new BootstrapCardViewSearchPanelCommandButtonSettings SearchPanelClearButton { get { return (BootstrapCardViewSearchPanelCommandButtonSettings)base.SearchPanelClearButton; } }
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new BootstrapCardViewCommandButtonSettings EndlessPagingShowMoreCardsButton { get { return (BootstrapCardViewCommandButtonSettings)base.EndlessPagingShowMoreCardsButton; } }
		/// <summary>
		/// Factory for ordinary buttons. Each call passes the owning grid to the new settings
		/// object.
		/// </summary>
		protected override GridCommandButtonSettings CreateButtonSettings() { return new BootstrapCardViewCommandButtonSettings(Grid); }
		/// <summary>
		/// Factory for search panel buttons. It returns the subclass whose render mode defaults to
		/// Button.
		/// </summary>
		protected override GridCommandButtonSettings CreateSearchPanelButtonSettings() { return new BootstrapCardViewSearchPanelCommandButtonSettings(Grid); }
	}
}
