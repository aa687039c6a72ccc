/*
 * Head hitbox of a boss enemy, with its own hit points.
 */
using System;
using UnityEngine;

[Serializable()]
public class EnemyHeadDamageReceiver : MonoBehaviour
{
	public float hitPoints = 100;
}
