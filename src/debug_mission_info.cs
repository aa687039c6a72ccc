/*
 * Writes the mission title, type, enemy total and level from Stuff into the GUI text once, so
 * later changes are never shown.
 */
using UnityEngine;

[System.Serializable]
public class debug_mission_info : MonoBehaviour
{
	public string info;
	public bool mission_printed;

	public virtual void Update ()
	{
		if (!mission_printed)
		{
			guiText.text = string.Empty + Stuff.mission_title + "\nStuff.mission_type:  " + Stuff.mission_type + "\nStuff.total_enemies: " + Stuff.total_enemies + "\nStuff.mission_level: " + Stuff.mission_level;
			mission_printed = true;
		}
	}
}
