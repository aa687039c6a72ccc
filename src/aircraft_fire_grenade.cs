/*
 * Lobs grenades at a target that is looked up by the barrier path if none is assigned, using the
 * same cadence and cooldown gating as aircraft_fire. Unlike aircraft_fire, it only turns toward
 * the target while armed. Its launch force grows with the squared distance to the target.
 */
using UnityEngine;

public class aircraft_fire_grenade : MonoBehaviour {

	public bool ready_to_fire;
	public float damping = 5;
	public GameObject target;
	public Transform bulletPrefab;
	public Transform muzzleflash;
	public object faireFeu;
	public float cadence = 4;
	public AudioClip gunshot;
	public float time_wait = 5;
	/// <summary>
	/// The cooldown starts at 4, so after arming the first grenade waits about 4 seconds of firing
	/// frames.
	/// </summary>
	public float time_wait_count = 4;
	private float actual_time_wait;
	private Vector3 adjusted_vector;
	public float normalSpread = 0.05f;
	private float actualSpread;
	public float distance;
	
	
	public virtual void Start () {
		audio.clip = gunshot;
		ready_to_fire = false;
		actualSpread = normalSpread;
		actual_time_wait = time_wait;
		if (target == null)
			target = GameObject.Find("Barrier_System/tank_target");
		
	}

	public virtual void Update () {
		// This is the squared distance, updated every frame even before arming. For example, a
		// target 10 units away gives 100.
		distance = (transform.position - target.transform.position).sqrMagnitude;
		if (ready_to_fire == true) {
		Quaternion rotation = Quaternion.LookRotation(target.transform.position - transform.position, Vector3.up);
		transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
		var chrono = (int)Time.time;
			if (chrono % cadence != 0)
					Shoot(chrono);
				
		}
	}	
	
	
	
	public virtual  void Shoot (object chrono) {
			if (time_wait_count > 0 || Stuff.mission_complete == true)  { time_wait_count = Mathf.Max(0, time_wait_count - Time.deltaTime);  }
			else 
			{
			audio.Play();
			
			var bullet =  (Transform)Instantiate(bulletPrefab, transform.position, transform.rotation);
			
			//ignore collision damage of bullets
			Physics.IgnoreLayerCollision(12,14,true);
				
			//apply spread to cursor
			adjusted_vector = (transform.forward  + new Vector3((1 - 2 * Random.value) * actualSpread, (1 - 2 * Random.value) * actualSpread, 0));
			// At a squared distance of 100, the aimed direction is scaled by 150, and a fixed
			// upward 200 is added to arc the shot.
			bullet.rigidbody.AddForce(adjusted_vector * (distance * 1.5f) + new Vector3(0, 200, 0));
			bullet.rigidbody.AddTorque(-500, 0, 0);
			
			Instantiate(muzzleflash, transform.position, transform.rotation);
			
			faireFeu = chrono;
			// Adding Random.value makes each cooldown between 5 and 6 seconds with the default
			// time_wait.
			time_wait_count = actual_time_wait + Random.value;
			}
	}
}
