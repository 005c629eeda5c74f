// Stand-in for the outside web-control framework: the view-state backed property bags, settings
// objects and collections that the project's settings and controls derive from.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Internal {
	// What a collection and its items know of the control that owns them.
	public interface IWebControlObject {
		bool IsDesignMode();
		bool IsLoading();
		bool IsRendering();
		void LayoutChanged();
		void TemplatesChanged();
	}
}

namespace DevExpress.Web {
	public interface IPropertiesOwner {
		void Changed(PropertiesBase properties);
	}

	// A bag of values kept by key; a value equal to its default is not stored. As ASP.NET's
	// StateBag: only values set (or reset) once the bag tracks view state are saved, and loading
	// puts the saved ones over those set before.
	public abstract partial class StateManager : IStateManager {
		readonly Dictionary<string, object> values = new Dictionary<string, object>();
		readonly HashSet<string> dirtyKeys = new HashSet<string>();
		bool tracking;

		protected internal Dictionary<string, object> PropertyValues { get { return values; } }
		protected virtual IStateManager[] GetStateManagedObjects() { return null; }
		protected bool IsTrackingViewState { get { return tracking; } }

		protected internal object GetObjectProperty(string key, object defaultValue) {
			object value;
			return values.TryGetValue(key, out value) ? value : defaultValue;
		}
		protected internal void SetObjectProperty(string key, object defaultValue, object value) {
			// A value equal to its default is removed, and once the bag tracks view state its key
			// is saved as reset, so loading removes it again. ASP.NET's StateBag.Remove only drops
			// the entry and saves nothing of the removal, so there the removal does not reach the
			// state kept for the next request.
			if(Equals(value, defaultValue))
				values.Remove(key);
			else
				values[key] = value;
			if(tracking) dirtyKeys.Add(key);
		}
		// Copies the values of another bag (an Assign), as if each were set.
		protected void AssignValues(StateManager source) {
			foreach(KeyValuePair<string, object> entry in source.values) {
				values[entry.Key] = entry.Value;
				if(tracking) dirtyKeys.Add(entry.Key);
			}
		}
		// Marks every value, and those of the objects kept with it, to be saved.
		protected internal void SetDirty() {
			dirtyKeys.UnionWith(values.Keys);
			foreach(IStateManager child in GetStateManagedObjects() ?? new IStateManager[0])
				if(child is StateManager) ((StateManager)child).SetDirty();
		}
		protected internal string GetStringProperty(string key, string defaultValue) { return (string)GetObjectProperty(key, defaultValue); }
		protected internal void SetStringProperty(string key, string defaultValue, string value) { SetObjectProperty(key, defaultValue, value); }
		protected internal bool GetBoolProperty(string key, bool defaultValue) { return (bool)GetObjectProperty(key, defaultValue); }
		protected internal void SetBoolProperty(string key, bool defaultValue, bool value) { SetObjectProperty(key, defaultValue, value); }
		protected internal int GetIntProperty(string key, int defaultValue) { return (int)GetObjectProperty(key, defaultValue); }
		protected internal void SetIntProperty(string key, int defaultValue, int value) { SetObjectProperty(key, defaultValue, value); }
		protected internal decimal GetDecimalProperty(string key, decimal defaultValue) { return (decimal)GetObjectProperty(key, defaultValue); }
		protected internal void SetDecimalProperty(string key, decimal defaultValue, decimal value) { SetObjectProperty(key, defaultValue, value); }
		protected internal object GetEnumProperty(string key, object defaultValue) { return GetObjectProperty(key, defaultValue); }
		protected internal void SetEnumProperty(string key, object defaultValue, object value) { SetObjectProperty(key, defaultValue, value); }
		protected internal DevExpress.Utils.DefaultBoolean GetDefaultBooleanProperty(string key, DevExpress.Utils.DefaultBoolean defaultValue) { return (DevExpress.Utils.DefaultBoolean)GetObjectProperty(key, defaultValue); }
		protected internal void SetDefaultBooleanProperty(string key, DevExpress.Utils.DefaultBoolean defaultValue, DevExpress.Utils.DefaultBoolean value) { SetObjectProperty(key, defaultValue, value); }
		protected internal Unit GetUnitProperty(string key, Unit defaultValue) { return (Unit)GetObjectProperty(key, defaultValue); }
		protected internal void SetUnitProperty(string key, Unit defaultValue, Unit value) { SetObjectProperty(key, defaultValue, value); }

