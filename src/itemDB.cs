/*
 * The item database, indexed by item id: guns 1-35, melee weapons above 35 (from 62, clear of the
 * armor and helmet entries 36-61 of Stuff.items_list), armor and helmet hit points by their store
 * object_ID, equipment at N + 74 and tech at N + 84. Prices are kept in the store's
 * check encoding (bin = 2 * P + 34765, aws = 3 * (P + 7546) for the base upgrade price P).
 * _itemDB_init fills it; this class runs it once on first use.
 */
using System;
using UnityEngine;

public static class itemDB
{
	public static string[] name = new string[91];
	public static Vector3[] spriteSize = new Vector3[91];
	public static int[] ammo_cost = new int[91];
	public static int[] clipsize = new int[91];
	public static float[] accuracy = new float[91];
	public static float[] reloadspeed = new float[91];
	public static float[] range = new float[91];
	public static float[] damage = new float[91];
	public static float[] firerate = new float[91];
	public static int[] cashprice = new int[91];
	public static int[] lvl_unlock = new int[91];
	public static int[] goldprice = new int[91];
	public static int[] bin = new int[91];
	public static int[] aws = new int[91];
	public static int[] lux = new int[91];
	public static int[] na = new int[91];
	public static float[] maxhitpoints = new float[91];

	static itemDB()
	{
		_itemDB_init.InitDatabase();
	}
}
