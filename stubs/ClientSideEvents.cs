// Stand-in for the outside web-control framework: client-side event handlers, kept by event name
// and handed to the client object.
using System.Collections.Generic;

namespace DevExpress.Web {
	public partial class ClientSideEventsBase : PropertiesBase {
		public ClientSideEventsBase() { }
		public ClientSideEventsBase(IPropertiesOwner owner) : base(owner) { }
		protected virtual void AddEventNames(List<string> names) { }
		public List<string> GetEventNames() {
			List<string> names = new List<string>();
			AddEventNames(names);
			return names;
		}
		public string GetEventHandler(string eventName) { return GetStringProperty(eventName, string.Empty); }
		public void SetEventHandler(string eventName, string value) { SetStringProperty(eventName, string.Empty, value); }
		// The handlers that are set, by client event name.
		public Dictionary<string, string> GetAssignedHandlers() {
			Dictionary<string, string> result = new Dictionary<string, string>();
			foreach(string name in GetEventNames()) {
				string handler = GetEventHandler(name);
				if(!string.IsNullOrEmpty(handler) && !result.ContainsKey(name)) result[name] = handler;
			}
			return result;
		}
	}
	public partial class ClientSideEvents : ClientSideEventsBase {
		public ClientSideEvents() { }
		public ClientSideEvents(IPropertiesOwner owner) : base(owner) { }
		public string Init { get { return GetEventHandler("Init"); } set { SetEventHandler("Init", value); } }
		protected override void AddEventNames(List<string> names) {
			base.AddEventNames(names);
			names.Add("Init");
		}
	}
	public partial class CallbackClientSideEventsBase : ClientSideEvents {
		public CallbackClientSideEventsBase() { }
		public CallbackClientSideEventsBase(IPropertiesOwner owner) : base(owner) { }
		public string BeginCallback { get { return GetEventHandler("BeginCallback"); } set { SetEventHandler("BeginCallback", value); } }
		public string EndCallback { get { return GetEventHandler("EndCallback"); } set { SetEventHandler("EndCallback", value); } }
		public string CallbackError { get { return GetEventHandler("CallbackError"); } set { SetEventHandler("CallbackError", value); } }
		protected override void AddEventNames(List<string> names) {
			base.AddEventNames(names);
			names.AddRange(new[] { "BeginCallback", "EndCallback", "CallbackError" });
		}
	}
	public partial class EditClientSideEvents : EditClientSideEventsBase {
		public EditClientSideEvents() { }
		public EditClientSideEvents(IPropertiesOwner owner) : base(owner) { }
		public string Validation { get { return GetEventHandler("Validation"); } set { SetEventHandler("Validation", value); } }
		public string ValueChanged { get { return GetEventHandler("ValueChanged"); } set { SetEventHandler("ValueChanged", value); } }
		protected override void AddEventNames(List<string> names) {
			base.AddEventNames(names);
			names.AddRange(new[] { "Validation", "ValueChanged" });
		}
	}
	public partial class BinaryImageClientSideEvents : EditClientSideEvents {
		public BinaryImageClientSideEvents() { }
		public BinaryImageClientSideEvents(IPropertiesOwner owner) : base(owner) { }
	}
	public partial class TokenBoxClientSideEvents : EditClientSideEvents {
		public TokenBoxClientSideEvents() { }
		public TokenBoxClientSideEvents(IPropertiesOwner owner) : base(owner) { }
		public string TokensChanged { get { return GetEventHandler("TokensChanged"); } set { SetEventHandler("TokensChanged", value); } }
		protected override void AddEventNames(List<string> names) {
			base.AddEventNames(names);
			names.Add("TokensChanged");
		}
	}
	public partial class GridViewClientSideEvents : CallbackClientSideEventsBase {
		public GridViewClientSideEvents() { }
		public GridViewClientSideEvents(IPropertiesOwner owner) : base(owner) { }
		public string ColumnResized { get { return GetEventHandler("ColumnResized"); } set { SetEventHandler("ColumnResized", value); } }
		public string ColumnResizing { get { return GetEventHandler("ColumnResizing"); } set { SetEventHandler("ColumnResizing", value); } }
		public string ContextMenu { get { return GetEventHandler("ContextMenu"); } set { SetEventHandler("ContextMenu", value); } }
		public string ContextMenuItemClick { get { return GetEventHandler("ContextMenuItemClick"); } set { SetEventHandler("ContextMenuItemClick", value); } }
		public string CustomizationWindowCloseUp { get { return GetEventHandler("CustomizationWindowCloseUp"); } set { SetEventHandler("CustomizationWindowCloseUp", value); } }
		protected override void AddEventNames(List<string> names) {
			base.AddEventNames(names);
			names.AddRange(new[] { "ColumnResized", "ColumnResizing", "ContextMenu", "ContextMenuItemClick", "CustomizationWindowCloseUp" });
		}
	}
}
