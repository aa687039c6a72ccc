/*
 * Hit points of an infantry or sniper enemy, on the enemy's root object, scaled by the TagMan
 * health factor. The enemy counts itself into the InfantrySpawner_script's enemy_amount. Hits
 * arrive as the ApplyDamage message; at zero (or when a head receiver reports a headshot) Die
 * marks the enemy's brain dead, counts the kill and counts the enemy out. A defend_enemy_control
 * on the enemy pays its own kills instead, and defend enemies are not counted on the spawner.
 */
using System;
using UnityEngine;

[Serializable()]
public class EnemyDamageReceiver : MonoBehaviour
{
	public float hitPoints = 100;
	private InfantrySpawner_script spawner;

	// Awake, so that the sprite scripts that copy hitPoints in their own Awake see the scaled value.
	public virtual void Awake()
	{
		bool sniper = GetComponent(typeof(Brain_Sniper)) || GetComponent(typeof(sniper_control));
		hitPoints *= Mathf.Clamp(sniper ? TagMan.sniper_health_factor : TagMan.infantry_health_factor, 0.5f, 3);
	}

	public virtual void Start()
	{
		GameObject super_spawner = GameObject.Find("_SuperSpawner");
		if (super_spawner && !GetComponent(typeof(defend_enemy_control)))
		{
			spawner = (InfantrySpawner_script)super_spawner.GetComponent(typeof(InfantrySpawner_script));
			spawner.enemy_amount++;
		}
	}

	public virtual void ApplyDamage(object[] Arr)
	{
		if (object.Equals(Arr[1], true))
			GameObject.FindWithTag("Player").BroadcastMessage("HitEffect");
		if (hitPoints <= 0)
			return;
		// The amount comes boxed as a float or an int.
		hitPoints -= Convert.ToSingle(Arr[0]);
		if (hitPoints <= 0)
			Die(false);
	}

	public virtual void Die(bool headshot)
	{
		if (hitPoints > 0)
			hitPoints = 0;
		Brain brain = (Brain)GetComponent(typeof(Brain));
		if (brain)
		{
			brain.is_dead = true;
			brain.current_mode = aiStates.Dead;
		}
		Brain_Sniper brain_sniper = (Brain_Sniper)GetComponent(typeof(Brain_Sniper));
		if (brain_sniper)
		{
			brain_sniper.is_dead = true;
			brain_sniper.headshot = headshot;
			brain_sniper.current_mode = aiStates_Sniper.Dead;
		}
		sniper_control control = (sniper_control)GetComponent(typeof(sniper_control));
		if (control)
		{
			control.is_dead = true;
			control.headshot = headshot;
		}
		defend_enemy_control defend = (defend_enemy_control)GetComponent(typeof(defend_enemy_control));
		if (defend)
		{
			defend.headshot = headshot;
			return;
		}
		Stuff.level_kills++;
		if (headshot)
			Stuff.level_headshots++;
		if (GetComponentInChildren(typeof(boss_shield)) || GetComponentInChildren(typeof(boss_shield_sniper)))
			Stuff.level_boss_kills++;
		else if (brain_sniper || control)
			Stuff.level_sniper_kills++;
		else
			Stuff.level_infantry_kills++;
		if (spawner)
			spawner.enemy_amount--;
	}
}
