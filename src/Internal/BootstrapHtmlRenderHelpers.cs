/*
 * Builds the Bootstrap table rows and cells a grid view renders for footers, group footers, the
 * status bar, horizontal scrolling, column widths, batch and inline editing, edit forms and
 * editing errors. Each control works in two passes: CreateControlHierarchy adds child cells or
 * controls, and PrepareControlHierarchy then appends CSS classes, widths, alignment and attributes
 * and raises the grid's prepared events. Rows get their cells from nested cell classes or from the
 * render helper. Where the helper's template hooks return true, the template replaces the default
 * content and the rest of the creation step is skipped.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Security.Permissions;
using DevExpress.Web.Rendering;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap.Internal
{
    #region Footer
    public class BSGridViewTableFooterRow : BSGridViewTableRow
    {
        /// <summary>
        /// The second base argument is -1, the same index the footer cell passes when it raises the
        /// footer-cell event. The level argument becomes the row's visual tree level.
        /// </summary>
        public BSGridViewTableFooterRow(BootstrapGridViewRenderHelper renderHelper, int level)
            : base(renderHelper, -1)
        {
            this.VisualTreeNodeLevel = level;
            // TableFooter places the row in the table's footer section instead of the body.
            this.TableSection = TableRowSection.TableFooter;
        }
        public override GridViewRowType RowType { get { return GridViewRowType.Footer; } }
        protected override void CreateControlHierarchy()
        {
            this.ID = "DXFooterRow";
            this.CreateLeftIndentCells();
            // When a footer row template is added, the method returns here. The row then keeps
            // only its left indent cells and gets no column cells, right indents or scroll extra
            // cell.
            if (RenderHelper.AddFooterRowTemplateControl(this, LeafColumns.Count))
                return;
            for(int i = 0; i < LeafColumns.Count; i++)
            {
                TableCell cell = this.CreateFooterCell(LeafColumns[i].Column);
                this.Cells.Add(cell);
            }
            // With no leaf columns, one indent cell is added so that the row still has a cell
            // between its indents.
            if(LeafColumns.Count == 0)
                this.Cells.Add(new BSGridViewTableIndentCell(RenderHelper));
            this.CreateRightIndentCells();
            RenderHelper.AddHorzScrollExtraCell(this, true);
        }
        /// <summary>
        /// This is a virtual factory, so a derived row can supply its own footer cell type for each
        /// column.
        /// </summary>
        protected virtual TableCell CreateFooterCell(GridViewColumn column)
        {
            return new BSGridViewTableFooterCell(RenderHelper, column);
        }
        /// <summary>
        /// The startIndex argument is ignored. A single indent cell is added, and
        /// CreateIndentTableCell passes ColumIndentCount into it.
        /// </summary>
        protected override void AddGroupIndentCellsCore(int startIndex)
        {
            this.Cells.Add(this.CreateIndentTableCell());
        }
        protected override TableCell CreateIndentTableCell()
        {
            return new BSGridViewTableIndentCell(RenderHelper, ColumIndentCount);
        }
        /// <summary>
        /// Only the footer row class is appended and the row-prepared event raised; the base
        /// PrepareControlHierarchy is not called here.
        /// </summary>
        protected override void PrepareControlHierarchy()
        {
            RenderUtils.AppendDefaultDXClassName(this, Grid.CssClasses.GetCssClassForRender("FooterRow"));
            Grid.RaiseHtmlRowPrepared(this, this.VisibleIndex, this.RowType);
        }
    }
    /// <summary>
    /// Renders the footer of one leaf column, either from a template or from the caption text the
    /// grid's text builder makes.
    /// </summary>
    public class BSGridViewTableFooterCell : BSGridTableCell
    {
        GridViewColumn column;
        public BSGridViewTableFooterCell(GridViewRenderHelper renderHelper, GridViewColumn column)
            : base(renderHelper)
        {
            this.column = column;
        }
        /// <summary>
        /// The cast throws InvalidCastException if the base render helper is not a
        /// GridViewRenderHelper.
        /// </summary>
        protected new GridViewRenderHelper RenderHelper { get { return (GridViewRenderHelper)base.RenderHelper; } }
        protected GridViewColumn Column { get { return this.column; } }
        protected override void CreateControlHierarchy()
        {
            // A footer cell template, when present, replaces the default caption completely.
            if(!this.RenderHelper.AddFooterCellTemplateControl(this.Column, this))
            {
                // An HTML line break is given as the separator argument, so the caption text is
                // inserted as raw markup through a literal control.
                string text = new GridViewTextBuilder(this.Grid).GetFooterCaption(this.Column, "<br/>");
                // An empty or null caption is replaced by a non-breaking space, so the cell never
                // renders with no content.
                LiteralControl label = RenderUtils.CreateLiteralControl(string.IsNullOrEmpty(text) ? "&nbsp;" : text);
                this.Controls.Add(label);
            }
        }
        protected override void PrepareControlHierarchy()
        {
            this.HorizontalAlign = RenderHelper.GetColumnDisplayControlDefaultAlignment(Column);
            if(Column is IBootstrapGridViewColumn)
                RenderUtils.AppendDefaultDXClassName(this, ((IBootstrapGridViewColumn)Column).CssClasses.FooterCell);
            // With column resizing allowed, overflow is hidden so the content is clipped when a
            // column is made narrower than its text.
            if(RenderHelper.AllowColumnResizing)
                this.Style[HtmlTextWriterStyle.Overflow] = "hidden";
            // The event gets -1 as the index, which marks it as the grid footer and not a group
            // footer. The event runs before the base preparation.
            Grid.RaiseHtmlFooterCellPrepared(Column, -1, this);
            base.PrepareControlHierarchy();
        }
    }
    #endregion Footer

    #region ColGroupFooter
    /// <summary>
    /// Footer cell for one column inside a group footer. The visible index and grouped column tell
    /// the template hook and text builder which group it belongs to.
    /// </summary>
    public class BSGridViewTableGroupFooterCell : BSGridTableCell
    {
        GridViewColumn column;
        GridViewDataColumn groupedColumn;
        int visibleIndex;

        public BSGridViewTableGroupFooterCell(GridViewRenderHelper renderHelper,
            GridViewDataColumn groupedColumn, GridViewColumn column, int visibleIndex)
            : base(renderHelper)
        {
            this.groupedColumn = groupedColumn;
            this.column = column;
            this.visibleIndex = visibleIndex;
        }
        protected new GridViewRenderHelper RenderHelper { get { return (GridViewRenderHelper)base.RenderHelper; } }
        protected GridViewColumn Column { get { return this.column; } }
        protected GridViewDataColumn GroupedColumn { get { return this.groupedColumn; } }
        protected int VisibleIndex { get { return this.visibleIndex; } }
        protected override void CreateControlHierarchy()
        {
            // If the template hook adds a control, the cell keeps it and Text stays unset.
            if(RenderHelper.AddGroupFooterCellTemplateControl(this, GroupedColumn, Column, VisibleIndex))
                return;
            string text = new GridViewTextBuilder(Grid).GetGroupRowFooterText(Column, VisibleIndex);
            // Unlike the grid footer cell, the text goes into the cell's Text property. An empty
            // result becomes a non-breaking space so the cell is not empty.
            this.Text = string.IsNullOrEmpty(text) ? "&nbsp;" : text;
        }
        protected override void PrepareControlHierarchy()
        {
            this.HorizontalAlign = RenderHelper.GetColumnDisplayControlDefaultAlignment(Column);
            if(Column is IBootstrapGridViewColumn)
                RenderUtils.AppendDefaultDXClassName(this, ((IBootstrapGridViewColumn)Column).CssClasses.GroupFooterCell);
            if(RenderHelper.AllowColumnResizing)
                this.Style[HtmlTextWriterStyle.Overflow] = "hidden";
            // The group's visible index is passed here, where the grid footer passes -1. Handlers
            // can use it to tell the two kinds of footer apart.
            Grid.RaiseHtmlFooterCellPrepared(Column, VisibleIndex, this);
            base.PrepareControlHierarchy();
        }
    }
    #endregion ColGroupFooter

    #region StatusBar
    /// <summary>
    /// Builds an empty nested table with one row and one cell. It keeps each of them in a field so
    /// that derived cells can fill the inner cell. It adds no classes or content of its own.
    /// </summary>
    public class BSGridViewTableStatusCell : BSGridTableCell
    {
        Table mainTable;
        TableRow mainRow;
        TableCell cell;

        public BSGridViewTableStatusCell(GridViewRenderHelper renderHelper)
            : base(renderHelper)
        {
        }
        protected new GridViewRenderHelper RenderHelper { get { return (GridViewRenderHelper)base.RenderHelper; } }
        protected Table MainTable { get { return this.mainTable; } }
        protected TableRow MainRow { get { return this.mainRow; } }
        protected TableCell Cell { get { return this.cell; } }
        protected override void CreateControlHierarchy()
        {
            this.mainTable = RenderUtils.CreateTable();
            this.Controls.Add(MainTable);
            this.mainRow = RenderUtils.CreateTableRow();
            this.MainTable.Rows.Add(MainRow);
            this.cell = RenderUtils.CreateTableCell();
            this.MainRow.Cells.Add(Cell);
        }
    }
    #endregion StatusBar

    /// <summary>
    /// Trailing cell that the render helper adds to rows when horizontal scrolling needs an extra
    /// column. It carries only a class and, when accessibility applies, an ARIA role.
    /// </summary>
    public class BSGridViewTableHorzScrollExtraCell : BSGridTableCell
    {
        const string HorizontalExtraCellClassName = "dxgvHEC";
        public BSGridViewTableHorzScrollExtraCell(GridViewRenderHelper renderHelper) : base(renderHelper)
        {
        }
        protected override void PrepareControlHierarchy()
        {
            base.PrepareControlHierarchy();
            RenderUtils.AppendDefaultDXClassName(this, HorizontalExtraCellClassName);
            // Only in HTML5 mode with accessibility-compliant rendering is the cell marked as
            // presentation, so assistive technology does not read it as data.
            if(RenderUtils.IsHtml5Mode(this) && RenderHelper.Grid.IsAccessibilityCompliantRender())
                RenderUtils.SetStringAttribute(this, "role", "presentation");
        }
    }

    /// <summary>
    /// Row with no content. It holds one cell per indent column, per leaf column, for a right-side
    /// adaptive button and for an optional extra cell, and its job is to carry widths and classes.
    /// The four lists sort those cells so that PrepareControlHierarchy can size each kind.
    /// </summary>
    public class BSGridViewTableArmatureRow : InternalTableRow
    {
        const string ArmatureRowClassName = "dxgvArm";
        const string DetailIndentClassName = "dxgvDI";
        const string GroupIndentClassName = "dxgvGI";
        GridViewRenderHelper renderHelper;
        List<TableCell> indentCells = new List<TableCell>();
        List<TableCell> adaptiveIndentCells = new List<TableCell>();
        List<TableCell> groupIndentCells = new List<TableCell>();
        List<TableCell> columnLeafCells = new List<TableCell>();
        public BSGridViewTableArmatureRow(GridViewRenderHelper renderHelper)
        {
            this.renderHelper = renderHelper;
        }
        protected GridViewRenderHelper RenderHelper { get { return this.renderHelper; } }
        protected GridViewColumnHelper ColumnHelper { get { return RenderHelper.ColumnHelper; } }
        protected List<TableCell> IndentCells { get { return this.indentCells; } }
        protected List<TableCell> AdaptiveIndentCells { get { return this.adaptiveIndentCells; } }
        protected List<TableCell> GroupIndentCells { get { return this.groupIndentCells; } }
        protected List<TableCell> ColumnLeafCells { get { return this.columnLeafCells; } }
        protected override void CreateControlHierarchy()
        {
            // The lists are cleared so that a repeated creation pass does not keep cells from an
            // earlier pass and style them again.
            IndentCells.Clear();
            AdaptiveIndentCells.Clear();
            GroupIndentCells.Clear();
            ColumnLeafCells.Clear();

            // The first GroupCount indents are group indents and the rest are detail indents. For
            // example, with 3 indent columns, 2 groups and the adaptive button on the left, cells
            // 0 and 1 are group indents. Cell 2 goes into both IndentCells and
            // AdaptiveIndentCells.
            for(int i = 0; i < RenderHelper.IndentColumnCount; i++)
            {
                TableCell cell = RenderUtils.CreateTableCell();
                Cells.Add(cell);

                if(i < RenderHelper.GroupCount) GroupIndentCells.Add(cell);
                else
                {
                    IndentCells.Add(cell);
                    if(i == RenderHelper.IndentColumnCount - 1 && RenderHelper.HasAdaptiveDetailButtonOnTheLeft)
                        AdaptiveIndentCells.Add(cell);
                }
            }
            // Leaf cells are added in Leafs order, and PrepareControlHierarchy relies on that
            // order when it indexes ColumnHelper.Leafs[i] for each width.
            for(int i = 0; i < ColumnHelper.Leafs.Count; i++)
            {
                TableCell cell = RenderUtils.CreateTableCell();
                Cells.Add(cell);
                ColumnLeafCells.Add(cell);
            }
            // A right-side adaptive button gets its own cell after the leaf cells. The cell is
            // listed as both an indent and an adaptive indent.
            if(RenderHelper.HasAdaptiveDetailButtonOnTheRight)
            {
                TableCell cell = RenderUtils.CreateTableCell();
                Cells.Add(cell);
                IndentCells.Add(cell);
                AdaptiveIndentCells.Add(cell);
            }
            // The extra cell is in none of the lists, so it gets no width or class.
            if(RenderHelper.RequireExtraCell) Cells.Add(RenderUtils.CreateTableCell());
        }
        protected override void PrepareControlHierarchy()
        {
            RenderUtils.AppendDefaultDXClassName(this, ArmatureRowClassName);
            // The adaptive loop runs after the indent loop. A cell in both lists therefore ends up
            // with the adaptive width and both class names.
            int indentWidth = GetIndentWidth();
            int i;
            for(i = 0; i < IndentCells.Count; i++)
            {
                IndentCells[i].Width = indentWidth;
                RenderUtils.AppendDefaultDXClassName(IndentCells[i], DetailIndentClassName);
            }
            int adaptiveIndentWidth = GetAdaptiveIndentWidth();
            for(i = 0; i < AdaptiveIndentCells.Count; i++)
            {
                AdaptiveIndentCells[i].Width = adaptiveIndentWidth;
                RenderUtils.AppendDefaultDXClassName(AdaptiveIndentCells[i], "dxgvAIC");
            }
            for(i = 0; i < GroupIndentCells.Count; i++)
            {
                GroupIndentCells[i].Width = indentWidth;
                RenderUtils.AppendDefaultDXClassName(GroupIndentCells[i], GroupIndentClassName);
            }
            // Each leaf cell takes its width from the matching column, as computed by GetWidth.
            for(i = 0; i < ColumnLeafCells.Count; i++)
                ColumnLeafCells[i].Width = GetWidth(ColumnHelper.Leafs[i].Column);
            if(RenderUtils.IsHtml5Mode(this) && RenderHelper.Grid.IsAccessibilityCompliantRender())
                RenderUtils.SetStringAttribute(this, "role", "presentation");
        }
        /// <summary>
        /// Resolves the armature width of one column. An empty width becomes 100 pixels when
        /// horizontal scrolling is on, and non-pixel widths are returned unchanged. With resizing
        /// allowed, pixel widths are raised to the column minimum; for example, 40px with a minimum
        /// of 60 gives 60. The value is cast to int, so any fraction is dropped.
        /// </summary>
        Unit GetWidth(GridViewColumn column)
        {
            Unit width = column.Width;
            if(width.IsEmpty && RenderHelper.ShowHorizontalScrolling)
                width = 100;
            if(!RenderHelper.AllowColumnResizing || width.IsEmpty || width.Type != UnitType.Pixel)
                return width;
            return Math.Max((int)width.Value, column.GetColumnMinWidth());
        }
        /// <summary>
        /// Indent width is the group button width plus 7, with a floor of 14. A button of 5 gives
        /// 12, which is raised to 14, while a button of 10 gives 17.
        /// </summary>
        protected int GetIndentWidth()
        {
            int result = RenderHelper.Styles.GroupButtonWidth + 7;
            if(result < 14) result = 14;
            return result;
        }
        protected int GetAdaptiveIndentWidth() { return RenderHelper.Styles.AdaptiveDetailButtonWidth; }
    }

    #region BATCHEDIT
    /// <summary>
    /// Data row of the BatchEditEtalon row type. The base row is prepared first and a success
    /// background is then applied on top.
    /// </summary>
    public class BSGridViewTableBatchEditEtalonDataRow : BSGridViewTableDataRow
    {
        public BSGridViewTableBatchEditEtalonDataRow(BootstrapGridViewRenderHelper renderHelper, int visibleIndex)
            : base(renderHelper, visibleIndex, -1, false, 0)
        {
        }
        public override GridViewRowType RowType { get { return GridViewRowType.BatchEditEtalon; } }
        protected override void PrepareControlHierarchy()
        {
            base.PrepareControlHierarchy();
            BootstrapRenderUtils.SetRenderElement(this, BootstrapRenderElement.Background, BootstrapRenderOption.Success, false);
        }
    }
    #endregion BATCHEDIT

    #region INLINEEDIT
    public class BSGridViewTableInlineEditRow : BSGridViewTableRow
    {
        public BSGridViewTableInlineEditRow(BootstrapGridViewRenderHelper renderHelper, int visibleIndex, bool hasGroupFooter)
            : base(renderHelper, visibleIndex, hasGroupFooter)
        {
        }

        /// <summary>
        /// This overload also sets the visual tree level from layoutLevel.
        /// </summary>
        public BSGridViewTableInlineEditRow(BootstrapGridViewRenderHelper renderHelper, int visibleIndex, bool hasGroupFooter, int layoutLevel)
            : this(renderHelper, visibleIndex, hasGroupFooter)
        {
            this.VisualTreeNodeLevel = layoutLevel;
        }

        public override GridViewRowType RowType { get { return GridViewRowType.InlineEdit; } }

        protected override void CreateControlHierarchy()
        {
            // The edit form row sets this same ID.
            this.ID = "DXEditingRow";
            CreateLeftIndentCells();
            // The loop counts LeafColumns but reads LayoutColumnNodes at the same index.
            // LayoutColumnNodes must therefore have at least as many entries as there are leaf
            // columns.
            for(int i = 0; i < LeafColumns.Count; i++)
            {
                TableCell cell = RenderHelper.CreateInlineEditorCell(LayoutColumnNodes[i], i, VisibleIndex);
                Cells.Add(cell);
            }
            CreateRightIndentCells();
            // The scroll extra cell is added after the right indents, so it is the last cell of
            // the row.
            RenderHelper.AddHorzScrollExtraCell(this, true);
        }
        protected override void PrepareControlHierarchy()
        {
            RenderUtils.AppendDefaultDXClassName(this, Grid.CssClasses.GetCssClassForRender("InlineEditRow"));
            Grid.RaiseHtmlRowPrepared(this, VisibleIndex, RowType);
        }
        /// <summary>
        /// The adaptive detail button cell gets the row's visible index, which ties the button to
        /// the row being edited.
        /// </summary>
        protected override TableCell CreateAdaptiveDetailButtonCell()
        {
            return new BSGridViewTableAdaptiveDetailButtonCell(RenderHelper, VisibleIndex);
        }
    }
    #endregion INLINEEDIT
    
    #region EDITFORM
    /// <summary>
    /// Edit form row: one edit form cell between the left and right indent cells.
    /// </summary>
    public class BSGridViewTableEditFormRow : BSGridViewTableRow
    {
        public BSGridViewTableEditFormRow(BootstrapGridViewRenderHelper renderHelper, int visibleIndex, bool hasGroupFooter)
            : base(renderHelper, visibleIndex, hasGroupFooter)
        {
        }
        public override GridViewRowType RowType { get { return GridViewRowType.EditForm; } }
        protected override void CreateControlHierarchy()
        {
            this.ID = "DXEditingRow";
            CreateLeftIndentCells();
            Cells.Add(new BSGridViewTableEditFormCell(RenderHelper, VisibleIndex));
            CreateRightIndentCells();
        }
        protected override void PrepareControlHierarchy()
        {
            // Base preparation runs first, and then the grid's row-prepared event is raised with
            // the edit form row type.
            base.PrepareControlHierarchy();
            Grid.RaiseHtmlRowPrepared(this, VisibleIndex, RowType);
        }
    }
    /// <summary>
    /// Single cell that spans the helper's ColumnSpanCount columns and holds the edit form wrapper.
    /// </summary>
    public class BSGridViewTableEditFormCell : BSGridTableCell
    {
        int visibleIndex;
        public BSGridViewTableEditFormCell(GridViewRenderHelper renderHelper, int visibleIndex) : base(renderHelper)
        {
            this.visibleIndex = visibleIndex;
        }
        protected internal new GridViewRenderHelper RenderHelper { get { return (GridViewRenderHelper)base.RenderHelper; } }
        protected int VisibleIndex { get { return this.visibleIndex; } }
        protected override void CreateControlHierarchy()
        {
            ColumnSpan = RenderHelper.ColumnSpanCount;
            this.Controls.Add(new BSGridViewEditFormWrapper(RenderHelper, VisibleIndex));
            // The creation event is raised only after the wrapper is added, so handlers can reach
            // it through the cell's Controls.
            RenderHelper.Grid.RaiseHtmlEditFormCreated(this);
        }
        protected override void PrepareControlHierarchy()
        {
            base.PrepareControlHierarchy();
            RenderUtils.AppendDefaultDXClassName(this, Grid.CssClasses.GetCssClassForRender("EditForm"));
        }
    }
    /// <summary>
    /// Keeps a visible index and an update/cancel buttons flag. This class overrides no rendering
    /// step.
    /// </summary>
    public class BSGridViewFormLayoutContainerCell : BSGridTableCell
    {
        int visibleIndex;
        bool renderUpdateCancelButtons;
        public BSGridViewFormLayoutContainerCell(GridViewRenderHelper renderHelper, int visibleIndex, bool renderUpdateCancelButtons)
            : base(renderHelper)
        {
            this.visibleIndex = visibleIndex;
            this.renderUpdateCancelButtons = renderUpdateCancelButtons;
        }
        protected new GridViewRenderHelper RenderHelper { get { return (GridViewRenderHelper)base.RenderHelper; } }
    }
    /// <summary>
    /// Caption cell that renders the column's edit form caption inside a label element.
    /// </summary>
    public class BSGridViewTableEditFormEditorCaptionCell : BSGridTableCell
    {
        GridViewDataColumn column;
        public BSGridViewTableEditFormEditorCaptionCell(GridViewRenderHelper helper, GridViewDataColumn column)
            : base(helper)
        {
            this.column = column;
        }
        protected new GridViewRenderHelper RenderHelper { get { return (GridViewRenderHelper)base.RenderHelper; } }
        protected GridViewDataColumn Column { get { return this.column; } }
        protected override void CreateControlHierarchy()
        {
            WebControl captionContainer = RenderUtils.CreateWebControl(HtmlTextWriterTag.Label);
            this.Controls.Add(captionContainer);
            captionContainer.Controls.Add(RenderUtils.CreateLiteralControl(Column.EditFormCaption));
        }
        protected override void PrepareControlHierarchy()
        {
            // The editor is found by the id the helper gives it. If it exists and exposes an
            // associated control ID, the label's for attribute points to the editor's client ID.
            // Controls[0] is the label added during creation.
            IAssociatedControlID editor = FindControl(RenderHelper.GetEditorId(Column)) as IAssociatedControlID;
            if(editor != null)
            {
                (this.Controls[0] as WebControl).Attributes["for"] = editor.ClientID();
            }
        }
    }
    /// <summary>
    /// Base for editor cells. A subclass chooses the in-place mode through GetEditMode, and
    /// HasTopCaption adds a caption label above the editor.
    /// </summary>
    public abstract class BSGridViewTableEditorCellBase : BSGridViewTableBaseCell
    {
        WebControl caption;
        ASPxEditBase editor;
        bool hasTopCaption;
        protected abstract EditorInplaceMode GetEditMode();
        public BSGridViewTableEditorCellBase(GridViewRenderHelper renderHelper, GridViewDataColumn column, int visibleIndex)
            : this(renderHelper, column, visibleIndex, false)
        {
        }
        public BSGridViewTableEditorCellBase(GridViewRenderHelper renderHelper, GridViewDataColumn column, int visibleIndex, bool hasTopCaption)
            : base(renderHelper, null, column, visibleIndex)
        {
            this.hasTopCaption = hasTopCaption;
        }
        protected new GridViewDataColumn Column { get { return base.Column as GridViewDataColumn; } }
        protected bool HasTopCaption { get { return this.hasTopCaption; } }
        protected WebControl Caption { get { return this.caption; } }
        protected override void CreateControlHierarchy()
        {
            // The caption is built before the editor, so the caption div comes first in the cell's
            // Controls.
            if(HasTopCaption)
            {
                caption = RenderUtils.CreateDiv();
                Controls.Add(Caption);
                WebControl captionContainer = RenderUtils.CreateWebControl(HtmlTextWriterTag.Label);
                Caption.Controls.Add(captionContainer);
                captionContainer.Controls.Add(RenderUtils.CreateLiteralControl(Column.EditFormCaption));
            }
            // The editor is created only when no edit item template was added. The editor is built
            // in the mode the subclass returns and is given the cell's RowSpan.
            if(!RenderHelper.AddEditItemTemplateControl(VisibleIndex, Column, this, null))
                editor = RenderHelper.CreateEditor(VisibleIndex, Column, this, GetEditMode(), RowSpan);
        }
        protected override void PrepareControlHierarchy()
        {
            base.PrepareControlHierarchy();
            if(Column is IBootstrapGridViewColumn)
                RenderUtils.AppendDefaultDXClassName(this, ((IBootstrapGridViewColumn)Column).CssClasses.EditCell);
            // The caption is prepared last, after the base and the class setup.
            if(HasTopCaption)
                PrepareCaption();
        }
        /// <summary>
        /// Links the top caption's label to the editor, as the caption cell does. If no matching
        /// editor is found, the label is left without a for attribute.
        /// </summary>
        protected virtual void PrepareCaption()
        {
            IAssociatedControlID editor = FindControl(RenderHelper.GetEditorId(Column)) as IAssociatedControlID;
            if(editor != null)
            {
                (Caption.Controls[0] as WebControl).Attributes["for"] = editor.ClientID();
            }
        }
    }
    public class BSGridViewTableEditFormEditorCell : BSGridViewTableEditorCellBase
    {
        public BSGridViewTableEditFormEditorCell(GridViewRenderHelper renderHelper, GridViewDataColumn column,
            int visibleIndex, bool hasTopCaption)
            : base(renderHelper, column, visibleIndex, hasTopCaption)
        {
        }
        /// <summary>
        /// Edit form cells create their editors in EditForm mode.
        /// </summary>
        protected override EditorInplaceMode GetEditMode() { return EditorInplaceMode.EditForm; }
    }
    #endregion EDITFORM

    public class BSGridViewTableInlineEditorCell : BSGridViewTableEditorCellBase
    {
        public BSGridViewTableInlineEditorCell(GridViewRenderHelper renderHelper, GridViewDataColumn column,
            int visibleIndex)
            : base(renderHelper, column, visibleIndex)
        {
        }
        /// <summary>
        /// Inline cells create their editors in Inplace mode.
        /// </summary>
        protected override EditorInplaceMode GetEditMode() { return EditorInplaceMode.Inplace; }
        protected override void PrepareControlHierarchy()
        {
            // The cell's alignment is set from the column's default display alignment before the
            // base preparation runs.
            this.HorizontalAlign = RenderHelper.GetColumnDisplayControlDefaultAlignment(Column);
            base.PrepareControlHierarchy();
        }
    }

    #region EditingErrorRow
    /// <summary>
    /// Row that shows an editing error. A styled row only carries the error cell's span as a data
    /// attribute, while an unstyled row renders the error text itself.
    /// </summary>
    public class BSGridViewTableEditingErrorRow : BSGridViewTableRow
    {
        bool isStyledRow;
        public BSGridViewTableEditingErrorRow(BootstrapGridViewRenderHelper renderHelper, bool isStyledRow) : this(renderHelper, isStyledRow, false)
        {
        }
        public BSGridViewTableEditingErrorRow(BootstrapGridViewRenderHelper renderHelper, bool isStyledRow, bool hasGroupFooter) : base(renderHelper, -1, hasGroupFooter)
        {
            this.isStyledRow = isStyledRow;
        }
        protected bool IsStyledRow { get { return this.isStyledRow; } }
        public override GridViewRowType RowType { get { return GridViewRowType.EditingErrorRow; } }
        protected override void CreateControlHierarchy()
        {
            // Only an unstyled row gets the ID, and only when the helper reports an editing error.
            if(!this.IsStyledRow && this.RenderHelper.HasEditingError)
                ID = "DXEditingErrorItem";
            this.CreateLeftIndentCells();
            Cells.Add(new BSGridViewTableEditingErrorCell(RenderHelper, IsStyledRow));
            this.CreateRightIndentCells();
        }
        /// <summary>
        /// Indent cells here are plain indent cells, without the column count the footer row
        /// passes.
        /// </summary>
        protected override TableCell CreateIndentTableCell()
        {
            return new BSGridViewTableIndentCell(RenderHelper);
        }
        protected override void PrepareControlHierarchy()
        {
            base.PrepareControlHierarchy();
            // Bootstrap versions later than 3 mark the row as a danger table element; version 3
            // and earlier use the danger render state.
            if(BootstrapRenderUtils.BootstrapMode > BootstrapMode.Bootstrap3)
                BootstrapRenderUtils.SetRenderElement(this, BootstrapRenderElement.Table, BootstrapRenderOption.Danger, true);
            else BootstrapRenderUtils.SetRenderState(this, BootstrapRenderState.Danger);
        }
    }
    /// <summary>
    /// Editing error cell. It either holds the error text across the full span or, when styled,
    /// carries only the span as a data attribute.
    /// </summary>
    public class BSGridViewTableEditingErrorCell : BSGridTableCell
    {
        bool isStyledCell;
        public BSGridViewTableEditingErrorCell(GridViewRenderHelper renderHelper, bool isStyledCell) : base(renderHelper)
        {
            this.isStyledCell = isStyledCell;
        }
        protected new GridViewRenderHelper RenderHelper { get { return (GridViewRenderHelper)base.RenderHelper; } }
        protected bool IsStyledCell { get { return this.isStyledCell; } }
        protected override void CreateControlHierarchy()
        {
            // A styled cell gets no real colspan and no text. The span count is only written to
            // the data-colSpan attribute.
            if(IsStyledCell)
                RenderUtils.SetStringAttribute(this, "data-colSpan", RenderHelper.ColumnSpanCount.ToString());
            else
            {
                // An unstyled cell spans ColumnSpanCount columns and shows the helper's editing
                // error text.
                this.ColumnSpan = RenderHelper.ColumnSpanCount;
                Text = RenderHelper.EditingErrorText;
            }
        }
    }
    #endregion EditingErrorRow
}
