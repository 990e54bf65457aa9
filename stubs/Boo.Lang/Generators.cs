// Stand-in for the Boo runtime (Boo.Lang): the generator base classes the compiled Boo/UnityScript coroutines derive from.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Boo.Lang
{
	[Serializable]
	public abstract class GenericGenerator<T> : IEnumerable<T>
	{
		public abstract IEnumerator<T> GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	[Serializable]
	public abstract class GenericGeneratorEnumerator<T> : IEnumerator<T>
	{
		protected T _current;
		public int _state;

		public T Current => _current;
		object IEnumerator.Current => _current;
		public abstract bool MoveNext();
		public void Reset() => throw new NotSupportedException();
		public void Dispose() { }

		protected bool Yield(int state, T value)
		{
			_state = state;
			_current = value;
			return true;
		}

		protected bool YieldDefault(int state)
		{
			_state = state;
			_current = default;
			return true;
		}
	}
}
