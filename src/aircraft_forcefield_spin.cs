/*
 * Spins the object about its local Z axis at 720 degrees per second.
 */
using UnityEngine;

public class aircraft_forcefield_spin : MonoBehaviour {
	

	public virtual void Update () {
		transform.Rotate(0, 0, Time.deltaTime * 720);
	}
}
