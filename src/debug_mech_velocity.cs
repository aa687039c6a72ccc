/*
 * Shows the assigned mech's hit points and the grenade script's distance field as GUI text every
 * frame.
 */
using UnityEngine;

[System.Serializable]
public class debug_mech_velocity : MonoBehaviour
{
	public MechDamageReceiver hitpoints;
	public mech_fire_grenade distance;

	public virtual void Start ()
	{
	}

	public virtual void Update ()
	{
		guiText.text = "mech hitpoints: " + hitpoints.hitPoints + "\ndistance: " + distance.distance;
	}
}
