/*
 * Stores the value axes of a chart and looks them up by name. IndexOfName scans in order, and
 * FindByName builds on it.
 */
namespace DevExpress.Web.Bootstrap {
	using System;
	using System.ComponentModel.Design;
	using System.Security.Permissions;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using DevExpress.Web.Bootstrap.Designer;
	using DevExpress.Web.Internal;
	using System.ComponentModel;
	using System.Drawing.Design;
	using DevExpress.Web.Bootstrap.Internal;
	
	[
	Editor("DevExpress.Web.Bootstrap.Design.BootstrapChartItemsCommonEditor, DevExpress.Web.Bootstrap.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))
	]
	public class BootstrapChartValueAxisCollection : Collection<BootstrapChartValueAxis> {
		public BootstrapChartValueAxisCollection()
			: base() {
		}
		public BootstrapChartValueAxisCollection(DevExpress.Web.Internal.IWebControlObject owner)
			: base(owner) {
		}
		public BootstrapChartValueAxis Add() {
			BootstrapChartValueAxis item = new BootstrapChartValueAxis();
			Add(item);
			return item;
		}
		public BootstrapChartValueAxis FindByName(string name) {
			int index = IndexOfName(name);
			if(index == -1)
				return null;
			return this[index];
		}
		/// <summary>
		/// Linear scan using string ==, so the match is case-sensitive and ordinal; with duplicate
		/// names the first index wins, and -1 means no match.
		/// </summary>
		public int IndexOfName(string name) {
			for(int i = 0; i < Count; i++)
				if(this[i].Name == name)
					return i;
			return -1;
		}
		protected override Type GetKnownType() {
			return typeof(BootstrapChartValueAxis);
		}
	}
}
