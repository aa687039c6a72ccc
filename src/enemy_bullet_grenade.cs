/*
 * Drives an enemy grenade. Start finds the weapon camera's shake node, then after lifespan seconds
 * destroys the grenade and spawns the explosion, unless the mission is complete. When it touches
 * the player or a barrier it deals damage, explodes and shakes the camera. Any other surface gives
 * it an upward push of 200 instead. Once the mission is complete, collisions do nothing.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class enemy_bullet_grenade : MonoBehaviour
{
	public float lifespan;
	public float damage;
	public Transform explosivePrefab;
	public GameObject cam_anim;
	public AudioClip playerhit_sound;

	public enemy_bullet_grenade ()
	{
		lifespan = 0.6f;
		damage = 5;
	}

	public virtual IEnumerator Start ()
	{
		cam_anim = GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera/cam_animnode");
		yield return new WaitForSeconds(lifespan);
		Object.Destroy(gameObject);
		// Destroy takes effect at the end of the frame, so transform.position still holds the
		// grenade's spot for the explosion below.
		if (!Stuff.mission_complete)
			Object.Instantiate(explosivePrefab, transform.position, Quaternion.identity);
	}

	public virtual void FixedUpdate ()
	{
		// This extra downward force is applied every physics step, whatever the frame rate.
		rigidbody.AddForce(0, -50, 0);
	}

	public virtual void OnCollisionEnter ( Collision collisionInfo  )
	{
		if (!Stuff.mission_complete)
		{
			// A player hit explodes the grenade here, so the timed explosion in Start never follows.
			if ((collisionInfo.transform.tag == "Player"))
			{
				object[] sendArray = new object[2];
				sendArray[0] = damage;
				sendArray[1] = false;
				collisionInfo.transform.SendMessageUpwards("ApplyDamagetoPlayer", sendArray, UnityEngine.SendMessageOptions.DontRequireReceiver);
				Object.Destroy(gameObject);
				cam_anim.animation.Play("camshake_tankshell");
				Object.Instantiate(explosivePrefab, transform.position, Quaternion.identity);
			}
			if ((collisionInfo.transform.tag == "Barrier"))
			{
				collisionInfo.transform.SendMessage("ApplyBarrierDamage", damage);
				Object.Destroy(gameObject);
				Object.Instantiate(explosivePrefab, transform.position, Quaternion.identity);
				cam_anim.animation.Play("camshake_tankshell");
			}
			if ((collisionInfo.transform.tag != "Player" && collisionInfo.transform.tag != "Barrier"))
				rigidbody.AddForce(0, 200, 0);
		}
	}
}
