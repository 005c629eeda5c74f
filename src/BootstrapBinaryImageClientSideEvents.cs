/*
 * Re-exposes five client-side event handler strings from BinaryImageClientSideEvents under the
 * same names, with get and set passing straight through to the base values. The attributes hide
 * each one from the property grid, from designer serialization and from IntelliSense, so the
 * handlers can still be set from code but are not offered at design time.
 */
namespace DevExpress.Web.Bootstrap {
    public class BootstrapBinaryImageClientSideEvents : BinaryImageClientSideEvents {
        /// <summary>
        /// Each wrapper changes only metadata, not behaviour; storage and any handling stay in the
        /// base class.
        /// </summary>
        [System.ComponentModel.Browsable(false), System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public new string BeginCallback { get { return base.BeginCallback; } set { base.BeginCallback = value; } }
        [System.ComponentModel.Browsable(false), System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public new string EndCallback { get { return base.EndCallback; } set { base.EndCallback = value; } }
        [System.ComponentModel.Browsable(false), System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public new string Validation { get { return base.Validation; } set { base.Validation = value; } }
        [System.ComponentModel.Browsable(false), System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public new string ValueChanged { get { return base.ValueChanged; } set { base.ValueChanged = value; } }
        /// <summary>
        /// CallbackError follows the same pattern, and any further hidden event should copy this
        /// shape.
        /// </summary>
        [System.ComponentModel.Browsable(false), System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public new string CallbackError { get { return base.CallbackError; } set { base.CallbackError = value; } }
    }
}
