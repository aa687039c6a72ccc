/*
 * Aims a mech gun at a target and fires bullet prefabs at a fixed speed on a randomised timer.
 * Update faces the target and, while ready_to_fire is set, calls Shoot except during whole seconds
 * that are multiples of cadence. Shoot counts time_wait_count down and fires at zero, spawning a
 * bullet and a muzzle flash.
 */
using UnityEngine;

[System.Serializable]
public class mech_fire_gun : MonoBehaviour {

	public bool ready_to_fire;
	public float damping = 5;
	public GameObject target;
	public Transform bulletPrefab, muzzleflash;
	public float speed = 6000F;
	public object faireFeu;
	public float cadence = 4F;
	public AudioClip gunshot;	
	public float time_wait = 5, time_wait_count = 4;
	
	float actual_time_wait ;
	Vector3 adjusted_vector;

	public float normalSpread = 0.05F;

	float actualSpread;
	
	
	
	public virtual void Start () 
	{
		audio.clip = gunshot;
		ready_to_fire = false;
		actualSpread = normalSpread;
		actual_time_wait = time_wait;
		if(target == null) target = GameObject.Find("Barrier_System/tank_target");

	}
	
	public virtual void Update () 
	{
		transform.LookAt(target.transform);
		
		if(ready_to_fire)
		{
			int chrono = (int)Time.time;
		 	float chrono_test = chrono % cadence;
			// With cadence 4, seconds 0, 4, 8… skip Shoot, so the countdown stalls one second in
			// four.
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
			adjusted_vector = transform.forward + new Vector3((1 - 2 *Random.value) * actualSpread, (1 - 2 *Random.value) * actualSpread, 0F);
						
		    // Unlike the grenade launcher, force does not depend on distance: a straight shot
		    // along the spread direction times speed.
		    clone.rigidbody.AddForce(adjusted_vector * speed);
			
			Instantiate(muzzleflash, transform.position, transform.rotation);
			faireFeu = chrono;
			// Reload adds 0 to 1 extra second to time_wait.
			time_wait_count = actual_time_wait + Random.value;
		}	
		else
		{
          // Clamped at zero so the next call can fire.
          time_wait_count = Mathf.Max(0, time_wait_count - Time.deltaTime);
		}
	}
}
