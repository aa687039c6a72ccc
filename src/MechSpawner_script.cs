/*
 * Spawns the mission's mechs on their paths (on "_SuperSpawner") as AircraftSpawner_script does
 * aircraft, hands each the path's name (mech_control and mech_lookat pick their pace by it), and
 * walks them: each frame a mech stands at mech_control.percent of its path (the path's children
 * are the waypoints), its look target at mech_lookat.percent. Once a mech has stopped walking its
 * remaining guns and rocket launchers are ready to fire. path_occupied marks the paths in use,
 * enemy_amount counts the mechs alive (MechDamageReceiver counts a dead one out).
 */
using System;
using UnityEngine;

[Serializable()]
public class MechSpawner_script : MonoBehaviour
{
	public GameObject[] mechs = new GameObject[0];
	public Transform[] paths = new Transform[0];
	public float wait_time = 5;
	public bool[] path_occupied;
	public int enemy_amount;
	private mech_control[] walking;
	private float next_spawn;

	public virtual void Start()
	{
		path_occupied = new bool[paths.Length];
		walking = new mech_control[paths.Length];
	}

	public virtual void Update()
	{
		for (int i = 0; i < paths.Length; i++)
		{
			if (!path_occupied[i] && mechs.Length > 0 && Time.time >= next_spawn && !Stuff.mission_complete)
			{
				GameObject spawned = (GameObject)Instantiate(mechs[UnityEngine.Random.Range(0, mechs.Length)], paths[i].position, paths[i].rotation);
				walking[i] = (mech_control)spawned.GetComponent(typeof(mech_control));
				walking[i].path_name = paths[i].name;
				walking[i].path_ID = i;
				path_occupied[i] = true;
				enemy_amount++;
				next_spawn = Time.time + wait_time;
			}
			if (!walking[i])
				continue;
			walking[i].transform.position = PointOnPath(paths[i], walking[i].percent);
			mech_lookat look = (mech_lookat)walking[i].lookat_target.GetComponent(typeof(mech_lookat));
			if (look)
			{
				look.path_name = paths[i].name;
				look.transform.position = PointOnPath(paths[i], look.percent);
			}
			if (!walking[i].stop_anim)
				continue;
			MechDamageReceiver mech = (MechDamageReceiver)walking[i].GetComponent(typeof(MechDamageReceiver));
			foreach (GameObject shooter in new GameObject[] { mech.right_gun_shooter, mech.left_gun_shooter, mech.right_rockets_shooter, mech.left_rockets_shooter })
			{
				if (!shooter)
					continue;
				mech_fire_gun gun = (mech_fire_gun)shooter.GetComponent(typeof(mech_fire_gun));
				mech_fire_grenade grenade = (mech_fire_grenade)shooter.GetComponent(typeof(mech_fire_grenade));
				if (gun)
					gun.ready_to_fire = true;
				if (grenade)
					grenade.ready_to_fire = true;
			}
		}
	}

	private Vector3 PointOnPath(Transform path, float percent)
	{
		float along = Mathf.Clamp(percent, 0, 1) * (path.childCount - 1);
		int leg = (int)Mathf.Clamp(Mathf.Floor(along), 0, path.childCount - 2);
		Vector3 from = path.GetChild(leg).position;
		return from + (path.GetChild(leg + 1).position - from) * (along - leg);
	}
}
