/*
 * Random helpers: Shuffle puts the entries of an array in random order, in place.
 */
using System;
using UnityEngine;

public static class RandFuncs
{
	// Fisher-Yates: each position from the end swaps with a random one at or before it.
	public static void Shuffle(int[] a)
	{
		for (int i = a.Length - 1; i > 0; i--)
		{
			int j = UnityEngine.Random.Range(0, i + 1);
			int t = a[i];
			a[i] = a[j];
			a[j] = t;
		}
	}
}
