/*
 * Handles an enemy bullet. It removes itself after lifespan seconds unless it has already hit
 * something. On a hit it hides itself, deletes its child and is destroyed two seconds later, so
 * the impact sound has time to play on its own AudioSource. Player hits send ApplyDamagetoPlayer
 * upward and barrier hits send ApplyBarrierDamage. Every other surface gets the effect and sound
 * only while the game isn't paused.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class enemy_bullet_damage : MonoBehaviour
{
	public float lifespan;
	public float damage;
	public Transform explosivePrefab;
	public AudioClip[] impact_sound;
	public AudioClip playerhit_sound;
	public GameObject child;

	public enemy_bullet_damage ()
	{
		lifespan = 0.6f;
		damage = 5;
		impact_sound = new AudioClip[3];
	}

	public virtual IEnumerator Start ()
	{
		yield return new WaitForSeconds(lifespan);
		// A disabled collider marks a bullet that has already hit something, and its own
		// two-second destroy is left to run.
		if (collider.enabled)
			Object.Destroy(gameObject);
	}

	public virtual void OnCollisionEnter ( Collision collisionInfo  )
	{
		if ((collisionInfo.transform.tag == "Player"))
		{
			object[] sendArray = new object[2];
			sendArray[0] = damage;
			sendArray[1] = false;
			collisionInfo.transform.SendMessageUpwards("ApplyDamagetoPlayer", sendArray, UnityEngine.SendMessageOptions.DontRequireReceiver);
			collider.enabled = false;
			renderer.enabled = false;
			if (child)
				Object.Destroy(child);
			Object.Destroy(gameObject, 2);
			audio.clip = playerhit_sound;
			audio.pitch = 1;
			audio.Play();
		}
		if ((collisionInfo.transform.tag == "Barrier"))
		{
			collisionInfo.transform.SendMessage("ApplyBarrierDamage", damage);
			collider.enabled = false;
			renderer.enabled = false;
			if (child)
				Object.Destroy(child);
			Object.Destroy(gameObject, 2);
			Object.Instantiate(explosivePrefab, transform.position, Quaternion.identity);
			// Random.Range with int arguments excludes the upper bound, so the index is 0, 1 or 2.
			audio.clip = impact_sound[UnityEngine.Random.Range(0, 3)];
			audio.pitch = 1;
			audio.Play();
		}
		if ((collisionInfo.transform.tag != "Player" && collisionInfo.transform.tag != "Barrier"))
		{
			collider.enabled = false;
			renderer.enabled = false;
			if (child)
				Object.Destroy(child);
			Object.Destroy(gameObject, 2);
			if (!Stuff.paused)
			{
				Object.Instantiate(explosivePrefab, transform.position, Quaternion.identity);
				audio.clip = impact_sound[UnityEngine.Random.Range(0, 3)];
				audio.pitch = 1;
				audio.Play();
			}
		}
	}

	public virtual void Update ()
	{
		// While the game is paused, any bullet in flight is destroyed outright.
		if (Stuff.paused)
			Object.Destroy(gameObject);
	}
}
