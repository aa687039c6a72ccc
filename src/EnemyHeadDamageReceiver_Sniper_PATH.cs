/*
 * Head hitbox of a sniper that walks a path (on the sprite object); a headshot sets
 * sniper_control.headshot through the body's EnemyDamageReceiver.
 */
using System;
using UnityEngine;

[Serializable()]
public class EnemyHeadDamageReceiver_Sniper_PATH : EnemyHeadDamageReceiver
{
}
