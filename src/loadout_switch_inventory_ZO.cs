/*
 * The loadout panel: buys equipment and tech items by id, unlocks loadout slots, shows a star
 * over the item just bought (star_position) and equips the owned gun picked from the inventory
 * list.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable()]
public class loadout_switch_inventory_ZO : MonoBehaviour
{
	public Transform star_position;
	public upgrade_animation_all star_animation;
	bool star_pending;

	// The lock object named slot_name is removed, freeing the slot behind it.
	public virtual void UnlockSlot(string slot_name)
	{
		GameObject.Find(slot_name).SetActive(false);
	}

	// Pays the item's price from the money slots (checked on slot 4, rewritten crosswise) and adds
	// one to its count, equN in equip[N + 2] and powN in equip[N + 14], with the check copy
	// equip[i + 20] = (i + 20) * equip[i].
	public virtual void BuyItem(int item_ID)
	{
		int price = itemDB.cashprice[item_ID];
		if (price > (Stuff.mg_bin_array[4] / 9) - 1283) return;
		int memory = Stuff.mg_bin_array[4];
		Stuff.mg_player_array[10] = ((Stuff.mg_bin_array[5] - 15987) / 7) - price;
		Stuff.mg_bin_array[4] = (Stuff.mg_player_array[10] + 1283) * 9;
		Stuff.mg_bin_array[5] = ((memory / 9) - 1283 - price) * 7 + 15987;
		int i = item_ID < 84 ? item_ID - 72 : item_ID - 70;
		Stuff.equip[i] = Stuff.equip[i] + 1;
		Stuff.equip[i + 20] = Stuff.equip[i] * (i + 20);
		star_pending = true;
	}

	public virtual void Update()
	{
		// The buy button sets star_position after BuyItem, so the star is handed on a frame later.
		if (star_pending)
		{
			star_pending = false;
			star_animation.item_position = star_position;
			Stuff.animate_star = 2;
		}
		// An owned gun picked from the list goes into the first weapon slot; the gun there moves to
		// the second.
		if (Stuff.inventory_item_selected)
		{
			Stuff.inventory_item_selected = false;
			string item = Stuff.inventory_item;
			if (item.Substring(0, 3) == "gun" && item != Stuff.weapons_equipped[0]
				&& Array.IndexOf(new string[] { "s0", "s1", "s2", "s3", "s4", "5mi" }, Stuff.items_list[UnityBuiltins.parseInt(item.Substring(3))]) >= 0)
			{
				Stuff.weapons_equipped[1] = Stuff.weapons_equipped[0];
				Stuff.weapons_equipped[0] = item;
			}
		}
	}
}
