/*
 * Supplies a DescriptionAttribute that treats its constructor argument as a resource key and
 * replaces it on first read with the text found in the assembly's
 * DevExpress.Web.Bootstrap.Descriptions resources.
 */
using System;
using System.Linq;
using System.Web.UI;
using System.Resources;
using System.ComponentModel;

#region #DevExpressLocalizedDescriptionAttribute
[AttributeUsage(AttributeTargets.All)]
class DevExpressWebBootstrapLocalizedDescriptionAttribute : DescriptionAttribute {
    /// <summary>
    /// Shared by every instance and created once, using a lock with a second null test so that
    /// concurrent first reads build only one ResourceManager.
    /// </summary>
    static ResourceManager rm = null;
    bool loaded = false;
    public DevExpressWebBootstrapLocalizedDescriptionAttribute(string name) : base(name) { }
    public override string Description {
        get {
            // The loaded flag limits the lookup to once per attribute instance.
            if(!loaded) {
                loaded = true;
                if(rm == null)
                    lock(typeof(DevExpressWebBootstrapLocalizedDescriptionAttribute))
                        if(rm == null)
                            rm = new ResourceManager("DevExpress.Web.Bootstrap.Descriptions", typeof(DevExpressWebBootstrapLocalizedDescriptionAttribute).Assembly);
                // base.Description still returns the key at this point. If the key is absent,
                // GetString returns null and that becomes the description.
                DescriptionValue = rm.GetString(base.Description);
            }
            return base.Description;
        }
    }
}
#endregion #DevExpressLocalizedDescriptionAttribute
