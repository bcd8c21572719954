// Stand-in for the UnityScript.Lang runtime library (UnityRuntimeServices), written from the game's callers:
// late-bound calls, implicit casts, foreach over untyped values and writing changed structs back.
using System;
using System.Collections;
using Boo.Lang.Runtime;

namespace UnityScript.Lang
{
	public static class UnityRuntimeServices
	{
		// A System.Type target means a static call (Random.Range, Application.LoadLevel); the best-fitting overload is used.
		// As in Unity, a coroutine returned from a script's method is started on that script.
		public static object Invoke(object target, string name, object[] args, Type scriptBaseType)
		{
			object result = RuntimeServices.Invoke(target, name, args);
			if (result is IEnumerator && !(target is Type) && scriptBaseType != null && scriptBaseType.IsInstanceOfType(target))
				return RuntimeServices.Invoke(target, "StartCoroutine", new[] { result });
			return result;
		}

		public static object ImplicitCast(object value, Type type) => RuntimeServices.Coerce(value, type);

		public static IEnumerator GetEnumerator(object value)
		{
			if (value is Array array) return new ListEnumerator(array.items);
			if (value is IList list && !list.IsReadOnly) return new ListEnumerator(list);
			if (value is IEnumerable enumerable) return enumerable.GetEnumerator();
			if (value is IEnumerator enumerator) return enumerator;
			throw new ArgumentException("Cannot iterate over " + (value == null ? "null" : value.GetType().FullName));
		}

		// Writes the loop variable back into the list element it came from (matters when the elements are structs).
		public static void Update(IEnumerator enumerator, object newValue)
		{
			if (enumerator is ListEnumerator list) list.Update(newValue);
		}

		// Each change writes a struct copy back into the member it was read from, walking outwards
		// (a.b.c.x = 1 with struct b and c) until the target is a reference that holds the change itself.
		public static void PropagateValueTypeChanges(ValueTypeChange[] changes)
		{
			foreach (ValueTypeChange change in changes)
			{
				if (change.Value == null || !change.Value.GetType().IsValueType) break;
				change.Propagate();
				if (change.Target == null || !change.Target.GetType().IsValueType) break;
			}
		}

		public abstract class ValueTypeChange
		{
			public readonly object Target;
			public readonly object Value;

			protected ValueTypeChange(object target, object value)
			{
				Target = target;
				Value = value;
			}

			public abstract void Propagate();
		}

		public class MemberValueTypeChange : ValueTypeChange
		{
			public readonly string Member;

			public MemberValueTypeChange(object target, string member, object value) : base(target, value)
			{
				Member = member;
			}

			public override void Propagate() => RuntimeServices.SetProperty(Target, Member, Value);
		}

		sealed class ListEnumerator : IEnumerator
		{
			readonly IList list;
			int index = -1;

			public ListEnumerator(IList list) { this.list = list; }

			public object Current => list[index];

			public bool MoveNext() => ++index < list.Count;

			public void Reset() { index = -1; }

			public void Update(object value)
			{
				if (index < list.Count && !ReferenceEquals(list[index], value)) list[index] = value;
			}
		}
	}
}
