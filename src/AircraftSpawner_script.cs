/*
 * Spawns the mission's aircraft on the flight paths (on "_SuperSpawner"): path_occupied marks the
 * paths in use, enemy_amount counts the aircraft alive.
 */
using System;
using UnityEngine;

[Serializable()]
public class AircraftSpawner_script : MonoBehaviour
{
	public bool[] path_occupied;
	public int enemy_amount;
}
