/*
 * The loadout panel: buys equipment and tech items by id, unlocks loadout slots and shows a star
 * over the item just bought (star_position).
 */
using System;
using UnityEngine;

[Serializable()]
public class loadout_switch_inventory_ZO : MonoBehaviour
{
	public Transform star_position;

	public virtual void UnlockSlot(string slot_name)
	{
	}

	public virtual void BuyItem(int item_ID)
	{
	}
}
