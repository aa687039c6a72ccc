/*
 * Spins its object about the local Y axis at rotate degrees per second.
 */
using UnityEngine;

[System.Serializable]
public class rotate_object : MonoBehaviour {

	public float rotate;
	
	public virtual void Update () {
		transform.Rotate(0,rotate*Time.deltaTime,0);
	}
}
