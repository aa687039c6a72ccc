/*
 * The player's health, armor and helmet, on the "Player" object. Enemy projectiles send
 * ApplyDamagetoPlayer: armor and helmet, while they have hit points, each take their reduction's
 * share of the hit and the rest comes off health. At 0 health the controls freeze and
 * DeathEffects takes over; a revive unfreezes them (UnFreeze) and restores health (Revive).
 */
using System;
using UnityEngine;

[Serializable()]
public class PlayerHealth : MonoBehaviour
{
	public float health = 100;
	public float maxHealth = 100;
	public float armor_hitpoints;
	public float armor_max = 100;
	public float helmet_hitpoints;
	public float helmet_max = 100;
	public float armor_reduction = 0.5f;
	public float helmet_reduction = 0.25f;
	public float total_armor_reduction;

	public virtual void ApplyDamagetoPlayer(object[] a)
	{
		float damage = Convert.ToSingle(a[0]);
		total_armor_reduction = (armor_hitpoints > 0 ? armor_reduction : 0) + (helmet_hitpoints > 0 ? helmet_reduction : 0);
		float armor_part = Mathf.Min(armor_hitpoints, damage * armor_reduction);
		float helmet_part = Mathf.Min(helmet_hitpoints, damage * helmet_reduction);
		armor_hitpoints -= armor_part;
		helmet_hitpoints -= helmet_part;
		health = Mathf.Max(0, health - (damage - armor_part - helmet_part));
		if (health == 0)
		{
			((DemoFppCharaJS)GetComponentInChildren(typeof(DemoFppCharaJS))).enabled = false;
			((DeathEffects)GetComponentInChildren(typeof(DeathEffects))).dead = true;
		}
	}

	public virtual void UnFreeze()
	{
		((DemoFppCharaJS)GetComponentInChildren(typeof(DemoFppCharaJS))).enabled = true;
	}

	public virtual void Revive()
	{
		health = maxHealth;
	}
}
