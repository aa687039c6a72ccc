/*
 * Saves the player's progress from Stuff and reads it back. A saved game is recognised by the
 * PlayerPrefs key "data_ES2"; Stuff's static constructor loads it once when the game starts.
 */
using System;
using System.Globalization;
using UnityEngine;

public static class MasterSave_ES2
{
	// One line per progress array (money, gold and points encodings, items, ammo, energy,
	// counters), its entries separated by commas; the floats are written with a decimal point in
	// every culture.
	public static void Save()
	{
		PlayerPrefs.SetString("data_ES2", string.Join("\n", new string[] {
			string.Join(",", Stuff.equip), string.Join(",", Stuff.mg_bin_array), string.Join(",", Stuff.mg_player_array),
			string.Join(",", Stuff.items_list), string.Join(",", Stuff.items_check), string.Join(",", Stuff.weapon_ammo),
			string.Join(",", Stuff.weapons_equipped), string.Join(",", Array.ConvertAll(Stuff.armor_store_stock, f => f.ToString(CultureInfo.InvariantCulture))), string.Join(",", Stuff.current_missions_infinite) }));
		PlayerPrefs.Save();
	}

	// Reads Save's lines back into the same arrays. Save writes an unset (null) string as an empty
	// entry, and an empty entry comes back as null, as the arrays hold it before anything is set.
	public static void Load()
	{
		string[] lines = PlayerPrefs.GetString("data_ES2").Split('\n');
		Stuff.equip = Array.ConvertAll(lines[0].Split(','), int.Parse);
		Stuff.mg_bin_array = Array.ConvertAll(lines[1].Split(','), int.Parse);
		Stuff.mg_player_array = Array.ConvertAll(lines[2].Split(','), int.Parse);
		Stuff.items_list = Array.ConvertAll(lines[3].Split(','), Text);
		Stuff.items_check = Array.ConvertAll(lines[4].Split(','), Text);
		Stuff.weapon_ammo = Array.ConvertAll(lines[5].Split(','), int.Parse);
		Stuff.weapons_equipped = Array.ConvertAll(lines[6].Split(','), Text);
		Stuff.armor_store_stock = Array.ConvertAll(lines[7].Split(','), e => float.Parse(e, CultureInfo.InvariantCulture));
		Stuff.current_missions_infinite = Array.ConvertAll(lines[8].Split(','), int.Parse);
	}

	static string Text(string entry)
	{
		return entry == "" ? null : entry;
	}
}
