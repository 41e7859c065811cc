// Stand-in for the UnityScript and Boo runtime (UnityScript.Lang.Array, Boo.Lang.ICallable)
// that scripts converted from UnityScript still call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityScript.Lang
{
	/// <summary>UnityScript's growable array of objects.</summary>
	public class Array : IEnumerable
	{
		readonly List<object> items = new List<object>();

		public Array() { }
		public Array(IEnumerable values) { foreach (object v in values) items.Add(v); }

		public static implicit operator Array(System.Array values) { return new Array(values); }

		public object this[int i] { get { return items[i]; } set { items[i] = value; } }
		public int length { get { return items.Count; } }
		public int Length { get { return items.Count; } }

		public int Push(object v) { items.Add(v); return items.Count; }
		public void Add(object v) { items.Add(v); }
		public int Unshift(object v) { items.Insert(0, v); return items.Count; }
		public object Pop() { object v = items[items.Count - 1]; items.RemoveAt(items.Count - 1); return v; }
		public object Shift() { object v = items[0]; items.RemoveAt(0); return v; }
		public void RemoveAt(int i) { items.RemoveAt(i); }
		public void Clear() { items.Clear(); }
		public Array Concat(IEnumerable values) { Array a = new Array(items); foreach (object v in values) a.items.Add(v); return a; }

		/// <summary>A typed array of the items.</summary>
		public System.Array ToBuiltin(Type type)
		{
			System.Array a = System.Array.CreateInstance(type, items.Count);
			for (int i = 0; i < items.Count; i++) a.SetValue(items[i], i);
			return a;
		}

		public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
		public override string ToString() { return string.Join(",", items.Select(i => i + "")); }
	}
}

namespace Boo.Lang
{
	public interface ICallable
	{
		object Call(object[] args);
	}
}
