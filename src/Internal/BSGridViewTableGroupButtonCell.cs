/*
 * Renders the expand or collapse button of a group row as a Bootstrap link button. The button
 * takes its appearance from this cell's IBSInternalButtonOwner members. The icon is chosen from
 * the data proxy's expanded state for the stored visible index. That state is read on every
 * access, so the icon reflects the state at the time it is rendered. The button is enabled only
 * when the cell was created with isGroupButtonLive set. The index and that flag are fixed in the
 * constructor.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Utils;
using DevExpress.Web.Internal;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Rendering;
using DevExpress.Web.Data;

namespace DevExpress.Web.Bootstrap.Internal {
  public class BSGridViewTableGroupButtonCell : BSGridTableCell, IBSInternalButtonOwner {
    int visibleIndex;
    /// <summary>
    /// When false, the button is rendered through Enabled as disabled, and the icon still shows the
    /// row's current expanded state.
    /// </summary>
    bool isGroupButtonLive = false;

    public BSGridViewTableGroupButtonCell(GridViewRenderHelper renderHelper, int visibleIndex, bool isGroupButtonLive) : base(renderHelper) {
      this.visibleIndex = visibleIndex;
      this.isGroupButtonLive = isGroupButtonLive;
    }
    public int VisibleIndex { get { return visibleIndex; } }
    protected new GridViewRenderHelper RenderHelper { get { return (GridViewRenderHelper)base.RenderHelper; } }
    protected new ASPxGridViewScripts Scripts { get { return (ASPxGridViewScripts)base.Scripts; } }
    protected bool IsGroupButtonLive { get { return isGroupButtonLive; } }
    protected DevExpress.Web.Data.WebDataProxy DataProxy { get { return RenderHelper.DataProxy; } }
    /// <summary>
    /// Not cached: each read asks the data proxy again for this visible index.
    /// </summary>
    protected bool IsRowExpanded { get { return DataProxy.IsRowExpanded(VisibleIndex); } }
    protected string IconName {
      get {
        // An expanded group row gets the collapse icon, and a collapsed one gets the expand icon.
        return Grid.CssClasses.GetIconCssClassForRender(IsRowExpanded ? "IconCollapseButton" : "IconExpandButton");
      }
    }

    string IBSInternalButtonOwner.Text { get { return String.Empty; } }
    BootstrapRenderOption IBSInternalButtonOwner.RenderOption { get { return BootstrapRenderOption.Link; } }
    BootstrapSizing IBSInternalButtonOwner.Sizing { get { return BootstrapSizing.Normal; } }
    BootstrapBadgeProperties IBSInternalButtonOwner.Badge { get { return null; } }
    bool IBSInternalButtonOwner.ClientVisible { get { return true; } }
    bool IBSInternalButtonOwner.SubmitBehavior { get { return false; } }
    string IBSInternalButtonOwner.Name { get { return String.Empty; } }
    string IBSInternalButtonOwner.Value { get { return String.Empty; } }
    /// <summary>
    /// This is the only button setting that depends on the cell's state; the other members return
    /// fixed values apart from the icon class and the accessibility flag.
    /// </summary>
    bool IBSInternalButtonOwner.Enabled { get { return IsGroupButtonLive; } }
    bool IBSInternalButtonOwner.IsCheckable { get { return false; } }
    bool IBSInternalButtonOwner.Checked { get { return false; } }
    bool IBSInternalButtonOwner.AccessibilityCompliant { get { return Grid.IsAccessibilityCompliantRender(); } }
    ImagePosition IBSInternalButtonOwner.ImagePosition { get { return ImagePosition.Left; } }
    string IBSInternalButtonOwner.TextCssClass { get { return String.Empty; } }
    string IBSInternalButtonOwner.IconCssClass { get { return IconName; } }

    protected override void CreateControlHierarchy() {
      // The button is built from this cell as its owner, so its text, rendering, enabled state and
      // icon come from the explicit interface members above.
      var button = new BootstrapInternalButtonControl(this);
      button.Attributes["data-toggle"] = "gridview-grouprow-rows";
      Controls.Add(button);
    }
  }
}
