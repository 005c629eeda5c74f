/*
 * Adapts grid editing settings for Bootstrap. The edit form always uses a form layout, the column
 * count is frozen at the base value with a default of 12, and a span from 1 to 12, default 6, is
 * kept in EditFormColumnSpan.
 */
using System.Web.UI;
using System.ComponentModel;
using System.Drawing.Design;

namespace DevExpress.Web.Bootstrap {
	public class BootstrapGridViewEditingSettings : ASPxGridViewEditingSettings {
		public BootstrapGridViewEditingSettings(ASPxGridView grid) : base(grid) { }
		/// <summary>
		/// Casts the grid's edit form layout properties each time; nothing is stored here.
		/// </summary>
		[
		NotifyParentProperty(true), Category("Settings"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty),
		MergableProperty(false), DefaultValue(null), AutoFormatDisable
		]
		public BootstrapGridViewFormLayoutProperties FormLayoutProperties { get { return (BootstrapGridViewFormLayoutProperties)Grid.EditFormLayoutProperties; } }
		/// <summary>
		/// The as cast yields null instead of throwing; CreateBatchEditSettings below returns this
		/// type.
		/// </summary>
		[
		NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content), AutoFormatDisable
		]
		public new BootstrapGridViewBatchEditSettings BatchEditSettings { get { return base.BatchEditSettings as BootstrapGridViewBatchEditSettings; } }
		[NotifyParentProperty(true), DefaultValue(6), AutoFormatDisable]
		public virtual int EditFormColumnSpan {
			get { return GetIntProperty("EditFormColumnSpan", 6); }
			set {
				// The equality check runs before the range check, so reassigning the current value
				// skips validation. A new value such as 13 goes to CheckValueRange with bounds 1
				// and 12 before it is stored.
				if(value == EditFormColumnSpan)
					return;
				DevExpress.Web.Internal.CommonUtils.CheckValueRange(value, 1, 12, "EditFormColumnSpan");
				SetIntProperty("EditFormColumnSpan", 6, value);
				Changed();
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public override int EditFormColumnCount {
			get { return base.EditFormColumnCount; }
			// The empty setter leaves the count at whatever the base computes.
			set { }
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public bool UseFormLayout { get { return true; } set { } }
		protected override int GetDefaultEditFormColumnCount() {
			return 12;
		}
		protected override GridBatchEditSettings CreateBatchEditSettings() {
			return new BootstrapGridViewBatchEditSettings(Grid);
		}
	}
}
