// Stand-in for the UnityScript runtime's dynamic Array, as the scripts use it.
using System.Collections;
using System.Collections.Generic;

namespace UnityScript.Lang
{
	// The UnityScript dynamic array: a list of objects.
	public class Array : IEnumerable
	{
		private readonly List<object> items = new List<object>();

		public int length { get { return items.Count; } }
		public object this[int index] { get { return items[index]; } set { items[index] = value; } }
		public void Push(object value) { items.Add(value); }
		public void RemoveAt(int index) { items.RemoveAt(index); }
		public void Clear() { items.Clear(); }
		public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
	}
}
