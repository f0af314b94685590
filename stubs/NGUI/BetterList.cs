// Replacement for the NGUI toolkit's BetterList: a growable array (buffer, size) filled with Add.
using System;

public class BetterList<T>
{
	public T[] buffer;
	public int size;

	public void Add(T item)
	{
		if (buffer == null || size == buffer.Length)
			Array.Resize(ref buffer, Math.Max(size * 2, 32));
		buffer[size++] = item;
	}
}
