/*
 * Spins the object about its local X axis at 2000 degrees per second in the negative direction.
 */
using UnityEngine;

public class aircraft_D_rotorspin_back : MonoBehaviour {
	

	public virtual void Update () {
		transform.Rotate(Time.deltaTime * -2000,0,0);
	}
}
