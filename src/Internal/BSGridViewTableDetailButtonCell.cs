/*
 * Renders the cell that holds a row's detail expand or collapse control. GetButtonState picks a
 * state, either fixed for batch editing with a negative index or through the grid's detail-button
 * event. The Default state adds a Bootstrap link button that gets its text, sizing and icon from
 * this cell's IBSInternalButtonOwner members. Any other state adds a bare icon, and in the Visible
 * state that icon is also set Hidden. Cells built in adaptive mode add nothing, and the icon class
 * follows whether the detail row is expanded.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Internal;
using DevExpress.Web.Rendering;
using DevExpress.Web.Bootstrap.Internal;

namespace DevExpress.Web.Bootstrap.Internal {
  public class BSGridViewTableDetailButtonCell : BSGridViewTableIndentCell, IBSInternalButtonOwner {
    /// <summary>
    /// Set in CreateControlHierarchy and read in PrepareControlHierarchy, so creation must run
    /// first; adaptive cells leave it at its default value.
    /// </summary>
    GridViewDetailRowButtonState CalculatedButtonState;
    /// <summary>
    /// Remains null only for adaptive cells, because their CreateControlHierarchy returns before
    /// any icon is assigned.
    /// </summary>
    WebControl Image = null;
    public BSGridViewTableDetailButtonCell(GridViewRenderHelper renderHelper, int visibleIndex, bool isDetailButtonExpanded)
      : this(renderHelper, visibleIndex, isDetailButtonExpanded, false) {
    }

    public BSGridViewTableDetailButtonCell(GridViewRenderHelper renderHelper, int visibleIndex, bool isDetailButtonExpanded, bool isAdaptive)
      : base(renderHelper, 1) {
      this.visibleIndex = visibleIndex;
      this.isDetailButtonExpanded = isDetailButtonExpanded;
      this.IsAdaptive = isAdaptive;
    }

    protected new GridViewRenderHelper RenderHelper { get { return (GridViewRenderHelper)base.RenderHelper; } }
    protected new ASPxGridViewScripts Scripts { get { return (ASPxGridViewScripts)base.Scripts; } }
    protected bool IsAdaptive { get; private set; }
    int visibleIndex = -1;
    protected int VisibleIndex { get { return visibleIndex; } }
    bool isDetailButtonExpanded;
    protected bool IsDetailButtonExpanded { get { return isDetailButtonExpanded; } }
    /// <summary>
    /// Looked up from the data proxy on each access using the stored visible index.
    /// </summary>
    protected object KeyValue { get { return RenderHelper.DataProxy.GetRowKeyValue(VisibleIndex); } }
    protected string IconName {
      get {
        // Gives the collapse icon when the detail row is expanded and the expand icon otherwise.
        return Grid.CssClasses.GetIconCssClassForRender(IsDetailButtonExpanded ? "IconDetailCollapseButton" : "IconDetailExpandButton");
      }
    }
    /// <summary>
    /// These members describe the button: empty text, link rendering, normal size, no badge, always
    /// enabled, not checkable, icon on the left.
    /// </summary>
    string IBSInternalButtonOwner.Text { get { return String.Empty; } }
    BootstrapRenderOption IBSInternalButtonOwner.RenderOption { get { return BootstrapRenderOption.Link; } }
    BootstrapSizing IBSInternalButtonOwner.Sizing { get { return BootstrapSizing.Normal; } }
    BootstrapBadgeProperties IBSInternalButtonOwner.Badge { get { return null; } }
    bool IBSInternalButtonOwner.ClientVisible { get { return true; } }
    bool IBSInternalButtonOwner.SubmitBehavior { get { return false; } }
    string IBSInternalButtonOwner.Name { get { return String.Empty; } }
    string IBSInternalButtonOwner.Value { get { return String.Empty; } }
    bool IBSInternalButtonOwner.Enabled { get { return true; } }
    bool IBSInternalButtonOwner.IsCheckable { get { return false; } }
    bool IBSInternalButtonOwner.Checked { get { return false; } }
    bool IBSInternalButtonOwner.AccessibilityCompliant { get { return Grid.IsAccessibilityCompliantRender(); } }
    ImagePosition IBSInternalButtonOwner.ImagePosition { get { return ImagePosition.Left; } }
    string IBSInternalButtonOwner.TextCssClass { get { return String.Empty; } }
    string IBSInternalButtonOwner.IconCssClass { get { return IconName; } }

    /// <summary>
    /// Left empty so this cell does not get the indent class; PrepareControlHierarchy gives it
    /// dxbs-md-btn-cell instead.
    /// </summary>
    protected override void AddIndentCellClassName() {
    }
    protected override void CreateControlHierarchy() {
      if (IsAdaptive)
        return;
      CalculatedButtonState = GetButtonState();
      Image = BootstrapRenderUtils.CreateIconControl();
      switch(CalculatedButtonState) {
        case GridViewDetailRowButtonState.Default:
          var button = new BootstrapInternalButtonControl(this);
          button.Attributes["data-toggle"] = "gridview-datarow-details";
          Controls.Add(button);
          break;
        default:
          Image = BootstrapRenderUtils.CreateIconControl();
          Controls.Add(Image);
          break;
      }
    }
    protected override void PrepareControlHierarchy() {
      base.PrepareControlHierarchy();
      RenderUtils.AppendDefaultDXClassName(this, "dxbs-md-btn-cell");
      if(Image != null) {
        BootstrapRenderUtils.PrepareIconControl(Image, IconName, Grid.IsAccessibilityCompliantRender(), false);
        // In the Visible state the icon is still placed in the cell, but its render state is set
        // to Hidden.
        if (!IsAdaptive && CalculatedButtonState == GridViewDetailRowButtonState.Visible) {
          BootstrapRenderUtils.SetRenderState(Image, BootstrapRenderState.Hidden);
        }
      }
    }
    protected virtual string GetScriptFunction() {
      // Returns the show script while the detail row is collapsed and the hide script while it is
      // expanded, both for this visible index.
      if (!IsDetailButtonExpanded)
        return Scripts.GetShowDetailRowFunction(VisibleIndex);
      else
        return Scripts.GetHideDetailRowFunction(VisibleIndex);
    }
    /// <summary>
    /// With batch editing on and a negative index, such as -1, the event is not raised and Visible
    /// is returned. Otherwise the returned state is whatever ButtonState the event args hold after
    /// the grid raises the event.
    /// </summary>
    protected virtual GridViewDetailRowButtonState GetButtonState() {
      if (RenderHelper.AllowBatchEditing && VisibleIndex < 0)
        return GridViewDetailRowButtonState.Visible;
      ASPxGridViewDetailRowButtonEventArgs e = new ASPxGridViewDetailRowButtonEventArgs(VisibleIndex, KeyValue, IsDetailButtonExpanded);
      RenderHelper.Grid.RaiseDetailRowGetButtonVisibility(e);
      return e.ButtonState;
    }
  }
}
