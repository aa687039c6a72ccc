/*
 * On "_SuperSpawner": enemy_amount counts the infantry, snipers and tanks alive; each enemy's
 * EnemyDamageReceiver or VehicleDamageReceiver counts itself in when it starts and out when it
 * dies (defend enemies are counted by Stuff.defend_kills instead).
 */
using System;
using UnityEngine;

[Serializable()]
public class InfantrySpawner_script : MonoBehaviour
{
	public int enemy_amount;
}
