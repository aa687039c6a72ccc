/*
 * Saves the player's progress from Stuff. A saved game is recognised by the PlayerPrefs key
 * "data_ES2".
 */
using System;
using UnityEngine;

public static class MasterSave_ES2
{
	// One line per progress array (money, gold and points encodings, items, ammo, energy,
	// counters), its entries separated by commas.
	public static void Save()
	{
		PlayerPrefs.SetString("data_ES2", string.Join("\n", new string[] {
			string.Join(",", Stuff.equip), string.Join(",", Stuff.mg_bin_array), string.Join(",", Stuff.mg_player_array),
			string.Join(",", Stuff.items_list), string.Join(",", Stuff.items_check), string.Join(",", Stuff.weapon_ammo),
			string.Join(",", Stuff.weapons_equipped), string.Join(",", Stuff.armor_store_stock), string.Join(",", Stuff.current_missions_infinite) }));
		PlayerPrefs.Save();
	}
}
