using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap.Internal {
	/// <summary>
	/// Renders a page control: the tab strip of the tab control followed by a tab content div with
	/// one pane per visible page, holding the page's content. Every pane is rendered; the active
	/// one is marked active, so it is shown and the client can switch pages without a round trip.
	/// </summary>
	public class BootstrapPageControlMainControl : BootstrapTabControlMainControl {
		readonly List<KeyValuePair<TabPage, WebControl>> pageControls = new List<KeyValuePair<TabPage, WebControl>>();
		public BootstrapPageControlMainControl(BootstrapPageControl pageControl)
			: base(pageControl) {
		}
		protected new BootstrapPageControl TabControl { get { return (BootstrapPageControl)base.TabControl; } }
		protected WebControl ContentControl { get; private set; }
		protected override void ClearControlFields() {
			base.ClearControlFields();
			ContentControl = null;
			pageControls.Clear();
		}
		protected override void CreateControlHierarchy() {
			base.CreateControlHierarchy();
			ContentControl = RenderUtils.CreateDiv();
			Controls.Add(ContentControl);
			for(int i = 0; i < TabControl.TabPages.GetVisibleItemCount(); i++) {
				TabPage page = TabControl.TabPages.GetVisibleItem(i);
				WebControl pane = RenderUtils.CreateDiv();
				ContentControl.Controls.Add(pane);
				foreach(ContentControl content in page.ContentCollection)
					pane.Controls.Add(content);
				pageControls.Add(new KeyValuePair<TabPage, WebControl>(page, pane));
			}
		}
		protected override void PrepareControlHierarchy() {
			base.PrepareControlHierarchy();
			BootstrapRenderUtils.SetRenderElement(ContentControl, BootstrapRenderElement.TabContent);
			RenderUtils.AppendDefaultDXClassName(ContentControl, TabControl.CssClasses.Content);
			foreach(KeyValuePair<TabPage, WebControl> pair in pageControls) {
				BootstrapRenderUtils.SetRenderElement(pair.Value, BootstrapRenderElement.TabPane);
				if(pair.Key.IsActive)
					BootstrapRenderUtils.SetRenderState(pair.Value, BootstrapRenderState.Active);
			}
		}
	}
}
