// Stand-in for the Boo.Lang runtime library, written from the game's callers:
// the base of the compiler-generated coroutine enumerators (see src/CompilerGenerated/).
using System.Collections;

namespace Boo.Lang
{
	public abstract class AbstractGeneratorEnumerator : IEnumerator
	{
		protected int _state;
		protected object _current;

		public object Current => _current;

		public abstract bool MoveNext();

		public void Reset() { }

		protected bool Yield(int state, object value)
		{
			_state = state;
			_current = value;
			return true;
		}
	}
}
