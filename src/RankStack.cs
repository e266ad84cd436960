using System.Collections.Generic;

/// <summary>
/// The layers of a type (array, by-ref, pointer) as TypeHelper records them: pushed from the
/// outermost inward and popped in reverse, so ApplyRanks rebuilds the same type.
/// </summary>
internal sealed class RankStack<T> : Stack<T>
{
	/// <summary>Pushes one layer.</summary>
	public void PushLayer(T item)
	{
		Push(item);
	}

	/// <summary>Pops the last pushed layer.</summary>
	public T PopLayer()
	{
		return Pop();
	}
}

