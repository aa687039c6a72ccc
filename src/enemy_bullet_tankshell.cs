/*
 * A tank shell that damages the player or a barrier on contact and explodes on anything else.
 * Start destroys it after lifespan seconds only if no player hit has happened yet.
 */
using UnityEngine;
using System.Collections;

public class enemy_bullet_tankshell : MonoBehaviour
{

public float lifespan = 0.6f;
public float damage = 5;

public Transform explosivePrefab;
public GameObject cam_anim;
public AudioClip playerhit_sound;
public GameObject child;


	public IEnumerator Start()
    {
		cam_anim = GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera/cam_animnode");
		yield return new WaitForSeconds(lifespan);
		// A player hit disables the collider and schedules its own delayed Destroy, so this check
		// leaves that shell alive for its hit sound.
		if (collider.enabled)
		Destroy(gameObject);
	}

	

	
 
	public void OnCollisionEnter(Collision collisionInfo) 
	{
	
		
		
		if(collisionInfo.transform.tag == "Player")
		{
			object[] parameters = new object[] {damage, false};
			collisionInfo.transform.SendMessageUpwards("ApplyDamagetoPlayer", parameters, SendMessageOptions.DontRequireReceiver);
			collider.enabled = false;
			renderer.enabled = false;
			if (child)
			Destroy(child);
			// The two-second delay lets the hit sound play from the now hidden shell; no explosion
			// prefab spawns on a player hit.
			Destroy(gameObject,2);
			audio.clip = playerhit_sound;
			audio.pitch = 1;
			audio.Play();
			cam_anim.animation.Play("camshake_tankshell");
		
			

		}
		if(collisionInfo.transform.tag == "Barrier")
		{
			collisionInfo.transform.SendMessage("ApplyBarrierDamage", damage);
			Destroy(gameObject);
			Instantiate(explosivePrefab, transform.position, Quaternion.identity);
			cam_anim.animation.Play("camshake_tankshell");
			
		}
		if(collisionInfo.transform.tag != "Player")
		if (collisionInfo.transform.tag != "Barrier")
		{
		Destroy(gameObject);
		Instantiate(explosivePrefab, transform.position, Quaternion.identity);
	
		}
	
	}
	
 

}
