/*
 * Once ready_to_fire is set, which aircraft_control.ReadyFire does, turns the object each frame
 * toward the target's position, with the rate scaled by damping. If no target is assigned, Start
 * looks one up by scene path.
 */
using UnityEngine;

public class aircraft_aim : MonoBehaviour {

	public bool ready_to_fire;
	public float damping;
	public GameObject target;

	public virtual void Start () {
		ready_to_fire = false;
		
				if (target == null)
			target = GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera/heart");
		
	}

	public virtual void Update () {
		if (ready_to_fire == true){
		Quaternion rotation = Quaternion.LookRotation(target.transform.position - transform.position, Vector3.up);
		transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
		}
	}
}
