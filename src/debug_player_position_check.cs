/*
 * Shows the level's XP and money earned from Stuff every frame. The player field is never read.
 */
using UnityEngine;

[System.Serializable]
public class debug_player_position_check : MonoBehaviour
{
	public GameObject player;

	public virtual void Start ()
	{
	}

	public virtual void Update ()
	{
		guiText.text = "XP: " + Stuff.level_xp + "\nmoney: " + Stuff.level_money_earned;
	}
}
