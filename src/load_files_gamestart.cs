/*
 * Holds inspector fields for a date string and three integer settings, with no behaviour.
 */
using UnityEngine;

[System.Serializable]
public class load_files_gamestart : MonoBehaviour {
	
	public string current_date;
	public int autofire_on_INT, buttons180_INT, autobuyammo_INT;
	
}
