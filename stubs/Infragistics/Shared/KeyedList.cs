// Stand-in for the Infragistics WinForms controls, written for this project from the project's callers.
// Shared helper: an ordered collection whose items can also be found by a case-insensitive key.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Shared
{
	public interface IKeyed { string Key { get; } }

	public class KeyedList<T> : IEnumerable<T>, ICollection where T : class
	{
		protected readonly List<T> items = new List<T>();
		internal event EventHandler Changed;

		public int Count { get { return items.Count; } }
		public T this[int index] { get { return items[index]; } }
		public T this[string key]
		{
			get
			{
				T t = Find(key);
				if (t == null) throw new ArgumentException("Key not found: " + key);
				return t;
			}
		}

		protected virtual string KeyOf(T item) { IKeyed k = item as IKeyed; return k == null ? null : k.Key; }

		internal T Find(string key)
		{
			if (key == null) return null;
			foreach (T t in items) if (string.Equals(KeyOf(t), key, StringComparison.Ordinal)) return t;
			foreach (T t in items) if (string.Equals(KeyOf(t), key, StringComparison.OrdinalIgnoreCase)) return t;
			return null;
		}

		public bool Exists(string key) { return Find(key) != null; }
		public int IndexOf(T item) { return items.IndexOf(item); }
		public bool Contains(T item) { return items.Contains(item); }

		public virtual int Add(T item) { Insert(items.Count, item); return items.Count - 1; }
		public virtual void Insert(int index, T item) { items.Insert(index, item); OnAdded(item); OnChanged(); }
		public void AddRange(IEnumerable list) { foreach (object o in list) { items.Add((T)o); OnAdded((T)o); } OnChanged(); }
		public virtual void Remove(T item) { if (items.Remove(item)) OnChanged(); }
		public void RemoveAt(int index) { items.RemoveAt(index); OnChanged(); }
		public virtual void Clear() { items.Clear(); OnChanged(); }

		protected virtual void OnAdded(T item) { }
		protected internal virtual void OnChanged() { EventHandler h = Changed; if (h != null) h(this, EventArgs.Empty); }

		public IEnumerator<T> GetEnumerator() { return ((IEnumerable<T>)items.ToArray()).GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
		void ICollection.CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }
		bool ICollection.IsSynchronized { get { return false; } }
		object ICollection.SyncRoot { get { return this; } }
	}

}
