/*
 * Runs one vehicle along a spline in defend mode. Init waits as many seconds as the mover's speed
 * value and calls Finish if the vehicle still has hit points. Finish adds those hit points to
 * current_enemy_points and counts the vehicle in defend_kills. A destroyed vehicle earns no kill,
 * XP or money here and is removed at once.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class defend_vehicle_control : MonoBehaviour
{
	public VehicleDamageReceiver Health;
	public bool is_dead;
	public string path_name;
	public bool last_spawn;
	public SWS.splineMove SWS_splineMove;

	public virtual void Start ()
	{
		StartCoroutine(Init());
	}

	public virtual void Awake ()
	{
		Health = ((transform.GetComponent(typeof(VehicleDamageReceiver))) as VehicleDamageReceiver);
		SWS_splineMove = (GetComponent(typeof(SWS.splineMove)) as SWS.splineMove);
	}

	public virtual IEnumerator Init ()
	{
		is_dead = false;
		yield return new WaitForSeconds(SWS_splineMove.speed);
		if ((Health.hitPoints > 0))
			Finish();
	}

	public virtual void Update ()
	{
		if ((Health.hitPoints <= 0 && !is_dead))
		{
			// is_dead keeps Update from running the despawn a second time before the object is
			// gone.
			is_dead = true;
			despawn_enemy();
		}
	}

	public virtual void despawn_enemy ()
	{
		SWS_splineMove.Stop();
		UnityEngine.Object.Destroy(gameObject);
	}

	public virtual void Finish ()
	{
		Stuff.current_enemy_points += Health.hitPoints;
		Stuff.defend_kills++;
		if (last_spawn)
			Stuff.defend_last_enemy = true;
		UnityEngine.Object.Destroy(gameObject);
	}
}
