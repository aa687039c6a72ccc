/*
 * Hit points of an infantry or sniper enemy, on the enemy's root object. Hits arrive as the
 * ApplyDamage message.
 */
using System;
using UnityEngine;

[Serializable()]
public class EnemyDamageReceiver : MonoBehaviour
{
	public float hitPoints = 100;
}
