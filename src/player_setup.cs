/*
 * Applies the loadout at mission start, on "INIT": the mission's kill and reward counters start at
 * 0, an active mission helper (Stuff.mission_helper) gives its one boost and is used up (the money
 * and XP helpers at the mission end, by the mission-end scene's INIT), the guns get their rounds
 * from Stuff.weapon_ammo (a clip loaded, the rest spare) and their damage, fire rate, reload time
 * and spread from itemDB, raised by their store upgrade level and the boosts, and the best owned
 * armor and helmet (highest object_ID) are worn with their hit points from the store stock. The
 * boosts are fractions (0.1 = 10 %). SaveLoadout writes ammo and armor back to Stuff. Without a
 * player (the mission-end scene's INIT) Start changes nothing. Update ends a mission picked on the
 * war map.
 */
using System;
using UnityEngine;

[Serializable()]
public class player_setup : MonoBehaviour
{
	public float moneyboost_percent;
	public float xp_boost_percent;
	public float damageboost_percent;
	public float firerateboost_percent;
	public float reload_percent;
	public float accuracy_percent;
	public GunScript gun_script1;
	public PlayerHealth player_health;
	public PlayerWeapons player_weapons;

	// The mission-end scene's INIT (no player): an active money or XP helper raises the rewards that
	// its stats screen shows in Start, and is used up.
	public virtual void Awake()
	{
		if (GameObject.Find("Player") || !Stuff.mission_helper_active)
			return;
		if (Stuff.mission_helper == "pow4")
			moneyboost_percent = 0.25f;
		if (Stuff.mission_helper == "pow5")
			xp_boost_percent = 0.25f;
		Stuff.mission_helper_active = false;
	}

	public virtual void Start()
	{
		GameObject player = GameObject.Find("Player");
		if (!player)
			return;
		Stuff.level_kills = Stuff.level_infantry_kills = Stuff.level_headshots = Stuff.level_aircraft_kills = 0;
		Stuff.level_vehicle_kills = Stuff.level_sniper_kills = Stuff.level_boss_kills = Stuff.level_mech_kills = 0;
		Stuff.level_medkits_used = Stuff.level_airstrikes_used = Stuff.level_xp = Stuff.level_money_earned = 0;
		Stuff.mission_complete = Stuff.level_done_playing = Stuff.defend_last_enemy = false;
		Stuff.defend_kills = 0;
		Stuff.current_enemy_points = 0;
		player_health = (PlayerHealth)player.GetComponent(typeof(PlayerHealth));
		player_weapons = (PlayerWeapons)GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera").GetComponent(typeof(PlayerWeapons));
		// The mission helper's boost is a quarter (0.25) of the value it raises, for all six pows. The
		// money and XP helpers (pow4, pow5) stay active until the mission-end scene pays them (Awake).
		if (Stuff.mission_helper_active)
			switch (Stuff.mission_helper)
			{
			case "pow1":
				player_health.health = player_health.maxHealth *= 1.25f;
				break;
			case "pow2":
				damageboost_percent = 0.25f;
				break;
			case "pow3":
				firerateboost_percent = 0.25f;
				break;
			case "pow6":
				barrier_health barrier = (barrier_health)FindObjectOfType(typeof(barrier_health));
				if (barrier)
					barrier.health = barrier.health_max = (int)(barrier.health_max * 1.25f);
				break;
			}
		if (Stuff.mission_helper != "pow4" && Stuff.mission_helper != "pow5")
			Stuff.mission_helper_active = false;
		gun_script1 = (GunScript)player_weapons.weapons[0].GetComponent(typeof(GunScript));
		foreach (GameObject gun in player_weapons.weapons)
			if (gun)
			{
				GunScript gs = (GunScript)gun.GetComponent(typeof(GunScript));
				int id = int.Parse(gun.name.Substring(3));
				gs.ammoLeft = Mathf.Min(itemDB.clipsize[id], Stuff.weapon_ammo[id]);
				gs.clips = Stuff.weapon_ammo[id] - (int)gs.ammoLeft;
				// Upgrade level "s0".."s4", "5mi" gives 1.0..1.5, as in buy_ammo.MarkasBought; fire rate
				// gains half of it, as the store's fire-rate bar shows.
				float up = (11 + Array.IndexOf(new[] { "s1", "s2", "s3", "s4", "5mi" }, Stuff.items_list[id])) / 10f;
				gs.damage = itemDB.damage[id] * up * (1 + damageboost_percent);
				gs.fireRate = itemDB.firerate[id] / ((1 + up) / 2 * (1 + firerateboost_percent));
				gs.reloadTime = itemDB.reloadspeed[id] / up;
				gs.standardSpread = itemDB.accuracy[id] / up;
			}
		// Armor object_ID n is owned when items_list[n+35] is "qv3", helmet n when items_list[n+48]
		// is "b8l"; armor_equipped/helmet_equipped keep their stock index, n or n+13.
		Stuff.armor_equipped = Stuff.helmet_equipped = null;
		for (int n = 0; n + 13 < Stuff.armor_store_stock.Length; n++)
		{
			if (Stuff.items_list[n + 35] == "qv3")
				Stuff.armor_equipped = "" + n;
			if (Stuff.items_list[n + 48] == "b8l")
				Stuff.helmet_equipped = "" + (n + 13);
		}
		if (Stuff.armor_equipped != null)
		{
			player_health.armor_hitpoints = Stuff.armor_store_stock[int.Parse(Stuff.armor_equipped)];
			player_health.armor_max = itemDB.maxhitpoints[int.Parse(Stuff.armor_equipped)];
		}
		if (Stuff.helmet_equipped != null)
		{
			player_health.helmet_hitpoints = Stuff.armor_store_stock[int.Parse(Stuff.helmet_equipped)];
			player_health.helmet_max = itemDB.maxhitpoints[int.Parse(Stuff.helmet_equipped)];
		}
	}

