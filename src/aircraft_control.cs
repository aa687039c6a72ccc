/*
 * Gathers an aircraft's aim, gun and optional grenade components by child path in Awake, then arms
 * them all after a delay.
 */
using UnityEngine;
using System.Collections;

public class aircraft_control : MonoBehaviour {

	public aircraft_aim aim;
	public aircraft_fire gun1;
	public aircraft_fire gun2;
	public aircraft_fire_grenade grenade1;
	public string path_name;
	public int path_ID;
	public SWS.splineMove SWS_splineMove;
	
	
	public virtual void Awake () {
		aim =  transform.Find("aircraft/spaceship_aim").GetComponent(typeof(aircraft_aim)) as aircraft_aim;
		gun1 =  transform.Find("aircraft/spaceship_aim/ES_SpaceShip/gun_shoot1").GetComponent(typeof(aircraft_fire)) as aircraft_fire;
		gun2 =  transform.Find("aircraft/spaceship_aim/ES_SpaceShip/gun_shoot2").GetComponent(typeof(aircraft_fire)) as aircraft_fire;
		// Only instances named "aircraft_D(Clone)" look up grenade1, and ReadyFire checks the same
		// name, so other aircraft never touch it.
		if (name == "aircraft_D(Clone)")
			grenade1 =  transform.Find("aircraft/spaceship_aim/ES_SpaceShip/grenade1").GetComponent(typeof(aircraft_fire_grenade)) as aircraft_fire_grenade;
	}

	public virtual IEnumerator Start () {
		SWS_splineMove =   (SWS.splineMove)GetComponent(typeof(SWS.splineMove));
		
		// The spline mover's speed value is used directly as the delay in seconds before arming.
		// This relies on Awake having already filled aim and the guns.
		yield return new WaitForSeconds (SWS_splineMove.speed);
		ReadyFire();
	}
	
	public virtual void ReadyFire () {
		aim.ready_to_fire = true;
		gun1.ready_to_fire = true;
		gun2.ready_to_fire = true;
		if (name == "aircraft_D(Clone)")
		grenade1.ready_to_fire = true;
		// Besides arming the weapons, ReadyFire sets the shared Stuff.take_out_aircraft flag.
		Stuff.take_out_aircraft = true;
	}
}