		bool IStateManager.IsTrackingViewState { get { return tracking; } }
		void IStateManager.TrackViewState() { TrackViewState(); }
		object IStateManager.SaveViewState() { return SaveViewState(); }
		void IStateManager.LoadViewState(object state) { LoadViewState(state); }
		protected virtual void TrackViewState() {
			tracking = true;
			foreach(IStateManager child in GetStateManagedObjects() ?? new IStateManager[0])
				if(child != null) child.TrackViewState();
		}
		// The changed values, the keys reset to their defaults and the states of the objects
		// kept with it; null when there is nothing to keep.
		protected virtual object SaveViewState() {
			Dictionary<string, object> changed = new Dictionary<string, object>();
			List<string> reset = new List<string>();
			foreach(string key in dirtyKeys)
				if(values.ContainsKey(key)) changed[key] = values[key]; else reset.Add(key);
			IStateManager[] children = GetStateManagedObjects() ?? new IStateManager[0];
			object[] childStates = new object[children.Length];
			bool hasChildState = false;
			for(int i = 0; i < children.Length; i++) {
				childStates[i] = children[i] != null ? children[i].SaveViewState() : null;
				hasChildState |= childStates[i] != null;
			}
			return dirtyKeys.Count == 0 && !hasChildState ? null : new Triplet(changed, reset.ToArray(), childStates);
		}
		protected virtual void LoadViewState(object state) {
			Triplet triplet = state as Triplet;
			if(triplet == null) return;
			foreach(KeyValuePair<string, object> entry in (Dictionary<string, object>)triplet.First)
				values[entry.Key] = entry.Value;
			foreach(string key in (string[])triplet.Second)
				values.Remove(key);
			// Every loaded key is marked to be saved again even when the bag does not yet track
			// view state. ASP.NET's StateBag marks the values it loads as dirty only while it is
			// tracking.
			dirtyKeys.UnionWith(((Dictionary<string, object>)triplet.First).Keys);
			dirtyKeys.UnionWith((string[])triplet.Second);
			IStateManager[] children = GetStateManagedObjects() ?? new IStateManager[0];
			object[] childStates = (object[])triplet.Third;
			for(int i = 0; i < children.Length && i < childStates.Length; i++)
				if(children[i] != null) children[i].LoadViewState(childStates[i]);
		}
	}

	// Settings owned by a control or another settings object; Changed tells the owner.
	public partial class PropertiesBase : StateManager {
		public PropertiesBase() { }
		public PropertiesBase(IPropertiesOwner owner) { Owner = owner; }
		public IPropertiesOwner Owner { get; private set; }
		public virtual void Assign(PropertiesBase source) {
			if(source == null) return;
			AssignValues(source);
		}
		protected internal virtual void Changed() {
			if(Owner != null) Owner.Changed(this);
		}
		protected internal virtual void LayoutChanged() { Changed(); }
		public override string ToString() { return string.Empty; }
	}

	// An item of a Collection: knows its collection and index.
	public partial class CollectionItem : StateManager {
		public CollectionItem() { }
		public Collection Collection { get; internal set; }
		public int Index {
			get { return Collection != null ? Collection.IndexOf(this) : -1; }
			set { if(Collection != null) Collection.Move(Index, value); }
		}
		public virtual void Assign(CollectionItem source) {
			if(source == null) return;
			AssignValues(source);
		}
		protected internal virtual void Changed() {
			if(Collection != null) Collection.Changed();
		}
		protected internal virtual void LayoutChanged() { Changed(); }
		protected IWebControlObject Owner { get { return Collection != null ? Collection.Owner : null; } }
		public override string ToString() { return GetType().Name; }
	}