	// A mission picked on the war map (its level scene is Stuff.location) is failed when the defend
	// enemies that got through bring their hit points to the board's limit, and complete when its
	// goal is met (a TIME mission's timer completes it at 0). Either way, or after a declined revive,
	// the mission is done: the loadout is written back and, while the end song begins, "mission_end"
	// loads.
	public virtual void Update()
	{
		if (Application.loadedLevelName != Stuff.location || Stuff.level_done_playing)
			return;
		string type = Stuff.mission_type;
		if (type == "DEFEND" && Stuff.current_enemy_points >= Stuff.enemy_win_points)
			Stuff.mission_failed = true;
		if (!Stuff.mission_failed && (type == "DEFEND" && (Stuff.defend_last_enemy || Stuff.defend_kills >= Stuff.total_enemies)
			|| type == "BOSS" && Stuff.level_boss_kills > 0 || (type == "WAVE" || type == "CLEAR") && Stuff.level_kills >= Stuff.total_enemies))
			Stuff.mission_complete = true;
		if (!Stuff.mission_complete && !Stuff.mission_failed)
			return;
		Stuff.level_done_playing = true;
		SaveLoadout();
		Invoke("EndMission", 3);
	}

	public virtual void EndMission()
	{
		Application.LoadLevel("mission_end");
	}

	public virtual void SaveLoadout()
	{
		foreach (GameObject gun in player_weapons.weapons)
			if (gun)
			{
				GunScript gs = (GunScript)gun.GetComponent(typeof(GunScript));
				Stuff.weapon_ammo[int.Parse(gun.name.Substring(3))] = (int)gs.ammoLeft + gs.clips;
			}
		if (Stuff.armor_equipped != null)
			Stuff.armor_store_stock[int.Parse(Stuff.armor_equipped)] = player_health.armor_hitpoints;
		if (Stuff.helmet_equipped != null)
			Stuff.armor_store_stock[int.Parse(Stuff.helmet_equipped)] = player_health.helmet_hitpoints;
	}
}
