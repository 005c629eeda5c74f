/*
 * Lays out a sequence of items as nested divs: a root container div, column divs inside it, and
 * one div per item inside a column. CreateControlHierarchy builds this tree and records each item
 * control in ItemControls by index. It then passes the container to the subclass through
 * OnCreatingMainContainerContent. PrepareControlHierarchy later tags every column div with a class
 * and, for horizontal layout, a minimum width.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using DevExpress.Web;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	public abstract class BootstrapItemsControl<T> : ItemsControl<T> {
		protected List<WebControl> ColumnElements { get; private set; }
		protected WebControl ControlContainer { get; set; }
		public BootstrapItemsControl(List<T> items, int repeatColumns, RepeatDirection repeatDirection, RepeatLayout repeatLayout) :
			base(items, repeatColumns, repeatDirection, repeatLayout) {
		}
		protected override void CreateControlHierarchy() {
			// Rebuilt on each hierarchy creation because CreateItem uses Dictionary.Add, which
			// throws on an index key that is already present.
			ItemControls = new Dictionary<int, Control>();
			CreateControlContainer();
			CreateItems();
			// Called last, so the subclass receives a container that already holds every column
			// and item.
			OnCreatingMainContainerContent(this);
		}
		private void CreateControlContainer() {
			ControlContainer = RenderUtils.CreateDiv();
			Controls.Add(ControlContainer);
		}
		protected override void PrepareControlHierarchy() {
			base.PrepareControlHierarchy();
			if(ColumnElements != null) {
				foreach(WebControl columnElement in ColumnElements) {
					RenderUtils.AppendDefaultDXClassName(columnElement, "column-element");
					// The RepeatColumns check avoids dividing by zero.
					if(RepeatDirection == RepeatDirection.Horizontal && RepeatColumns != 0) {
						// Integer division: for example, 3 columns gives 33%, and 7 columns gives
						// 14%.
						int minWidthInPercent = 100 / RepeatColumns;
						RenderUtils.SetStyleAttribute(columnElement, "min-width", minWidthInPercent + "%", "");
					}
				}
			}
		}
		protected override void PrepareItemControl(Control control, int index, T item) {
			base.PrepareItemControl(control, index, item);
		}
		protected void CreateItems() {
			ColumnElements = new List<WebControl>();
			int index = 0;
			WebControl columnElement = null;
			// In horizontal layout every item gets its own column div; ordering across columns is
			// left to the min-width set later.
			if(RepeatDirection == RepeatDirection.Horizontal) {
				foreach(T item in Items) {
					columnElement = RenderUtils.CreateDiv();
					ColumnElements.Add(columnElement);
					ControlContainer.Controls.Add(columnElement);
					CreateItemContent(columnElement, item, index++);
				}
			}
			else {
				// Example: 7 items and 3 columns give ceil(2.33) = 3, so indices 0, 3 and 6 open
				// new columns, giving columns of 3, 3 and 1 items. With RepeatColumns 0 the
				// quotient is infinity, and only index 0 satisfies the modulo test, so all items
				// share one column.
				double countMaxItemsInColumn = Math.Ceiling((double)Items.Count / RepeatColumns);
				foreach(T item in Items) {
					// Index 0 always passes this test, so columnElement is assigned before its
					// first use.
					if(index % countMaxItemsInColumn == 0) {
						columnElement = RenderUtils.CreateDiv();
						ColumnElements.Add(columnElement);
						ControlContainer.Controls.Add(columnElement);
					}
					CreateItemContent(columnElement, item, index);
					index++;
				}
			}
		}
		protected void CreateItemContent(WebControl columnElement, T item, int index) {
			WebControl itemContainer = CreateItemContainer(columnElement);
			CreateItem(itemContainer, item, index);
		}
		protected void CreateItem(WebControl itemContainer, T item, int index) {
			Control itemControl = CreateItemControl(index, item);
			// A null item control is skipped, which leaves its empty item div in place and no
			// entry in ItemControls for that index.
			if(itemControl != null) {
				itemContainer.Controls.Add(itemControl);
				ItemControls.Add(index, itemControl);
			}
		}
		protected WebControl CreateItemContainer(WebControl columnElement) {
			WebControl itemContainer = RenderUtils.CreateDiv();
			columnElement.Controls.Add(itemContainer);
			return itemContainer;
		}
		protected abstract void OnCreatingMainContainerContent(WebControl mainContainer);
		protected BootstrapFormLayout CreateFormLayout() {
			return new BootstrapFormLayout() { ColCount = 12 };
		}
		protected override bool HasRootTag() {
			return true;
		}
		protected override HtmlTextWriterTag TagKey {
			get { return HtmlTextWriterTag.Div; }
		}
	}
}
