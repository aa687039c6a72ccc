/*
 * Head hitbox of a sniper that walks a path (on the sprite object).
 */
using System;
using UnityEngine;

[Serializable()]
public class EnemyHeadDamageReceiver_Sniper_PATH : MonoBehaviour
{
}
