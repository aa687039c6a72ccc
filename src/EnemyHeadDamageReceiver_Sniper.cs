/*
 * Head hitbox of a sniper (on the sprite object), with its own hit points; a headshot sets
 * Brain_Sniper.headshot through the body's EnemyDamageReceiver.
 */
using System;
using UnityEngine;

[Serializable()]
public class EnemyHeadDamageReceiver_Sniper : EnemyHeadDamageReceiver
{
}
