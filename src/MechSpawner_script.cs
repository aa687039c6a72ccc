/*
 * Spawns the mission's mechs on their paths (on "_SuperSpawner"): path_occupied marks the paths
 * in use, enemy_amount counts the mechs alive.
 */
using System;
using UnityEngine;

[Serializable()]
public class MechSpawner_script : MonoBehaviour
{
	public bool[] path_occupied;
	public int enemy_amount;
}
