/*
 * Shuffles a list in place with random swaps.
 */
using System.Collections.Generic;
using UnityEngine;

public static class IListExtensions
{
	public static void Shuffle<T>(this IList<T> ts)
	{
		int count = ts.Count;
		int last = count - 1;
		for (int i = 0; i < last; ++i) {
			// Integer Random.Range excludes count, so r lies in i..count-1, including i.
			int r = Random.Range(i, count);
			T tmp = ts[i];
			ts[i] = ts[r];
			ts[r] = tmp;
		}
	}
}
