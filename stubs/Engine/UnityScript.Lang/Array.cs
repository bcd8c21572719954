// Stand-in for the UnityScript.Lang runtime library (the JavaScript-style Array), written from the game's callers:
// a growable list of untyped elements.
using System.Collections;
using System.Collections.Generic;

namespace UnityScript.Lang
{
	public class Array : IEnumerable
	{
		internal readonly List<object> items = new List<object>();

		public Array() { }

		// new Array(new object[] { a, b }) holds a and b.
		public Array(params object[] elements)
		{
			if (elements != null) items.AddRange(elements);
		}

		public int length => items.Count;

		// Setting past the end grows the array, filling the gap with nulls.
		public object this[int index]
		{
			get { return items[index]; }
			set
			{
				while (items.Count <= index) items.Add(null);
				items[index] = value;
			}
		}

		public int Push(object value)
		{
			items.Add(value);
			return items.Count;
		}

		public void Clear() => items.Clear();

		public IEnumerator GetEnumerator() => items.GetEnumerator();

		// Any .NET array (e.g. the result of string.Split) becomes an Array of its elements.
		public static implicit operator Array(System.Array array)
		{
			if (array == null) return null;
			var result = new Array();
			foreach (object element in array) result.items.Add(element);
			return result;
		}
	}
}
