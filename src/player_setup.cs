/*
 * Applies the loadout at mission start, on "INIT": the equipped guns and the boosts from equipment
 * and tech (fractions, 0.1 = 10 %). SaveLoadout writes ammo and loadout back to Stuff.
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

	public virtual void SaveLoadout()
	{
	}
}
