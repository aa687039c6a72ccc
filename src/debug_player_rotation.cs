/*
 * Shows the player's yaw in degrees as GUI text every frame.
 */
using UnityEngine;

[System.Serializable]
public class debug_player_rotation : MonoBehaviour
{
	public GameObject player;

	public virtual void Update ()
	{
		guiText.text = string.Empty + player.transform.eulerAngles.y;
	}
}
