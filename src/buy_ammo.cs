/*
 * Buys ammo for the selected store item with in-game money. OnClick takes the weapon index from a
 * "gun" item name and checks the price against the balance. It then rewrites the two stored money
 * slots, and MarkasBought adds one upgraded clip to the stored ammo count.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
[Serializable()]
public class buy_ammo : MonoBehaviour
{
    public int memory;
    public int weapon_ID;
    public float upgrade_percentage_1;
    public virtual void OnClick()
    {
        // A name like "gun7" gives index 7; any other name keeps the previous weapon_ID, which is
        // 0 at first.
        if (Stuff.selected_item.Substring(0, 3) == "gun")
            weapon_ID = UnityBuiltins.parseInt(Stuff.selected_item.Substring(3));
        // The balance is read from slot 4 as value/9 - 1283 and must cover the price; a price of
        // zero or less passes only for indexes above 23.
        if (itemDB.ammo_cost[weapon_ID] <= ((Stuff.mg_bin_array[4] / 9) - 1283))
            if ((itemDB.ammo_cost[weapon_ID] > 0) || (weapon_ID > 23))
            {
                memory = Stuff.mg_bin_array[4];
                // The new balance comes from slot 5 as (value-15987)/7, and the slots are
                // rewritten crosswise. With a balance of 100 and a price of 10, slot 4 becomes
                // (90+1283)*9 = 12357 and slot 5 becomes 90*7+15987 = 16617.
                Stuff.mg_player_array[10] = ((Stuff.mg_bin_array[5] - 15987) / 7) - itemDB.ammo_cost[weapon_ID];
                Stuff.mg_bin_array[4] = (((Stuff.mg_bin_array[5] - 15987) / 7) - itemDB.ammo_cost[weapon_ID] + 1283) * 9;
                Stuff.mg_bin_array[5] = ((memory / 9) - 1283 - itemDB.ammo_cost[weapon_ID]) * 7 + 15987;
                MarkasBought();
            }
    }
    public virtual void MarkasBought()
    {
        // The upgrade level sets the clip multiplier, so "s2" with clip size 30 adds 36 rounds.
        // Any other string keeps the last multiplier, which starts at 0 and then adds nothing.
        switch (Stuff.items_list[weapon_ID])
        {
        case "s0":
            upgrade_percentage_1 = 1;
            break;
        case "s1":
            upgrade_percentage_1 = 1.1f;
            break;
        case "s2":
            upgrade_percentage_1 = 1.2f;
            break;
        case "s3":
            upgrade_percentage_1 = 1.3f;
            break;
        case "s4":
            upgrade_percentage_1 = 1.4f;
            break;
        case "5mi":
            upgrade_percentage_1 = 1.5f;
            break;
        }
        Stuff.weapon_ammo[weapon_ID] = (int)(Stuff.weapon_ammo[weapon_ID] + (itemDB.clipsize[weapon_ID] * upgrade_percentage_1));
    }
}
