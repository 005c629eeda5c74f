/*
 * Editing settings for the Bootstrap card view. They expose the grid's edit form layout under the
 * Bootstrap form layout type, add a column span for the edit form with a default of 12 and an
 * allowed range of 1 to 12, and pin UseFormLayout to true.
 */
using DevExpress.Web.Internal;
using System.ComponentModel;
using System.Web.UI;

namespace DevExpress.Web.Bootstrap {
	public class BootstrapCardViewEditingSettings : ASPxCardViewEditingSettings {
		public BootstrapCardViewEditingSettings(ASPxCardView grid)
			: base(grid) {
		}
		[
		PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Category("Settings"),
		NotifyParentProperty(true),
		DefaultValue(null),
		AutoFormatDisable,
		MergableProperty(false)]
		public new BootstrapCardViewFormLayoutProperties FormLayoutProperties {
			// This is a direct cast, so it throws InvalidCastException if the grid holds another
			// layout type.
			get { return (BootstrapCardViewFormLayoutProperties)Grid.EditFormLayoutProperties; }
		}
		[
		NotifyParentProperty(true),
		AutoFormatDisable,
		DefaultValue(12)]
		public virtual int EditFormColumnSpan {
			get { return GetIntProperty("EditFormColumnSpan", 12); }
			set {
				// Returning early when the value is unchanged skips both the range check and the
				// Changed notification.
				if (value == this.EditFormColumnSpan)
					return;
				CommonUtils.CheckValueRange(value, 1, 12, "EditFormColumnSpan");
				SetIntProperty("EditFormColumnSpan", 12, value);
				this.Changed();
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new bool UseFormLayout {
			get { return true; }
			set { }
		}
	}
}
