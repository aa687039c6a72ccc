/*
 * Head hitbox of a sniper (on the sprite object), with its own hit points.
 */
using System;
using UnityEngine;

[Serializable()]
public class EnemyHeadDamageReceiver_Sniper : MonoBehaviour
{
	public float hitPoints = 100;
}
