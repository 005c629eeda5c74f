/*
 * Narrows the edit form settings of a Bootstrap grid data column. The ColumnSpan setter checks the
 * value against the range 0 to 12 before the base stores it. ShowCaption adds a three-state
 * caption option kept in the property bag. RowSpan and CaptionLocation are hidden from designers
 * and markup. Assign copies the base settings first, then copies ShowCaption only when the source
 * is also of this type.
 */
using DevExpress.Web;
using DevExpress.Utils;
using System.ComponentModel;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	public class BootstrapGridColumnEditFormSettings : GridColumnEditFormSettings {
		public BootstrapGridColumnEditFormSettings(GridViewDataColumn column)
			: base(column) { }

		[NotifyParentProperty(true), DefaultValue(0)]
		public new int ColumnSpan {
			get { return base.ColumnSpan; }
			set {
				// The value is checked against 0 to 12 before the base sees it, so 12 passes and
				// 13 does not.
				CommonUtils.CheckValueRange(value, 0, 12, "ColumnSpan");
				base.ColumnSpan = value;
			}
		}

		[DefaultValue(DefaultBoolean.Default), NotifyParentProperty(true), AutoFormatDisable]
		public DefaultBoolean ShowCaption {
			get { return (DefaultBoolean)GetObjectProperty("ShowCaption", DefaultBoolean.Default); }
			set {
				// Setting the current value again returns here, so OnChanged is raised only on a
				// real change.
				if(ShowCaption == value)
					return;
				SetObjectProperty("ShowCaption", DefaultBoolean.Default, value);
				OnChanged();
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public new int RowSpan {
			get { return base.RowSpan; }
			set { base.RowSpan = value; }
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public new ASPxColumnCaptionLocation CaptionLocation {
			get { return base.CaptionLocation; }
			set { base.CaptionLocation = value; }
		}
		/// <summary>
		/// Returning false keeps CaptionLocation out of serialized markup whatever its value.
		/// </summary>
		protected bool ShouldSerializeCaptionLocation() {
			return false;
		}
		public override void Assign(GridColumnEditFormSettingsBase source) {
			base.Assign(source);
			BootstrapGridColumnEditFormSettings origin = source as BootstrapGridColumnEditFormSettings;
			if(origin != null) {
				ShowCaption = origin.ShowCaption;
			}
		}
	}
}
