/*
 * Spins the object about its local Z axis at 2000 degrees per second.
 */
using UnityEngine;

public class aircraft_D_rotorspin : MonoBehaviour {
	

	public virtual void Update () {
		transform.Rotate(0, 0, Time.deltaTime * 2000);
	}
}
