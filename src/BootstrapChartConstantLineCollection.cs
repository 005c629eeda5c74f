/*
 * Holds the constant lines of one axis and hands the axis object, innerOwner, to its items for
 * value conversion. Every insert ends in OnInsertComplete, which calls the item's
 * OnAddedToCollection so its value is converted to the axis type once the item belongs here.
 * Add(value, labelText) builds and inserts a line. AddRange inserts clones.
 * GetCustomizedCssClasses reports per-item CSS classes.
 */
namespace DevExpress.Web.Bootstrap {
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Linq;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using DevExpress.Web.Internal;
	using System.ComponentModel;
	using System.Drawing.Design;
	using DevExpress.Web.Bootstrap.Designer;
	
	[Editor("DevExpress.Web.Design.CollectionEditor, DevExpress.Web.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
	public class BootstrapChartConstantLineCollection : Collection<BootstrapChartConstantLine>, IAxisVizElementCollection {
		/// <summary>
		/// The axis settings object whose AxisValueType drives item conversion; it stays null when
		/// the parameterless constructor is used.
		/// </summary>
		IWebControlObject innerOwner;
		public BootstrapChartConstantLineCollection() : base() { }
		public BootstrapChartConstantLineCollection(IWebControlObject owner) : this() {
			innerOwner = owner;
		}
		public BootstrapChartConstantLine Add(object value, string labelText) {
			BootstrapChartConstantLine item = new BootstrapChartConstantLine(value, labelText);
			Add(item);
			return item;
		}
		/// <summary>
		/// Elements that are not constant lines are skipped, and each match is cloned, so the
		/// source items are not moved out of their own collection.
		/// </summary>
		public void AddRange(ICollection collection) {
			foreach(object item in collection) {
				BootstrapChartConstantLine line = item as BootstrapChartConstantLine;
				if(line != null)
					Add(CloneItem(line));
			}
		}
		/// <summary>
		/// Returns every item's class, empty ones included, in item order once any class is set;
		/// for example "" and "a" yield ["", "a"], while all-empty classes yield an empty list.
		/// </summary>
		public List<string> GetCustomizedCssClasses() {
			if(this.Any(c => !string.IsNullOrEmpty(c.CssClass)))
				return this.Select(c => c.CssClass).ToList();
			return new List<string>();
		}
		protected internal IWebControlObject InnerOwner {
			get { return innerOwner; }
		}
		protected override Type GetKnownType() {
			return typeof(BootstrapChartConstantLine);
		}
		/// <summary>
		/// Conversion runs after the base insert so the item already resolves this collection as
		/// its owner.
		/// </summary>
		protected override void OnInsertComplete(int index, object value) {
			base.OnInsertComplete(index, value);
			BootstrapChartConstantLine item = value as BootstrapChartConstantLine;
			if(item != null)
				item.OnAddedToCollection();
		}
	}
}
