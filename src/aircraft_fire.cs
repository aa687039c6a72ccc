/*
 * Turns a gun toward its target every frame, even before it is armed, and once armed fires
 * rigidbody bullets with random spread. Update calls Shoot in every frame whose whole-second time
 * is not a multiple of cadence. Shoot either counts down the cooldown or fires and restarts it.
 */
using UnityEngine;

public class aircraft_fire : MonoBehaviour {

	public bool ready_to_fire;
	public float damping;
	public GameObject target;
	public Transform bulletPrefab;
	public Transform muzzleflash;
	public float speed = 8000;
	public object faireFeu;
	public float cadence = 4;
	public AudioClip gunshot;
	public float time_wait = 0.8f;
	public float time_wait_count;
	private float actual_time_wait;
	private Vector3 adjusted_vector;
	public float normalSpread = 0.05f;
	private float actualSpread;
	
	public virtual void Start () {
		audio.clip = gunshot;
		ready_to_fire = false;
		actualSpread = normalSpread;
		actual_time_wait = time_wait;
		
		if (target == null)
			target = GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera/heart");
	}

	public virtual void Update () {
		
		Quaternion rotation = Quaternion.LookRotation(target.transform.position - transform.position, Vector3.up);
		transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
		if (ready_to_fire == true) {
			var chrono = (int)Time.time;
				// With cadence 4, Time.time 8.3 gives chrono 8 and 8 % 4 == 0, so no shot happens
				// that frame. Every fourth second is silent, and the cooldown does not count down
				// during it.
				if (chrono % cadence != 0)
					Shoot(chrono);
		}
	}	
	
	
	
	public virtual  void Shoot (object chrono) {
			// Only frames in which Shoot runs drain the cooldown. While the mission is complete,
			// the gun keeps draining and never fires.
			if (time_wait_count > 0 || Stuff.mission_complete == true)  { time_wait_count = Mathf.Max(0, time_wait_count - Time.deltaTime);  }
			else 
			{
			audio.Play();
			
			var bullet =  (Transform)Instantiate(bulletPrefab, transform.position, transform.rotation);
			
			//ignore collision damage of bullets
			Physics.IgnoreLayerCollision(12,14,true);
				
			//apply spread to cursor
			adjusted_vector = (transform.forward  + new Vector3((1 - 2 * Random.value) * actualSpread, (1 - 2 * Random.value) * actualSpread, 0));
			bullet.rigidbody.AddForce(adjusted_vector * speed);
			
			Instantiate(muzzleflash, transform.position, transform.rotation);
			
			faireFeu = chrono;
			// The next shot waits time_wait seconds of firing frames, which is 0.8 by default.
			time_wait_count = actual_time_wait;
			}
	}
}
