/*
 * Holds a date string and three integer settings as plain public fields, with no behaviour.
 */
using UnityEngine;

[System.Serializable]
public class load_files_gamestart_ZO : MonoBehaviour {

	public string current_date;

	public int autofire_on_INT;
	public int buttons180_INT;
	public int autobuyammo_INT;
}
