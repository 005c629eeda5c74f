/*
 * Holds the Bootstrap toolbars of one grid. The indexer, FindByName and Add cast base results to
 * BootstrapGridViewToolbar, and GetKnownType names that type to the base collection.
 */
using System;
using DevExpress.Web;
using DevExpress.Web.Internal;
using System.Web.UI;
using DevExpress.Utils;
using System.Drawing.Design;
using DevExpress.Web.Design;
using DevExpress.Web.Bootstrap.Internal;
using System.Web.UI.WebControls;
namespace DevExpress.Web.Bootstrap {
    public class BootstrapGridViewToolbarCollection : GridViewToolbarCollection {
        public BootstrapGridViewToolbarCollection(ASPxGridView grid) : base(grid) { }

        public new BootstrapGridViewToolbar this[int index] { get { return (BootstrapGridViewToolbar)GetItem(index); } }
        public new BootstrapGridViewToolbar FindByName(string name) { return (BootstrapGridViewToolbar)base.FindByName(name); }

        /// <summary>
        /// Creates a new Bootstrap toolbar, adds it through AddInternal and returns it.
        /// </summary>
        public new BootstrapGridViewToolbar Add() {
            return (BootstrapGridViewToolbar)AddInternal(new BootstrapGridViewToolbar());
        }
        protected override Type GetKnownType() {
            return typeof(BootstrapGridViewToolbar);
        }
    }
}
