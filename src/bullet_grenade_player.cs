/*
 * A player grenade that explodes after lifespan seconds or on hitting anything tagged Enemy. When
 * it hits an enemy, it sends ApplyDamage up the hierarchy.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class bullet_grenade_player : MonoBehaviour {
	
	public float lifespan=.6f;
	public float damage=5;
	public Transform explosivePrefab;
	public AudioClip playerhit_sound;
	
	public IEnumerator Start () {
		yield return new WaitForSeconds (lifespan);
        
		// Destroy is deferred to the end of the frame, so the explosion spawn and the force still
		// run on this object.
		Destroy(gameObject);
		Instantiate(explosivePrefab,transform.position,Quaternion.identity);
		
		rigidbody.AddForce(0, 500, 0);
	}
	
	public void Update () {
	
	}
	
	
	public void OnCollisionEnter (Collision collisionInfo) {
		
		if(collisionInfo.transform.tag == "Enemy"){
			// The payload is a two-element array: the damage amount and false.
			collisionInfo.transform.SendMessageUpwards("ApplyDamage", new object[2] {damage,false}, SendMessageOptions.DontRequireReceiver);
			Destroy(gameObject);
			Instantiate(explosivePrefab,transform.position,Quaternion.identity);
		}
		
		
		if(collisionInfo.transform.tag != "Enemy"){
			// Hits on anything that isn't tagged Enemy give the grenade a small upward push
			// instead.
			rigidbody.AddForce(0, 20, 0);
		}
		
	}
	
}
