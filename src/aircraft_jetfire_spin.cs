/*
 * Spins the object about its local Y axis at 720 degrees per second.
 */
using UnityEngine;

public class aircraft_jetfire_spin : MonoBehaviour {
	

	public virtual void Update () {
		transform.Rotate(0, Time.deltaTime * 720, 0);
	}
}
