namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// Field names a bound Bootstrap tab reads its icon classes from. BootstrapTabControl fills
	/// them in AssignTabDataFields; until then they hold the default field names, so they are
	/// never null.
	/// </summary>
	public class BootstrapTabDataFields : TabDataFields {
		protected internal string tabIconCssClassFieldName = "TabIconCssClass";
		protected internal string activeTabIconCssClassFieldName = "ActiveTabIconCssClass";
	}
}
