using System;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// Creates the data column the grid adds for a field of the data source: a Bootstrap data
	/// column whose editor fits the field's type (a date edit for DateTime, a check box for
	/// bool, a text box otherwise).
	/// </summary>
	public static class BootstrapGridViewEditDataColumn {
		public static BootstrapGridViewDataColumn CreateColumn(Type dataType) {
			BootstrapGridViewDataColumn column = new BootstrapGridViewDataColumn();
			if(dataType != null)
				column.PropertiesEdit = BootstrapEditRegistrationInfo.CreatePropertiesByDataType(dataType);
			return column;
		}
	}
}
