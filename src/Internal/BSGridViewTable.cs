namespace DevExpress.Web.Bootstrap.Internal {
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using DevExpress.Web.Internal;
	using DevExpress.Web.Rendering;
	using DevExpress.Web.Data;

	/// <summary>
	/// Builds the grid's main HTML table, or only one part of it (headers, data or footer), as
	/// chosen by the render part passed in. CreateControlHierarchy adds rows in a fixed order:
	/// armature row, header and filter rows, new row at top, data rows, new row at bottom, then
	/// footer rows. Most rows go through AddRowAndRaiseRowCreated, so the grid's row-created event
	/// fires per row. PrepareControlHierarchy then sets layout styles, captions, attributes and
	/// Bootstrap table classes. It also normalizes column spans on the finished rows. The
	/// dataRowIndex counter and the group-footer cache are shared state across the creation calls.
	/// </summary>
	[ViewStateModeById]
	public class BSGridViewTable : BSGridMainTable {
		const string InvisibleTableCaptionCssClassName = "dxAITC";
		/// <summary>
		/// Chosen at construction and fixed for the table's lifetime. All means every section is
		/// rendered.
		/// </summary>
		GridViewHtmlTableRenderPart renderPart;
		/// <summary>
		/// Running index of data items, used by CreateDataRow and advanced once per item, not once
		/// per layout row. Under endless paging it starts at the client's data row count, so new
		/// rows continue the numbering; for example, it starts at 20 when 20 rows are already on
		/// the client.
		/// </summary>
		int dataRowIndex;
		public BSGridViewTable(GridViewRenderHelper renderHelper) : this(renderHelper, GridViewHtmlTableRenderPart.All) { }
		/// <summary>
		/// Caches per visible index whether the row has group footers; NewRowVisibleIndex is pre-seeded as
		/// false, so the new-row and etalon index never queries group footers.
		/// </summary>
		Dictionary<int, bool> hasGroupFooter = new Dictionary<int, bool>() { { WebDataProxy.NewRowVisibleIndex, false } };
		public BSGridViewTable(GridViewRenderHelper renderHelper, GridViewHtmlTableRenderPart renderPart)
			: base(renderHelper) {
			this.renderPart = renderPart;
			this.dataRowIndex = RenderHelper.UseEndlessPaging ? Grid.EndlessPagingHelper.ClientDataRowCount : 0;
		}
		protected BootstrapGridViewRenderHelper RenderHelper {
			get { return base.RenderHelper as BootstrapGridViewRenderHelper; }
		}
		protected BootstrapGridView Grid { get { return (BootstrapGridView)base.Grid; } }
		protected GridViewHtmlTableRenderPart RenderPart { get { return renderPart; } }
		protected GridViewColumnHelper ColumnHelper { get { return Grid.ColumnHelper; } }
		protected ASPxGridViewScripts Scripts { get { return RenderHelper.Scripts; } }
		protected IList<GridViewColumnVisualTreeNode> LeafColumns { get { return ColumnHelper.Leafs; } }
		/// <summary>
		/// True when this part is the one chosen, or when the table renders all parts. For example,
		/// with RenderPart Headers, only Headers passes.
		/// </summary>
		protected bool CanRenderPart(GridViewHtmlTableRenderPart part) {
			return part == RenderPart || RenderPart == GridViewHtmlTableRenderPart.All;
		}
		protected override bool RequireTouchDraggableClass {
			// Besides the base case, a headers-only table needs the class when the grid has fixed
			// columns and vertical scrolling.
			get { return base.RequireTouchDraggableClass || RenderPart == GridViewHtmlTableRenderPart.Headers && RenderHelper.HasFixedColumns && RenderHelper.ShowVerticalScrolling; }
		}
		bool RequireAccessibilityHeaderRow {
			get {
				// With vertical scrolling, the data and footer tables are built apart from the
				// headers table. This row gives them their own column headers.
				return Grid.AccessibilityCompliant && RenderHelper.ShowVerticalScrolling &&
					(RenderPart == GridViewHtmlTableRenderPart.Data || RenderPart == GridViewHtmlTableRenderPart.Footer);
			}
		}
		bool RequireAccessibilityCaption {
			get {
				// For the headers table, the hidden caption is used only when the grid has no
				// caption of its own.
				return Grid.AccessibilityCompliant && RenderHelper.ShowVerticalScrolling && 
					(RenderPart != GridViewHtmlTableRenderPart.Headers || String.IsNullOrEmpty(Grid.Caption));
			}
		}
		protected override void CreateControlHierarchy() {
			// The armature row is skipped on endless-paging partial loads.
			if(RenderHelper.RequireFixedTableLayout && !RenderHelper.RequireEndlessPagingPartialLoad) {
				Rows.Add(new GridViewTableArmatureRow(RenderHelper));
			}
			if(CanRenderPart(GridViewHtmlTableRenderPart.Headers)) {
				CreateHeaders();
				CreateFilterRow();
			} else if(RequireAccessibilityHeaderRow) {
				CreateAccessibilityHeaderRow();
			}
			if(CanRenderPart(GridViewHtmlTableRenderPart.Data)) {
				// CreateNewRow returns at once unless the position matches the grid's setting, so
				// at most one of these two calls adds rows.
				CreateNewRow(GridViewNewItemRowPosition.Top);
				CreateRows();
				CreateNewRow(GridViewNewItemRowPosition.Bottom);
			}
			if(CanRenderPart(GridViewHtmlTableRenderPart.Footer)) {
				CreateFooter();
			}
		}
		protected override void PrepareControlHierarchy() {
			base.PrepareControlHierarchy();
			// These styles are applied only with fixed layout. Text-overflow ellipsis is added
			// only when column resizing is allowed, and a right float only for right-to-left grids
			// with fixed columns.
			if(RenderHelper.RequireFixedTableLayout) {
				Style["table-layout"] = "fixed";
				this.Style[HtmlTextWriterStyle.Overflow] = "hidden";
				if(RenderHelper.AllowColumnResizing)
					this.Style[HtmlTextWriterStyle.TextOverflow] = "ellipsis";
				if(RenderHelper.IsRightToLeft && RenderHelper.HasFixedColumns)
					this.Style["float"] = "right";
			}
			SetCaption();
			if(RequireAccessibilityCaption) {
				PrepareAccessibilityCaption();
			}
			if(!RenderUtils.IsHtml5Mode(this))
				RenderUtils.SetStringAttribute(this, "summary", Grid.SummaryText);
			if(RenderHelper.IsRightToLeft)
				Attributes["dir"] = "rtl";
			string contextMenu = Scripts.GetContextMenu();
			if(!string.IsNullOrEmpty(contextMenu))
				Attributes["oncontextmenu"] = contextMenu;
			// Runs after every row exists, since it works on the complete Rows collection.
			new DevExpress.Web.Rendering.BottomBorderRemovalHelper(Rows, RenderHelper).Run();
			if(!RenderHelper.UseEndlessPaging)
				GridRenderHelper.NormalizeColSpans(Rows);
			BootstrapRenderUtils.SetRenderElement(this, BootstrapRenderElement.Table);
			if(RenderHelper.ShowVerticalGridLine) BootstrapRenderUtils.SetRenderElement(this, BootstrapRenderElement.TableBordered);
			if(!RenderHelper.ShowHorizontalGridLine)
				RenderUtils.AppendDefaultDXClassName(this, "dxbs-nohor-borders");
			// Every size except Large gets the condensed table class.
			if(Grid.SettingsBootstrap.Sizing != BootstrapSizing.Large)
				BootstrapRenderUtils.SetRenderElement(this, BootstrapRenderElement.TableCondensed);
			if(Grid.SettingsBootstrap.Striped)
				BootstrapRenderUtils.SetRenderElement(this, BootstrapRenderElement.TableStriped);
			if(Grid.SettingsBehavior.EnableRowHotTrack)
				BootstrapRenderUtils.SetRenderElement(this, BootstrapRenderElement.TableHover);
			RenderUtils.AppendDefaultDXClassName(this, Grid.CssClasses.GetCssClassForRender("Table"));
		}
		protected virtual void CreateHeaders() {
			if(!Grid.Settings.ShowColumnHeaders)
				return;
			// Row 0 is added outside the loop, so one header row exists even when the layout has
			// no levels. Each further layout level adds another row.
			Rows.Add(new BSGridViewTableHeaderRow(RenderHelper, 0));
			for(int i = 1; i < ColumnHelper.Layout.Count; i++) {
				Rows.Add(new BSGridViewTableHeaderRow(RenderHelper, i));
			}
		}
		protected virtual void CreateAccessibilityHeaderRow() {
			TableRow accessibilityHeaderRow = RenderUtils.CreateTableRow();
			accessibilityHeaderRow.TableSection = TableRowSection.TableHeader;
			Controls.Add(accessibilityHeaderRow);
			// The ID includes the enum name of the render part; for example, the data part gives
			// "DXAcDataRow".
			accessibilityHeaderRow.ID = string.Format("DXAc{0}Row", RenderPart);
			// One header cell per leaf column, each with scope "col". The row is added to Controls
			// rather than Rows, and no row-created event is raised for it.
			foreach(GridViewColumnVisualTreeNode column in ColumnHelper.Leafs) {
				TableHeaderCell cell = new TableHeaderCell();
				accessibilityHeaderRow.Cells.Add(cell);
				cell.Text = RenderHelper.TextBuilder.GetHeaderCaption(column.Column);
				RenderUtils.SetStringAttribute(cell, "scope", "col");
			}
			accessibilityHeaderRow.CssClass = "dxAIR";
		}
		protected virtual void CreateFilterRow() {
			// A filter row is added only when the setting is on and there is at least one leaf
			// column.
			if(!Grid.Settings.ShowFilterRow || LeafColumns.Count == 0)
				return;
			AddRowAndRaiseRowCreated(new BSGridViewTableFilterRow(RenderHelper));
		}
		protected virtual void CreateRows() {
			// The adaptive detail row is added before any data row, as a single row that has no
			// visible index.
			if (RenderHelper.HasAdaptivity)
				CreateSampleAdaptiveDetailRow();
			if(RenderHelper.RequireEndlessPagingPartialLoad && Grid.EndlessPagingHelper.PrevEditedRowIndex > -1)
				CreateRow(Grid.EndlessPagingHelper.PrevEditedRowIndex);
			CreateParentGroupRows();
			if(RenderHelper.UseCellMerging)
				RenderHelper.CellMerger.CalculateMergeRanges();
			for(int i = 0; i < DataProxy.VisibleRowCountOnPage; i++)
				CreateRow(i + DataProxy.VisibleStartIndex);
			if(RenderHelper.HasEmptyDataRow)
				CreateEmptyRow();
			for(int i = 0; i < RenderHelper.EmptyPagerDataRowCount; i++)
				CreatePagerEmptyRow(DataProxy.VisibleRowCountOnPage + i);
		}
		protected virtual void CreateParentGroupRows() {
			// Parent group rows are added only with fixed groups and without endless paging.
			if(!RenderHelper.UseFixedGroups || RenderHelper.UseEndlessPaging)
				return;
			foreach(int visibleIndex in DataProxy.GetParentRows())
				CreateRow(visibleIndex);
		}
		protected virtual void CreateNewRow(GridViewNewItemRowPosition rowPosition) {
			if (rowPosition != Grid.SettingsEditing.NewItemRowPosition)
				return;
			// Under endless paging, the render helper can veto the new row.
			if (RenderHelper.UseEndlessPaging && !RenderHelper.CanCreateNewRowInEndlessPaging)
				return;
			if (DataProxy.IsNewRowEditing) {
				// NewRowVisibleIndex marks the new row, which has no visible index in the data.
				CreateEditRow(WebDataProxy.NewRowVisibleIndex);
				return;
			}
			// When no new row is being edited, batch editing still adds a hidden etalon row.
			if(RenderHelper.AllowBatchEditing)
				CreateEtalonNewDataRow();
		}
		protected virtual void CreateEmptyRow() {
			AddRowAndRaiseRowCreated(new BSGridViewTableEmptyDataRow(RenderHelper));
		}
		protected virtual void CreatePagerEmptyRow(int rowVisibleIndex) {
			AddRowAndRaiseRowCreated(new BSGridViewTablePagerEmptyRow(RenderHelper, rowVisibleIndex));
		}
		protected virtual void CreateRow(int visibleIndex) {
			// Footer indexes are read before the row is built, and the footer rows are added after
			// it. This way the footers follow the row together with its edit, preview or detail
			// rows.
			List<int> parentGroupFooterVisibleIndexes = RenderHelper.GetGroupFooterVisibleIndexes(visibleIndex);
			CreateRowCore(visibleIndex);
			if(parentGroupFooterVisibleIndexes != null)
				CreateGroupFooterRow(parentGroupFooterVisibleIndexes);
		}
		protected virtual void CreateRowCore(int visibleIndex) {
			if(DataProxy.GetRowType(visibleIndex) == WebRowType.Group) {
				CreateGroupRow(visibleIndex);
			} else {
				// An editing row is built by CreateEditRow instead of as a data row and preview
				// row. Detail rows are added in both cases, but never for group rows.
				if(DataProxy.IsRowEditing(visibleIndex))
					CreateEditRow(visibleIndex);
				else
					CreateDataPreviewRows(visibleIndex);
				if(RenderHelper.HasDetailRow(visibleIndex))
					CreateDetailRow(visibleIndex);
			}
		}
		bool HasGroupFooter(int visibleIndex) {
			// Each visible index is asked of the render helper once; later calls read the cache. A
			// null or empty index list counts as no footer.
			if(!this.hasGroupFooter.Keys.Contains(visibleIndex)) {
				List<int> groupFooterIndexes = RenderHelper.GetGroupFooterVisibleIndexes(visibleIndex);
				this.hasGroupFooter[visibleIndex] = groupFooterIndexes != null && groupFooterIndexes.Count > 0;
			}
			return this.hasGroupFooter[visibleIndex];
		}
		protected virtual void AddRowAndRaiseRowCreated(BSGridViewTableRow row) {
			// The row is added to Rows before the event fires.
			Rows.Add(row);
			Grid.RaiseHtmlRowCreated(row, row.VisibleIndex, row.RowType);
		}
		protected virtual void CreateDataPreviewRows(int visibleIndex) {
			bool hasPreviewRow = RenderHelper.HasPreviewRow(visibleIndex);
			// When a preview row follows, the data row is passed false and the preview row carries
			// the group-footer flag instead.
			CreateDataRow(visibleIndex, !hasPreviewRow && HasGroupFooter(visibleIndex));
			if(hasPreviewRow)
				CreatePreviewRow(visibleIndex);
		}
		protected virtual void CreateDetailRow(int visibleIndex) {
			AddRowAndRaiseRowCreated(new BSGridViewTableDetailRow(RenderHelper, visibleIndex));
		}
		protected virtual void CreateSampleAdaptiveDetailRow() {
			AddRowAndRaiseRowCreated(new BSGridViewTableAdaptiveDetailRow(RenderHelper));
		}
		protected virtual void CreatePreviewRow(int visibleIndex) {
			AddRowAndRaiseRowCreated(new BSGridViewTablePreviewRow(RenderHelper, visibleIndex, HasGroupFooter(visibleIndex)));
		}
		protected virtual void CreateGroupRow(int visibleIndex) {
			AddRowAndRaiseRowCreated(new BSGridViewTableGroupRow(RenderHelper, visibleIndex, HasGroupFooter(visibleIndex)));
		}
		protected virtual void CreateGroupFooterRow(List<int> visibleIndexes) {
			for(int i = 0; i < visibleIndexes.Count; i++)
				AddRowAndRaiseRowCreated(new BSGridViewTableGroupFooterRow(RenderHelper, visibleIndexes[i], i == visibleIndexes.Count - 1));
		}
		protected virtual void CreateDataRow(int visibleIndex, bool hasGroupFooter) {
			// A data item spans one table row per layout row, with at least one. For example, a
			// RowsLayout count of 0 gives 1 row and a count of 3 gives 3 rows, all sharing one
			// dataRowIndex.
			int rowCount = Math.Max(1, Grid.ColumnHelper.RowsLayout.Count);
			for(int i = 0; i < rowCount; i++) {
				AddRowAndRaiseRowCreated(new BSGridViewTableDataRow(RenderHelper, visibleIndex, dataRowIndex, hasGroupFooter, i));
			}
			dataRowIndex++;
		}
		protected virtual void CreateEditRow(int visibleIndex) {
			bool hasGroupFooter = HasGroupFooter(visibleIndex);
			// When editing an existing row, the plain data row can be shown next to the editor. It
			// gets the group-footer flag only when the edit form is a popup.
			if(Grid.SettingsEditing.DisplayEditingRow && !DataProxy.IsNewRowEditing)
				CreateDataRow(visibleIndex, hasGroupFooter && Grid.SettingsEditing.IsPopupEditForm);
			if(Grid.SettingsEditing.IsInline) {
				AddRowAndRaiseRowCreated(new BSGridViewTableInlineEditRow(RenderHelper, visibleIndex, hasGroupFooter, 0));
				// Row 0 is added outside the loop, so inline editing yields at least one row even
				// when RowsLayout is empty.
				for(int i = 1; i < Grid.ColumnHelper.RowsLayout.Count; i++) {
					AddRowAndRaiseRowCreated(new BSGridViewTableInlineEditRow(RenderHelper, visibleIndex, hasGroupFooter, i));
				}
			}
			if(Grid.SettingsEditing.IsEditForm)
				AddRowAndRaiseRowCreated(new BSGridViewTableEditFormRow(RenderHelper, visibleIndex, hasGroupFooter));
			// The error row is added only when the edit form is not a popup.
			if(RenderHelper.HasEditingError && !Grid.SettingsEditing.IsPopupEditForm)
				AddRowAndRaiseRowCreated(new BSGridViewTableEditingErrorRow(RenderHelper, false, hasGroupFooter));
		}
		protected virtual void CreateEtalonNewDataRow() {
			// If no new-row initial values exist yet, DoInitNewRow is called before the check
			// below.
			if(Grid.BatchEditHelper.NewRowInitValues.Count == 0) {
				DataProxy.DoInitNewRow();
			}
			// With still no values, no columns and a DataSourceID set, no etalon row is created.
			if(Grid.BatchEditHelper.NewRowInitValues.Count == 0 && !DataProxy.HasAnyColumn && !string.IsNullOrEmpty(Grid.DataSourceID))
				return;
			BSGridViewTableBatchEditEtalonDataRow etalonDataRow = new BSGridViewTableBatchEditEtalonDataRow(RenderHelper, WebDataProxy.NewRowVisibleIndex);
			AddRowAndRaiseRowCreated(etalonDataRow);
			// Set after the row is added and the event has fired, so the row is rendered with
			// display none.
			etalonDataRow.Style["display"] = "none";
		}
		protected override bool RequireUseDblClick {
			get {
				// The && part binds first. Double click is needed when a client RowDblClick
				// handler exists, or when this table renders data and batch editing starts on
				// double click.
				return !String.IsNullOrEmpty(Grid.ClientSideEvents.RowDblClick)
				|| CanRenderPart(GridViewHtmlTableRenderPart.Data) && RenderHelper.IsBatchEditDblClickStartAction;
			}
		}
		protected bool ShowFooter { get { return Grid.Settings.ShowFooter; } }
		protected virtual void CreateFooter() {
			if(!ShowFooter)
				return;
			// Uses the same count as CreateDataRow: one footer row per layout row, with at least
			// one.
			int rowCount = Math.Max(1, Grid.ColumnHelper.RowsLayout.Count);
			for(int i = 0; i < rowCount; i++) {
				AddRowAndRaiseRowCreated(new BSGridViewTableFooterRow(RenderHelper, i));
			}
		}
		void PrepareAccessibilityCaption() {
			this.Caption = GetAccessibilityCaption();
			RenderUtils.AppendDefaultDXClassName(this, InvisibleTableCaptionCssClassName);
		}
		void SetCaption() {
			// The accessibility caption takes precedence. Otherwise the grid caption is set only
			// on tables that render all parts or the headers.
			if(RequireAccessibilityCaption) {
				this.Caption = GetAccessibilityCaption();
				RenderUtils.AppendDefaultDXClassName(this, InvisibleTableCaptionCssClassName);
				return;
			}
			if(RenderPart == GridViewHtmlTableRenderPart.All || RenderPart == GridViewHtmlTableRenderPart.Headers)
				this.Caption = Grid.Caption;
		}
		string GetAccessibilityCaption() {
			switch (RenderPart) {
				case GridViewHtmlTableRenderPart.Headers:
					return AccessibilityUtils.GridViewHeaderTableCaptionText;
				case GridViewHtmlTableRenderPart.Data:
					return AccessibilityUtils.GridViewDataTableCaptionText;
				case GridViewHtmlTableRenderPart.Footer:
					return AccessibilityUtils.GridViewFooterTableCaptionText;
				default:
					// A table rendering all parts gets an empty caption here.
					return String.Empty;
			}
		}
	}
}
