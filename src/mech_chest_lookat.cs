/*
 * Turns this object to face a point under the player's weapon camera every frame. The object at
 * that fixed hierarchy path must exist when Start runs.
 */
using UnityEngine;

[System.Serializable]
public class mech_chest_lookat : MonoBehaviour {
	
	public Transform lookat_target, lookat_start, lookat_end;
	public bool look_on;	
	
	public virtual void Start () 
	{
		lookat_target = GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera/heart").transform;
	}
	
	public virtual void Update () 
	{
		this.transform.LookAt(lookat_target);  // simulates that the mech fixes the eyes onto the player
	}
	
	public virtual void MoveLookTarget ()
	{
		
	}
}
