/*
 * Adds a ValueChanged client event to the base widget client events. AddEventNames appends its
 * name after the base names, and the ValueChanged property gets and sets the handler stored under
 * that same name.
 */
using DevExpress.Web;
using DevExpress.Web.Internal;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI.WebControls;

namespace DevExpress.Web.Bootstrap {
	public class BootstrapRangeSelectorClientSideEvents : BootstrapUIWidgetClientSideEventsBase {
		/// <summary>
		/// Serves both as the registered event name and as the key the property uses to store its
		/// handler, so the two always match.
		/// </summary>
		internal const string ValueChangedEventName = "ValueChanged";
		public BootstrapRangeSelectorClientSideEvents()
			: base() {
		}
		protected override void AddEventNames(List<string> names) {
			base.AddEventNames(names);
			names.Add(ValueChangedEventName);
		}
		[DefaultValueAttribute("")]
		[NotifyParentPropertyAttribute(true)]
		[LocalizableAttribute(false)]
		[EditorAttribute("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(System.Drawing.Design.UITypeEditor))]
		public string ValueChanged {
			get { return GetEventHandler(ValueChangedEventName); }
			set { SetEventHandler(ValueChangedEventName, value); }
		}
	}
}
