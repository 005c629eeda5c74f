/*
 * Builds the Bootstrap grid markup for a form layout group. The group's content is created only
 * when it has visible items. It consists of one row div per render-matrix row and one cell div per
 * item, each cell wrapping the control created for that item. In the prepare phase, every recorded
 * cell's wrapping div gets column spans, visibility and text alignment. Nested groups recurse,
 * because the helper creates a group control for a LayoutGroup item.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;
using DevExpress.Data.Helpers.DataBinding;

namespace DevExpress.Web.Bootstrap {
	public abstract class BootstrapLayoutGroupControlBase : BootstrapLayoutItemControlBase {
		/// <summary>
		/// Keyed by the item's index in the group's full Items collection, not its visible index.
		/// PrepareGroupCell reaches the cell div that wraps each control through the control's
		/// Parent.
		/// </summary>
		Dictionary<int, BootstrapLayoutItemControlBase> groupCells = new Dictionary<int, BootstrapLayoutItemControlBase>();
		public BootstrapLayoutGroupControlBase(LayoutGroup layoutGroup)
			: base(layoutGroup) {
		}
		protected override void ClearControlFields() {
			// PrepareGroupCells visits every key left in this map, so clearing it drops all cells
			// from the earlier build.
			GroupCells.Clear();
		}
		protected LayoutGroup LayoutGroup {
			get { return this.LayoutItem as LayoutGroup; }
		}
		protected Dictionary<int, BootstrapLayoutItemControlBase> GroupCells {
			get { return groupCells; }
		}
		protected abstract void CreateContentElement(Control parent);
		protected override void CreateControlHierarchy() {
			base.CreateControlHierarchy();
			if(LayoutGroup.Items.GetVisibleItemCount() > 0)
				CreateContentElement(this);
		}
		protected virtual void PrepareGroupCells() {
			foreach(int groupCellKey in GroupCells.Keys)
				PrepareGroupCell(groupCellKey);
		}
		protected override void PrepareControlHierarchy() {
			base.PrepareControlHierarchy();
			PrepareGroupCells();
		}
		protected virtual void PrepareGroupCell(int groupCellKey) {
			WebControl groupCell = GroupCells[groupCellKey].Parent as WebControl;
			IBootstrapLayoutItem layoutItem = GroupCells[groupCellKey].LayoutItem as IBootstrapLayoutItem;
			if(layoutItem != null) {
				// Uses the default medium span when Sm, Md and Lg are all 0 and either Xs is 0 or
				// the mode is newer than Bootstrap 3. Example: a BootstrapLayoutItem with only
				// ColSpanXs = 4 gets the four spans under Bootstrap 3. Under a later mode, Xs is
				// ignored and the cell gets DefaultColSpanMd, 6.
				if((layoutItem.ColSpanXs == 0 || BootstrapRenderUtils.BootstrapMode > BootstrapMode.Bootstrap3) && (layoutItem.ColSpanSm == 0 && layoutItem.ColSpanMd == 0 && layoutItem.ColSpanLg == 0))
					groupCell.SetColumnElement(BootstrapGridSizing.Medium, layoutItem.DefaultColSpanMd);
				else {
					groupCell.SetColumnElement(BootstrapGridSizing.ExtraSmall, layoutItem.ColSpanXs);
					groupCell.SetColumnElement(BootstrapGridSizing.Small, layoutItem.ColSpanSm);
					groupCell.SetColumnElement(BootstrapGridSizing.Medium, layoutItem.ColSpanMd);
					groupCell.SetColumnElement(BootstrapGridSizing.Large, layoutItem.ColSpanLg);
				}
			} else 
				groupCell.SetColumnElement(BootstrapGridSizing.Medium, GroupCells[groupCellKey].LayoutItem.ColSpan);
			// Hides the element returned by GetGroupCellElementToHide, which subclasses may
			// override; in design mode the cell stays visible.
			if(!GroupCells[groupCellKey].LayoutItem.ClientVisible && !DesignMode)
				RenderUtils.SetVisibility(GetGroupCellElementToHide(groupCell), false, true);
			// Only Right and Center change the cell's alignment; any other value leaves it as it
			// is.
			if(GroupCells[groupCellKey].LayoutItem.GetHorizontalAlign() == FormLayoutHorizontalAlign.Right)
				groupCell.SetTextAlign(HorizontalAlign.Right);
			if(GroupCells[groupCellKey].LayoutItem.GetHorizontalAlign() == FormLayoutHorizontalAlign.Center)
				groupCell.SetTextAlign(HorizontalAlign.Center);
		}
		protected virtual WebControl GetGroupCellElementToHide(WebControl groupCell) {
			return groupCell;
		}
	}

	public class BootstrapLayoutGroupControl : BootstrapLayoutGroupControlBase {
		private List<List<LayoutItemBase>> renderMatrix = new List<List<LayoutItemBase>>();
		public BootstrapLayoutGroupControl(LayoutGroup layoutGroup) : base(layoutGroup) { }
		protected override void CreateContentElement(Control parent) {
			CreateTable(parent, LayoutGroup.Items, LayoutGroup.ColCount, GroupCells, out renderMatrix);
		}
		/// <summary>
		/// Each matrix row becomes a row div and each item a cell div whose ID is the item's Path.
		/// The item's control is recorded under its index so the prepare phase can find the cell
		/// again.
		/// </summary>
		static void CreateTable(Control parent, LayoutItemCollection items, int colCount, Dictionary<int, BootstrapLayoutItemControlBase> groupCells, out List<List<LayoutItemBase>> renderMatrix) {
			renderMatrix = CreateRenderMatrix(items, colCount);
			for(int row = 0; row < renderMatrix.Count; row++) {
				WebControl rowTable = RenderUtils.CreateDiv();
				rowTable.SetRenderElement(BootstrapRenderElement.Row);
				parent.Controls.Add(rowTable);
				for(int col = 0; col < renderMatrix[row].Count; col++) {
					LayoutItemBase item = renderMatrix[row][col];
					WebControl rowCell = RenderUtils.CreateDiv();
					if(item != null) {
						int itemIndex = items.IndexOf(item);
						groupCells[itemIndex] = BootstrapFormLayoutRenderHelper.CreateLayoutElement(item);
						rowCell.Controls.Add(groupCells[itemIndex]);
						rowCell.ID = item.Path;
					}
					rowTable.Controls.Add(rowCell);
				}
			}
		}
		/// <summary>
		/// A new row starts at the first visible item and at each IBootstrapLayoutItem whose
		/// BeginRow is true; other items join the current row. Visible A, B (BeginRow), C give
		/// [[A], [B, C]]. No visible items give an empty list.
		/// </summary>
		public static List<List<LayoutItemBase>> CreateRenderMatrix(LayoutItemCollection items, int colCount) {
			List<List<LayoutItemBase>> list = new List<List<LayoutItemBase>>();
			List<LayoutItemBase> currentRow = null;
			for(int i = 0; i < items.GetVisibleItemCount(); i++) {
				LayoutItemBase item = items.GetVisibleItemOrGroup(i);
				bool beginNewRow = item is IBootstrapLayoutItem && ((IBootstrapLayoutItem)item).BeginRow;
				if(currentRow == null || beginNewRow) {
					currentRow = new List<LayoutItemBase>();
					list.Add(currentRow);
				}
				currentRow.Add(item);
			}
			return list;
		}
	}
	public static class BootstrapFormLayoutRenderHelper {
		private delegate PropertyType GetPropertyValueDelegate<ItemType, PropertyType>(ItemType item);
		public static BootstrapLayoutItemControlBase CreateLayoutElement(LayoutItemBase item) {
			// LayoutGroup items get a group control, which recurses into their items; LayoutItem
			// items get a flow item control; any other type gets null.
			if(item is LayoutGroup)
				return new BootstrapLayoutGroupControl(item as LayoutGroup);
			if(item is LayoutItem)
				return new BootstrapFlowLayoutItemControl(item as LayoutItem);
			return null;
		}
	}
}
