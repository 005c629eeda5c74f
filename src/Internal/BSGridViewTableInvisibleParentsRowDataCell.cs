/*
 * Renders a cell with an icon for a data row's parent group rows. CreateControlHierarchy adds the
 * icon control and stores it in MouseTarget. PrepareControlHierarchy sets its icon class and
 * data-toggle, then runs the base preparation, which adds the indent class. Creation must come
 * first, because preparation uses MouseTarget without a null check.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Internal;
using DevExpress.Web.Rendering;
using DevExpress.Web.Bootstrap.Internal;

namespace DevExpress.Web.Bootstrap.Internal {
  public class BSGridViewTableInvisibleParentsRowDataCell : BSGridViewTableIndentCell {
    protected new GridViewRenderHelper RenderHelper { get { return (GridViewRenderHelper)base.RenderHelper; } }
    protected new ASPxGridViewScripts Scripts { get { return (ASPxGridViewScripts)base.Scripts; } }

    /// <summary>
    /// Assigned only in CreateControlHierarchy; it is null until then.
    /// </summary>
    protected WebControl MouseTarget { get; private set; }
    int visibleIndex;
    protected int VisibleIndex { get { return visibleIndex; } }
    protected string IconName {
      get {
        return Grid.CssClasses.GetIconCssClassForRender("IconParentGroupRows");
      }
    }
    
    public BSGridViewTableInvisibleParentsRowDataCell(GridViewRenderHelper renderHelper, int visibleIndex)
      : base(renderHelper, 1) {
      this.visibleIndex = visibleIndex;
    }
    protected override void CreateControlHierarchy() {
      MouseTarget = BootstrapRenderUtils.CreateIconControl();
      Controls.Add(MouseTarget);
    }
    protected override void PrepareControlHierarchy() {
      BootstrapRenderUtils.PrepareIconControl(MouseTarget, IconName, Grid.IsAccessibilityCompliantRender(), false);
      MouseTarget.Attributes["data-toggle"] = "gridview-datarow-parentgroup";
      base.PrepareControlHierarchy();
    }
  }
}
