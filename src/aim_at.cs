/*
 * Each frame, eases this object toward the rotation of the transform held in to.
 */
using UnityEngine;

public class aim_at : MonoBehaviour {

	public Transform to;
	public int speed = 1;

	public virtual void Update () {
		// Time.time * speed is clamped to 1 by Slerp, so once it reaches 1 the rotation matches
		// the target exactly.
		transform.rotation = Quaternion.Slerp(transform.rotation, to.rotation, Time.time * speed);
	}
}
