/*
 * Aims a mech launcher at a target and lobs grenade prefabs on a randomised timer, with launch
 * force scaled by squared distance. Update faces the target, updates distance and, while
 * ready_to_fire is set, calls Shoot on frames whose whole-second time is not a multiple of
 * cadence. Shoot counts time_wait_count down by deltaTime and fires when it reaches zero, then
 * reloads the wait.
 */
using UnityEngine;

[System.Serializable]
public class mech_fire_grenade : MonoBehaviour {

	public bool ready_to_fire;
	public float damping = 5;
	public GameObject target;
	public Transform bulletPrefab, muzzleflash;
	
	public object faireFeu;
	public float cadence = 4F;
	public AudioClip gunshot;	
	public float time_wait = 5, time_wait_count = 4;
	float actual_time_wait ;
	Vector3 adjusted_vector;

	public float normalSpread = 0.05F;
	float actualSpread;	
	
	public float distance;

	
	
	public virtual void Start () 
	{
		audio.clip = gunshot;
		ready_to_fire = false;
		actualSpread = normalSpread;
		actual_time_wait = time_wait;
		// Without an assigned target, one is looked up by path, and Update needs it to exist.
		if(target == null) target = GameObject.Find("Barrier_System/tank_target");
	}
	
	public virtual void Update () 
	{
		transform.LookAt(target.transform);
		// sqrMagnitude is used directly, so force grows with the square of the distance.
		distance = (this.transform.position - target.transform.position).sqrMagnitude;
		
		if(ready_to_fire)
		{
			int chrono = (int)Time.time;
		 	// Example with cadence 4: during second 8, chrono_test is 0, so Shoot is not called
		 	// and the countdown pauses for that second.
		 	float chrono_test = chrono % cadence;
			if(chrono_test != 0) Shoot(chrono);
		}
	}
	
	public virtual void Shoot (object chrono)
	{		
		if(time_wait_count <= 0 && !Stuff.mission_complete)
		{
			audio.Play();
			Transform clone = Instantiate(bulletPrefab, transform.position, transform.rotation) as Transform;
			Physics.IgnoreLayerCollision(12, 14);
			// Each of world x and y gets an offset in ±actualSpread, because 1 − 2 × Random.value
			// lies in [−1, 1].
			adjusted_vector = transform.forward + new Vector3((1 - 2 *Random.value) * actualSpread, (1 - 2 *Random.value) * actualSpread, 0F);
						
		    // Example: at 30 units, distance is 900, giving adjusted_vector × 300 plus a fixed
		    // 1000 upward force for the arc.
		    clone.rigidbody.AddForce(adjusted_vector * distance/3 + new Vector3(0, 1000, 0));
		    clone.rigidbody.AddTorque(-500,0, 0);
			
			Instantiate(muzzleflash, transform.position, transform.rotation);
			faireFeu = chrono;
			// The next shot waits time_wait plus 0 to 2 extra seconds.
			time_wait_count = actual_time_wait + Random.value*2;
		}	
		else
		{
          time_wait_count = Mathf.Max(0, time_wait_count - Time.deltaTime);
		}
	}
}
