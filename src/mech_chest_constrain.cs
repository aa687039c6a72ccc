/*
 * Copies the target's world rotation onto this object every frame; target must be assigned.
 */
using UnityEngine;

[System.Serializable]
public class mech_chest_constrain : MonoBehaviour {

	public Transform target;


	public virtual void Update () 
	{
		this.transform.rotation = target.rotation;
	}
}
