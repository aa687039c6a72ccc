/*
 * Flies a missile forward at speed units per second and, if Start found any "Enemy"-tagged object,
 * turns it toward one picked at random. The turn is a fixed-fraction Slerp each frame, so the turn
 * rate depends on frame rate; with no target or a destroyed one it flies straight.
 */
using UnityEngine;

[System.Serializable]
public class homing_missile : MonoBehaviour {

	public GameObject target;
	public float speed;
	public float homingSensitivity = 0.1f;
	public GameObject[] all_enemies;
	
	public virtual void Start () {
		all_enemies = GameObject.FindGameObjectsWithTag("Enemy");
		
		if (all_enemies.Length > 0){
		target = all_enemies[Random.Range(0,all_enemies.Length)];
		}
	}
	
	
	public virtual void Update () {
		if (target != null) {
	        Vector3 targetInPlaneSpace = target.transform.position - transform.position;
	      
	        Quaternion rotation = Quaternion.LookRotation(targetInPlaneSpace);
	            transform.rotation = Quaternion.Slerp(transform.rotation, rotation, homingSensitivity);
	    }
	    
	    transform.Translate(0,0, speed * Time.deltaTime,Space.Self);
	}
	
}
