/*
 * Spawns the mission's aircraft on the flight paths (on "_SuperSpawner"): one aircraft on each
 * free path, wait_time seconds apart, until the mission is complete. path_occupied marks the
 * paths in use, enemy_amount counts the aircraft alive (AircraftDamageReceiver frees the path and
 * counts a dead one out).
 */
using System;
using UnityEngine;

[Serializable()]
public class AircraftSpawner_script : MonoBehaviour
{
	public GameObject[] aircraft = new GameObject[0];
	public Transform[] paths = new Transform[0];
	public float wait_time = 5;
	public bool[] path_occupied;
	public int enemy_amount;
	private float next_spawn;

	public virtual void Start()
	{
		path_occupied = new bool[paths.Length];
	}

	public virtual void Update()
	{
		for (int i = 0; i < paths.Length; i++)
		{
			if (path_occupied[i] || aircraft.Length == 0 || Time.time < next_spawn || Stuff.mission_complete)
				continue;
			GameObject spawned = (GameObject)Instantiate(aircraft[UnityEngine.Random.Range(0, aircraft.Length)], paths[i].position, paths[i].rotation);
			aircraft_control control = (aircraft_control)spawned.GetComponent(typeof(aircraft_control));
			control.path_name = paths[i].name;
			control.path_ID = i;
			path_occupied[i] = true;
			enemy_amount++;
			next_spawn = Time.time + wait_time;
		}
	}
}
