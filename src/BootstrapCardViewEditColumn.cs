using System;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// Creates the column the card view adds for a field of the data source: a Bootstrap card view
	/// column whose editor fits the field's type (a date edit for DateTime, a check box for bool,
	/// a text box otherwise).
	/// </summary>
	public static class BootstrapCardViewEditColumn {
		public static BootstrapCardViewColumn CreateColumn(Type dataType) {
			BootstrapCardViewColumn column = new BootstrapCardViewColumn();
			if(dataType != null)
				column.PropertiesEdit = BootstrapEditRegistrationInfo.CreatePropertiesByDataType(dataType);
			return column;
		}
	}
}
