/*
 * The player's health, armor and helmet, on the "Player" object. Armor and helmet hit points take
 * damage first; Revive restores the player after a death.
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
	public float armor_reduction;
	public float helmet_reduction;
	public float total_armor_reduction;

	public virtual void Revive()
	{
	}
}
