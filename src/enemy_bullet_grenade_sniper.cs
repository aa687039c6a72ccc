/*
 * A short-lived enemy projectile that gets an extra downward push each physics step and bounces
 * upward off ordinary surfaces. It ends in an explosion prefab when it hits the player or a
 * barrier, or when its lifespan runs out. Start finds the camera shake node that the hit branches
 * need, then times out the projectile.
 */
using UnityEngine;
using System.Collections;

public class enemy_bullet_grenade_sniper : MonoBehaviour
{

public float lifespan = 0.6f;
public float damage = 5;

public Transform explosivePrefab;
public GameObject cam_anim;
public AudioClip playerhit_sound;



	public IEnumerator Start()
    {
		cam_anim = GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera/cam_animnode");
		yield return new WaitForSeconds(lifespan);
		// Destroy takes effect at the end of the frame, so the Instantiate below still reads a
		// valid position. No explosion spawns once the mission is complete.
		Destroy(gameObject);
		if (!Stuff.mission_complete)
		Instantiate(explosivePrefab, transform.position, Quaternion.identity);
	}
	
	public void FixedUpdate()
	{
	// Extra downward push every physics step, on top of gravity.
	rigidbody.AddForce(0, -15, 0);  		
	}

	
 
	public void OnCollisionEnter(Collision collisionInfo) 
	{
	
		if (!Stuff.mission_complete) {
			
			if(collisionInfo.transform.tag == "Player")
			{
				object[] parameters = new object[] {damage, false};
				collisionInfo.transform.SendMessageUpwards("ApplyDamagetoPlayer", parameters, SendMessageOptions.DontRequireReceiver);
				Destroy(gameObject);
				cam_anim.animation.Play("camshake_tankshell");
				Instantiate(explosivePrefab, transform.position, Quaternion.identity);
			}
			if(collisionInfo.transform.tag == "Barrier")
			{
				collisionInfo.transform.SendMessage("ApplyBarrierDamage", damage);
				Destroy(gameObject);
				Instantiate(explosivePrefab, transform.position, Quaternion.identity);
				cam_anim.animation.Play("camshake_tankshell");
				
			}
			if(collisionInfo.transform.tag != "Player")
			if (collisionInfo.transform.tag != "Barrier")   //for some reason, need both these if's in order to stop it from jumping after every collision.
			rigidbody.AddForce(0, 200, 0);
		
		}

	}
	
 

}
