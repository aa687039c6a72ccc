/*
 * Moves an enemy projectile that is kicked upward, homes on the barrier with ever tighter turns,
 * and explodes on contact or after timeOut seconds. Start fixes the expiry time and finds the
 * barrier and the camera shake node. Update steers and advances it each frame. OnTriggerStay
 * damages the player or the barrier, shakes the camera and spawns the explosion, while solid hits
 * and the timeout go through DestroyNow.
 */
using UnityEngine;

[System.Serializable]
public class homing_missile_enemybullet : MonoBehaviour {

	public float delay = 1;
	public float timeOut = 1;
	public bool detachChildren = false;
	public Transform explosion;
	private bool hasCollided = false;
	private float explodeTime = 0;
	public float damage;
	public object[] sendArray = new object[2];
	public bool hit_barrier = false;
	public Transform  target;
	public float speed;
	public float homingSensitivity = 0.1f;
	public GameObject cam_anim;

	public virtual void Start () {
		explodeTime = Time.time + timeOut;
		hit_barrier = false;
		target = GameObject.Find("Barrier_System").transform;
		cam_anim = GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera/cam_animnode");
		rigidbody.AddForce(0, 4000, 0);
	}

	
	
	public virtual void OnTriggerStay (Collider collisionInfo) {
		// Layer 11 counts as solid alongside the "Solid" tag. Destroy is deferred to the end of
		// the frame, so the player and barrier checks below still run in this call.
		if(collisionInfo.transform.tag == "Solid" || collisionInfo.gameObject.layer == 11){
			DestroyNow();

		}
		
		
		if (!Stuff.mission_complete){
			if(collisionInfo.transform.tag == "Player"){
				sendArray[0] = damage;
				sendArray[1] = false;
				// The damage goes with a false second slot; DontRequireReceiver avoids an error
				// when no ancestor handles the message.
				collisionInfo.transform.SendMessageUpwards("ApplyDamagetoPlayer",sendArray,SendMessageOptions.DontRequireReceiver);
				Destroy(gameObject);
	    		cam_anim.animation.Play("camshake_tankshell");
	    		Instantiate(explosion,transform.position, Quaternion.identity);
				
			}
			
			if (collisionInfo.transform.tag == "Barrier"){
				collisionInfo.transform.SendMessage("ApplyBarrierDamage",damage);
				Destroy(gameObject);
	    		Instantiate(explosion,transform.position, Quaternion.identity);
				cam_anim.animation.Play("camshake_tankshell");
			}
		}
	}
	
	
	public virtual void DestroyNow () {
		if (detachChildren) {
			// Detaching lets child objects outlive the projectile.
			transform.DetachChildren();
		}
		// DestroyObject takes effect at the end of the frame, so the explosion below can still
		// read this transform.
		DestroyObject(gameObject);
		if (explosion && !hit_barrier) {
			Instantiate(explosion, transform.position, transform.rotation);
		}
	}
	
	public virtual void Update () {
		if (target != null) {
	        Vector3 targetInPlaneSpace = target.position - transform.position;
	      
	        Quaternion rotation = Quaternion.LookRotation(targetInPlaneSpace);
	            transform.rotation = Quaternion.Slerp(transform.rotation, rotation, homingSensitivity);
	    }
	    
	    transform.Translate(0,0, speed * Time.deltaTime,Space.Self);
	    
	    // Turning sharpens over time: from 0.1 the sensitivity reaches 0.5 after one second and
	    // passes 1 after about 2.25 seconds, from which point Slerp points it straight at the
	    // target.
	    homingSensitivity = homingSensitivity + .4f*Time.deltaTime;
	    
	    if (Time.time > explodeTime) {
			DestroyNow();
		}
	}
}