	// A list of items that knows its owner; items learn the collection they are in.
	public partial class Collection : StateManager, IList {
		readonly List<CollectionItem> items = new List<CollectionItem>();
		bool saveAll;
		public Collection() { }
		public Collection(IWebControlObject owner) { Owner = owner; }
		public IWebControlObject Owner { get; private set; }
		protected List<CollectionItem> Items { get { return items; } }
		public int Count { get { return items.Count; } }
		public CollectionItem GetItem(int index) { return items[index]; }
		public int IndexOf(CollectionItem item) { return items.IndexOf(item); }
		protected virtual Type GetKnownType() { return typeof(CollectionItem); }
		protected virtual Type[] GetKnownTypes() { return new Type[] { GetKnownType() }; }
		public void Add(CollectionItem item) { Insert(items.Count, item); }
		public virtual void Insert(int index, CollectionItem item) {
			if(item == null) throw new ArgumentNullException("item");
			item.Collection = this;
			items.Insert(index, item);
			if(IsTrackingViewState) ((IStateManager)item).TrackViewState();
			OnInsertComplete(index, item);
			ItemsChanged();
		}
		public void Remove(CollectionItem item) {
			if(items.Remove(item)) {
				item.Collection = null;
				ItemsChanged();
			}
		}
		public void RemoveAt(int index) { Remove(items[index]); }
		public virtual void Clear() {
			foreach(CollectionItem item in items) item.Collection = null;
			items.Clear();
			ItemsChanged();
		}
		public void Move(int oldIndex, int newIndex) {
			CollectionItem item = items[oldIndex];
			items.RemoveAt(oldIndex);
			items.Insert(Math.Max(0, Math.Min(newIndex, items.Count)), item);
			ItemsChanged();
		}
		public virtual void Assign(Collection source) {
			Clear();
			foreach(CollectionItem sourceItem in source.items) {
				CollectionItem item = (CollectionItem)Activator.CreateInstance(sourceItem.GetType());
				item.Assign(sourceItem);
				Add(item);
			}
		}
		protected internal virtual void Changed() { OnChanged(); }
		protected virtual void OnInsertComplete(int index, object value) { }
		protected virtual void OnChanged() {
			if(Owner != null) Owner.LayoutChanged();
		}
		// Once view state is tracked, a change of the items makes the saved state name every
		// item's type and keep all its values, so that a postback re-creates the items.
		void ItemsChanged() {
			if(IsTrackingViewState) saveAll = true;
			OnChanged();
		}
		protected override IStateManager[] GetStateManagedObjects() { return items.ToArray(); }
		protected override object SaveViewState() {
			if(!saveAll) return base.SaveViewState();
			Type[] types = new Type[items.Count];
			for(int i = 0; i < items.Count; i++) {
				types[i] = items[i].GetType();
				items[i].SetDirty();
			}
			return new Pair(types, base.SaveViewState());
		}
		// The saved items that don't exist yet are created (of their saved types), those beyond
		// them dropped, then each loads its state.
		protected override void LoadViewState(object state) {
			Pair pair = state as Pair;
			if(pair == null) {
				base.LoadViewState(state);
				return;
			}
			Type[] types = (Type[])pair.First;
			for(int i = items.Count; i < types.Length; i++)
				Add((CollectionItem)Activator.CreateInstance(types[i], true));
			while(items.Count > types.Length) RemoveAt(items.Count - 1);
			base.LoadViewState(pair.Second);
		}
		public IEnumerator GetEnumerator() { return items.GetEnumerator(); }

		object IList.this[int index] { get { return items[index]; } set { items[index] = (CollectionItem)value; ((CollectionItem)value).Collection = this; } }
		int IList.Add(object value) { Add((CollectionItem)value); return items.Count - 1; }
		bool IList.Contains(object value) { return items.Contains(value as CollectionItem); }
		int IList.IndexOf(object value) { return items.IndexOf(value as CollectionItem); }
		void IList.Insert(int index, object value) { Insert(index, (CollectionItem)value); }
		void IList.Remove(object value) { Remove((CollectionItem)value); }
		bool IList.IsFixedSize { get { return false; } }
		bool IList.IsReadOnly { get { return false; } }
		void ICollection.CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }
		bool ICollection.IsSynchronized { get { return false; } }
		object ICollection.SyncRoot { get { return items; } }
	}
	public partial class Collection<T> : Collection, IEnumerable<T> where T : CollectionItem {
		public Collection() { }
		public Collection(IWebControlObject owner) : base(owner) { }
		public T this[int index] { get { return (T)GetItem(index); } }
		protected override Type GetKnownType() { return typeof(T); }
		public void Add(T item) { base.Add(item); }
		public void Insert(int index, T item) { base.Insert(index, item); }
		public void Remove(T item) { base.Remove(item); }
		public int IndexOf(T item) { return base.IndexOf(item); }
		public bool Contains(T item) { return IndexOf(item) >= 0; }
		public void AddRange(IEnumerable<T> items) { foreach(T item in items) Add(item); }
		public T Find(Predicate<T> match) { foreach(T item in this) if(match(item)) return item; return null; }
		public List<T> FindAll(Predicate<T> match) { List<T> result = new List<T>(); foreach(T item in this) if(match(item)) result.Add(item); return result; }
		public void ForEach(Action<T> action) { foreach(T item in new List<T>(this)) action(item); }
		IEnumerator<T> IEnumerable<T>.GetEnumerator() { foreach(CollectionItem item in Items) yield return (T)item; }
	}
}
