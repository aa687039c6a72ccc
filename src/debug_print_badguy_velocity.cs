/*
 * Shows the z velocity of the badguy object's CharacterController every frame. Awake fetches that
 * controller once, before any Update runs.
 */
using UnityEngine;

[System.Serializable]
public class debug_print_badguy_velocity : MonoBehaviour
{
	public GameObject badguy;
	public CharacterController controller;

	public virtual void Awake ()
	{
		controller = ((badguy.GetComponent(typeof(CharacterController))) as CharacterController);
	}

	public virtual void Update ()
	{
		guiText.text = "velocity z:  " + controller.velocity.z;
	}
}
