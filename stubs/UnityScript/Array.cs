// Stand-in for the UnityScript runtime's UnityScript.Lang.Array, which no registry serves: only what the scripts call.
using System.Collections;
using System.Collections.Generic;

namespace UnityScript.Lang {
	public class Array : IEnumerable {
		readonly List<object> items = new List<object>();

		public Array() {}
		public Array(params object[] values) { items.AddRange(values); }

		// Setting the length grows the array with nulls or cuts it.
		public int length {
			get { return items.Count; }
			set {
				if (value < items.Count) items.RemoveRange(value, items.Count - value);
				while (items.Count < value) items.Add(null);
			}
		}

		public void Add(object value) { items.Add(value); }
		public void Push(object value) { items.Add(value); }
		public void RemoveAt(int index) { items.RemoveAt(index); }
		public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
	}
}
