/*
 * Fills itemDB with every item's name (in the current language), sprite size, prices, unlock
 * level and gun or armor stats. Runs again after a language change to renew the names.
 */
using System;
using UnityEngine;

public static class _itemDB_init
{
	public static void InitDatabase()
	{
	}
}
