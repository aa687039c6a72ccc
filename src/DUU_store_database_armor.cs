/*
 * One armor or helmet page of the store: the item's object_ID, its category ("arm" or "hel") and
 * its repair button, shown while the item is owned and below its full hit points.
 */
using System;
using UnityEngine;

[Serializable()]
public class DUU_store_database_armor : MonoBehaviour
{
	public int object_ID;
	public string category;
	public GameObject repairbutton;

	public virtual void Update()
	{
		// Armor is owned at items_list[object_ID + 35] == "qv3" with its stock at object_ID; a
		// helmet at items_list[object_ID + 48] == "b8l" with its stock at object_ID + 13.
		bool armor = category == "arm";
		int stock = armor ? object_ID : object_ID + 13;
		bool owned = armor ? Stuff.items_list[object_ID + 35] == "qv3" : Stuff.items_list[object_ID + 48] == "b8l";
		repairbutton.SetActive(owned && Stuff.armor_store_stock[stock] < itemDB.maxhitpoints[stock]);
	}
}
