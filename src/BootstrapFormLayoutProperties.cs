/*
 * Holds the form-layout settings for the Bootstrap variant. The constructor fixes a twelve-column
 * grid, and the root group is a BootstrapLayoutGroup, so its item collection is the typed
 * BootstrapLayoutItemCollection exposed as Items. LayoutType is stored through the enum-property
 * helpers and copied by Assign.
 */
using System.ComponentModel;
using System.Web.UI;
using DevExpress.Utils.Design;
using DevExpress.Web.Design;
using DevExpress.Web.Internal;
using DevExpress.Utils;
using DevExpress.Web.Bootstrap.Internal;
namespace DevExpress.Web.Bootstrap {
public class BootstrapFormLayoutProperties : FormLayoutProperties, IBootstrapFormLayoutProperties {
        public BootstrapFormLayoutProperties(IPropertiesOwner owner) : base(owner) {
            // Sets twelve columns through ColCount, which the attributes below keep out of the
            // property grid, IntelliSense and markup serialization.
            ColCount = 12;
        }
        
        protected override LayoutGroup CreateRootGroup() {
            return new BootstrapLayoutGroup(this);
        }
        /// <summary>
        /// The cast holds only while Root.Items is a BootstrapLayoutItemCollection, which
        /// CreateRootGroup arranges by building a BootstrapLayoutGroup. Any other collection type
        /// makes the getter throw InvalidCastException.
        /// </summary>
        [
        AutoFormatEnable, 
        MergableProperty(false), 
        NotifyParentProperty(true), 
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content), 
        PersistenceMode(PersistenceMode.InnerProperty)
        ]
        public new BootstrapLayoutItemCollection Items { get { return (BootstrapLayoutItemCollection)Root.Items; } }

        [
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
        EditorBrowsable(EditorBrowsableState.Never), 
        Browsable(false)
        ]
        public new int ColCount  { get { return base.ColCount; } set { base.ColCount = value; } }
        [
        Category("Layout"),
        NotifyParentProperty(true),
        DefaultValue(FormLayoutType.Horizontal),
        AutoFormatEnable
        ]
        public FormLayoutType LayoutType {
            // Horizontal is passed to both helpers as the default, matching the DefaultValue
            // attribute above.
            get { return (FormLayoutType)GetEnumProperty("LayoutType", FormLayoutType.Horizontal); }
            set { SetEnumProperty("LayoutType", FormLayoutType.Horizontal, value); }
        }
        
        public override void Assign(PropertiesBase source) {
            base.Assign(source);
            // A source that does not implement IBootstrapFormLayoutProperties gets only the base
            // copy, so LayoutType keeps its current value.
            var src = source as IBootstrapFormLayoutProperties;
            if(src != null) {
                LayoutType = src.LayoutType;
            }
        }
    }
}
