/*
 * Fills itemDB with every item's name (in the current language), sprite size, prices, unlock
 * level and gun or armor stats. Runs again after a language change to renew the names, which come
 * from the strings tables.
 */
using System;
using UnityEngine;

public static class _itemDB_init
{
	public static void InitDatabase()
	{
		// Guns (ids below 36) and melee weapons (from 62, after the armor and helmet entries of
		// Stuff.items_list): id, name key, cash price, gold price, unlock level (100 = gold only), base
		// upgrade price, ammo price, clip, accuracy (spread), reload s, range, damage, s per shot,
		// picture width and height.
		Gun(1, "ITEM_PISTOL", 1000, 5, 1, 300, 40, 15, 0.04f, 1.6f, 120, 35, 0.25f, 200, 130);
		Gun(2, "ITEM_MAGNUM", 4000, 10, 1, 1200, 60, 8, 0.035f, 2f, 140, 70, 0.35f, 210, 140);
		Gun(3, "ITEM_SMG", 8000, 20, 2, 2400, 90, 30, 0.05f, 2.2f, 150, 30, 0.08f, 280, 140);
		Gun(4, "ITEM_MACHINE_PISTOL", 10000, 25, 3, 3000, 100, 32, 0.06f, 2f, 130, 32, 0.06f, 240, 150);
		Gun(5, "ITEM_PDW", 15000, 35, 4, 4500, 130, 50, 0.05f, 2.6f, 160, 34, 0.065f, 300, 130);
		Gun(6, "ITEM_ASSAULT_RIFLE", 20000, 45, 5, 6000, 150, 30, 0.045f, 2.5f, 220, 55, 0.1f, 360, 140);
		Gun(7, "ITEM_CARBINE", 26000, 55, 6, 7800, 160, 30, 0.035f, 2.3f, 230, 50, 0.085f, 360, 130);
		Gun(8, "ITEM_PUMP_SHOTGUN", 30000, 60, 7, 9000, 140, 8, 0.12f, 3.5f, 90, 180, 0.8f, 380, 110);
		Gun(9, "ITEM_BATTLE_RIFLE", 38000, 75, 8, 11400, 190, 20, 0.03f, 2.6f, 260, 75, 0.11f, 370, 140);
		Gun(10, "ITEM_COMBAT_RIFLE", 45000, 85, 9, 13500, 200, 30, 0.03f, 2.4f, 250, 60, 0.08f, 370, 150);
		Gun(11, "ITEM_AUTO_SHOTGUN", 55000, 100, 10, 16500, 220, 12, 0.11f, 3.2f, 100, 160, 0.25f, 380, 150);
		Gun(12, "ITEM_BULLPUP_RIFLE", 65000, 115, 11, 19500, 230, 25, 0.025f, 2.2f, 260, 62, 0.06f, 350, 140);
		Gun(13, "ITEM_HUNTING_RIFLE", 25000, 50, 4, 7500, 120, 5, 0.012f, 3f, 320, 250, 1.2f, 420, 110);
		Gun(14, "ITEM_MARKSMAN_RIFLE", 40000, 80, 6, 12000, 160, 10, 0.01f, 3.2f, 340, 300, 0.9f, 440, 120);
		Gun(15, "ITEM_BOLT_ACTION_SNIPER", 55000, 100, 9, 16500, 190, 5, 0.008f, 3.5f, 350, 380, 1.5f, 440, 110);
		Gun(16, "ITEM_ANTI_MATERIEL_RIFLE", 80000, 140, 12, 24000, 260, 10, 0.007f, 4f, 360, 500, 1.1f, 460, 130);
		Gun(17, "ITEM_HEAVY_SNIPER", 100000, 170, 14, 30000, 300, 5, 0.005f, 3.8f, 360, 550, 1.6f, 460, 120);
		Gun(18, "ITEM_GAUSS_RIFLE", 140000, 230, 17, 42000, 350, 8, 0.004f, 3.6f, 360, 600, 1.2f, 460, 130);
		Gun(19, "ITEM_ROCKET_LAUNCHER", 90000, 150, 10, 27000, 600, 1, 0.05f, 4f, 300, 900, 2f, 440, 150);
		Gun(20, "ITEM_GRENADE_LAUNCHER", 60000, 110, 8, 18000, 400, 6, 0.06f, 4.5f, 200, 400, 0.7f, 400, 160);
		Gun(21, "ITEM_MINIGUN", 110000, 180, 13, 33000, 500, 200, 0.07f, 6f, 220, 40, 0.03f, 440, 170);
		Gun(22, "ITEM_MACHINE_GUN", 70000, 125, 9, 21000, 350, 100, 0.06f, 5f, 240, 70, 0.09f, 420, 150);
		Gun(23, "ITEM_LIGHT_MACHINE_GUN", 85000, 145, 11, 25500, 380, 150, 0.055f, 5.5f, 240, 60, 0.075f, 420, 150);
		Gun(24, "ITEM_HEAVY_SHOTGUN", 95000, 160, 12, 28500, 300, 20, 0.1f, 4f, 110, 220, 0.3f, 400, 150);
		Gun(25, "ITEM_FLAMETHROWER", 100000, 170, 13, 30000, 350, 100, 0.15f, 4.5f, 60, 30, 0.05f, 420, 160);
		Gun(26, "ITEM_GENERAL_PURPOSE_MG", 120000, 190, 15, 36000, 420, 100, 0.05f, 5f, 260, 85, 0.08f, 430, 150);
		Gun(27, "ITEM_AUTO_GRENADE_LAUNCHER", 130000, 210, 16, 39000, 650, 24, 0.07f, 5.5f, 220, 350, 0.25f, 440, 170);
		Gun(28, "ITEM_RAILGUN", 160000, 260, 18, 48000, 700, 5, 0.003f, 4f, 360, 800, 1.5f, 460, 140);
		Gun(29, "ITEM_TWIN_ROCKET_LAUNCHER", 180000, 290, 19, 54000, 900, 2, 0.05f, 4.5f, 320, 1000, 1.5f, 460, 170);
		Gun(30, "ITEM_THERMOBARIC_LAUNCHER", 200000, 320, 20, 60000, 1000, 1, 0.05f, 5f, 300, 1200, 2.5f, 460, 170);
		Gun(31, "ITEM_PLASMA_RIFLE", 150000, 240, 16, 45000, 500, 40, 0.02f, 2.5f, 280, 120, 0.1f, 380, 150);
		Gun(32, "ITEM_LASER_RIFLE", 170000, 270, 18, 51000, 550, 60, 0.01f, 2.5f, 320, 90, 0.07f, 380, 140);
		Gun(33, "ITEM_PULSE_CANNON", 210000, 330, 20, 63000, 700, 20, 0.03f, 3.5f, 280, 300, 0.4f, 420, 160);
		Gun(34, "ITEM_ION_BLASTER", 250000, 400, 100, 75000, 800, 30, 0.015f, 3f, 300, 250, 0.2f, 400, 150);
		Gun(35, "ITEM_ANTIMATTER_GUN", 300000, 500, 100, 90000, 1000, 10, 0.01f, 3.5f, 320, 700, 0.6f, 420, 160);
		Gun(62, "ITEM_COMBAT_KNIFE", 5000, 15, 2, 1500, 0, 0, 0, 0, 40, 150, 0.5f, 200, 100);
		Gun(63, "ITEM_MACHETE", 12000, 30, 5, 3600, 0, 0, 0, 0, 50, 220, 0.6f, 240, 110);

		// Hit points of armor object_ID 1-13 (maxhitpoints[object_ID]) and helmets ([object_ID + 13]).
		float[] armor = { 50, 75, 100, 130, 160, 200, 250, 300, 360, 420, 500, 600, 750 };
		float[] helmets = { 25, 40, 55, 70, 90, 110, 130, 160, 190, 230, 270, 320, 400 };
		for (int i = 0; i < 13; i++)
		{
			itemDB.maxhitpoints[i + 1] = armor[i];
			itemDB.maxhitpoints[i + 14] = helmets[i];
		}

		// Equipment equN (id N + 74) and tech powN (id N + 84): id, name key, cash price.
		Item(75, "ITEM_MEDKIT", 1500);
		Item(76, "ITEM_GRENADE", 1000);
		Item(77, "ITEM_AIR_STRIKE", 5000);
		Item(78, "ITEM_HOMING_MISSILE", 3000);
		Item(79, "ITEM_ANTIMATTER_BOMB", 8000);
		Item(80, "ITEM_LARGE_MEDKIT", 3500);
		Item(81, "ITEM_CLUSTER_GRENADE", 2500);
		Item(82, "ITEM_ORBITAL_STRIKE", 12000);
		Item(85, "TECH_MAXHEALTH", 4000);
		Item(86, "TECH_DAMAGEBOOST", 6000);
		Item(87, "TECH_FIRERATE", 6000);
		Item(88, "TECH_MONEYBOOST", 5000);
		Item(89, "TECH_XPBOOST", 5000);
		Item(90, "TECH_BARRIER", 7000);
	}

	static void Item(int id, string key, int cashprice)
	{
		itemDB.name[id] = Language.Get(key);
		itemDB.cashprice[id] = cashprice;
	}

	// The base upgrade price P is kept only in the store's encodings: bin = 2 * P + 34765,
	// aws = 3 * (P + 7546).
	static void Gun(int id, string key, int cashprice, int goldprice, int lvl_unlock, int upgrade, int ammo_cost, int clipsize, float accuracy, float reloadspeed, float range, float damage, float firerate, float width, float height)
	{
		Item(id, key, cashprice);
		itemDB.goldprice[id] = goldprice;
		itemDB.lvl_unlock[id] = lvl_unlock;
		itemDB.bin[id] = 2 * upgrade + 34765;
		itemDB.aws[id] = 3 * (upgrade + 7546);
		itemDB.ammo_cost[id] = ammo_cost;
		itemDB.clipsize[id] = clipsize;
		itemDB.accuracy[id] = accuracy;
		itemDB.reloadspeed[id] = reloadspeed;
		itemDB.range[id] = range;
		itemDB.damage[id] = damage;
		itemDB.firerate[id] = firerate;
		itemDB.spriteSize[id] = new Vector3(width, height, 1);
	}
}
