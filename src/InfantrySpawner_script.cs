/*
 * Spawns the mission's infantry, snipers and tanks (on "_SuperSpawner"); enemy_amount counts the
 * enemies alive.
 */
using System;
using UnityEngine;

[Serializable()]
public class InfantrySpawner_script : MonoBehaviour
{
	public int enemy_amount;
}
